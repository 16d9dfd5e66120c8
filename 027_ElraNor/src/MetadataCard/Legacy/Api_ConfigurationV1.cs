/*
 * Defines the data contracts that version 1.0 metadata-card configuration is read into and written
 * from. ConfigurationV1 is the root and holds keyed rules, which lead to the filter and behavior
 * shapes; BehaviorV1 gathers groups, per-property settings, value lists and custom placeholders.
 * Enum types come from the Schema namespace and are written as strings. Three types hand their
 * Json.NET form to custom converters. Most members set EmitDefaultValue = false, so members left
 * null are dropped on output.
 */
using CyviRel.VAF.Configuration;
using ElraNor.MetadataCard.Legacy.Json;
using ElraNor.MetadataCard.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy
{
	#region Configuration

	[DataContract]
	public class ConfigurationV1
	{
		/// <summary>
		/// The getter always returns "1.0" and the setter stores nothing, because it only checks
		/// the value. A document whose version is "2.0" or null therefore throws
		/// InvalidOperationException. IsRequired makes a document with no "version" fail as well.
		/// </summary>
		[DataMember(Name = "version", IsRequired = true)]
		public string Version
		{
			get => "1.0";
			set
			{
				if (value != "1.0")
					throw new InvalidOperationException("Only version 1.0 allowed.");
			}
		}

		/// <summary>
		/// Json.NET builds the object through its constructor, so Rules starts as an empty
		/// dictionary. DataContractSerializer skips initializers, so there a missing "rules" leaves
		/// Rules null. An empty dictionary is not null, so it is still written.
		/// </summary>
		[DataMember(Name = "rules", EmitDefaultValue = false)]
		public Dictionary<string, RuleV1> Rules { get; set; } = new Dictionary<string, RuleV1>();
	}

	#endregion Configuration

	#region Rules

	[DataContract]
	public class FilterV1
	{
		/// <summary>
		/// The true argument makes StringEnumConverter write camel-cased names. Because the type is
		/// nullable, the operator can be unset, and a null operator is omitted.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[JsonConverter(typeof(StringEnumConverter), true)]
		public Schema.MdcFilter.ObjectTypeOrClassOperatorType? ObjectTypeOperator { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public List<string> ObjectType { get; set; }

		[DataMember(EmitDefaultValue = false)]
		[JsonConverter(typeof(StringEnumConverter), true)]
		public Schema.MdcFilter.ObjectTypeOrClassOperatorType? ClassOperator { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public List<string> Class { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Dictionary<string, FilterPropertyV1> Properties { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public FilterEventV1 Event { get; set; }
	}

	/// <summary>
	/// Json.NET sends this type through FilterPropertyJsonConverter rather than through these
	/// attributes, so that converter decides its JSON form. The DataMember settings still apply to
	/// DataContract serialization.
	/// </summary>
	[DataContract]
	[JsonConverter(typeof(FilterPropertyJsonConverter))]
	public class FilterPropertyV1
	{
		/// <summary>
		/// Written camel-cased: HasAny becomes "hasAny" and IsNotNULL becomes "isNotNULL".
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[JsonConverter(typeof(StringEnumConverter), true)]
		public Schema.MdcRuleConditionProperty.OperatorType? Operator { get; set; }

		/// <summary>
		/// EmitDefaultValue = true keeps a null Value in the output instead of dropping it.
		/// </summary>
		[DataMember(EmitDefaultValue = true)]
		public object Value { get; set; }

		[DataMember(EmitDefaultValue = false)] //V1.13
		public bool? AllowIndirect { get; set; }
	}

	[DataContract]
	public class FilterEventV1
	{
		/// <summary>
		/// This converter has no camel-case flag, so names are written as declared. The enum is not
		/// nullable, so its zero value counts as the default and is omitted.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[JsonConverter(typeof(StringEnumConverter))]
		public Schema.MdcFilter.MdcEventFilter.EventType Event { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public List<string> PropertyDef { get; set; }
	}

	#endregion Rules

	#region Behavior

	[DataContract]
	public class BehaviorV1
	{
		[DataMember(EmitDefaultValue = false)]
		public Dictionary<string, PropertyGroupV1> Groups { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Dictionary<string, BehaviorPropertyV1> Properties { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public MetadataCardV1 MetadataCard { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Dictionary<string, ValueListV1> ValueLists { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Dictionary<string, CustomPlaceholderV1> CustomPlaceholders { get; set; }
	}

	[DataContract]
	public class BehaviorPropertyV1
	{
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
		public ContentOrTranslationsV1 Tooltip { get; set; }

		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 2)]
		public ContentOrTranslationsV1 Description { get; set; }

		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 3)]
		public ContentOrTranslationsV1 Label { get; set; }

		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 4)]
		public int? Priority { get; set; }

		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 5)]
		public BehaviorPropertySetValueV1 SetValue { get; set; }

		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 8)]
		public bool? IsAdditional { get; set; }

		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 9)]
		public bool? IsRequired { get; set; }

		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 10)]
		public bool? IsReadOnly { get; set; }

		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 11)]
		public bool? IsHidden { get; set; }

		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 12)]
		public string Group { get; set; }

		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 13)]
		[MFPropertyDef(AllowEmpty = true)]
		public List<string> After { get; set; }

		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 14)]
		public bool? SingleLine { get; set; }

		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 15)]
		public PropertyControlV1 Control { get; set; }

		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 16)]
		public bool? MsluBehavesLikeSslu { get; set; }
	}

	/// <summary>
	/// Json.NET reads and writes this type through SetValueJsonConverter. For bool? the default is
	/// null, not false, so IsForced = false is written, while an unset IsForced is omitted.
	/// </summary>
	[DataContract]
	[JsonConverter(typeof(SetValueJsonConverter))]
	public class BehaviorPropertySetValueV1
	{
		[DataMember(EmitDefaultValue = false)]
		public bool? UseCurrentDate { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public bool? UseCurrentTime { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public bool? IsForced { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public object Content { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public int? Delta { get; set; }
	}

	/// <summary>
	/// A plain list of TranslationV1 with no data contract of its own. Json.NET handles it through
	/// ContentOrTranslationsJsonConverter, and Tooltip, Description and Label all use it.
	/// </summary>
	[JsonConverter(typeof(ContentOrTranslationsJsonConverter))]
	public class ContentOrTranslationsV1 : List<TranslationV1>
	{
	}

	#endregion Behavior

	#region Generic

	[DataContract]
	public class CustomPlaceholderV1
	{
		[DataMember(EmitDefaultValue = false)]
		public SearchConditionV1 SearchCondition { get; set; }
	}

	#endregion Generic
}
