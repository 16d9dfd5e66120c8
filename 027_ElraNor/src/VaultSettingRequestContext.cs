using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using System.Collections.Generic;

namespace ElraNor
{
    /// <summary>
    /// A request of the vault settings manager: the vault, the requesting user, how the user's login account is found,
    /// and the product features licensed when the request came (a copy, see CoVaultSettingsManager).
    /// </summary>
    public class VaultSettingRequestContext : IConfigurationRequestContext
    {
        private readonly Dictionary<ProductFeature, bool> licensedFeatures;

        public CyviRelAPI.Vault Vault { get; }

        public int CurrentUserID { get; }

        public AccountHelper.ResolveLoginAccount ResolveLoginAccount { get; }

        public VaultSettingRequestContext(CyviRelAPI.Vault vault, int currentUserID, AccountHelper.ResolveLoginAccount resolveLoginAccount, Dictionary<ProductFeature, bool> licensedFeatures)
        {
            Vault = vault;
            CurrentUserID = currentUserID;
            ResolveLoginAccount = resolveLoginAccount;
            this.licensedFeatures = licensedFeatures ?? new Dictionary<ProductFeature, bool>();
        }

        /// <summary>Whether the feature's licence is valid; a feature the server has not reported is not licensed.</summary>
        public bool IsLicenseValid(ProductFeature productFeature) =>
            licensedFeatures.TryGetValue(productFeature, out var valid) && valid;
    }
}
