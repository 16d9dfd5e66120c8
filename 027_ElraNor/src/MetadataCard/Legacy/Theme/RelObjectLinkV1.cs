/*
 * Holds one optional flag for hiding related-object links; PropertiesV1 reaches it as
 * RelatedObjectLink.
 */
using CyviRel.VAF.Configuration;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy.Theme
{
	[DataContract]
	public class RelObjectLinkV1
	{
		/// <summary>Is Hidden</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
		public bool? IsHidden { get; set; }
	}
}
