/*
 * Holds one optional background color string for property suggestions, left out of serialized
 * output when null.
 */
using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy.Theme
{
	[DataContract]
	public class PropertySuggestionsV1
	{
		/// <summary>Background Color</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
		public string BackgroundColor { get; set; }
	}
}
