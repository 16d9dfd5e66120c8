/*
 * Footer theme settings: a hidden flag, a background color and a hover background color. The hover
 * color is serialized under the name "BackgroundColor:Hover", and every member is left out when
 * null.
 */
using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy.Theme
{
	[DataContract]
	public class FooterV1
	{
		/// <summary>Is Hidden</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
		public bool? IsHidden { get; set; }

		/// <summary>Background Color</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 2)]
		public string BackgroundColor { get; set; }

		/// <summary>Background Color: Hover</summary>
		[DataMember(EmitDefaultValue = false, Name = "BackgroundColor:Hover", IsRequired = false, Order = 3)]
		public string BackgroundColorHover { get; set; }
	}
}
