using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;

namespace ElraNor.MetadataCard.Legacy.Json
{
	/// <summary>
	/// Reads an object that may come either as plain JSON or as a string holding its JSON, e.g.
	/// "{\"a\":1}" or {"a":1}.
	/// </summary>
	public class DoubleSerializedJsonConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType) => true;
		public override bool CanRead => true;
		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			// Empty outputs should be null.
			if (reader.TokenType == JsonToken.Null)
				return null;

			// Check output type.
			var contract = serializer.ContractResolver.ResolveContract(objectType);
			// Primitive targets are rejected, because Populate only fills objects and collections.
			if (contract is JsonPrimitiveContract)
				throw new JsonSerializationException($"Invalid type: {objectType}");


			// Check existing value.
			var result = existingValue;
			// An existing instance is filled in place. Otherwise a new one comes from the
			// contract's default constructor.
			if (result == null)
				// Create new.
				result = contract.DefaultCreator();

			// Check for double-serialized.
			if (reader.TokenType == JsonToken.String)
			{
				// JSON string.
				var value = (string)JToken.Load(reader);

				// Empty json object => null.
				if (value == "{}")
					return null;

				// Deserialize direct.
				using (var jtReader = new JsonTextReader(new System.IO.StringReader(value)))
					serializer.Populate(jtReader, result);
			}
			else
			{
				// JSON object.
				serializer.Populate(reader, result);
			}

			// Done.
			return result;
		}

		/// <summary>
		/// Writing is turned off, so objects go out as plain nested JSON and not as a string.
		/// WriteJson below is never called by the serializer.
		/// </summary>
		public override bool CanWrite => false;

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			// Create a string builder to be like double-serialized.
			var serializedString = new System.Text.StringBuilder();
			var stringWriter = new JsonTextWriter(new System.IO.StringWriter(serializedString));

			// Write object using the same serializer.
			serializer.Serialize(stringWriter, value);

			// Save serialized output.
			writer.WriteValue(serializedString.ToString());
		}
	}
}
