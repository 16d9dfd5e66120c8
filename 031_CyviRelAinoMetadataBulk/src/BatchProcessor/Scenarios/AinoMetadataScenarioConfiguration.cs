using CyviRel.VAF.Configuration;
using CyviRel.Extensibility;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRel.VAF.Configuration.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRelAPI;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.BatchProcessor.Configuration;
using CyviRel.BatchProcessor.Helpers;
using CyviRel.BatchProcessor.ObjectAnalyzer.Configuration;
using CyviRel.AIVaultAppFramework.ExtensionMethods;
using CyviRel.AIVaultAppFramework.Helpers;
using CyviRel.Extensibility.Framework.Applications;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Scenarios
{
    [Serializable]
    [DataContract]
    [JsonConfEditor]
    public class AinoMetadataScenarioConfiguration
    {
        #region Data members

        /// <summary>
        /// Collection of properties we use in suggestions.
        /// </summary>
        [DataMember(Name = "propertiesAndStrategies", IsRequired = false, Order = 1)]
        [JsonConfEditor(
            Label = "Suggestions",
            HelpText = "When the user uses the Analyze command in the client, the application automatically adds metadata for these properties.",
            ChildName = "Property")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public List<PropertyAndStrategySelection> PropertiesAndStrategies { get; set; } = new List<PropertyAndStrategySelection>();

        #endregion Data members

        #region ICustomValidation

        /// <summary>
        /// Only a warning is given, so a configuration with no properties can still be saved.
        /// </summary>
        public IEnumerable<ValidationFinding> RunCustomValidation(
                        VaultApplication application,
                        IOperationContext operationContext)
        {            
            if (this.PropertiesAndStrategies == null || this.PropertiesAndStrategies.Count == 0)
            {
                yield return new ValidationFinding(
                    ValidationFindingType.Warning,
                    "No properties selected.",
                    "Please select at least one property to analyze.");
            }
        }
        #endregion IValidation

        #region Logic or MFiles Analyzer

        /// <summary>
        /// Filters suggestions based on Aino Metadata Scenario configuration.
        /// </summary>
        /// <param name="vault">The M-Files vault being searched for suggestions.</param>
        /// <param name="metadataResult">Suggestions for a document class or object type.</param>
        /// <param name="ovaps">The object we are analyzing.</param>
        /// <param name="ainoMetadataScenario">Configuration manager that gives us the configuration for the scenario.</param>
        /// <returns>A metadata result populated with suggestions that match the conditions specified in the Aino Metadata Scenario configuration.</returns>
        public static MetadataResult FilterSuggestions(
            Vault vault,
            MetadataResult metadataResult,
            ObjectVersionAndProperties ovaps,
            AinoMetadataScenarioConfiguration ainoMetadataScenario)
        {
            // Groups suggestions by property definition ID so the threshold and strategy apply per
            // property.
            Dictionary<int, List<MetadataSuggestion>> suggestionsDictionary = new Dictionary<int, List<MetadataSuggestion>>();

            foreach (MetadataSuggestion suggestion in metadataResult.Suggestions)
            {
                int propertyDefId = 0;

                // Suggestions with no resolvable property definition ID are dropped.
                if (SuggestionFilteringHelper.TryGetPropertyDefId(suggestion, out propertyDefId))
                {

                    var customPropertyDef = MFIdentifierHelper.ResolvePropertyDef(propertyDefId, vault);
                    if (suggestion.CustomData == null)
                    {
                        suggestion.CustomData = new Dictionary<string, string>();
                    }
                    // The per-property data goes into CustomData so the second pass can read it
                    // back from each suggestion.
                    suggestion.CustomData["PropertyDefId"] = customPropertyDef.ID.ToString();
                    suggestion.CustomData["PropertyDefType"] = ((int)customPropertyDef.DataType).ToString();
                    // Stored as the integer value of the strategy as a string, or "0" when the
                    // property is not configured.
                    suggestion.CustomData["MultipleSuggestionsStrategy"] =
                        GetAinoMetadataMultipleSuggestionsStrategy(vault, customPropertyDef, ainoMetadataScenario);
                    suggestion.CustomData["SuggestionType"] = suggestion.GetType().AssemblyQualifiedName; 

                    if (suggestionsDictionary.ContainsKey(propertyDefId))
                    {
                        suggestionsDictionary[propertyDefId].Add(suggestion);
                    }
                    else
                    {
                        suggestionsDictionary[propertyDefId] = new List<MetadataSuggestion> { suggestion };
                    }
                }
            }

            var validSuggestions = new MetadataSuggestionCollection();

            foreach (var propertyDefKeyValue in suggestionsDictionary)
            {       
                var propertySuggestions = propertyDefKeyValue.Value;

                var filteredSuggestions = new MetadataResult();
                
                foreach (var suggestion in propertySuggestions)
                {
                    filteredSuggestions.Suggestions.Add(suggestion);
                }

                // A stub PropertyDefClass with only the ID set is enough, because the lookup
                // compares IDs alone.
                var filterByConfidenceThreshold = SuggestionFilteringHelper.FilterByConfidenceThreshold(vault, filteredSuggestions, ovaps, GetAinoMetadataConfidenceThreshold(vault, new PropertyDefClass() { ID = propertyDefKeyValue.Key }, ainoMetadataScenario));

                propertySuggestions = filterByConfidenceThreshold.Suggestions.Cast<MetadataSuggestion>().ToList();

                // A single survivor is always kept, whatever the strategy, even Nothing.
                if (propertySuggestions.Count == 1)
                {
                    var suggestion = propertySuggestions[0];
                    if (suggestion.CustomData == null)
                    {
                        suggestion.CustomData = new Dictionary<string, string>();
                    }
                    validSuggestions.Add(suggestion);
                    continue;
                }

                foreach(var suggestion in propertySuggestions)
                {
                    SuggestionFilteringHelper.TryGetPropertyDefId(suggestion, out int suggestionPropertyDefId);
                    SuggestionFilteringHelper.TryGetPropertyDefType(suggestion, out GalreNixType propertyType);
                    // If parsing fails the strategy stays at its default value, which then decides
                    // whether the suggestion is added.
                    SuggestionFilteringHelper.TryGetMultipleSuggestionsStrategy(suggestion, out MultipleSuggestionsStrategy multipleSuggestionsStrategy);
                    bool shouldAdd = true;

                    if (multipleSuggestionsStrategy == MultipleSuggestionsStrategy.Nothing)
                    {
                         shouldAdd = false;
                    }

                    if(multipleSuggestionsStrategy == MultipleSuggestionsStrategy.HighestConfidence)
                    {
                        // Picks the highest confidence among all suggestions for the property
                        // before threshold filtering, by reference; if that one failed the
                        // threshold, none is added. On equal confidence the later one wins.
                        shouldAdd = suggestionsDictionary[propertyDefKeyValue.Key]
                            .Aggregate((x1, x2) => x1.Confidence > x2.Confidence ? x1 : x2) == suggestion;
                    }

                    // Drops value duplicates already kept for any property.
                    if (shouldAdd && !validSuggestions.Any(x => x.ValueEquals(suggestion)))
                    {
                        validSuggestions.Add(suggestion);
                    }
                }
            }
            return new MetadataResult(validSuggestions);
        }        

        /// <summary>
        /// A helper function that finds multiple suggestions strategy for a property we are inspecting.
        /// </summary>
        /// <param name="vault">The M-Files vault we are evaluating the suggestions on.</param>
        /// <param name="mappingPropertyDef">The property definition we are inspecting.</param>
        /// <param name="ainoMetadataConfig">Configuration manager that gives us the configuration for the scenario.</param>
        /// <returns>A string representation of the multiple suggestions strategy for the property, or 0 if we don't have anything configured.</returns>
        private static string GetAinoMetadataMultipleSuggestionsStrategy(Vault vault, PropertyDef mappingPropertyDef, AinoMetadataScenarioConfiguration ainoMetadataConfig)
        {
            foreach (PropertyAndStrategySelection propertyAndStrategy in ainoMetadataConfig.PropertiesAndStrategies)
            {
                // The configured property is resolved through the vault on every call, once for
                // each configured entry.
                if (MFIdentifierHelper.ResolvePropertyDef(propertyAndStrategy.Property, vault).ID == mappingPropertyDef.ID)
                {
                    return ((int)propertyAndStrategy.Strategy).ToString();
                }
            }
            // "0" is returned for properties missing from the configuration.
            return 0.ToString();
        }

        /// <summary>
        /// A helper function gets confidence threshold for a property we are inspecting.
        /// </summary>
        /// <param name="vault">The M-Files vault we are evaluating the suggestions on.</param>
        /// <param name="mappingPropertyDef">The property definition we are inspecting.</param>
        /// <param name="ainoMetadataConfig">Configuration manager that gives us the configuration for the scenario.</param>
        /// <returns>A confidence threshold enum value, or middle if we don't have anything configured.</returns>
        private static ConfidenceThreshold GetAinoMetadataConfidenceThreshold(Vault vault, PropertyDef mappingPropertyDef, AinoMetadataScenarioConfiguration ainoMetadataConfig)
        {
            foreach (PropertyAndStrategySelection propertyAndStrategy in ainoMetadataConfig.PropertiesAndStrategies)
            {
                if (MFIdentifierHelper.ResolvePropertyDef(propertyAndStrategy.Property, vault).ID == mappingPropertyDef.ID)
                {
                    return propertyAndStrategy.Threshold;
                }
            }
            // Unconfigured properties fall back to the Medium threshold.
            return ConfidenceThreshold.Medium;
        }
        #endregion Logic
    }
}
