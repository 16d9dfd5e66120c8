/*
 * Theme settings for the add-property link: whether it is hidden, and its color as a string. Both
 * are omitted from output when null.
 */
using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy.Theme
{
	[DataContract]
	public class AddPropertyLinkV1
	{
		/// <summary>Is Hidden</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
		public bool? IsHidden { get; set; }

		/// <summary>Color</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 2)]
		public string Color { get; set; }
	}
}
