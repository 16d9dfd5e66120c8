/*
 * Reads the rules for showing a create-related-object link, either from named-value storage or
 * from the registry, depending on the flag. In named-value storage, each JSON object under the
 * rule type's name holds one rule per property, named by that property. In the registry, each
 * subkey of the vault's rule key holds one rule, named by the subkey. Each rule reads its base
 * fields first, then CanShow and Enabled.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;

namespace MivaLia.RelatedObjectsRules
{
    /// <summary>
    /// Rule deciding whether a link to create a related object is shown (in the views of its View list), read like the
    /// other rules from named values or from the vault's relationship rule key.
    /// </summary>
    public sealed class CanShowCreateRelatedObjectLink : RelatedObjectsRule
    {
        private const string RuleType = "CanShowCreateRelatedObjectLink";

        public static List<CanShowCreateRelatedObjectLink> ReadRelatedObjectsRules(LogicContext logicContext, Dictionary<string, List<JToken>> namedValues, bool useNamedValueStorage)
        {
            var result = new List<CanShowCreateRelatedObjectLink>();
            if (useNamedValueStorage)
            {
                foreach (JToken ruleType in namedValues[RuleType])
                {
                    // Every property of the object is a separate rule, and its value holds that
                    // rule's settings.
                    foreach (JProperty attribute in ((JObject)ruleType).Properties())
                    {
                        var rule = new CanShowCreateRelatedObjectLink { RuleName = attribute.Name };
                        rule.ReadFromNVS(attribute.Value);
                        result.Add(rule);
                    }
                }
                return result;
            }
            // The path is the vault's relationship rule key followed by the rule type, so rules of
            // other types are not read.
            string regKey = PRIVITOR.Utils.Helper.GetRelationshipRuleKey(logicContext.MFilesVersion, logicContext.Vault.Name) + "\\" + RuleType;
            using (RegistryKey parentKey = Registry.LocalMachine.OpenSubKey(regKey))
            {
                // A missing key has no subkeys, so the result is an empty list rather than a
                // failure.
                foreach (string subKeyName in parentKey?.GetSubKeyNames() ?? new string[0])
                {
                    using (RegistryKey key = parentKey.OpenSubKey(subKeyName))
                    {
                        var rule = new CanShowCreateRelatedObjectLink { RuleName = subKeyName };
                        rule.ReadFromRegistry(key);
                        result.Add(rule);
                    }
                }
            }
            return result;
        }

        public override void ReadFromRegistry(RegistryKey key)
        {
            base.ReadFromRegistry(key);
            // The cast expects a DWORD value; an absent value leaves the property as it was.
            if (key.GetValue("CanShow") != null)
                CanShow = (int)key.GetValue("CanShow");
            if (key.GetValue("Enabled") != null)
                Enabled = (int)key.GetValue("Enabled");
        }

        public override void ReadFromNVS(JToken rule)
        {
            base.ReadFromNVS(rule);
            // An unparsable CanShow becomes 1, so "yes" gives 1, while an unparsable Enabled is
            // left unchanged.
            if (rule["CanShow"] != null)
                CanShow = int.TryParse(rule["CanShow"].ToString(), out int canShow) ? canShow : 1;
            if (rule["Enabled"] != null && int.TryParse(rule["Enabled"].ToString(), out int enabled))
                Enabled = enabled;
        }
    }
}
