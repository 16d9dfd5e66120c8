/*
 * Decides whether named features are switched on by combining a maturity mode read from the
 * registry with an optional per-flag override level. The constructor that takes a vault evaluates
 * each known flag once through IsFeatureEnabled and stores the results as name/bool pairs. The
 * other constructor accepts prebuilt pairs. IsEnabled then answers from the stored pairs only, so
 * later registry or override changes are not seen by an existing instance.
 */
using CyviRel.AIVaultAppFramework;
using CyviRel.VAF.Common;
using CyviRelAPI;
using System;
using System.Linq;

namespace CyviRel.AinoMetadataBulk.Helpers
{
    public class FlaggedFeatures
    {
        // View Creation Feature Flags
        public static string OvpvMeta { get; } = "AI380_OVPV_META";
        public static string AinoUser { get; } = "AI270_BuiltinCyviRelAIUser";

        /// <summary>
        /// A tuple that stores the toggle status of feature flagged features
        /// </summary>
        private (string, bool)[] FeatureFlags { get; }

        /// <summary>
        /// Constructor that generates the FeatureFlags tuple
        /// </summary>
        /// <param name="vault"></param>
        public FlaggedFeatures(Vault vault)
        {
            // Each flag is evaluated when the object is built, so every check reads the registry
            // and the override source once.
            FeatureFlags = new (string, bool)[]
            {
                (OvpvMeta, IsFeatureEnabled(vault, OvpvMeta)),
                (AinoUser, IsFeatureEnabled(vault, AinoUser))
            };
        }

        /// <summary>
        /// Worked example: with mode Alpha and override "PROD" the effective level is Prod, which
        /// the Alpha case accepts, so the result is true. With no recognised override the level
        /// stays Undefined, so only Dev mode returns true.
        /// </summary>
        internal static bool IsFeatureEnabled(Vault vault, string featureFlag)
        {
            var serverVersion = vault.GetServerVersionOfVault().Display;
            // By default, features are enabled (prod)
            var binaryExecutionMode = TryReadingRegisterSetting(vault.GetServerVersionOfVault().Display, "_BinaryExecutionMode", @"\Server\FeatureFlags");

            // A missing, unreadable or unrecognised mode falls back to Prod.
            if (binaryExecutionMode == VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Undefined)
            {
                binaryExecutionMode = VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Prod;
            }
            // An OFF mode is also treated as Prod, so the mode alone never disables a feature;
            // only an OFF override does.
            if (binaryExecutionMode == VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_OFF)
            {
                binaryExecutionMode = VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Prod;
            }

            // The effective level changes only when the override text is recognised.
            var effectiveFeatureMaturityLevel = VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Undefined;

            var overriddenMaturityLevel = CyviRel.VAF.Common.FlaggedFeatureHelper.GetServerFeatureFlagMaturityLevelOverride(serverVersion, featureFlag);
            var overriddenMaturityLevelValue = VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Undefined;

            // The override must match exactly, so "off" or "Prod" leaves the value Undefined.
            if (overriddenMaturityLevel == "OFF")
                overriddenMaturityLevelValue = VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_OFF;
            else if (overriddenMaturityLevel == "DEV")
                overriddenMaturityLevelValue = VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Dev;
            else if (overriddenMaturityLevel == "ALPHA")
                overriddenMaturityLevelValue = VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Alpha;
            else if (overriddenMaturityLevel == "PROD")
                overriddenMaturityLevelValue = VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Prod;

            if (overriddenMaturityLevelValue != VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Undefined)
                effectiveFeatureMaturityLevel = overriddenMaturityLevelValue;

            // An OFF override disables the feature before the mode is considered, even in Dev
            // mode.
            if (effectiveFeatureMaturityLevel == VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_OFF)
                return false;

            // Dev accepts any level, Alpha accepts Alpha or Prod, and Prod accepts only Prod.
            // Every other mode falls through to false.
            switch (binaryExecutionMode)
            {
                case VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Dev:
                    return true;
                case VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Alpha:
                    if (effectiveFeatureMaturityLevel == VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Prod || effectiveFeatureMaturityLevel == VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Alpha)
                        return true;
                    break;
                case VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Prod:
                    if (effectiveFeatureMaturityLevel == VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Prod)
                        return true;
                    break;
            }

            return false;
        }

        /// <summary>
        /// Case-sensitive mapping: a missing key or value, unknown text and any exception all give
        /// Undefined, which the caller treats as Prod.
        /// </summary>
        internal static VAF.Common.MFFeatureFlagMaturity TryReadingRegisterSetting(string mfVersion, string featureName, string regKey)
        {
            try
            {
                // The path includes the server version string, so each server version reads its
                // own registry key.
                var regSoftwarePath = @"Software\Motive\M-Files\" + mfVersion + regKey;
                var rv = VAF.Common.RegistryHelper.ReadRegValue(VAF.Common.RegistryHelper.HKEY_LOCAL_MACHINE, VAF.Common.RegistryHelper.RegistryAccessFlags.NoTranslation | VAF.Common.RegistryHelper.RegistryAccessFlags.WOW64_32, regSoftwarePath, featureName);
                // The value is checked for null before its text is used, so an empty registry
                // entry does not throw here.
                if (rv != null)
                {
                    if (rv.GetValue() != null)
                    {
                        var value = rv.GetValue().ToString();

                        switch (value)
                        {
                            case "OFF":
                                return VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_OFF;
                            case "DEV":
                                return VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Dev;
                            case "ALPHA":
                                return VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Alpha;
                            case "PROD":
                                return VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Prod;
                            // Text other than the four exact uppercase names, such as "prod", maps
                            // to Undefined.
                            default:
                                return VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Undefined;
                        }
                    }
                }
            }
            catch (Exception) { }
            return VAF.Common.MFFeatureFlagMaturity.MFFeatureFlagMaturity_Undefined;
        }
        /// <summary>
        /// Constructor that takes in a list of feature flags
        /// </summary>
        /// <param name="featureFlags"></param>
        public FlaggedFeatures((string, bool)[] featureFlags) => FeatureFlags = featureFlags;

        /// <summary>
        /// Checks whether or not a feature is enabled based on the feature flag inside FeatureFlags tuple.
        /// </summary>
        /// <param name="featureFlag"></param>
        /// <returns></returns>
        public bool IsEnabled(string featureFlag)
        {
            // A name that is not in the table counts as disabled rather than raising an error.
            if (!FeatureFlags.Any(f => f.Item1 == featureFlag))
                return false;

            // If the same name appears more than once, the first entry decides.
            return FeatureFlags.First(f => f.Item1 == featureFlag).Item2;
        }
    }
}
