/*
 * Text and background colors for a description field, used both at the theme's top level and
 * inside PropertiesV1; both strings are optional.
 */
using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy.Theme
{
	[DataContract]
	public class DescriptionFieldV1
	{
		/// <summary>Color</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
		public string Color { get; set; }

		/// <summary>Background Color</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 2)]
		public string BackgroundColor { get; set; }
	}
}
