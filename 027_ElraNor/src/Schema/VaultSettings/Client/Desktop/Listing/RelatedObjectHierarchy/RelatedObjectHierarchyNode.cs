/*
 * Groups four list-valued settings for the related-object hierarchy in the desktop listing. Each
 * is a list of child nodes that the editor handles as repeated items named by ChildName. Unlike
 * the sibling nodes, these members carry explicit Order values 1 to 4, which fix their sequence in
 * the serialized contract.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Listing.RelatedObjectHierarchy
{
	using ElraNor.Schema.VaultSettings.Client.Desktop.Listing.RelatedObjectHierarchy.HierarchicalTreeVisibility;
	using ElraNor.Schema.VaultSettings.Client.Desktop.Listing.RelatedObjectHierarchy.FromAndToRelationshipVisibility;
	using ElraNor.Schema.VaultSettings.Client.Desktop.Listing.RelatedObjectHierarchy.GroupingLabels;
	using ElraNor.Schema.VaultSettings.Client.Desktop.Listing.RelatedObjectHierarchy.ObjectCreationLinks;

	[DataContract]
	public class RelatedObjectHierarchyNode
	{
		/// <summary>
		/// Each list starts empty and has a private setter, so callers can add or remove items but
		/// cannot swap in another list or null. EmitDefaultValue = false drops only null, which is
		/// the default of a reference type, so an empty list is still written.
		/// </summary>
		[DataMember(Name = "hierarchicalTreeVisibility", EmitDefaultValue = false, Order = 1)]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ChildName = "$$$__ChildLabel", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility")]
		public List<HierarchicalTreeVisibilityNode> HierarchicalTreeVisibility { get; private set; } = new List<HierarchicalTreeVisibilityNode>();

		[DataMember(Name = "fromAndToRelationshipVisibility", EmitDefaultValue = false, Order = 2)]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ChildName = "$$$__ChildLabel", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility")]
		public List<FromAndToRelationshipVisibilityNode> FromAndToRelationshipVisibility { get; private set; } = new List<FromAndToRelationshipVisibilityNode>();

		[DataMember(Name = "groupingLabels", EmitDefaultValue = false, Order = 3)]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ChildName = "$$$__ChildLabel", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels")]
		public List<GroupingLabelsNode> GroupingLabels { get; private set; } = new List<GroupingLabelsNode>();

		/// <summary>
		/// None of these lists declares a JsonMapping, so unlike the flat settings they are not
		/// tied to a RegistryJson path here.
		/// </summary>
		[DataMember(Name = "objectCreationLinks", EmitDefaultValue = false, Order = 4)]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ChildName = "$$$__ChildLabel", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks")]
		public List<ObjectCreationLinksNode> ObjectCreationLinks { get; private set; } = new List<ObjectCreationLinksNode>();
	}
}
