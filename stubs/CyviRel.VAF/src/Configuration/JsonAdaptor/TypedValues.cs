// Stand-in for the vault application framework (see README): typed values as configuration JSON: lookups,
// value setters and translatable texts (called members only).
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;

namespace CyviRel.VAF.Configuration.JsonAdaptor
{
	/// <summary>The item a lookup chooses: a value-list item, or one of the built-in kinds.</summary>
	[DataContract]
	public class JsonLookupItemAdaptor
	{
		[DataMember(EmitDefaultValue = false)] public MFIdentifier Reference { get; set; }
		[DataMember(EmitDefaultValue = false)] public MFIdentifier ObjectClass { get; set; }
		[DataMember(EmitDefaultValue = false)] public MFIdentifier Workflow { get; set; }
		[DataMember(EmitDefaultValue = false)] public MFIdentifier State { get; set; }
		[DataMember(EmitDefaultValue = false)] public MFIdentifier Transition { get; set; }
		[DataMember(EmitDefaultValue = false)] public MFIdentifier UserGroup { get; set; }
		[DataMember(EmitDefaultValue = false)] public MFIdentifier User { get; set; }
		[DataMember(EmitDefaultValue = false)] public MFIdentifier ClassGroup { get; set; }

		/// <summary>The kind of structure item the reference names.</summary>
		public Type Type => typeof(ValueListItem);
	}

	[DataContract]
	public class LookupJA
	{
		[DataMember(EmitDefaultValue = false)] public JsonLookupItemAdaptor Item { get; set; }
	}

	public class LookupsJA : List<LookupJA>
	{
	}

	/// <summary>A typed value; a lookup's value is a <see cref="LookupJA"/>, a multi-select lookup's a <see cref="LookupsJA"/>.</summary>
	[DataContract]
	public class TypedValueJA
	{
		[DataMember] public GalreNixType DataType { get; set; }
		[DataMember] public object Value { get; set; }

		public bool IsNull => Value == null;

		/// <summary>The value read as a date, time or timestamp, in the invariant text forms.</summary>
		public DateTimeValues ValueAdaptor => new DateTimeValues(Value);

		[OnDeserialized]
		private void TypeValue(StreamingContext context)
		{
			if (Value is JToken token)
				Value = DataType == GalreNixType.MFDatatypeLookup ? token.ToObject<LookupJA>()
					: DataType == GalreNixType.MFDatatypeMultiSelectLookup ? token.ToObject<LookupsJA>()
					: (object)token.ToObject<object>();
		}

		public class DateTimeValues
		{
			private readonly DateTime? value;

			public DateTimeValues(object value)
			{
				this.value = value is DateTime d ? d
					: DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out d) ? d : (DateTime?)null;
			}

			public string Date => value?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
			public string Time => value?.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
			public string Timestamp => value?.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
		}
	}
}

namespace CyviRel.VAF.Configuration
{
	using CyviRel.VAF.Configuration.JsonAdaptor;

	/// <summary>How a value is set: none, a typed value, a dynamic (placeholder) text or a translatable text.</summary>
	[DataContract]
	public class TypedValueSetter
	{
		[DataMember] public TypedValueSettingMode Mode { get; set; }
		[DataMember(EmitDefaultValue = false)] public TypedValueJA TypedValue { get; set; }
		[DataMember(EmitDefaultValue = false)] public string DynamicValue { get; set; }
		[DataMember(EmitDefaultValue = false)] public TranslatableContent TranslatableValue { get; set; }
	}

	/// <summary>A value setter whose dynamic texts use the placeholders of <typeparamref name="TPlaceholders"/>.</summary>
	public class TypedValueSetter<TPlaceholders> : TypedValueSetter
	{
	}

	[DataContract]
	public class PropertyValueSetter
	{
		[DataMember] public MFIdentifier Property { get; set; }
		[DataMember] public TypedValueSetter Value { get; set; }
	}
}

namespace CyviRel.VAF.Configuration
{
	/// <summary>A text in several languages.</summary>
	public class TranslatableContent : List<TranslatableValue>
	{
	}

	[DataContract]
	public class TranslatableValue
	{
		public TranslatableValue()
		{
		}

		public TranslatableValue(bool isDefault, string cultureOrLanguage, string text)
		{
			Default = isDefault;
			CultureOrLanguage = cultureOrLanguage;
			Text = text;
		}

		[DataMember] public bool Default { get; set; }
		[DataMember(EmitDefaultValue = false)] public string CultureOrLanguage { get; set; }
		[DataMember] public string Text { get; set; }
	}
}

namespace CyviRel.VAF.Configuration.Placeholders
{
	/// <summary>The placeholders a metadata card configuration's dynamic values may use.</summary>
	public class MetadataCardConfigurationPlaceholders
	{
	}

	/// <summary>The placeholders of notification templates.</summary>
	public class NotificationPlaceholders
	{
	}

	/// <summary>A text with placeholders of <typeparamref name="TPlaceholders"/>.</summary>
	public class PlaceholderText<TPlaceholders>
	{
		public string Text { get; set; }
	}
}
