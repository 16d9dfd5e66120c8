/*
 * Defines the data-contract schema for metadata card configuration. A root MdcConfiguration holds
 * a pinned version, named property groups, rules and a debug switch, and nested classes describe
 * filters, per-property behavior, value-list item tooltips, group layout and control settings.
 * DataMember attributes fix the serialization order and leave out unset (null or default) values.
 * Editor attributes carry JSON option strings, ShowWhen path expressions and dynamic list names
 * that tie fields together: group names travel through the list named listGroupNames, and rules
 * act as the root of a list named mdcPlaceholder that SetValue subscribes to.
 */
using System;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.DynamicList;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ElraNor.MetadataCard.Schema
{
	/// <summary>
	/// Root object of the configuration. Namespace = "" keeps every contract in this namespace free
	/// of an XML namespace, and each class below repeats it.
	/// </summary>
	[DataContract(Namespace = "")]
	public class MdcConfiguration
	{
		/// <summary>
		/// The version is pinned. The getter always yields 1.1, and the setter throws
		/// InvalidOperationException for any other value, null included, so reading a document that
		/// carries another version fails. Because 1.1 is never a default value, EmitDefaultValue =
		/// false still lets it be written.
		/// </summary>
		[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		[JsonConfEditor(Hidden = true, DefaultValue = "1.1")]
		public string Version { get { return "1.1"; } set { if (value != "1.1") throw new InvalidOperationException("Only version 1.1 allowed."); } }
		
		/// <summary>
		/// A plain list of group name strings. Its childOptions make each entry a member of
		/// listGroupNames, the list that Group on MdcBehaviorProperty and GroupName on
		/// MdcPropertyGroup subscribe to. The assertUnique path matches PropertyGroups entries
		/// equal to the entry's own value, so a name can be checked for repeats.
		/// </summary>
		[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "Property Groups",
			ChildName = "Property Group",
			HelpText = "$$pPropertyGroups",
			Options = "{\"childOptions\":{ " +
			             "\"dynamicListMember\": [ \"listGroupNames\" ] ," +
			             "\"assertUnique\": \"$..PropertyGroups[*]{. == '$value'} \"" +
			             "},}")]
		public System.Collections.Generic.List<string> PropertyGroups { get; set; }

		/// <summary>
		/// The concatenated Options text reads
		/// {"childOptions":{"dynamicListRoot":["mdcPlaceholder"]}}, which marks each rule as the
		/// root of the mdcPlaceholder list. SetValue in MdcBehaviorProperty names the same list as
		/// its dynamicListSubscriber, so the two strings must change together.
		/// </summary>
		[DataMember(IsRequired = false, Order = 3, EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "Rules",
			ChildName = "Rule",
			HelpText = "$$pRules",
			Options =
				"{ \"childOptions\":{ \"" +
				"dynamicListRoot" +
				"\": [ \"" +
				"mdcPlaceholder" +
				"\" ] }}")]
		public System.Collections.Generic.List<MdcRule> Rules { get; set; }

		/// <summary>
		/// Nullable, so an absent flag stays null and is not written back. The editor hides it.
		/// </summary>
		[DataMember(IsRequired = false, Order = 4, EmitDefaultValue = false)]
		[JsonConfEditor(Hidden = true)]
		public bool? Debug { get; set; }
	}

	#region Property control
	/// <summary>
	/// Picks how a property is rendered (Type) and tunes it with Parameters. Both are optional and
	/// are dropped from output while null.
	/// </summary>
	[DataContract(Namespace = "")]
	public class MdcPropertyControl
	{
		/// <summary>
		/// StringEnumConverter writes the enum name instead of its number, so a stored value reads
		/// as Checkbox rather than 2.
		/// </summary>
		[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCPropertyControl_pType", DefaultValue = ControlType.Default)]
		[JsonConverter(typeof(StringEnumConverter))]
		public ControlType? Type { get; set; }

		[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCPropertyControl_pParameters")]
		public MdcPropertyControlParameters Parameters { get; set; }

		/// <summary>
		/// Numbering starts at 1, so the CLR default of 0 is not a named member. The nullable Type
		/// property uses null, not 0, for "not chosen".
		/// </summary>
		public enum ControlType
		{
			Default = 1,
			Checkbox = 2,
			RadioButton = 3
		}
	}

	/// <summary>
	/// Every member is nullable or a reference and none has an initializer. The DefaultValue
	/// entries (50, Not specified, false, Yes, No) are therefore editor defaults only. A
	/// deserialized object holds null for anything the document leaves out.
	/// </summary>
	[DataContract(Namespace = "")]
	public class MdcPropertyControlParameters
	{
		[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Max Number Of Items", HelpText = "$$cMDCPropertyControlParameters_pMaxNumberOfItems", DefaultValue = 50)]
		public int? MaxNumberOfItems { get; set; }

		[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Text", HelpText = "$$cMDCPropertyControlParameters_pText")]
		public string Text { get; set; }

		[DataMember(IsRequired = false, Order = 3, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Null Text", HelpText = "$$cMDCPropertyControlParameters_pNullText", DefaultValue = "Not specified")]
		public string NullText { get; set; }

		[DataMember(IsRequired = false, Order = 4, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Hide Null Item", HelpText = "$$cMDCPropertyControlParameters_pHideNullItem", DefaultValue = false)]
		public bool? HideNullItem { get; set; }

		[DataMember(IsRequired = false, Order = 5, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "True Text", HelpText = "$$cMDCPropertyControlParameters_pTrueText", DefaultValue = "Yes")]
		public string TrueText { get; set; }

		[DataMember(IsRequired = false, Order = 6, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "False Text", HelpText = "$$cMDCPropertyControlParameters_pFalseText", DefaultValue = "No")]
		public string FalseText { get; set; }
	}
	#endregion

	#region Rules

	#region Filter
	/// <summary>
	/// Conditions on object type, class, property values and an event. Object type and class each
	/// pair a list with an IsAnyOf or IsNoneOf operator.
	/// </summary>
	[DataContract(Namespace = "")]
	public class MdcFilter
	{
		/// <summary>
		/// AllowEmpty lets the list be empty. Child references are limited to the Placeholder and
		/// Relative reference types.
		/// </summary>
		[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		[MFObjType(AllowEmpty = true)]
		[MFStructureReference(Label = "Object Types", ChildRestrictReferenceTypes = new[] { MFStructureReferenceAttribute.MFStructureReferenceType.Placeholder, MFStructureReferenceAttribute.MFStructureReferenceType.Relative }, ChildName = "Object Type Condition",
			HelpText = "$$cMDCFilter_pObjectType")]
		public System.Collections.Generic.List<MFIdentifier> ObjectType { get; set; }

		/// <summary>
		/// Hidden unless the sibling ObjectType entry has a non-empty value, as the ShowWhen
		/// expression reads. The default is given as the string IsAnyOf because StringEnumConverter
		/// stores enum names.
		/// </summary>
		[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[JsonConverter(typeof(StringEnumConverter))]
		[JsonConfEditor(Label = "Object Type Operator", Hidden = true, ShowWhen = ".parent._children{.key == 'ObjectType' && .value != '' }",
			DefaultValue = "IsAnyOf", HelpText = "$$cMDCFilter_pObjectTypeOperator")]
		public ObjectTypeOrClassOperatorType? ObjectTypeOperator { get; set; }

		/// <summary>
		/// Mirrors ObjectType but for classes, with the same AllowEmpty setting and the same
		/// Placeholder and Relative restriction.
		/// </summary>
		[DataMember(IsRequired = false, Order = 3, EmitDefaultValue = false)]
		[MFClass(AllowEmpty = true)]
		[MFStructureReference(Label = "Classes", ChildRestrictReferenceTypes = new[] { MFStructureReferenceAttribute.MFStructureReferenceType.Placeholder, MFStructureReferenceAttribute.MFStructureReferenceType.Relative }, ChildName = "Class Condition",
			HelpText = "$$cMDCFilter_pClass")]
		public System.Collections.Generic.List<MFIdentifier> Class { get; set; }

		/// <summary>
		/// Same pattern as ObjectTypeOperator, keyed on the sibling Class entry instead.
		/// </summary>
		[DataMember(IsRequired = false, Order = 4, EmitDefaultValue = false)]
		[JsonConverter(typeof(StringEnumConverter))]
		[JsonConfEditor(Label = "Class Operator", Hidden = true, ShowWhen = ".parent._children{.key == 'Class' && .value != '' }",
			DefaultValue = "IsAnyOf", HelpText = "$$cMDCFilter_pClassOperator")]
		public ObjectTypeOrClassOperatorType? ClassOperator { get; set; }

		/// <summary>
		/// ForceChildLeafBehavior is set on the list of property conditions, and each child is
		/// labelled Property Condition.
		/// </summary>
		[DataMember(IsRequired = false, Order = 5, EmitDefaultValue = false)]
		[MFStructureReference(Label = "Properties", ChildName = "Property Condition", HelpText = "$$cMDCFilter_pProperties", ForceChildLeafBehavior = true)]
		public System.Collections.Generic.List<MdcRuleConditionProperty> Properties { get; set; }

		[DataMember(IsRequired = false, Order = 6, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCFilter_pEvent")]
		public MdcEventFilter Event { get; set; }
		
		/// <summary>
		/// Starts at 1 like ControlType. The two operator properties are nullable, so null rather
		/// than 0 means "not set".
		/// </summary>
		public enum ObjectTypeOrClassOperatorType
		{
			IsAnyOf = 1,
			IsNoneOf = 2
		}

		[DataContract(Namespace = "")]
		[JsonConfEditor(NameMember = "Event")]
		public class MdcEventFilter
		{
			/// <summary>
			/// Disabled is 0, the CLR default, so a new MdcEventFilter starts disabled. Because
			/// Event is not nullable and EmitDefaultValue is false, a disabled event is left out of
			/// serialized output and reads back as Disabled.
			/// </summary>
			public enum EventType
			{
				Disabled = 0,
				OnPropertyValueChanged = 1
			}

			[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
			[JsonConverter(typeof(StringEnumConverter))]
			[JsonConfEditor(Label = "Event Type", HelpText = "$$cMDCEventFilter_pEvent", DefaultValue = EventType.Disabled)]
			public EventType Event { get; set; }

			/// <summary>
			/// Shown only when the sibling Event value is not Disabled. Child references are
			/// limited to Placeholder, and the list may be empty.
			/// </summary>
			[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
			[MFPropertyDef(AllowEmpty = true, Required = false), MFStructureReference(
				Label = "Properties",
				ChildRestrictReferenceTypes = new[] { MFStructureReferenceAttribute.MFStructureReferenceType.Placeholder },
				ChildName = "Property",
				ShowWhen = ".parent._children{.key == 'Event' && .value != 'Disabled' }",
				HelpText = "$$cMDCEventFilter_pProperties")]
			public System.Collections.Generic.List<MFIdentifier> Properties { get; set; }

		}
	}
	#endregion

	#region Behavior
	/// <summary>
	/// Behavior of one property on the card: labels and help texts, priority, value setting,
	/// visibility and edit flags, group placement, ordering after other properties, and control
	/// choice. Nullable flags stay null and unwritten unless set, and their DefaultValue entries
	/// apply in the editor only.
	/// </summary>
	[DataContract(Namespace = "")]
	[JsonConfEditor(NameMember = "Property", ForceLeafBehavior = true)]
	public class MdcBehaviorProperty
	{
		/// <summary>
		/// DataMember IsRequired is false, so a document without Property still deserializes, even
		/// though the ValueSetter marks the field required in the editor.
		/// </summary>
		[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		[MFPropertyDef, ValueSetter(
			IsRequired = true, 
			RestrictReferenceTypes = new[] { MFStructureReferenceAttribute.MFStructureReferenceType.Placeholder },
			TypeEditor = "MFPropertyDefReference",
			HelpText = "$$cMDCBehaviorProperty_pProperty"
		)]
		public MFIdentifier Property { get; set; }

		[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehaviorProperty_pTooltip")]
		public TranslatableContent Tooltip { get; set; }


		[DataMember(IsRequired = false, Order = 3, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehaviorProperty_pDescription")]
		public TranslatableContent Description { get; set; }


		[DataMember(IsRequired = false, Order = 4, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehaviorProperty_pLabel")]
		public TranslatableContent Label { get; set; }


		/// <summary>
		/// Nullable, so a missing priority reads as null, not the editor default of 1000. Code that
		/// orders by it has to supply that value itself.
		/// </summary>
		[DataMember(IsRequired = false, Order = 5, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehaviorProperty_pPriority", DefaultValue = 1000)]
		public int? Priority { get; set; }


		/// <summary>
		/// Hidden until the sibling Property holds a value. The test (.value || .value === 0) lets
		/// a value of 0 through where a plain truth test would reject it, and .value !== '' rules
		/// out an empty string. Modes are limited to Dynamic, Fixed, PlaceholderFunctionProcessor
		/// and DateCalculator. The options subscribe to the mdcPlaceholder list rooted at
		/// MdcConfiguration.Rules and set the placeholder environment to mdc_ObjTypeAndProperty.
		/// </summary>
		[DataMember(IsRequired = false, Order = 6, EmitDefaultValue = false)]
		[ValueSetter(
			Label = "Set Value",
			Hidden = true,
			ShowWhen = ".parent._children{.key == 'Property' && ( .value || .value === 0 ) && .value !== '' }",
			AllowedModes =
				new[]
				{
					TypedValueSettingMode.Dynamic, TypedValueSettingMode.Fixed, TypedValueSettingMode.PlaceholderFunctionProcessor,
					TypedValueSettingMode.DateCalculator
				},
			HelpText = "$$cMDCBehaviorProperty_pSetValue",
			PropertyDefReferencePath = ".parent._children{.key == 'Property' }",
			Options = "{"+
			            "\"placeholderEnvironment\": \"mdc_ObjTypeAndProperty\"," +
			            "\"dynamicListSubscriber\": \"mdcPlaceholder\"," +
			            "\"dynamicListRootAncestorOffset\": 5," +
			            "\"dynamicListFilterMode\": 1," +
			            "\"childOptions\": { " +
				            "\"allowReferenceTypes\": [ 4 ]," +
				            "\"childOptions\": { " +
					            "\"allowReferenceTypes\": [ 4 ]" +
				            "}" +
			            "}"+
			            "}")]
		public TypedValueSetter<CyviRel.VAF.Configuration.Placeholders.MetadataCardConfigurationPlaceholders> SetValue { get; set; }

		/// <summary>
		/// Nullable, so null and false are told apart on read even though both leave the value out
		/// of output.
		/// </summary>
		[DataMember(IsRequired = false, Order = 7, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehaviorProperty_pForceSetValue", Label = "Force Set Value", DefaultValue = false)]
		public bool? ForceSetValue { get; set; }

		/// <summary>
		/// Shown only when two conditions hold, per the ShowWhen path: the SetValue child has its
		/// Mode set to Dynamic, and the selected Property option has dataType 5.
		/// PropertyDefReferencePath binds it to the sibling Property, as with SetValue.
		/// </summary>
		[DataMember(IsRequired = false, Order = 8, EmitDefaultValue = false)]
		[ValueSetter(
			Label = "Date Delta Value",
			Hidden = true,
			ShowWhen =
				".parent{._children{.key == 'SetValue'}._children{.key == 'Mode' && .value == 'Dynamic' } }._children{.key == 'Property'}.selectedOption{.dataType == 5 }",
			PropertyDefReferencePath = ".parent._children{.key == 'Property' }",
			HelpText = "$$cMDCBehaviorProperty_pDateDeltaValue")]
		public int? DateDeltaValue { get; set; }

		[DataMember(IsRequired = false, Order = 9, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehaviorProperty_pIsAdditional", Label = "Is Additional", DefaultValue = false)]
		public bool? IsAdditional { get; set; }

		[DataMember(IsRequired = false, Order = 10, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehaviorProperty_pIsRequired", Label = "Is Required", DefaultValue = false)]
		public bool? IsRequired { get; set; }

		[DataMember(IsRequired = false, Order = 11, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehaviorProperty_pIsReadOnly", Label = "Is Read-Only", DefaultValue = false)]
		public bool? IsReadOnly { get; set; }

		[DataMember(IsRequired = false, Order = 12, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehaviorProperty_pIsHidden", Label = "Is Hidden", DefaultValue = false)]
		public bool? IsHidden { get; set; }

		/// <summary>
		/// Choices come from listGroupNames, the list whose members are the
		/// MdcConfiguration.PropertyGroups entries. A name typed here without a matching entry is
		/// not checked by this class.
		/// </summary>
		[DataMember(IsRequired = false, Order = 13, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehaviorProperty_pGroup", TypeEditor = "options")]
		[DynamicListSubscriber(ListName = "listGroupNames")]
		public string Group { get; set; }

		/// <summary>
		/// An optional list of property references, each restricted to Placeholder.
		/// </summary>
		[DataMember(IsRequired = false, Order = 14, EmitDefaultValue = false)]
		[MFPropertyDef(AllowEmpty = true), MFStructureReference(ChildRestrictReferenceTypes = new []{MFStructureReferenceAttribute.MFStructureReferenceType.Placeholder}, ChildName = "Property", HelpText = "$$cMDCBehaviorProperty_pAfter")]
		public System.Collections.Generic.List<MFIdentifier> After { get; set; }

		[DataMember(IsRequired = false, Order = 15, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehaviorProperty_pSingleLine", Label = "Single Line", DefaultValue = false)]
		public bool? SingleLine { get; set; }

		/// <summary>
		/// Shown only when the selected Property has dataType 8, 9 or 10. It uses the same
		/// PropertyDefReferencePath as SetValue.
		/// </summary>
		[DataMember(IsRequired = false, Order = 16, EmitDefaultValue = false)]
		[ValueSetter(Hidden = true, ShowWhen = ".parent._children{.key == 'Property'}.selectedOption{.dataType == 10 || .dataType == 9 || .dataType == 8 }", PropertyDefReferencePath = ".parent._children{.key == 'Property' }", HelpText = "$$cMDCBehaviorProperty_pControl")]
		public MdcPropertyControl Control { get; set; }

		/// <summary>
		/// Its ShowWhen allows only dataType 10, a subset of the Control condition, so this flag
		/// can appear only when Control does.
		/// </summary>
		[DataMember(IsRequired = false, Order = 17, EmitDefaultValue = false)]
		[JsonConfEditor(Hidden = true, ShowWhen = ".parent._children{.key == 'Property'}.selectedOption{.dataType == 10 }", HelpText = "$$cMDCBehaviorProperty_pMsluBehavesLikeSslu", Label = "Use as Single-Select Property", DefaultValue = false)]
		public bool? MsluBehavesLikeSslu { get; set; }
	}

	/// <summary>
	/// Valuelist is named by string in both RefMember and NameMember, so renaming that property
	/// means updating both attribute values.
	/// </summary>
	[DataContract(Namespace = "")]
	[MFValueList(RefMember = "Valuelist", AllowObjTypes = true)]
	[JsonConfEditor(NameMember = "Valuelist")]
	public class MdcBehaviorValueList
	{
		[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		[MFStructureReference(Label = "Value List", RestrictReferenceTypes = new[] { MFStructureReferenceAttribute.MFStructureReferenceType.Placeholder },
			HelpText = "$$cMDCBehaviorValueList_pValueList")]
		public MFIdentifier Valuelist { get; set; }

		[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehaviorValueList_pItems", ChildName = "Value List Item")]
		public System.Collections.Generic.List<MdcValueListItem> Items { get; set; }


		/// <summary>
		/// Pairs one value list item with an optional tooltip. NameMember refers to ItemId by
		/// string.
		/// </summary>
		[DataContract(Namespace = "")]
		[JsonConfEditor(NameMember = "ItemId")]
		public class MdcValueListItem
		{
			/// <summary>
			/// AllowEmpty = false asks the editor for an item, but DataMember IsRequired is false,
			/// so a missing ItemId still deserializes as null.
			/// </summary>
			[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
			[MFValueListItem(AllowEmpty = false)]
			[JsonConfEditor(HelpText = "$$cMDCValueListItem_pItemId", Label = "Item Id")]
			public MFIdentifier ItemId { get; set; }

			[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
			[JsonConfEditor(HelpText = "$$cMDCValueListItem_pTooltip")]
			public TranslatableContent Tooltip { get; set; }
		}
	}
	#endregion

	#region Section
	/// <summary>
	/// Layout and behavior of one group, identified by GroupName. Members are optional in
	/// serialization and stay null when absent.
	/// </summary>
	[DataContract(Namespace = "")]
	[JsonConfEditor(NameMember = "GroupName")]
	public class MdcPropertyGroup
	{
		/// <summary>
		/// Required in the editor only; deserialization accepts it missing. Options come from the
		/// same listGroupNames list as MdcBehaviorProperty.Group.
		/// </summary>
		[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		[JsonConfEditor(IsRequired = true, Label = "Group Name", HelpText = "$$cMDCPropertyGroup_pGroupName", TypeEditor = "options")]
		[DynamicListSubscriber(ListName = "listGroupNames")]
		public string GroupName { get; set; }

		[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Title", HelpText = "$$cMDCPropertyGroup_pTitle")]
		public TranslatableContent Title { get; set; }

		/// <summary>
		/// The editor default is true, but a missing value deserializes as null, not true.
		/// HasHeader below behaves the same way.
		/// </summary>
		[DataMember(IsRequired = false, Order = 3, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Is Collapsible", HelpText = "$$cMDCPropertyGroup_pIsCollapsible", DefaultValue = true)]
		public bool? IsCollapsible { get; set; }

		[DataMember(IsRequired = false, Order = 4, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Is Collapsed By Default", HelpText = "$$cMDCPropertyGroup_pIsCollapsedByDefault", DefaultValue = false)]
		public bool? IsCollapsedByDefault { get; set; }

		[DataMember(IsRequired = false, Order = 5, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Priority", HelpText = "$$cMDCPropertyGroup_pPriority", DefaultValue = 1000)]
		public int? Priority { get; set; }

		[DataMember(IsRequired = false, Order = 6, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Has Header", HelpText = "$$cMDCPropertyGroup_pHasHeader", DefaultValue = true)]
		public bool? HasHeader { get; set; }

		[DataMember(IsRequired = false, Order = 7, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Is Hidden", HelpText = "$$cMDCPropertyGroup_pIsHidden", DefaultValue = false)]
		public bool? IsHidden { get; set; }

		[DataMember(IsRequired = false, Order = 8, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Is Read-Only", HelpText = "$$cMDCPropertyGroup_pIsReadOnly", DefaultValue = false)]
		public bool? IsReadOnly { get; set; }

		[DataMember(IsRequired = false, Order = 9, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Is Default", HelpText = "$$cMDCPropertyGroup_pIsDefault", DefaultValue = false)]
		public bool? IsDefault { get; set; }

		[DataMember(IsRequired = false, Order = 10, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Tooltip", HelpText = "$$cMDCPropertyGroup_pTooltip")]
		public TranslatableContent Tooltip { get; set; }
	}
	#endregion
	#endregion

	/// <summary>
	/// A color editor attribute. The constructor switches TypeEditor to color, and the overrides
	/// append fixed options to whatever the base attribute supplies.
	/// </summary>
	public class MdcColorEditorAttribute : JsonConfEditorAttribute
	{
		public MdcColorEditorAttribute()
		{
			this.TypeEditor = "color";
		}

		/// <summary>
		/// Reports options unconditionally, in step with GetOptions, which always returns an
		/// object.
		/// </summary>
		public override bool HasOptions() => true;

		/// <summary>
		/// Starts from the base options as a dynamic object, then adds format hex and allowValidCss
		/// true. These member assignments bind at runtime, so the base result must be an object
		/// that accepts new members; otherwise the assignment throws.
		/// </summary>
		public override dynamic GetOptions()
		{
			dynamic result = base.GetOptions();

			result.format = "hex";
			result.allowValidCss = true;

			return result;
		}
	}
}
