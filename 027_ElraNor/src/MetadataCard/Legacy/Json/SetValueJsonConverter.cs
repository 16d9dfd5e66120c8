using System.Collections.Generic;
using ElraNor.MetadataCard.Legacy.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElraNor.MetadataCard.Legacy.Json
{
    /// <summary>
    /// A JSON converter for handling special conversion logic for <see cref="BehaviorPropertySetValueV1"/>.
    /// It handles special cases such as container prooperties (<see cref="ContentOrTranslationsV1"/>),
    /// and appropriate serialization of content even for legacy scenarios where <see cref="BehaviorPropertySetValueV1"/>
    /// might not be used at all.
    /// </summary>
    public class SetValueJsonConverter
        : JsonConverter
    {
        /// <inheritdoc />
        public override bool CanConvert(System.Type objectType)
        {
            return objectType == typeof(BehaviorPropertySetValueV1);
        }

        /// <inheritdoc />
        public override bool CanRead => true;

        /// <inheritdoc />
        public override object ReadJson(
            JsonReader reader, 
            System.Type objectType, 
            object existingValue, 
            Newtonsoft.Json.JsonSerializer serializer)
        {
            var property = new BehaviorPropertySetValueV1();
            if (reader.TokenType == JsonToken.StartObject)
            {
                var obj = JToken.ReadFrom(reader);
                property.IsForced = (bool?)obj["IsForced"];
                property.UseCurrentDate = (bool?)obj["UseCurrentDate"];
                property.UseCurrentTime = (bool?)obj["UseCurrentTime"];
                property.Delta = (int?)obj["Delta"];
                var tokenType = obj["Content"];
                // A missing or null Content leaves Content null; a token type not handled below
                // also leaves it null.
                if (tokenType == null || tokenType.Type == JTokenType.Null)
                {
                    property.Content = null;
                }
                else if (tokenType.Type == JTokenType.Object)
                {
                    // This converts the whole object, not just the Content token, so the container
                    // binds to the "Content" key of the surrounding object.
                    property.Content = obj.ToObject<ContentOrTranslationsV1>(); ;

                }
                else if (tokenType.Type == JTokenType.Array)
                {
                    // Array items are turned into strings with ToString, so non-string items come
                    // back as their JSON text and not typed values.
                    property.Content = ConvertArray(tokenType as JArray);
                }
                else if (tokenType.Type == JTokenType.String)
                {
                    property.Content = (string)tokenType;
                }
                else if (tokenType.Type == JTokenType.Integer)
                {
                    property.Content = (int)tokenType;
                }
                else if (tokenType.Type == JTokenType.Float)
                {
                    property.Content = (double)tokenType;
                }
                else if (tokenType.Type == JTokenType.Boolean)
                {
                    property.Content = (bool)tokenType;
                }
            }
            else if(reader.TokenType == JsonToken.StartArray)
            {
                //New string array format
                property.Content = ConvertArray(JToken.ReadFrom(reader) as JArray);
            }
            else
            {
                //Simple Version
                property.Content = reader.Value;
            }

            return property;
        }

        /// <inheritdoc />
        public override bool CanWrite => true;

        /// <inheritdoc />
        public override void WriteJson(JsonWriter writer, object value, Newtonsoft.Json.JsonSerializer serializer)
        {
            var property = value as BehaviorPropertySetValueV1;
            if (property == null)
            {
                writer.WriteNull();
                return;
            }

            // If certain conditions are not met, we can simply serialize the content and ignore the rest.
            // The serialization  of the content in this case can be used to preserve backwards compatibility,
            // as before  BehaviorPropertySetValueV1 was implemented, SetPropertyValueBehaviorV1 objects
            // were simply having Value property of type object which would directly hold any value which is serializable.
            bool hasSeparateProperties = property.UseCurrentDate != null || property.UseCurrentTime != null || property.IsForced != null || property.Delta != null;
            // With no flags set and plain content, only the content is written, in the old layout
            // where the value was stored directly; container content always takes the object
            // layout below.
            if (!hasSeparateProperties && property.Content != null && !(property.Content is ContentOrTranslationsV1))
            {
                serializer.Serialize(writer, property.Content);
                return;
            }

            // Serializes the BehaviorPropertySetValueV1 object with the new structure
            writer.WriteStartObject();
            WritePropertyIfNotNull(serializer, writer, "IsForced", property.IsForced);
            WritePropertyIfNotNull(serializer, writer, "Delta", property.Delta);
            // Only one content source is written: UseCurrentDate wins over UseCurrentTime, and
            // either one means Content is dropped.
            if (property.UseCurrentDate == true)
            {
                WritePropertyIfNotNull(serializer, writer, "UseCurrentDate", true);
            }
            else if (property.UseCurrentTime == true)
            {
                WritePropertyIfNotNull(serializer, writer, "UseCurrentTime", true);
            }
            else if (property.Content is ContentOrTranslationsV1)
            {
                // Only the inner "Content" member of the container is written as raw JSON, with
                // the writer's own formatting, so the container's wrapper is not emitted.
                var jObject = JObject.FromObject(property.Content);
                writer.WritePropertyName("Content");
                writer.WriteRawValue(jObject["Content"].ToString(writer.Formatting));
            }
            else
            {
                writer.WritePropertyName("Content"); 
                serializer.Serialize(writer, property.Content);
            }
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes a property to the JSON output if the property value is not null.
        /// </summary>
        private void WritePropertyIfNotNull(
            Newtonsoft.Json.JsonSerializer serializer, 
            JsonWriter writer, 
            string propertyName, 
            object value)
        {
            if (value == null)
            {
                return;
            }
            writer.WritePropertyName(propertyName);
            serializer.Serialize(writer, value);
        }

        /// <summary>
        /// Converts a JSON array into a list of strings.
        /// </summary>
        private List<string> ConvertArray(JArray jArr)
        {
            List<string> list = new List<string>();
            foreach (var itm in jArr)
            {
                // A string token's ToString gives its plain text without quotes.
                list.Add(itm.ToString());
            }
            return list;
        }
    }
}
