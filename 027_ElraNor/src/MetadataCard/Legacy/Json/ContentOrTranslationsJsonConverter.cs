/*
 * Converts a localizable text between two JSON shapes. One is a bare string, read as one
 * translation with no key. The other is an object whose "Content" property maps language keys to
 * strings. Reading and writing mirror each other, so "Hello" and {"Content":{"en":"Hi"}} come back
 * out in the form they went in.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.CodeDom;

namespace ElraNor.MetadataCard.Legacy.Json
{
	public class ContentOrTranslationsJsonConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType) =>
			objectType == typeof(ContentOrTranslationsV1);

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			// Handle empty inputs.
			if (reader.TokenType == JsonToken.Undefined || reader.TokenType == JsonToken.Null)
				return null;

			// Get the value (in case direct value).
			if (reader.TokenType == JsonToken.String)
			{
				var content = new ContentOrTranslationsV1();
				// The key stays null, which is what WriteJson checks to emit a bare string again.
				content.Add(new TranslationV1() { Value = reader.Value.ToString() });
				return content;
			}

			// Get the value (if complete.)
			if (reader.TokenType == JsonToken.StartObject)
			{
				var content = new ContentOrTranslationsV1();
				// ReadFrom consumes the whole object; a missing or non-object "Content" yields an
				// empty collection.
				var jContainer = JToken.ReadFrom(reader) as JObject;
				if (jContainer["Content"] is JObject jContentContainer)
				{
					foreach (var property in jContentContainer.Properties())
						content.Add(new TranslationV1()
						{
							Key = property.Name,
							Value = property.Value.ToString()
						});
				}
				return content;
			}

			// Unknown input type.
			throw new JsonReaderException(
				$"Unexpected token type '{reader.TokenType}' encountered " +
				$"when reading {nameof(ContentOrTranslationsV1)}.");
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			// Null or empty.
			if (!(value is ContentOrTranslationsV1 cot) || cot.Count == 0)
			{
				// Null, a value of another type and an empty collection all write undefined rather
				// than null.
				writer.WriteUndefined();
				return;
			}

			// Unnamed.
			if (cot.Count == 1 && string.IsNullOrWhiteSpace(cot[0].Key))
			{
				writer.WriteValue(cot[0].Value);
				return;
			}

			// Named.
			writer.WriteStartObject();
			writer.WritePropertyName("Content");
			writer.WriteStartObject();
			foreach (var translation in cot)
			{
				writer.WritePropertyName(translation.Key);
				writer.WriteValue(translation.Value);
			}
			writer.WriteEndObject();
			writer.WriteEndObject();
		}
	}
}
