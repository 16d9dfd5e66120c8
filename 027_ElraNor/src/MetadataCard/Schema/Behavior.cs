using CyviRel.VAF.Configuration;
using System.Collections.Generic;
using System.Configuration;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Schema
{
	/// <summary>
	/// An empty namespace keeps serialized element names plain. EmitDefaultValue = false leaves
	/// null members out, so unset sections do not appear in the stored output.
	/// </summary>
	[DataContract(Namespace = "")]
	public class MdcBehavior
	{
		/// <summary> Gets or sets the property groups. </summary>
		/// <value> The groups. </value>
		[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehavior_pGroups", ChildName = "Property Group")]
		public List<MdcPropertyGroup> Groups
		{ get; set; }

		/// <summary> Gets or sets the property behaviors. </summary>
		/// <value> The properties. </value>
		[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehavior_pProperties", ChildName = "Property Behavior")]
		public List<MdcBehaviorProperty> Properties
		{ get; set; }

		/// <summary> Gets or sets the metadata cards settings. </summary>
		/// <value> The metadata card. </value>
		[DataMember(IsRequired = false, Order = 3, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehavior_pMetadataCard", Label = "Metadata Card")]
		public MdcBehaviorMetadataCard MetadataCard
		{ get; set; }

		/// <summary> Gets or sets the value lists. </summary>
		/// <value> The value lists. </value>
		[DataMember(IsRequired = false, Order = 4, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehavior_pValueLists", Label = "Value Lists", ChildName = "Value List Behavior")]
		public List<MdcBehaviorValueList> ValueLists
		{ get; set; }

		/// <summary> Gets or sets the custom placeholders. </summary>
		/// <value> The custom placeholders. </value>
		[DataMember(IsRequired = false, Order = 5, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehavior_pCustomPlaceholders", Label = "Custom Placeholders", ChildName = "Custom Placeholder")]
		public List<MdcBehaviorPlaceholder> CustomPlaceholders
		{ get; set; }
	}

	[DataContract(Namespace = "")]
	public class MdcBehaviorMetadataCard
	{
		/// <summary> Gets or sets a description. </summary>
		/// <value> The description. </value>
		[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehaviorMetadataCard_pDescription")]
		public TranslatableContent Description
		{ get; set; }

		/// <summary> Gets or sets the image settings. </summary>
		/// <value> The image. </value>
		[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehaviorMetadataCard_pImage")]
		public ImageClass Image
		{ get; set; }

		/// <summary>
		/// Unlike the other contracts in this file, this one has no empty namespace, so it is
		/// serialized with the default data contract namespace.
		/// </summary>
		[DataContract]
		public class ImageClass
		{
		 [DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		 [JsonConfEditor(HelpText = "$$cImageClass_pUrl")]
		 public string Url
		 { get; set; }

		 /// <summary>
		 /// The width and height are nullable, so an unset size is left out of the output rather
		 /// than written as zero.
		 /// </summary>
		 [DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		 [JsonConfEditor(HelpText = "$$cImageClass_pWidth")]
		 public int? Width
		 { get; set; }

		 [DataMember(IsRequired = false, Order = 3, EmitDefaultValue = false)]
		 [JsonConfEditor(HelpText = "$$cImageClass_pHeight")]
		 public int? Height
		 { get; set; }
		}

		/// <summary> Gets or sets the theme. </summary>
		/// <value> The theme. </value>
		[DataMember(IsRequired = false, Order = 3, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehaviorMetadataCard_pTheme")]
		public MdcTheme Theme
		{ get; set; }

		/// <summary> Gets or sets options for controlling the metadata suggestions. </summary>
		/// <value> The metadata suggestions. </value>
		[DataMember(IsRequired = false, Order = 4, EmitDefaultValue = false)]
		[JsonConfEditor(HelpText = "$$cMDCBehaviorMetadataCard_pMetadataSuggestions")]
		public MetadataSuggestionsClass MetadataSuggestions
		{ get; set; }

		[DataContract(Namespace = "")]
		public class MetadataSuggestionsClass
		{
		 /// <summary> Gets or sets the metadata suggestion providers. </summary>
		 /// <value> The providers. </value>
		 [DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		 [JsonConfEditor(HelpText = "$$cMetadataSuggestionsClass_pProviders", ChildName = "Metadata Provider")]
		 public List<string> Providers
		 { get; set; }
		}
	}

	[DataContract(Namespace = "")]
	public class MdcBehaviorPlaceholder
	{
		/// <summary> Gets or sets a custom placeholder identifier. </summary>
		/// <value> The identifier. </value>
		[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		[JsonConfEditor(
		 Hidden = false,
		 IsRequired = true,
		 HelpText = "$$cMDCBehaviorPlaceholder_pName",
		 Options = "{\"preventClearing\": true,\"assertGoodPlaceholderName\": true,\"assertUnique\": \"$..CustomPlaceholders[*]{.Name == '$value' }\",\"dynamicListMember\": \"mdcPlaceholder\",\"dynamicListRootAncestorOffset\": 4}"
		)]
		public string Name
		{ get; set; }

		/// <summary> Gets or sets the identifier of the object type. </summary>
		/// <value> The identifier of the object type. </value>
		[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.MFObjType(AllowEmpty = true)]
		[CyviRel.VAF.Configuration.MFStructureReferenceAttribute(
		 IsRequired = true,
		 Label = "Object Type",
		 RestrictReferenceTypes = new[] {
			  CyviRel.VAF.Configuration.MFStructureReferenceAttribute.MFStructureReferenceType.ObjType },
		 HelpText = "$$cMDCBehaviorPlaceholder_pObjectType"
		)]
		public MFIdentifier ObjectType
		{ get; set; }
		/// <summary> Gets or sets the property identifier. </summary>
		/// <value> The identifier of the property. </value>
		[DataMember(Order = 3, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.MFStructureReferenceAttribute(
		 IsRequired = true,
		 ChildRestrictReferenceTypes = new[] {
			  CyviRel.VAF.Configuration.MFStructureReferenceAttribute.MFStructureReferenceType.PropertyDef},
		 HelpText = "$$cMDCBehaviorPlaceholder_pProperty"
		)]
		public PropertyValueSetter Property
		{ get; set; }
	}
}
