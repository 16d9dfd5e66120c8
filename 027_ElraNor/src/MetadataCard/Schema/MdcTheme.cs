/*
 * Holds the visual theme of the metadata card as one optional section per card area. Each section
 * is a small nested contract made of color strings, IsHidden flags, or both. Every member at every
 * level is optional and is omitted when null, so a stored theme carries only the settings that
 * were set. Colors are plain strings edited through MdcColorEditor, and nothing in this class
 * checks their content. PropertiesClass reuses the top-level DescriptionFieldClass instead of
 * declaring its own.
 */
using CyviRel.VAF.Configuration;
using System;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Schema
{
	/// <summary>
	/// Needs to match: vv_metadataCard config_Theme.json
	/// </summary>
	[DataContract(Namespace = "")]
	public class MdcTheme
	{
		/// <summary>
		/// A null Ribbon leaves the section out entirely. A Ribbon whose colors are both null is
		/// written as an empty object.
		/// </summary>
		[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		[JsonConfEditor(Hidden = false, HelpText = "$$cMDCTheme_pRibbon")]
		public RibbonClass Ribbon { get; set; }

		/// <summary>
		/// Same type as Properties.DescriptionField, so a change to DescriptionFieldClass alters
		/// both sections.
		/// </summary>
		[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Description Field", Hidden = false, HelpText = "$$cMDCTheme_pDescriptionField")]
		public DescriptionFieldClass DescriptionField { get; set; }

		/// <summary>
		/// IsHidden has three states: null omits it, while false is written, because the default of
		/// bool? is null, not false.
		/// </summary>
		[DataMember(IsRequired = false, Order = 3, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Object Id Field", Hidden = false, HelpText = "$$cMDCTheme_pObjectIdField")]
		public ObjectIdFieldClass ObjectIdField { get; set; }

		[DataMember(IsRequired = false, Order = 4, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Object Version Field", Hidden = false, HelpText = "$$cMDCTheme_pObjectVersionField")]
		public ObjectVersionFieldClass ObjectVersionField { get; set; }

		/// <summary>
		/// Header colors sit one level down, under Groups.Header, rather than on GroupsClass
		/// itself.
		/// </summary>
		[DataMember(IsRequired = false, Order = 5, EmitDefaultValue = false)]
		[JsonConfEditor(Hidden = false, HelpText = "$$cMDCTheme_pGroups")]
		public GroupsClass Groups { get; set; }

		/// <summary>
		/// Groups the settings that apply under Properties: a description-field color pair and the
		/// RelatedObjectLink toggle.
		/// </summary>
		[DataMember(IsRequired = false, Order = 6, EmitDefaultValue = false)]
		[JsonConfEditor(Hidden = false, HelpText = "$$cMDCTheme_pProperties")]
		public PropertiesClass Properties { get; set; }

		/// <summary>
		/// A section that combines a visibility flag with a color; each member is omitted on its
		/// own when null.
		/// </summary>
		[DataMember(IsRequired = false, Order = 7, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Add Property Link", Hidden = false, HelpText = "$$cMDCTheme_pAddPropertyLink")]
		public AddPropertyLinkClass AddPropertyLink { get; set; }

		[DataMember(IsRequired = false, Order = 8, EmitDefaultValue = false)]
		[JsonConfEditor(Hidden = false, HelpText = "$$cMDCTheme_pFooter")]
		public FooterClass Footer { get; set; }

		/// <summary>
		/// Holds only background colors; the visibility flags for specific buttons live in
		/// LocationButton and AnalyzeButton sections instead.
		/// </summary>
		[DataMember(IsRequired = false, Order = 9, EmitDefaultValue = false)]
		[JsonConfEditor(Hidden = false, HelpText = "$$cMDCTheme_pButtons")]
		public ButtonsClass Buttons { get; set; }

		[DataMember(IsRequired = false, Order = 10, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Location Button", Hidden = false, HelpText = "$$cMDCTheme_pLocationButton")]
		public LocationButtonClass LocationButton { get; set; }

		[DataMember(IsRequired = false, Order = 11, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Analyze Button", Hidden = false, HelpText = "$$cMDCTheme_pAnalyzeButton")]
		public AnalyzeButtonClass AnalyzeButton { get; set; }

		/// <summary>
		/// Order 12 writes this section last among the theme sections.
		/// </summary>
		[DataMember(IsRequired = false, Order = 12, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Property Suggestions", Hidden = false, HelpText = "$$cMDCTheme_pPropertySuggestions")]
		public PropertySuggestionsClass PropertySuggestions{ get; set; }


		/// <summary>
		/// BackgroundColorEdit and BackgroundColor are separate strings; setting one does not fill
		/// in the other.
		/// </summary>
		[DataContract]
		public class RibbonClass
		{
			[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
			[MdcColorEditor(Label = "Background Color: Edit", HelpText = "$$cRibbonClass_pBackgroundColorEdit")]
			public string BackgroundColorEdit { get; set; }

			[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
			[MdcColorEditor(Label = "Background Color", HelpText = "$$cRibbonClass_pBackgroundColor")]
			public string BackgroundColor { get; set; }
		}

		[DataContract]
		public class DescriptionFieldClass
		{
			[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
			[MdcColorEditor(HelpText = "$$cDescriptionFieldClass_pColor")]
			public string Color { get; set; }

			[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
			[MdcColorEditor(Label = "Background Color", HelpText = "$$cDescriptionFieldClass_pBackgroundColor")]
			public string BackgroundColor { get; set; }
		}

		[DataContract]
		public class ObjectIdFieldClass
		{
			/// <summary>
			/// DefaultValue = false only sets what the editor starts with. An unset flag is still
			/// null in code and absent from the JSON.
			/// </summary>
			[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
			[JsonConfEditor(Label = "Is Hidden", HelpText = "$$cObjectIdFieldClass_pIsHidden", DefaultValue = false)]
			public bool? IsHidden { get; set; }
		}

		[DataContract]
		public class ObjectVersionFieldClass
		{
			[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
			[JsonConfEditor(Label = "Is Hidden", HelpText = "$$cObjectVersionFieldClass_pIsHidden", DefaultValue = false)]
			public bool? IsHidden { get; set; }
		}

		[DataContract]
		public class GroupsClass
		{
			[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
			[JsonConfEditor(HelpText = "$$cGroupsClass_pHeader")]
			public HeaderClass Header { get; set; }

			/// <summary>
			/// Nested in GroupsClass, so its full name is MdcTheme.GroupsClass.HeaderClass. Its
			/// JSON key is Header, taken from the property name.
			/// </summary>
			[DataContract]
			public class HeaderClass
			{
				[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
				[MdcColorEditor(HelpText = "$$cGroupsClass_pHeader_Color")]
				public string Color { get; set; }

				[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
				[MdcColorEditor(Label = "Background Color", HelpText = "$$cGroupsClass_pHeader_BackgroundColor")]
				public string BackgroundColor { get; set; }
			}
		}

		[DataContract]
		public class PropertiesClass
		{
			/// <summary>
			/// Resolves to MdcTheme.DescriptionFieldClass, because PropertiesClass declares no
			/// class of that name itself.
			/// </summary>
			[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
			[JsonConfEditor(Label = "Description Field", HelpText = "$$cPropertiesClass_pDescriptionField")]
			public DescriptionFieldClass DescriptionField { get; set; }

			[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
			[JsonConfEditor(Label = "Related Object Link", HelpText = "$$cPropertiesClass_pRelatedObjectLink")]
			public RelObjectLinkClass RelatedObjectLink { get; set; }

			/// <summary>
			/// The JSON key comes from the property name RelatedObjectLink, not from the class name
			/// RelObjectLinkClass.
			/// </summary>
			[DataContract]
			public class RelObjectLinkClass
			{
				[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
				[JsonConfEditor(Label = "Is Hidden", HelpText = "$$cPropertiesClass_pRelatedObjectLink_IsHidden", DefaultValue = false)]
				public bool? IsHidden { get; set; }
			}
		}

		[DataContract]
		public class AddPropertyLinkClass
		{
			[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
			[JsonConfEditor(Label = "Is Hidden", HelpText = "$$cAddPropertyLinkClass_pIsHidden", DefaultValue = false)]
			public bool? IsHidden { get; set; }

			[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
			[MdcColorEditor(HelpText = "$$cAddPropertyLinkClass_pColor")]
			public string Color { get; set; }
		}

		/// <summary>
		/// Normal and hover background colors are separate members. Leaving BackgroundColorHover
		/// null omits it rather than copying BackgroundColor.
		/// </summary>
		[DataContract]
		public class FooterClass
		{
			[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
			[JsonConfEditor(Label = "Is Hidden", HelpText = "$$cFooterClass_pIsHidden", DefaultValue = false)]
			public bool? IsHidden { get; set; }

			[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
			[MdcColorEditor(Label = "Background Color", HelpText = "$$cFooterClass_pBackgroundColor")]
			public string BackgroundColor { get; set; }

			[DataMember(IsRequired = false, Order = 3, EmitDefaultValue = false)]
			[MdcColorEditor(Label = "Background Color: Hover", HelpText = "$$cFooterClass_pBackgroundColorHover")]
			public string BackgroundColorHover { get; set; }
		}

		/// <summary>
		/// Has the same two-color pair as FooterClass and AnalyzeButtonClass, but each is its own
		/// type, so editing one leaves the others unchanged.
		/// </summary>
		[DataContract]
		public class ButtonsClass
		{
			[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
			[MdcColorEditor(Label = "Background Color", HelpText = "$$cButtonsClass_pBackgroundColor", IsRequired = false)]
			public string BackgroundColor { get; set; }

			[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
			[MdcColorEditor(Label = "Background Color: Hover", HelpText = "$$cButtonsClass_pBackgroundColorHover", IsRequired = false)]
			public string BackgroundColorHover { get; set; }
		}

		/// <summary>
		/// Only a visibility flag; this section has no color settings.
		/// </summary>
		[DataContract]
		public class LocationButtonClass
		{
			[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
			[JsonConfEditor(Label = "Is Hidden", HelpText = "$$cLocationButtonClass_pIsHidden", DefaultValue = false)]
			public bool? IsHidden { get; set; }
		}

		[DataContract]
		public class AnalyzeButtonClass
		{
			[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
			[MdcColorEditor(Label = "Background Color", HelpText = "$$cAnalyzeButtonClass_pBackgroundColor")]
			public string BackgroundColor { get; set; }

			[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
			[MdcColorEditor(Label = "Background Color: Hover", HelpText = "$$cAnalyzeButtonClass_pBackgroundColorHover")]
			public string BackgroundColorHover { get; set; }
		}

		/// <summary>
		/// A single color member, so a section with that color null is written as an empty object.
		/// </summary>
		[DataContract]
		public class PropertySuggestionsClass
		{
			[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
			[MdcColorEditor(Label = "Background Color", HelpText = "$$cPropertySuggestionsClass_pBackgroundColor")]
			public string BackgroundColor { get; set; }
		}
	}


}
