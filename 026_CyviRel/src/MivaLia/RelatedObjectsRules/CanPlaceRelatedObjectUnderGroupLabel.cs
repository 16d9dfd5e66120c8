/*
 * Loads the rules that decide whether a related object may be placed under a group label. The
 * rules come either from JSON gathered out of named value storage or from per-rule registry
 * subkeys, and each rule becomes one instance. ReadRelatedObjectsRules picks the source from its
 * flag, creates each instance through GetRule, and hands it either a JSON token or an open
 * registry key. ReadFromRegistry and ReadFromNVS first let the base class read the shared View
 * list, then read this rule's own attributes. Attributes absent from the source keep their
 * defaults: null lists, CanPlaceUnderGroupLabel 0 and the base Enabled value.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace MivaLia.RelatedObjectsRules
{
    public sealed class CanPlaceRelatedObjectUnderGroupLabel : RelatedObjectsRule
    {
        /// <summary>
        /// Related object type ids parsed from a comma-separated value; stays null when the source
        /// has no RelatedObjectType attribute.
        /// </summary>
        private List<int> relatedObjectType;
        public List<int> RelatedObjectType
        {
            get
            {
                return this.relatedObjectType;
            }
            set
            {
                this.relatedObjectType = value;
            }
        }

        private List<int> mainObjectPropertyDef;
        public List<int> MainObjectPropertyDef
        {
            get
            {
                return this.mainObjectPropertyDef;
            }
            set
            {
                this.mainObjectPropertyDef = value;
            }
        }

        private List<int> mainObjectType;
        public List<int> MainObjectType
        {
            get
            {
                return this.mainObjectType;
            }
            set
            {
                this.mainObjectType = value;
            }
        }

        /// <summary>
        /// Zero unless the source sets it; read from the registry as a DWORD, and from JSON with a
        /// fallback to 1.
        /// </summary>
        private int canPlaceUnderGroupLabel = 0;
        public int CanPlaceUnderGroupLabel
        {
            get
            {
                return this.canPlaceUnderGroupLabel;
            }
            set
            {
                this.canPlaceUnderGroupLabel = value;
            }
        }

        /// <summary>
        /// Returns every rule of this type from the chosen source, or an empty list when the
        /// registry key is absent. With named value storage the dictionary must hold the key
        /// CanPlaceRelatedObjectUnderGroupLabel, because it is indexed directly.
        /// </summary>
        public static List<CanPlaceRelatedObjectUnderGroupLabel> ReadRelatedObjectsRules(
            LogicContext logicContext,
            Dictionary<string, List<Newtonsoft.Json.Linq.JToken>> namedValues,
            bool useNamedValueStorage)
        {
            CanPlaceRelatedObjectUnderGroupLabel rule;
            List<CanPlaceRelatedObjectUnderGroupLabel> result = new List<CanPlaceRelatedObjectUnderGroupLabel>();

            if (useNamedValueStorage)
            {
                // Rules collected from named values or from the extension method
                try
                {
                    Newtonsoft.Json.Linq.JProperty ruleAttribute = null;

                    // Each token in the list is cast to a JObject whose properties are separate
                    // rules; only each property's value is read and its name is not kept, so an
                    // object with properties a and b yields two rules.
                    foreach (Newtonsoft.Json.Linq.JToken ruleType in namedValues["CanPlaceRelatedObjectUnderGroupLabel"])
                    {
                        foreach (Newtonsoft.Json.Linq.JToken attribute in ((Newtonsoft.Json.Linq.JObject)ruleType).Properties())
                        {
                            ruleAttribute = (Newtonsoft.Json.Linq.JProperty)attribute;

                            rule = CanPlaceRelatedObjectUnderGroupLabel.GetRule();
                            rule.ReadFromNVS(ruleAttribute.Value);

                            result.Add(rule);
                        }
                    }
                }
                catch (Newtonsoft.Json.JsonReaderException ex)
                {
                    // A JsonReaderException is logged at Information level, and the rules already
                    // added are still returned.
                    PRIVITOR.Utils.Helper.WriteToApplicationLog(
                        PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(
                            ex,
                            "",
                            string.Format("Failed to parse named value '{0}' in M-Files.Core.Client.Settings namespace ", "CanPlaceRelatedObjectUnderGroupLabel")),
                        System.Diagnostics.EventLogEntryType.Information,
                        true,
                        "");
                }
            }
            else
            {
                // Registry values under the vault's relationship rule key
                string regKey = PRIVITOR.Utils.Helper.GetRelationshipRuleKey(logicContext.MFilesVersion, logicContext.Vault.Name);
                regKey += "\\CanPlaceRelatedObjectUnderGroupLabel";

                // The key is opened read-only under HKEY_LOCAL_MACHINE; each subkey beneath it
                // describes one rule, and the subkey name is not stored.
                RegistryKey parentKey = Registry.LocalMachine.OpenSubKey(regKey);

                if (parentKey == null) // No registry updates, must return here
                    return result;

                foreach (string subKeyName in parentKey.GetSubKeyNames())
                {
                    using (RegistryKey key = parentKey.OpenSubKey(subKeyName))
                    {
                        rule = CanPlaceRelatedObjectUnderGroupLabel.GetRule();
                        rule.ReadFromRegistry(key);
                    }

                    // The rule holds no reference to the key, so it is added after the using block
                    // has disposed it.
                    result.Add(rule);
                }
            }

            return result;
        }

        public static CanPlaceRelatedObjectUnderGroupLabel GetRule()
        {
            return new CanPlaceRelatedObjectUnderGroupLabel();
        }

        /// <summary>
        /// Reads the base View list first, then each attribute present in the key. The list
        /// attributes are comma-separated strings, so "1,2" becomes [1, 2]. CanPlaceUnderGroupLabel
        /// and Enabled are unboxed straight to int, so they must be stored as DWORD values.
        /// </summary>
        public override void ReadFromRegistry(RegistryKey key)
        {
            base.ReadFromRegistry(key);

            if (key.GetValue("MainObjectType") != null)
            {
                MainObjectType = ReadNumbersFromString(key.GetValue("MainObjectType").ToString());
            }

            if (key.GetValue("RelatedObjectType") != null)
            {
                RelatedObjectType = ReadNumbersFromString(key.GetValue("RelatedObjectType").ToString());
            }

            if (key.GetValue("MainObjectPropertyDef") != null)
            {
                MainObjectPropertyDef = ReadNumbersFromString(key.GetValue("MainObjectPropertyDef").ToString());
            }

            if (key.GetValue("CanPlaceUnderGroupLabel") != null)
            {
                CanPlaceUnderGroupLabel = (int)key.GetValue("CanPlaceUnderGroupLabel");
            }

            if (key.GetValue("Enabled") != null)
            {
                Enabled = (int)key.GetValue("Enabled");
            }
        }

        /// <summary>
        /// Reads the same attributes as the registry reader, but the two integer flags go through
        /// int.TryParse on the token text instead of a cast, so text that is not a number does not
        /// throw.
        /// </summary>
        public override void ReadFromNVS(Newtonsoft.Json.Linq.JToken rule)
        {
            base.ReadFromNVS(rule);

            if (rule["MainObjectType"] != null)
            {
                MainObjectType = ReadNumbersFromString(rule["MainObjectType"].ToString());
            }

            if (rule["RelatedObjectType"] != null)
            {
                RelatedObjectType = ReadNumbersFromString(rule["RelatedObjectType"].ToString());
            }

            if (rule["MainObjectPropertyDef"] != null)
            {
                MainObjectPropertyDef = ReadNumbersFromString(rule["MainObjectPropertyDef"].ToString());
            }

            int result;

            if (rule["CanPlaceUnderGroupLabel"] != null)
            {
                // A value that is present but unparsable, such as "yes" or JSON true, leaves 1;
                // "0" parses and gives 0.
                CanPlaceUnderGroupLabel = 1; // Default is true if specified and not set

                if (int.TryParse(rule["CanPlaceUnderGroupLabel"].ToString(), out result))
                {
                    CanPlaceUnderGroupLabel = result;
                }
            }

            // An unparsable Enabled is ignored and the base default stays.
            if (rule["Enabled"] != null && int.TryParse(rule["Enabled"].ToString(), out result))
            {
                Enabled = result;
            }
        }
    }
}
