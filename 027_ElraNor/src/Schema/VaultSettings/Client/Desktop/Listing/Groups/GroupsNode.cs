/*
 * Holds the listing group subset size and a list of per-object-type entries. The top-level value
 * maps to the unsuffixed $.MFShell.ShellListingGroupSubsetSize key.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.Client.Desktop.Listing.Groups.ByObjectType;


namespace ElraNor.Schema.VaultSettings.Client.Desktop.Listing.Groups
{
	[DataContract]
	public class GroupsNode
	{

		[DataMember(Name = "shellListingGroupSubsetSize", EmitDefaultValue = false, Order = 99)]
		[JsonConfIntegerEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_Listing_Groups_ShellListingGroupSubsetSize",
            DefaultValue = 0)]
		[JsonMapping("RegistryJson", "$.MFShell.ShellListingGroupSubsetSize")]
		public int? ShellListingGroupSubsetSize { get; set; }


		/// <summary>
		/// IgnoreDataMember keeps this list out of the data contract even though it carries editor
		/// metadata. The private setter means it is filled in place.
		/// </summary>
		[JsonConfEditor(
			Label = "$$$__Label",
			ChildName = "$$$__ChildLabel",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_Listing_Groups_ByObjectType")]
		[IgnoreDataMember]
        public List<ByObjectTypeNode> ByObjectType { get; private set; } = new List<ByObjectTypeNode>();
	}
}
