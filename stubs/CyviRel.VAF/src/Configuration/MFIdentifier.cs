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
	public partial class MFIdentifier
	{
		/// <summary>The ID or alias as configured.</summary>
		public object Value { get; private set; }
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
			// Through the vault's API, which reaches the vault from the application's own domain.
			var (byAlias, get) =
				type == typeof(ObjType) ? ((Func<string, int>)vault.ObjectTypeOperations.GetObjectTypeIDByAlias, (Func<int, object>)vault.ObjectTypeOperations.GetObjectType)
				: type == typeof(ObjectClassAdmin) ? ((Func<string, int>)vault.ClassOperations.GetObjectClassIDByAlias, (Func<int, object>)vault.ClassOperations.GetObjectClassAdmin)
				: type == typeof(PropertyDef) ? ((Func<string, int>)vault.PropertyDefOperations.GetPropertyDefIDByAlias, (Func<int, object>)vault.PropertyDefOperations.GetPropertyDef)
				: throw new NotSupportedException($"Identifiers of {type.FullName} are not supported.");
			if (isId && Value != null)
				id = Convert.ToInt32(Value, CultureInfo.InvariantCulture);
			else if (Value != null)
				id = byAlias((string)Value);
			IsResolved = id >= 0 && Exists(get, id);
			ID = IsResolved ? id : -1;
			if (!IsResolved && throwIfNotFound)
				throw new ArgumentException($"'{Value}' names no {type.Name} in the vault.");
			return this;
		}

		/// <summary>Whether the vault holds the item (reading a missing one throws).</summary>
		private static bool Exists(Func<int, object> get, int id)
		{
			try
			{
				get(id);
				return true;
			}
			catch (ArgumentException)
			{
				return false;
			}
		}

		public override string ToString() => Convert.ToString(Value, CultureInfo.InvariantCulture);

		public MFIdentifier() : this(null)
		{
		}

		public static implicit operator MFIdentifier(int id) => new MFIdentifier(id);

		public static implicit operator MFIdentifier(string idOrAlias) => new MFIdentifier(idOrAlias);

		public MFIdentifier Resolve(Vault vault, Type type) => Resolve(vault, type, false);

		public bool IsEmpty => Value == null || Value is string s && s.Length == 0;
		public bool Empty => IsEmpty;
		public bool IsGuid => Value is string s && System.Guid.TryParse(s, out _);
		public string Guid => IsGuid ? (string)Value : null;
		/// <summary>An object's identity written "(type-id)".</summary>
		public bool IsObjID => Value is string s && s.StartsWith("(") && s.EndsWith(")") && s.IndexOf('-', 2) > 0;
		/// <summary>The configured value where it is no ID, GUID or object identity.</summary>
		public string Alias => IsEmpty || IsGuid || IsObjID || UnsafeID.HasValue ? null : Value as string;

		/// <summary>The ID as configured, without resolving; null where none is configured.</summary>
		public int? UnsafeID
		{
			get
			{
				var text = Convert.ToString(Value, CultureInfo.InvariantCulture);
				if (IsObjID)
					text = text.Substring(text.IndexOf('-', 2) + 1).TrimEnd(')');
				return Value is IConvertible && !(Value is bool) && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var id) ? id : (int?)null;
			}
		}

		/// <summary>Sets the identifier to its configured ID, where it has one; answers whether it had.</summary>
		public bool SetAsID()
		{
			var id = UnsafeID;
			if (id.HasValue)
				Value = id.Value;
			return id.HasValue;
		}
	}

	/// <summary>Reads and writes an identifier as its configured ID (number) or alias (string).</summary>
	public class MFIdentifierJsonConverter : JsonConverter<MFIdentifier>
	{
		public override MFIdentifier ReadJson(JsonReader reader, Type objectType, MFIdentifier existingValue, bool hasExistingValue, JsonSerializer serializer) =>
			reader.TokenType == JsonToken.Null ? null : new MFIdentifier(reader.Value);

		public override void WriteJson(JsonWriter writer, MFIdentifier value, JsonSerializer serializer) => writer.WriteValue(value.Value);
	}
}
