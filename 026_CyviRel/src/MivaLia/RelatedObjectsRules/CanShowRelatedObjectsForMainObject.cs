/*
 * Loads the rules that decide whether related objects are shown for a main object, reading from
 * named value JSON or from registry subkeys, one instance per rule. ReadRelatedObjectsRules
 * follows the same source selection and per-rule construction as the other rule loaders. Each
 * instance reads the base View list, then its main object type list, parent-of-main-object type
 * list, CanShow and Enabled. Attributes absent from the source keep their defaults: null lists,
 * the base CanShow of 0 and Enabled of 1.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace MivaLia.RelatedObjectsRules
{
    public sealed class CanShowRelatedObjectsForMainObject : RelatedObjectsRule
    {
        /// <summary>
        /// Filled from the attribute named MainObjectType, not from a name ending in List.
        /// </summary>
        private List<int> mainObjectTypeList;
        public List<int> MainObjectTypeList
        {
            get
            {
                return this.mainObjectTypeList;
            }
            set
            {
                this.mainObjectTypeList = value;
            }
        }


        /// <summary>
        /// Filled from the ParentOfMainObjectType attribute; null when that attribute is absent.
        /// </summary>
        private List<int> parentOfMainObjectTypeList;
        public List<int> ParentOfMainObjectTypeList
        {
            get
            {
                return this.parentOfMainObjectTypeList;
            }
            set
            {
                this.parentOfMainObjectTypeList = value;
            }
        }


        /// <summary>
        /// Named value storage requires the dictionary to contain the key
        /// CanShowRelatedObjectsForMainObject. Each token under that key is a JObject whose
        /// property values are individual rules; the property names are discarded.
        /// </summary>
        public static List<CanShowRelatedObjectsForMainObject> ReadRelatedObjectsRules(
            LogicContext logicContext, 
            Dictionary<string, List<Newtonsoft.Json.Linq.JToken>> namedValues, 
            bool useNamedValueStorage)
        {
            List<CanShowRelatedObjectsForMainObject> result = new List<CanShowRelatedObjectsForMainObject>();
            CanShowRelatedObjectsForMainObject rule;

            if (useNamedValueStorage)
            {
                // Rules collected from named values or from the extension method
                try
                {
                    Newtonsoft.Json.Linq.JProperty ruleAttribute = null;

                    foreach (Newtonsoft.Json.Linq.JToken ruleType in namedValues["CanShowRelatedObjectsForMainObject"])
                    {
                        foreach (Newtonsoft.Json.Linq.JToken attribute in ((Newtonsoft.Json.Linq.JObject)ruleType).Properties())
                        {
                            ruleAttribute = (Newtonsoft.Json.Linq.JProperty)attribute;

                            rule = CanShowRelatedObjectsForMainObject.GetCanShowRelatedObjectsForMainObjectRule();
                            rule.ReadFromNVS(ruleAttribute.Value);

                            result.Add(rule);
                        }
                    }
                }
                catch (Newtonsoft.Json.JsonReaderException ex)
                {
                    // Logged at Information level; rules read before the exception remain in the
                    // returned list.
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
                regKey += "\\CanShowRelatedObjectsForMainObject";

                // A missing key yields an empty list rather than null, so callers can iterate the
                // result without checking it.
                RegistryKey parentKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey);

                if (parentKey == null) // No registry updates, must return here
                    return result;

                // Builds one rule per subkey, in the order GetSubKeyNames returns them.
                foreach (string subKeyName in parentKey.GetSubKeyNames())
                {
                    using (RegistryKey key = parentKey.OpenSubKey(subKeyName))
                    {
                        rule = CanShowRelatedObjectsForMainObject.GetCanShowRelatedObjectsForMainObjectRule();
                        rule.ReadFromRegistry(key);
                    }

                    result.Add(rule);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a new instance with all defaults; the loader calls it once per rule.
        /// </summary>
        public static CanShowRelatedObjectsForMainObject GetCanShowRelatedObjectsForMainObjectRule()
        {
            return new CanShowRelatedObjectsForMainObject();
        }

        /// <summary>
        /// This method parses the given key using the rule definition. This function needs to be updated 
        /// whenever new attributes are added in-order to read them correctly.
        /// </summary>
        /// <param name="key"></param>
        public override void ReadFromRegistry(RegistryKey key)
        {
            // The base call reads View; without it ViewList would stay null for registry rules.
            base.ReadFromRegistry(key);

            if (key.GetValue("MainObjectType") != null)
            {
                MainObjectTypeList = ReadNumbersFromString(key.GetValue("MainObjectType").ToString());
            }

            if (key.GetValue("ParentOfMainObjectType") != null)
            {
                ParentOfMainObjectTypeList = ReadNumbersFromString(key.GetValue("ParentOfMainObjectType").ToString());
            }

            if (key.GetValue("CanShow") != null)
            {
                // CanShow ends up as a boxed int; the cast requires the registry value to be a
                // DWORD.
                CanShow = (int)key.GetValue("CanShow");
            }

            if (key.GetValue("Enabled") != null)
            {
                Enabled = (int)key.GetValue("Enabled");
            }
        }

        public override void ReadFromNVS(Newtonsoft.Json.Linq.JToken rule)
        {
            base.ReadFromNVS(rule);

            if (rule["MainObjectType"] != null)
            {
                MainObjectTypeList = ReadNumbersFromString(rule["MainObjectType"].ToString());
            }

            if (rule["ParentOfMainObjectType"] != null)
            {
                ParentOfMainObjectTypeList = ReadNumbersFromString(rule["ParentOfMainObjectType"].ToString());
            }

            int result;

            if (rule["CanShow"] != null)
            {
                // CanShow becomes 1 when the attribute exists but its text is not an integer, for
                // example JSON true; an integer such as 0 overrides it.
                CanShow = 1; // Default is true if specified and not set

                if (int.TryParse(rule["CanShow"].ToString(), out result))
                {
                    CanShow = result;
                }
            }

            // Enabled changes only when its text parses; otherwise it keeps the default of 1.
            if (rule["Enabled"] != null && int.TryParse(rule["Enabled"].ToString(), out result))
            {
                Enabled = result;
            }
        }
    }
}
