using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.CodeDom;

namespace ElraNor.MetadataCard.Legacy.Json
{
	/// <summary>
	/// Reads a filter value given as an integer, string, null, array or object. Writing is not
	/// supported.
	/// </summary>
	public class FilterPropertyJsonConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType) =>
			objectType == typeof(FilterPropertyV1);

		public override bool CanRead => true;
		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			FilterPropertyV1 result;
			// Empty inputs should be null.
			if (reader.TokenType == JsonToken.Undefined) {
				// Undefined gives null, but a JSON null gives an object whose Value is null.
				result = null;
			}
			// Integer
			else if (reader.TokenType == JsonToken.Integer)
			{
				// Integers are narrowed to int, and Convert throws OverflowException for values
				// outside the Int32 range.
				var intValue = Convert.ToInt32(reader.Value);
				result = new FilterPropertyV1()
				{
					Value = intValue
				};
			}
			// Null or single string.
			else if (reader.TokenType == JsonToken.Null || reader.TokenType == JsonToken.String)
			{
				result = new FilterPropertyV1()
				{
					Value = reader.Value
				};
			}
			// String array.

			else if (reader.TokenType == JsonToken.StartArray)
			{
				// Array elements keep their raw JSON types, e.g. [1,"a"] gives a long and a
				// string.
				var value = serializer.Deserialize<object[]>(reader);
				result = new FilterPropertyV1()
				{
					Value = value
				};
			}
			// Main value & child filters.
			else if (reader.TokenType == JsonToken.StartObject)
			{
				// The derived type carries NoConverter, which stops this converter from being
				// re-entered for the same object.
				result = serializer.Deserialize<FilterPropertyWithoutConverter>(reader);
				// JArray values are turned into object[] so arrays read this way match arrays read
				// at the top level.
				if (result?.Value is JArray jArray)
                {
					// Convert object array to array.
					result.Value = ((JArray)result.Value).ToObject<object[]>();
				}
			}
			// Unknown input type.
			else throw new JsonReaderException(
				$"Unexpected token type '{reader.TokenType}' encountered " +
				$"when reading {nameof(FilterPropertyV1)}.");

			// Done.
			return result;
		}

		public override bool CanWrite => false;

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			throw new NotSupportedException();
		}


		/// <summary>
		/// Type to pass in to the serializer (no recursion) to get the <see cref="FilterPropertyV1"/>
		/// object as non-null.
		/// </summary>
		[JsonConverter(typeof(NoConverter))]
		class FilterPropertyWithoutConverter : FilterPropertyV1
		{
		}
	}
}
