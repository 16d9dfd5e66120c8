using CyviRel.Web.Service.Structs;
using MivaLia;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace PRIVITOR.Applications
{
    /// <summary>
    /// Cache for vaults and their applications along with the providers for them.
    /// </summary>
    /// <seealso cref="ApplicationProvider"/>
    public class ApplicationCache
    {
        /// <summary>
        /// The collection of applications by vault GUID.
        /// </summary>
        private readonly Dictionary<string, VaultApplications> applicationsByVault = new Dictionary<string, VaultApplications>();

        private ApplicationCache()
        {
        }

        /// <summary>
        /// Single shared instance; access to the dictionary is guarded by a lock on it.
        /// </summary>
        private static readonly ApplicationCache instance = new ApplicationCache();

        public static ApplicationCache Default
        {
            get { return instance; }
        }

        /// <summary>
        /// Gets the application providers for a vault.
        /// </summary>
        /// <param name="logicContext">The context to operate to get the vault connection from.</param>
        /// <param name="forceOsRead">Whether to reload the applications even if they are cached.</param>
        /// <returns>Collection of application providers by GUID.</returns>
        /// <seealso cref="ApplicationProvider"/>
        public VaultApplications GetApplications(LogicContext logicContext,bool forceOsRead )
        {
            lock (this.applicationsByVault)
            {
            // The vault GUID is the cache key, so every vault keeps its own set of providers; with
            // forceOsRead the entry is rebuilt and replaced.
            if (forceOsRead ||  !this.applicationsByVault.ContainsKey(logicContext.Vault.GetGUID()))
            {
                VaultApplications vaultApplications = new VaultApplications();
                vaultApplications.Load(logicContext);

                this.applicationsByVault[logicContext.Vault.GetGUID()] = vaultApplications;

                return vaultApplications;
            }

            return this.applicationsByVault[logicContext.Vault.GetGUID()];
            }
        }

        /// <summary>
        /// Gets an application provider for an application GUID.
        /// </summary>
        /// <param name="appGUID">The GUID of the application.</param>
        /// <param name="logicContext">The context to get the vault connection from.</param>
        /// <returns>The application provider, or <c>null</c> if the application is not found.</returns>
        public ApplicationProvider GetApplication(string appGUID, LogicContext logicContext)
        {
            // Throws KeyNotFoundException if GetApplications has not yet been called for this
            // vault, since nothing here creates the entry.
            VaultApplications vaultApplications;
            lock (this.applicationsByVault) { vaultApplications =  this.applicationsByVault[ logicContext.Vault.GetGUID()]; }
            // An unknown GUID triggers a full reload of the vault's applications before giving up,
            // so newly assigned applications are picked up.
            if (!vaultApplications.Providers.ContainsKey(appGUID))
            {
                vaultApplications.Load(logicContext);
            }

            ApplicationProvider applicationAppProvider = null;
            vaultApplications.Providers.TryGetValue(appGUID, out applicationAppProvider);
            return applicationAppProvider;
        }
    }
}
