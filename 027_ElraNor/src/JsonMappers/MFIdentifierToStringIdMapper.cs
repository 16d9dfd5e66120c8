using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.Linq;

namespace ElraNor
{
    /// <summary>
    /// Writes identifiers (one, or a list) as their IDs in text, resolving aliases against the vault, and reads such
    /// IDs back as numbers.
    /// </summary>
    public class MFIdentifierToStringIdMapper : IVaultDependentJsonValueMapper
    {
        public Vault Vault { get; set; }

        public bool CanMap(DataMemberInfo dm, JsonMappingAttribute mapAttr) => true;

        public JsonValueMapping CreateMapping(DataMemberInfo dm, JsonMappingAttribute mapAttr, JsonValueMapping mapping)
        {
            mapping.Converter = new ToIds(Vault, IdentifierType(dm), false);
            return mapping;
        }

        /// <summary>The kind of structure item the member's identifiers name; null where no attribute tells.</summary>
        internal static Type IdentifierType(DataMemberInfo dm) =>
            dm.GetAttributes<MFPropertyDefAttribute>().Any() ? typeof(PropertyDef)
            : dm.GetAttributes<MFObjTypeAttribute>().Any() ? typeof(ObjType)
            : dm.GetAttributes<MFClassAttribute>().Any() ? typeof(ObjectClassAdmin) : null;

        /// <summary>The ID of an identifier given as a number or alias; the text as it is where it names nothing.</summary>
        internal static string ToId(Vault vault, Type type, JToken identifier)
        {
            if (identifier.Type == JTokenType.Integer || type == null || vault == null)
                return identifier.ToString();
            var resolved = new MFIdentifier(identifier.ToString()).Resolve(vault, type);
            return resolved.IsResolved ? resolved.ID.ToString(CultureInfo.InvariantCulture) : identifier.ToString();
        }

        internal static JToken FromId(string id) =>
            int.TryParse(id.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) ? new JValue(number) : new JValue(id.Trim());

        /// <summary>To the target: identifiers to IDs in text (joined by commas where <c>join</c>); back: IDs to numbers.</summary>
        internal class ToIds : IJsonValueConverter
        {
            private readonly Vault vault;
            private readonly Type type;
            private readonly bool join;

            public ToIds(Vault vault, Type type, bool join)
            {
                this.vault = vault;
                this.type = type;
                this.join = join;
            }

            public void ConvertValue(JToken sourceValue, JToken targetValue)
            {
                if (sourceValue is JArray list)
                {
                    var ids = list.Select(i => ToId(vault, type, i)).ToList();
                    targetValue.Replace(join ? (JToken)new JValue(string.Join(",", ids)) : new JArray(ids));
                }
                else
                    targetValue.Replace(new JValue(ToId(vault, type, sourceValue)));
            }

            public IJsonValueConverter Invert() => new FromIds();
        }

        /// <summary>IDs in text (one, a list, or joined by commas) back to identifiers.</summary>
        private class FromIds : IJsonValueConverter
        {
            public void ConvertValue(JToken sourceValue, JToken targetValue)
            {
                if (sourceValue is JArray list)
                    targetValue.Replace(new JArray(list.Select(i => FromId(i.ToString()))));
                else if (sourceValue.Type == JTokenType.String && sourceValue.ToString().Contains(","))
                    targetValue.Replace(new JArray(sourceValue.ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(FromId)));
                else
                    targetValue.Replace(FromId(sourceValue.ToString()));
            }

            public IJsonValueConverter Invert() => null;
        }
    }
}
