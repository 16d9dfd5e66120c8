/*
 * Wraps the group header theme; a null Header is left out when serialized.
 */
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy.Theme
{
	[DataContract]
	public class GroupsV1
	{
		/// <summary>Header</summary>
		[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		public GroupHeaderV1 Header { get; set; }
	}
}
