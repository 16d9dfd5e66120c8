using ElraNor.MetadataCard.Legacy.Json;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Text;

namespace ElraNor.MetadataCard.Legacy.Json
{
    /// <summary>
    /// Performs RuleV1 serialization & deserialization.
    /// This specific convertor has to be used in order to be able set WeakFilter objects by providing them as already serialized JSON strings.
    /// This convertor was initially written for sole purpose of making CyviRel Web client application serialization of RuleV1 objects work,
    /// as it was not able to use WeakFilter to Json serialize Filter and Behaviors properties, so the default serialization was used.
    /// </summary>
    public class RuleJsonConverter
        : JsonConverter
    {
        /// <inheritdoc/>
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(RuleV1);
        }

        /// <inheritdoc/>
        public override bool CanRead => false;

        /// <inheritdoc/>
        public override object ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object existingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        public override bool CanWrite => true;

        /// <inheritdoc/>
        public override void WriteJson(Newtonsoft.Json.JsonWriter writer, object value, Newtonsoft.Json.JsonSerializer serializer)
        {
            RuleV1 rule = (RuleV1)value;
            writer.WriteStartObject();
            writer.WritePropertyName("name"); writer.WriteValue(rule.Name);
            // Filter and behavior are written as JSON strings nested inside the rule object, not
            // as child objects; a null value becomes the string "{}", so readers always get a
            // parseable value.
            writer.WritePropertyName("filter"); writer.WriteValue((SerializeObjectToJsonString(serializer, rule.Filter) ?? "{}"));
            writer.WritePropertyName("behavior"); writer.WriteValue((SerializeObjectToJsonString(serializer, rule.Behavior) ?? "{}"));
            if (rule.SubRules != null && rule.SubRules.Count > 0)
            {
                // Sub-rules are serialized as a normal array through the serializer, so each one
                // goes back through this converter; the key is left out when the list is null or
                // empty.
                writer.WritePropertyName("rules"); serializer.Serialize(writer, rule.SubRules);
            }
            if (rule.Priority.HasValue)
            {
                // The key is omitted when no priority is set, rather than written as null.
                writer.WritePropertyName("priority"); writer.WriteValue(rule.Priority); 
            }
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes an object into its JSON string representation using the provided serializer.
        /// </summary>
        private string SerializeObjectToJsonString(Newtonsoft.Json.JsonSerializer serializer, object value)
        {
            if (value == null)
            {
                return null;
            }
            // A separate text writer is used so the nested output can be taken as one string; it
            // still uses the caller's serializer settings and converters.
            StringBuilder sb = new StringBuilder();
            StringWriter sw = new StringWriter(sb);
            using (var writer = new JsonTextWriter(sw))
            {
                serializer.Serialize(writer, value);
            }
            return sb.ToString();
        }
    }
}
