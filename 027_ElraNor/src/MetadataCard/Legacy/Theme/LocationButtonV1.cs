/*
 * Theme setting that only says whether the location button is hidden; null omits it.
 */
using CyviRel.VAF.Configuration;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy.Theme
{
	[DataContract]
	public class LocationButtonV1
	{
		/// <summary>Is Hidden</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
		public bool? IsHidden { get; set; }
	}
}
