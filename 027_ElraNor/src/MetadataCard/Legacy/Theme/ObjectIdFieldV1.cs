/*
 * Holds one optional flag for hiding the object ID field; null means unset and omitted.
 */
using CyviRel.VAF.Configuration;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy.Theme
{
	[DataContract]
	public class ObjectIdFieldV1
	{
		/// <summary>Is Hidden</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
		public bool? IsHidden { get; set; }
	}
}
