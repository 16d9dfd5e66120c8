/*
 * Reads and writes a metadata card description, which is a localizable text plus an optional
 * image. A description that is only one unkeyed text travels as a bare JSON string. Anything else
 * becomes an object with a "Content" property, holding either a string or a map of language keys
 * to strings, and an "Image" property. Reading accepts all of these shapes, and writing picks the
 * shortest one that keeps the data.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.CodeDom;

namespace ElraNor.MetadataCard.Legacy.Json
{
	class MetadataCardDescriptionJsonConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType) =>
			objectType == typeof(MetadataCardDescriptionV1);

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
			// Handle empty inputs.
			if (reader.TokenType == JsonToken.Undefined || reader.TokenType == JsonToken.Null)
				return null;

			// Get the value (in case direct value).
			if (reader.TokenType == JsonToken.String)
            {
				var result = new MetadataCardDescriptionV1();
				result.Content = new ContentOrTranslationsV1();
				result.Content.Add(new TranslationV1() { Value = reader.Value.ToString() });
				return result;
            }

			// Get the value (if complete.)
			if (reader.TokenType == JsonToken.StartObject)
            {
				var result = new MetadataCardDescriptionV1();
				// ReadFrom consumes the whole object. A "Content" that is absent or neither a
				// string nor an object leaves Content null, and an "Image" that isn't an object
				// leaves Image null.
				if (JToken.ReadFrom(reader) is JObject jContainer)
                {
					var jContentOrTranslations = jContainer["Content"];
					if (jContentOrTranslations != null && jContentOrTranslations.Type == JTokenType.String)
                    {
						// Value-only definition.
						result.Content = new ContentOrTranslationsV1()
						{
							new TranslationV1()
							{
								Value = jContentOrTranslations.Value<string>()
							}
						};
                    }
					else if (jContentOrTranslations != null && jContentOrTranslations.Type == JTokenType.Object)
                    {
						// Read translations.
						result.Content = new ContentOrTranslationsV1();
                        if (jContainer["Content"] is JObject jTranslationsContainer)
                        {
                            foreach (var property in jTranslationsContainer.Properties())
                            {
                                var translation = new TranslationV1()
                                {
                                    Key = property.Name,
                                    Value = property.Value.ToString()
                                };
                                result.Content.Add(translation);
                            }
                        }
                    }

					// Read image.
					if (jContainer["Image"] is JObject jImageContainer)
						result.Image = jImageContainer.ToObject<ImageV1>();
				}
				return result;
            }

			// Unknown input type.
			throw new JsonReaderException(
				$"Unexpected token type '{reader.TokenType}' encountered " +
				$"when reading {nameof(MetadataCardDescriptionV1)}.");
		}



		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			var mcd = value as MetadataCardDescriptionV1;
			var hasContent = mcd?.Content != null && mcd.Content.Count > 0;
			// onlyValue means exactly one translation with a blank key, the same shape the string
			// readers produce, so it can be written back as a plain string.
			var onlyValue = hasContent && mcd.Content.Count == 1 && string.IsNullOrWhiteSpace(mcd.Content[0].Key);
			// An image counts only when its Url is not blank. An image with only Width and Height
			// is dropped on write, and if there is no content either, the whole description writes
			// as null.
			var hasImage = mcd?.Image != null && !string.IsNullOrWhiteSpace(mcd.Image.Url);
			// Null or empty.
			if (!hasContent && !hasImage)
            {
				writer.WriteNull();
				return;
			}

			// Unnamed value only.
			if (onlyValue && !hasImage)
            {
				writer.WriteValue(mcd.Content[0].Value);
				return;
			}

			// Object.
			writer.WriteStartObject();
			// With an image present, a single unkeyed text still goes out as a string, as in
			// {"Content":"Hi","Image":{"Url":"a.png"}}. Otherwise Content becomes a keyed object
			// such as {"en":"Hi","fi":"Moi"}.
			if (onlyValue)
            {
				writer.WritePropertyName("Content");
				writer.WriteValue(mcd.Content[0].Value);
			}
			else if (hasContent)
            {
				writer.WritePropertyName("Content");
				writer.WriteStartObject();
				foreach (var translation in mcd.Content)
				{
					writer.WritePropertyName(translation.Key);
					writer.WriteValue(translation.Value);
				}
				writer.WriteEndObject();
			}

			// Check image.
			if (hasImage)
            {
				writer.WritePropertyName("Image");
				// The image goes through the passed serializer, so the DataMember settings on
				// ImageV1 apply, such as leaving out a null Width or Height.
				serializer.Serialize(writer, mcd.Image, typeof(ImageV1));
			}

			// Done.
			writer.WriteEndObject();
		}
	}
}
