/*
 * Loads the rules that decide whether a relationship is shown as a related object. Rules are
 * matched on main, related and parent object types, on property definitions and on three
 * relationship match flags. ReadRelatedObjectsRules selects named value JSON or registry subkeys
 * by its flag and builds one instance per rule through GetCanShowRelatedObjectsForMainObjectRule,
 * which returns an instance of this class. Each instance lets the base class read View, then reads
 * its own attributes. Absent attributes leave the lists and match flags null, CanShow 0 and
 * Enabled 1.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace MivaLia.RelatedObjectsRules
{
    public sealed class CanShowRelationshipAsRelatedObject : RelatedObjectsRule
    {
        /// <summary>
        /// Type ids from the MainObjectType attribute; the property names are plural while the
        /// attribute names are singular.
        /// </summary>
        private List<int> mainObjectTypes;
        public List<int> MainObjectTypes
        {
            get
            {
                return this.mainObjectTypes;
            }
            set
            {
                this.mainObjectTypes = value;
            }
        }

        /// <summary>
        /// Related object type ids from the RelatedObjectType attribute.
        /// </summary>
        private List<int> relatedObjectTypes;
        public List<int> RelatedObjectTypes
        {
            get
            {
                return this.relatedObjectTypes;
            }
            set
            {
                this.relatedObjectTypes = value;
            }
        }

        /// <summary>
        /// Parent-of-main-object type ids from the ParentOfMainObjectType attribute.
        /// </summary>
        private List<int> parentOfMainObjectTypes;
        public List<int> ParentOfMainObjectTypes
        {
            get
            {
                return this.parentOfMainObjectTypes;
            }
            set
            {
                this.parentOfMainObjectTypes = value;
            }
        }


        /// <summary>
        /// Ids from the PropertyDef attribute, comma-separated in both sources.
        /// </summary>
        private List<int> propertyDefs;
        public List<int> PropertyDefs
        {
            get
            {
                return this.propertyDefs;
            }
            set
            {
                this.propertyDefs = value;
            }
        }

        /// <summary>
        /// Null when the attribute was not given; when set it holds a boxed int from either source.
        /// </summary>
        private object matchFromRelationships;
        public object MatchFromRelationships
        {
            get
            {
                return this.matchFromRelationships;
            }
            set
            {
                this.matchFromRelationships = value;
            }
        }

        private object matchToRelationships;
        public object MatchToRelationships
        {
            get
            {
                return this.matchToRelationships;
            }
            set
            {
                this.matchToRelationships = value;
            }
        }

        /// <summary>
        /// Same representation as the two match flags above: null, or a boxed int.
        /// </summary>
        private object matchRecursiveRelatedObjectOnly;
        public object MatchRecursiveRelatedObjectOnly
        {
            get
            {
                return this.matchRecursiveRelatedObjectOnly;
            }
            set
            {
                this.matchRecursiveRelatedObjectOnly = value;
            }
        }

        /// <summary>
        /// Returns all rules of this type. Named value storage requires the key
        /// CanShowRelationshipAsRelatedObject in the dictionary, and the method returns an empty
        /// list when the registry key does not exist.
        /// </summary>
        public static List<CanShowRelationshipAsRelatedObject> ReadRelatedObjectsRules(
            LogicContext logicContext, 
            Dictionary<string, List<Newtonsoft.Json.Linq.JToken>> namedValues, 
            bool useNamedValueStorage)
        {
            CanShowRelationshipAsRelatedObject rule;
            List<CanShowRelationshipAsRelatedObject> result = new List<CanShowRelationshipAsRelatedObject>();

            if (useNamedValueStorage)
            {
                // Rules collected from named values or from the extension method
                try
                {
                    Newtonsoft.Json.Linq.JProperty ruleAttribute = null;

                    foreach (Newtonsoft.Json.Linq.JToken ruleType in namedValues["CanShowRelationshipAsRelatedObject"])
                    {
                        // Each property of the JObject is one rule; its name is dropped and only
                        // its value is passed to ReadFromNVS.
                        foreach (Newtonsoft.Json.Linq.JToken attribute in ((Newtonsoft.Json.Linq.JObject)ruleType).Properties())
                        {
                            ruleAttribute = (Newtonsoft.Json.Linq.JProperty)attribute;

                            rule = CanShowRelationshipAsRelatedObject.GetCanShowRelatedObjectsForMainObjectRule();
                            rule.ReadFromNVS(ruleAttribute.Value);

                            result.Add(rule);
                        }
                    }
                }
                catch (Newtonsoft.Json.JsonReaderException ex)
                {
                    // Only JsonReaderException is caught here, so other exceptions raised while
                    // reading a rule leave this method.
                    PRIVITOR.Utils.Helper.WriteToApplicationLog(
                        PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(
                            ex,
                            "",
                            string.Format("Failed to parse named value '{0}' in M-Files.Core.Client.Settings namespace ", "CanShowRelationshipAsRelatedObject")),
                        System.Diagnostics.EventLogEntryType.Information,
                        true,
                        "");
                }
            }
            else
            {
                // Registry values under the vault's relationship rule key
                string regKey = PRIVITOR.Utils.Helper.GetRelationshipRuleKey(logicContext.MFilesVersion, logicContext.Vault.Name);
                regKey += "\\CanShowRelationshipAsRelatedObject";

                RegistryKey parentKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey);

                if (parentKey == null) // No registry updates, must return here
                    return result;

                foreach (string subKeyName in parentKey.GetSubKeyNames())
                {
                    // Each subkey is disposed once its values are read; the rule keeps no
                    // reference to it.
                    using (RegistryKey key = parentKey.OpenSubKey(subKeyName))
                    {
                        rule = CanShowRelationshipAsRelatedObject.GetCanShowRelatedObjectsForMainObjectRule();
                        rule.ReadFromRegistry(key);
                    }

                    result.Add(rule);
                }
            }

            return result;
        }

        /// <summary>
        /// Lists come from comma-separated strings, so "101, 102" gives [101, 102]. The three match
        /// flags, CanShow and Enabled are unboxed straight to int, so those values must be DWORDs.
        /// </summary>
        public override void ReadFromRegistry(RegistryKey key)
        {
            base.ReadFromRegistry(key);

            if (key.GetValue("MainObjectType") != null)
            {
                MainObjectTypes = ReadNumbersFromString(key.GetValue("MainObjectType").ToString());
            }

            if (key.GetValue("RelatedObjectType") != null)
            {
                RelatedObjectTypes = ReadNumbersFromString(key.GetValue("RelatedObjectType").ToString());
            }

            if (key.GetValue("ParentOfMainObjectType") != null)
            {
                ParentOfMainObjectTypes = ReadNumbersFromString(key.GetValue("ParentOfMainObjectType").ToString());
            }

            if (key.GetValue("PropertyDef") != null)
            {
                PropertyDefs = ReadNumbersFromString(key.GetValue("PropertyDef").ToString());
            }

            if (key.GetValue("MatchFromRelationships") != null)
            {
                MatchFromRelationships = (int)key.GetValue("MatchFromRelationships");
            }

            if (key.GetValue("MatchToRelationships") != null)
            {
                MatchToRelationships = (int)key.GetValue("MatchToRelationships");
            }

            if (key.GetValue("MatchRecursiveRelatedObjectOnly") != null)
            {
                MatchRecursiveRelatedObjectOnly = (int)key.GetValue("MatchRecursiveRelatedObjectOnly");
            }

            if (key.GetValue("CanShow") != null)
            {
                CanShow = (int)key.GetValue("CanShow");
            }

            if (key.GetValue("Enabled") != null)
            {
                Enabled = (int)key.GetValue("Enabled");
            }
        }

        /// <summary>
        /// Reads the same attribute names from a JSON token after the base has read View.
        /// </summary>
        public override void ReadFromNVS(Newtonsoft.Json.Linq.JToken rule)
        {
            base.ReadFromNVS(rule);

            if (rule["MainObjectType"] != null)
            {
                MainObjectTypes = ReadNumbersFromString(rule["MainObjectType"].ToString());
            }

            if (rule["RelatedObjectType"] != null)
            {
                RelatedObjectTypes = ReadNumbersFromString(rule["RelatedObjectType"].ToString());
            }

            if (rule["ParentOfMainObjectType"] != null)
            {
                ParentOfMainObjectTypes = ReadNumbersFromString(rule["ParentOfMainObjectType"].ToString());
            }

            if (rule["PropertyDef"] != null)
            {
                PropertyDefs = ReadNumbersFromString(rule["PropertyDef"].ToString());
            }

            // The match flags use the JToken int conversion instead of TryParse. A value such as 1
            // or "1" converts, while text that is not a number throws rather than being skipped.
            if (rule["MatchFromRelationships"] != null)
            {
                MatchFromRelationships = (int)rule["MatchFromRelationships"];
            }

            if (rule["MatchToRelationships"] != null)
            {
                MatchToRelationships = (int)rule["MatchToRelationships"];
            }

            if (rule["MatchRecursiveRelatedObjectOnly"] != null)
            {
                MatchRecursiveRelatedObjectOnly = (int)rule["MatchRecursiveRelatedObjectOnly"];
            }

            int result;

            if (rule["CanShow"] != null)
            {
                // A CanShow that is present but not parsable as an integer, such as JSON true,
                // becomes 1; a parsable value replaces it.
                CanShow = 1; // Default is true if specified and not set

                if (int.TryParse(rule["CanShow"].ToString(), out result))
                {
                    CanShow = result;
                }
            }

            // Unparsable Enabled text is ignored, leaving the default 1.
            if (rule["Enabled"] != null && int.TryParse(rule["Enabled"].ToString(), out result))
            {
                Enabled = result;
            }
        }

        /// <summary>
        /// Creates a default instance of this class; the loader calls it for each rule found.
        /// </summary>
        public static CanShowRelationshipAsRelatedObject GetCanShowRelatedObjectsForMainObjectRule()
        {
            return new CanShowRelationshipAsRelatedObject();
        }
    }
}
