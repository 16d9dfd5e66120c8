/*
 * Groups the visual theme of a metadata card into twelve optional sections, one per area such as
 * ribbon, groups, footer and buttons, each a small class from the Theme namespace. Every section
 * is nullable and, with EmitDefaultValue false, is left out of the output when unset, so a theme
 * carries only the areas it changes. Order fixes the sequence in which the sections are written.
 */
using System;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy
{
	/// <summary>
	/// DescriptionField here and Properties.DescriptionField use the same DescriptionFieldV1 type
	/// but are separate settings; this class copies no value from one to the other.
	/// </summary>
	[DataContract]
	public class MetadataCardThemeV1
	{
		/// <summary>Ribbon.</summary>
		[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		public Theme.RibbonV1 Ribbon { get; set; }

		/// <summary>Description field.</summary>
		[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		public Theme.DescriptionFieldV1 DescriptionField { get; set; }

		/// <summary>Object Id field.</summary>
		[DataMember(IsRequired = false, Order = 3, EmitDefaultValue = false)]
		public Theme.ObjectIdFieldV1 ObjectIdField { get; set; }

		/// <summary>Object version field.</summary>
		[DataMember(IsRequired = false, Order = 4, EmitDefaultValue = false)]
		public Theme.ObjectVersionFieldV1 ObjectVersionField { get; set; }

		/// <summary>Groups.</summary>
		[DataMember(IsRequired = false, Order = 5, EmitDefaultValue = false)]
		public Theme.GroupsV1 Groups { get; set; }

		/// <summary>Properties.</summary>
		[DataMember(IsRequired = false, Order = 6, EmitDefaultValue = false)]
		public Theme.PropertiesV1 Properties { get; set; }

		/// <summary>Add property link.</summary>
		[DataMember(IsRequired = false, Order = 7, EmitDefaultValue = false)]
		public Theme.AddPropertyLinkV1 AddPropertyLink { get; set; }

		/// <summary>Footer.</summary>
		[DataMember(IsRequired = false, Order = 8, EmitDefaultValue = false)]
		public Theme.FooterV1 Footer { get; set; }

		/// <summary>Buttons.</summary>
		[DataMember(IsRequired = false, Order = 9, EmitDefaultValue = false)]
		public Theme.ButtonsV1 Buttons { get; set; }

		/// <summary>Location button.</summary>
		[DataMember(IsRequired = false, Order = 10, EmitDefaultValue = false)]
		public Theme.LocationButtonV1 LocationButton { get; set; }

		/// <summary>Analyze Button.</summary>
		[DataMember(IsRequired = false, Order = 11, EmitDefaultValue = false)]
		public Theme.AnalyzeButtonV1 AnalyzeButton { get; set; }

		/// <summary>Property suggestions.</summary>
		[DataMember(IsRequired = false, Order = 12, EmitDefaultValue = false)]
		public Theme.PropertySuggestionsV1 PropertySuggestions { get; set; }
	}
}
