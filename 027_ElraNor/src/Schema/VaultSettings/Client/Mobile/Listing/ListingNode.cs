/*
 * Holds the mobile listing limits and a grouping flag, each a nullable value mapped to a
 * RegistryJson path. The flag maps under $.Common.Listing while the two counts map under
 * $.Mobile.Listing, so the mapping paths do not follow the class's own location.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.Mobile.Listing
{
    [DataContract]
    public class ListingNode
    {
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Mobile_Listing_CollapseSearchResultGroups", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.Common.Listing.CollapseSearchResultGroups", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "collapseSearchResultGroups", EmitDefaultValue = false, Order = 99)]
        public bool? CollapseSearchResultGroups { get; set; }

        /// <summary>
        /// No range is enforced, so 0 or a negative count passes through unchanged. An unset value
        /// stays null rather than taking the editor default of 50.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Mobile_Listing_ObjectsInGroupSearch", DefaultValue = 50)]
        [JsonMapping("RegistryJson", "$.Mobile.Listing.ObjectsInGroupSearch", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "objectsInGroupSearch", EmitDefaultValue = false, Order = 99)]
        public int? ObjectsInGroupSearch { get; set; }

        /// <summary>
        /// Like the search count, this value stays null until set; the 200 exists only in the
        /// editor attribute.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Mobile_Listing_ObjectsInGroupViews", DefaultValue = 200)]
        [JsonMapping("RegistryJson", "$.Mobile.Listing.ObjectsInGroupViews", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "objectsInGroupViews", EmitDefaultValue = false, Order = 99)]
        public int? ObjectsInGroupViews { get; set; }
    }
}
