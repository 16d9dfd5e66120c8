// Stand-in for the vault application framework (see README): a vault structure item named in configuration
// by ID or alias, resolved against a vault to its ID.
using CyviRelAPI;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CyviRel.VAF.Configuration
{
	[JsonConverter(typeof(MFIdentifierJsonConverter))]
	public class MFIdentifier
	{
		/// <summary>The ID or alias as configured.</summary>
		public object Value { get; }
		public bool IsResolved { get; private set; }
		public int ID { get; private set; } = -1;

		public MFIdentifier(object value)
		{
			Value = value;
		}

		/// <summary>
		/// Resolves the ID or alias to the ID of an existing ObjType, ObjectClassAdmin or PropertyDef. Where it names
		/// none, the identifier stays unresolved, or throws if <paramref name="throwIfNotFound"/> is set.
		/// </summary>
		public MFIdentifier Resolve(Vault vault, Type type, bool throwIfNotFound)
		{
			int id = -1;
			bool isId = !(Value is string s) || int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out _);
			var store = vault.Store;
			var (items, aliases) =
				type == typeof(ObjType) ? ((ICollection<int>)store.ObjectTypes.Keys, store.ObjectTypeAliases)
				: type == typeof(ObjectClassAdmin) ? ((ICollection<int>)store.Classes.Keys, store.ClassAliases)
				: type == typeof(PropertyDef) ? ((ICollection<int>)store.PropertyDefs.Keys, store.PropertyDefAliases)
				: throw new NotSupportedException($"Identifiers of {type.FullName} are not supported.");
			if (isId && Value != null)
				id = Convert.ToInt32(Value, CultureInfo.InvariantCulture);
			else if (Value != null && aliases.TryGetValue((string)Value, out var aliased))
				id = aliased;
			IsResolved = id >= 0 && items.Contains(id);
			ID = IsResolved ? id : -1;
			if (!IsResolved && throwIfNotFound)
				throw new ArgumentException($"'{Value}' names no {type.Name} in the vault.");
			return this;
		}

		public override string ToString() => Convert.ToString(Value, CultureInfo.InvariantCulture);
	}

	/// <summary>Reads and writes an identifier as its configured ID (number) or alias (string).</summary>
	public class MFIdentifierJsonConverter : JsonConverter<MFIdentifier>
	{
		public override MFIdentifier ReadJson(JsonReader reader, Type objectType, MFIdentifier existingValue, bool hasExistingValue, JsonSerializer serializer) =>
			reader.TokenType == JsonToken.Null ? null : new MFIdentifier(reader.Value);

		public override void WriteJson(JsonWriter writer, MFIdentifier value, JsonSerializer serializer) => writer.WriteValue(value.Value);
	}
}
