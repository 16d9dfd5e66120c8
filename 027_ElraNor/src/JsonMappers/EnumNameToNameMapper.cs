/*
 * Maps enum members so their values stay names on both sides: the converter replaces an integer
 * source value with the enum member's name, and leaves strings and other tokens as they were
 * copied.
 */
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json.Linq;
using System;

namespace ElraNor
{
    /// <summary>Keeps an enum member by its name on both sides: a number given for it is written as the member's name.</summary>
    public class EnumNameToNameMapper : IJsonValueMapper
    {
        public bool CanMap(DataMemberInfo dm, JsonMappingAttribute mapAttr) => dm.UnderlyingType.IsEnum;

        public JsonValueMapping CreateMapping(DataMemberInfo dm, JsonMappingAttribute mapAttr, JsonValueMapping mapping)
        {
            mapping.Converter = new Converter(dm.UnderlyingType);
            return mapping;
        }

        private class Converter : IJsonValueConverter
        {
            private readonly Type enumType;

            public Converter(Type enumType)
            {
                this.enumType = enumType;
            }

            public void ConvertValue(JToken sourceValue, JToken targetValue)
            {
                // Enum.GetName gives null for a number that no member has, so that number is kept
                // as its text; for example, 7 becomes "7".
                if (sourceValue.Type == JTokenType.Integer)
                    targetValue.Replace(new JValue(Enum.GetName(enumType, Enum.ToObject(enumType, sourceValue.Value<long>())) ?? sourceValue.ToString()));
            }

            /// <summary>
            /// Both directions convert the same way, turning numbers into names.
            /// </summary>
            public IJsonValueConverter Invert() => this;
        }
    }
}
