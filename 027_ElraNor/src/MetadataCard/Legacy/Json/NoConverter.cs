/*
 * A Json.NET converter that opts out of both directions: CanRead and CanWrite are false, and
 * CanConvert, ReadJson and WriteJson all throw NotSupportedException.
 */
using Newtonsoft.Json;
using System;

namespace ElraNor.MetadataCard.Legacy.Json
{
    public class NoConverter
        : JsonConverter
    {
        /// <inheritdoc />
        public override bool CanConvert(System.Type objectType)
        {
            // Json.NET does not call CanConvert for a converter bound by attribute, so this
            // converter only works when applied that way, where its false CanRead and CanWrite
            // leave default handling in place.
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public override bool CanRead => false;

        /// <inheritdoc />
        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public override bool CanWrite => false;

        /// <inheritdoc />
        public override void WriteJson(JsonWriter writer, object value, Newtonsoft.Json.JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
