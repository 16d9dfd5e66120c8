/*
 * Gathers every related object rule for a vault into four typed lists. The constructor collects
 * rule JSON from the admin named value namespace and, when present, from a vault extension method.
 * It sorts each top-level rule-type entry into a dictionary keyed by rule type. It then passes
 * that dictionary to each rule class's ReadRelatedObjectsRules, together with a flag saying
 * whether any JSON source was found; when the flag is false, the rule classes read the registry
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Web;
using System.Diagnostics;
using Newtonsoft.Json.Linq;

namespace MivaLia.RelatedObjectsRules
{
    public class RelatedObjectsRuleInfo
    {
        private List<CanPlaceRelatedObjectUnderGroupLabel> m_CanPlaceRelatedObjectUnderGroupLabelRuleList;
        public List<CanPlaceRelatedObjectUnderGroupLabel> CanPlaceRelatedObjectUnderGroupLabelRuleList
        {
            get
            {
                return this.m_CanPlaceRelatedObjectUnderGroupLabelRuleList;
            }
        }

        private List<CanShowCreateRelatedObjectLink> m_CanShowCreateRelatedObjectLinkRuleList;
        public List<CanShowCreateRelatedObjectLink> CanShowCreateRelatedObjectLinkRuleList
        {
            get
            {
                return this.m_CanShowCreateRelatedObjectLinkRuleList;
            }
        }

        private List<CanShowRelatedObjectsForMainObject> m_CanShowRelatedObjectsForMainObjectRuleList;
        public List<CanShowRelatedObjectsForMainObject> CanShowRelatedObjectsForMainObjectRuleList
        {
            get
            {
                return this.m_CanShowRelatedObjectsForMainObjectRuleList;
            }
        }

        private List<CanShowRelationshipAsRelatedObject> m_CanShowRelationshipAsRelatedObjectRuleList;
        public List<CanShowRelationshipAsRelatedObject> CanShowRelationshipAsRelatedObjectRuleList
        {
            get
            {
                return this.m_CanShowRelationshipAsRelatedObjectRuleList;
            }
        }

        /// <summary>
        /// Leaves all four lists null.
        /// </summary>
        public RelatedObjectsRuleInfo()
        {

        }

        public RelatedObjectsRuleInfo(LogicContext logicContext)
        {
            // Becomes true once any named value is read, even an empty one, or once the extension
            // method returns a RelatedObjectRules entry; the rule readers then use only the JSON.
            bool useNamedValueStorage = false;

            // Read named values
            Dictionary<string, List< JToken >> namedValuesRelationshipTypes = new Dictionary<string,List<JToken>>();
            // All four keys are added up front because each rule reader indexes the dictionary
            // directly; a rule type with no JSON gets an empty list and therefore no rules.
            namedValuesRelationshipTypes.Add("CanShowRelationshipAsRelatedObject", new List<JToken>());
            namedValuesRelationshipTypes.Add("CanShowCreateRelatedObjectLink", new List<JToken>());
            namedValuesRelationshipTypes.Add("CanPlaceRelatedObjectUnderGroupLabel", new List<JToken>());
            namedValuesRelationshipTypes.Add("CanShowRelatedObjectsForMainObject", new List<JToken>());

            CyviRelAPI.NamedValues namedValues = new CyviRelAPI.NamedValuesClass();

            try
            {
                // Get M-Files.Core.RelatedObjects.Rules namespace values first
                namedValues = logicContext.Vault.NamedValueStorageOperations.GetNamedValues(
                    CyviRelAPI.MFNamedValueType.MFAdminConfiguration,
                    "M-Files.Core.RelatedObjects.Rules");

                // Each named value is a separate JSON object; a parse failure in one is logged and
                // the loop continues with the next.
                foreach (string streamId in namedValues.Names)
                {
                    try
                    {
                        string json = namedValues.get_Value(streamId).ToString();

                        useNamedValueStorage = true;

                        // An empty value is treated as an empty object, so it contributes no rules
                        // but has already set the flag.
                        string data = string.Empty.Equals(json) ? "{}" : json;

                        if (!string.Empty.Equals(data))
                        {
                            // Only top-level keys matching one of the four rule types are kept.
                            // For example, a value {CanShowRelatedObjectsForMainObject: {r1:
                            // {...}}} adds the token holding r1 to that type's list, and other
                            // keys are ignored.
                            foreach (KeyValuePair<string, JToken> attribute in JObject.Parse(data))
                            {
                                // Compiles the rule list from JSON
                                if (namedValuesRelationshipTypes.ContainsKey(attribute.Key))
                                {
                                    namedValuesRelationshipTypes[attribute.Key].Add(attribute.Value);
                                }
                            }
                        }
                    }
                    catch (Newtonsoft.Json.JsonReaderException ex)
                    {
                        PRIVITOR.Utils.Helper.WriteToApplicationLog(
                            PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(
                                ex,
                                "",
                                string.Format("Failed to parse named value '{0}' in M-Files.Core.Client.Settings namespace ", streamId)),
                            System.Diagnostics.EventLogEntryType.Information,
                            true,
                            "");
                    }
                }
                // Get rules from the Compliance Kit vault extension method
                if (logicContext.Vault.ExtensionMethodOperations.DoesActiveVaultExtensionMethodExist("MFiles.ComplianceKit.MFEventHandlerVaultExtensionMethod"))
                {
                    try
                    {
                        // The method is called with a JSON array holding
                        // GetLandingPageConfiguration, and its string result is parsed as a JSON
                        // object.
                        JObject jsonVemReturn = JObject.Parse(
                            logicContext.Vault.ExtensionMethodOperations.ExecuteVaultExtensionMethod("MFiles.ComplianceKit.MFEventHandlerVaultExtensionMethod", "[\"GetLandingPageConfiguration\"]")
                        );

                        // Enabled is compared in its compact serialized form, so only a JSON
                        // boolean true matches; the string "true" serializes with quotes and does
                        // not.
                        if (jsonVemReturn["Enabled"] != null && jsonVemReturn["Enabled"].ToString(Newtonsoft.Json.Formatting.None) == "true")
                        {
                            foreach (KeyValuePair<string, JToken> item in jsonVemReturn)
                            {
                                if (item.Key == "RelatedObjectRules")
                                {
                                    useNamedValueStorage = true;
                                    
                                    string entryKey = string.Empty;

                                    // Each child of RelatedObjectRules is cast to a JProperty
                                    // whose name is the rule type and whose value is added like a
                                    // named value entry.
                                    foreach (JToken rule in item.Value)
                                    {
                                        entryKey = ((JProperty)rule).Name;
                                        
                                        // Compiles the rule list from JSON
                                        if (namedValuesRelationshipTypes.ContainsKey(entryKey))
                                        {
                                            namedValuesRelationshipTypes[entryKey].Add(((JProperty)rule).Value);
                                        }
                                    }

                                    // Only the first RelatedObjectRules entry is processed.
                                    break;
                                }
                            }
                        }
                    }
                    catch (Newtonsoft.Json.JsonReaderException ex)
                    {
                        // Logged at Information level; named value rules collected above are kept.
                        PRIVITOR.Utils.Helper.WriteToApplicationLog(
                            PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(
                                ex,
                                "",
                                string.Empty),
                            System.Diagnostics.EventLogEntryType.Information,
                            true,
                            "");
                    }
                }
            }
            catch (NullReferenceException)
            {
                // Do nothing. Named values are not created or remain empty.
            }
            catch (Exception ex)
            {
                // NullReferenceException is swallowed above, and any other failure is swallowed
                // too unless the error code extracted from the inner or outer message is 67, in
                // which case it is rethrown. Rules gathered before the failure, and the flag's
                // current value, are still used.
                if (PRIVITOR.Utils.ErrorHelper.ExtractMFilesErrorCode((ex.InnerException != null ? ex.InnerException.Message : ex.Message)) == 67)
                {
                    throw;
                }
            }
            
            // Read rule values from the appropriate place

            this.m_CanPlaceRelatedObjectUnderGroupLabelRuleList = CanPlaceRelatedObjectUnderGroupLabel.ReadRelatedObjectsRules(
                logicContext,
                namedValuesRelationshipTypes,
                useNamedValueStorage);

            // Each reader gets the same dictionary and flag as the group-label reader above, so
            // all four rule types share the same choice of source.
            this.m_CanShowCreateRelatedObjectLinkRuleList = CanShowCreateRelatedObjectLink.ReadRelatedObjectsRules(
                logicContext,
                namedValuesRelationshipTypes,
                useNamedValueStorage);

            this.m_CanShowRelatedObjectsForMainObjectRuleList = CanShowRelatedObjectsForMainObject.ReadRelatedObjectsRules(
                logicContext,
                namedValuesRelationshipTypes,
                useNamedValueStorage);

            this.m_CanShowRelationshipAsRelatedObjectRuleList  = CanShowRelationshipAsRelatedObject.ReadRelatedObjectsRules(
                logicContext,
                namedValuesRelationshipTypes,
                useNamedValueStorage);
        }
    }
}
