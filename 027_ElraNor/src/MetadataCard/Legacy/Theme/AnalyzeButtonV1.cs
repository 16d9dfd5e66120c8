/*
 * Theme colors for the analyze button. The hover color is stored under the serialized name
 * "BackgroundColor:Hover", so input must use that colon-bearing key to set it.
 */
using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy.Theme
{
	[DataContract]
	public class AnalyzeButtonV1
	{
		/// <summary>Background Color</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
		public string BackgroundColor { get; set; }

		/// <summary>Background Color: Hover</summary>
		[DataMember(Name = "BackgroundColor:Hover", EmitDefaultValue = false, IsRequired = false, Order = 2)]
		public string BackgroundColorHover { get; set; }
	}
}
