/*
 * Holds the desktop client's listing settings as a data-contract node. It has four nested child
 * nodes and two nullable group-size limits, which JsonMapping ties to paths under $.MFShell in the
 * RegistryJson mapping. Every member uses EmitDefaultValue = false, so a null child or null limit
 * is left out of the output. Every member shares Order = 99, so no member is placed ahead of
 * another by order. The limits are int?, so their default is null rather than 0, and an explicit 0
 * (unlimited in views) is still written. DefaultValue = 200 or 500 is an editor attribute value,
 * and the property itself starts as null.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Listing
{
	using ElraNor.Schema.VaultSettings.Client.Desktop.Listing.AutomaticRefresh;
	using ElraNor.Schema.VaultSettings.Client.Desktop.Listing.ExpandOnRefresh;
	using ElraNor.Schema.VaultSettings.Client.Desktop.Listing.Exporting;
	using ElraNor.Schema.VaultSettings.Client.Desktop.Listing.Groups;
	using ElraNor.Schema.VaultSettings.Client.Desktop.Listing.RelatedObjectHierarchy;

	[DataContract]
	public class ListingNode
	{
		/// <summary>
		/// Child nodes declare no JsonMapping here. Null means the whole subtree is unset, so it is
		/// not written.
		/// </summary>
		[DataMember(Name = "automaticRefresh", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_Listing_AutomaticRefresh")]
		public AutomaticRefreshNode AutomaticRefresh { get; set; }

		[DataMember(Name = "expandOnRefresh", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_Listing_ExpandOnRefresh")]
		public ExpandOnRefreshNode ExpandOnRefresh { get; set; }

		[DataMember(Name = "exporting", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_Listing_Exporting")]
		public ExportingNode Exporting { get; set; }

		/// <summary>
		/// ShowWhen makes the editor show this node only when the sibling entry keyed 'groups' has
		/// a value that is truthy, an empty string, false, 0, or of length 0.
		/// </summary>
		[DataMember(Name = "groups", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_Listing_Groups", ShowWhen = ".parent._children{.key == 'groups' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		public GroupsNode Groups { get; set; }

		/// <summary>
		/// Maximum number of objects to be shown on each group on the search results when searching.
		/// </summary>
		[DataMember(Name = "objectsPerGroupInSearchResults", EmitDefaultValue = false, Order = 99)]
		[JsonMapping("RegistryJson", "$.MFShell.ObjectsPerGroupInSearchResults")]
		[JsonConfIntegerEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_Listing_ObjectsPerGroupInSearchResults", DefaultValue = 200)]
		public int? ObjectsPerGroupInSearchResults { get; set; }

		/// <summary>
		/// Maximum number of objects to be shown on each group on the views. 0 for unlimited.
		/// </summary>
		[DataMember(Name = "objectsPerGroupInViews", EmitDefaultValue = false, Order = 99)]
		[JsonMapping("RegistryJson", "$.MFShell.ObjectsPerGroupInViews")]
		[JsonConfIntegerEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_Listing_ObjectsPerGroupInViews", DefaultValue = 500)]
		public int? ObjectsPerGroupInViews { get; set; }

		/// <summary>
		/// Its four lists are created empty on construction, so a freshly built instance writes
		/// them as empty arrays. Leaving this property null instead drops the whole node.
		/// </summary>
		[DataMember(Name = "relatedObjectHierarchy", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy")]
		public RelatedObjectHierarchyNode RelatedObjectHierarchy { get; set; }

	}
}
