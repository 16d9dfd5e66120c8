/*
 * Resolves the AI service endpoint, API key and region for a vault. The vault's advanced settings
 * are read first: the JSON stored under "configuration" supplies the key, a custom chat URI and a
 * numeric region code. The global configuration then fills in whatever is still blank. Any failure
 * while reading or parsing the vault settings is logged and swallowed. The global values still
 * apply after such a failure, so the caller always receives a result.
 */
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace CyviRel.AinoMetadata.Configuration
{
    internal static class ConfigurationResolver
    {
        /// <summary>
        /// The numeric values match the integers stored in the AinoRegion setting. Undefined (0)
        /// has no entry in regionMap, so it never yields an endpoint or a region name.
        /// </summary>
        public enum Region
        {
            Undefined = 0,
            Europe = 1,
            UnitedStates = 2,
            Australia = 3,
            Canada = 4,
            UnitedKingdom = 5
        }

        /// <summary>
        /// Keyed by int so the raw setting value can be looked up directly, including values
        /// outside the enum.
        /// </summary>
        private static readonly IDictionary<int, string> regionMap = new Dictionary<int, string>
        {
            { (int)Region.Australia, "australiaeast" },
            { (int)Region.Europe, "westeurope" },
            { (int)Region.UnitedStates, "southcentralus" },
            { (int)Region.Canada, "canadaeast" },
            { (int)Region.UnitedKingdom, "uksouth" }
        }.ToImmutableDictionary();

        private static readonly ILogger logger = LogManager.GetLogger(typeof(ConfigurationResolver));

        /// <summary>
        /// First checks the Aino Metadata advanced vault configuration settings, then falls back to global **configuration.json** settings.
        /// </summary>
        /// <param name="vault">The vault.</param>
        /// <param name="ainoMetadataConfiguration">The global configuration.</param>
        /// <returns>The resolved configuration</returns>
        public static ResolvedConfiguration GetAinoAdvancedVaultSettings(Vault vault, AinoMetadataConfiguration ainoMetadataConfiguration)
        {
            var result = new ResolvedConfiguration();
            try
            {
                NamedValues namedValues = vault.NamedValueStorageOperations.GetNamedValues(MFNamedValueType.MFNamedValueTypeAdvancedVaultSettings, "M-Files.Settings");

                if (namedValues.Contains("configuration"))
                {
                    var configuration = JObject.Parse((string)namedValues["configuration"]);

                    var apiKeySetting = configuration.SelectToken("MFServer.AIServices.AinoApiKey");
                    if (apiKeySetting != null)
                    {
                        result.ApiKey = apiKeySetting.Value<string>();
                    }

                    var endpointSetting = configuration.SelectToken("MFServer.AIServices.AinoCustomChatUri");
                    if (endpointSetting != null)
                    {
                        result.ExtractUri = endpointSetting.Value<string>()?.TrimEnd('/');
                    }

                    var regionSetting = configuration.SelectToken("MFServer.AIServices.AinoRegion");
                    if (regionSetting != null)
                    {
                        // Value<int> throws if the token cannot be converted to an integer. The
                        // catch below then logs the error and keeps any API key or URI already
                        // assigned.
                        var regionValue = regionSetting.Value<int>();

                        // For example, region 3 finds "australiaeast", while 0 or 9 finds nothing
                        // and leaves both ExtractUri and Region untouched.
                        regionMap.TryGetValue(regionValue, out var azureRegionCode);

                        if (!string.IsNullOrEmpty(azureRegionCode))
                        {
                            // A custom chat URI takes precedence, so the region only supplies a
                            // host when no URI was given.
                            if (string.IsNullOrWhiteSpace(result.ExtractUri))
                            {
                                result.ExtractUri = $"https://{azureRegionCode}.ai-service.example";
                            }

                            result.Region = Enum.GetName(typeof(Region), regionValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            // Global fallbacks apply only to blank values, and they also apply when the vault
            // settings could not be read.
            if (string.IsNullOrWhiteSpace(result.ExtractUri))
            {
                result.ExtractUri = ainoMetadataConfiguration.Endpoint;
            }

            if (string.IsNullOrWhiteSpace(result.ApiKey))
            {
                result.ApiKey = ainoMetadataConfiguration.ApiKey;
            }

            result.ExtractUri = result.ExtractUri?.TrimEnd('/');
            return result;
        }
    }

    /// <summary>
    /// Any property may remain null when neither source provides it.
    /// </summary>
    internal class ResolvedConfiguration
    {
        public string ExtractUri { get; set; }

        public string ApiKey { get; set; }

        public string Region { get; set; }
    }
}
