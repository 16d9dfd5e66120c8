/*
 * Models one rule condition on a single property: Property picks the property, Operator sets how
 * to compare, and the value sits in Mslu, Sslu or Boolean. The editor queries in the attributes
 * read the sibling Property and Operator entries to decide which value member to show or require.
 * Member names and operator names are therefore part of what those queries match.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Schema
{
	/// <summary>
	/// Needs to match: vv_metadataCard config_RuleConditionProperty.json
	/// </summary>
	[DataContract(Namespace = "")]
	[JsonConfEditor(ExtendsEditor = "RuleConditionProperty", NameMember = "Property")]
	public class MdcRuleConditionProperty
	{
		/// <summary>
		/// The value setter only offers property definitions whose data type is one of the three
		/// listed.
		/// </summary>
		[DataMember(Order = 1, EmitDefaultValue = false)]
		[ValueSetter(TypeEditor = "MFPropertyDefReference", Datatypes = new[] { GalreNixType.MFDatatypeLookup, GalreNixType.MFDatatypeMultiSelectLookup, GalreNixType.MFDatatypeBoolean },
			RestrictReferenceTypes = new[] { MFStructureReferenceAttribute.MFStructureReferenceType.Property })]
		public MFIdentifier Property { get; set; }

		[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Allow Indirect", HelpText = "$$cRuleConditionProperty_pAllowIndirect", DefaultValue = false)]
		public bool? AllowIndirect { get; set; }

		/// <summary>
		/// Numbering starts at 1, so default(OperatorType), which is zero, matches no member. The
		/// nullable Operator stands for "unset" with null instead.
		/// </summary>
		public enum OperatorType
		{
			Is = 1,
			IsNot,
			HasAny,
			HasAll,
			IsNULL,
			IsNotNULL
		}

		/// <summary>
		/// Written with the declared names, such as "HasAny". These are the strings the value
		/// members' queries compare against, so renaming a member breaks stored rules and those
		/// queries.
		/// </summary>
		[DataMember(Order = 3, EmitDefaultValue = false)]
		[JsonConverter(typeof(StringEnumConverter))]
		[JsonConfEditor(HelpText = "$$cRuleConditionProperty_pOperator", Hidden = true, ShowWhen = ".parent._children{.key == 'Property' && .value != '' }")]
		public OperatorType? Operator { get; set; }

		//
		// Depending on the Metadata structure type of the MFIdentifier Property member, the user shall provide the desired value here. 

		[DataMember(Order = 4, Name = "MSLU", EmitDefaultValue = false)]
		[ValueSetter(TypeEditor = "multiselectLookups", Hidden = false, AllowedModes = new[] { TypedValueSettingMode.ReadingOnly, TypedValueSettingMode.ReadingAndWriting },
			PropertyDefReferencePath = ".parent._children{.key == 'Property' }",
			Options = "{\"childOptions\": {\"allowReferenceTypes\": [ 4 ] },\"requireWhen\": { \"hideWhenNotRequired\": true, \"conditions\":[ {\"query\": \".parent{._children{.key == 'Operator' && .value == 'HasAny' } || ._children{.key == 'Property' && .selectedOption.dataType == 10 } && ._children{.key == 'Operator' && .value != 'IsNotNULL' && .value != 'IsNULL' } }\", \"description\": \"condition compares to multiple lookup values\"}]} }")]
		public LookupsJA Mslu { get; set; }

		/// <summary>
		/// Sslu is required, and otherwise hidden, when the operator is none of HasAny, IsNotNULL
		/// or IsNULL and the property's data type is 9. Mslu's requireWhen query reacts to HasAny
		/// instead. Sslu shares Order 5 with Boolean, and DataContractSerializer breaks such ties
		/// by member name.
		/// </summary>
		[DataMember(Order = 5, Name = "SSLU", EmitDefaultValue = false)]
		[ValueSetter(TypeEditor = "lookup", Hidden = false, AllowedModes = new[] { TypedValueSettingMode.ReadingOnly, TypedValueSettingMode.ReadingAndWriting },
			PropertyDefReferencePath = ".parent._children{.key == 'Property' }",
			Options = "{\"allowReferenceTypes\": [ 4 ],\"requireWhen\": { \"hideWhenNotRequired\": true, \"conditions\":[ {\"query\": \".parent{._children{.key == 'Operator' && .value != 'HasAny' && .value != 'IsNotNULL' && .value != 'IsNULL' } && ._children{.key == 'Property' && .selectedOption.dataType == 9 } }\", \"description\": \"condition compares to a single lookup value\"}]} }")]
		public LookupJA Sslu { get; set; }

		/// <summary>
		/// Starts hidden. It appears only when the ShowWhen path finds a property of data type 8
		/// and an operator other than IsNULL or IsNotNULL.
		/// </summary>
		[DataMember(Order = 5, EmitDefaultValue = false)]
		[ValueSetter(TypeEditor = "bool", Hidden = true, ShowWhen = ".parent._children{.key == 'Property' && .selectedOption.dataType == 8 }.parent._children{.key == 'Operator' && .value != 'IsNotNULL' && .value != 'IsNULL' }", AllowedModes = new[] { TypedValueSettingMode.ReadingOnly, TypedValueSettingMode.ReadingAndWriting },
			PropertyDefReferencePath = ".parent._children{.key == 'Property' }")]
		public bool? Boolean { get; set; }
	}
}
