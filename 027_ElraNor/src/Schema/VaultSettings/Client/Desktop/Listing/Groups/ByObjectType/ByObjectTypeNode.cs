/*
 * Describes one per-object-type entry of the listing group settings: a required subset size and a
 * hidden GUID. Both map to RegistryJson keys suffixed with the <objectType> placeholder.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;


namespace ElraNor.Schema.VaultSettings.Client.Desktop.Listing.Groups.ByObjectType
{
    [DataContract]
    public class ByObjectTypeNode
    {
        [DataMember(Name = "shellListingGroupSubsetSize", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_Listing_Groups_ByObjectType_ShellListingGroupSubsetSize",
            IsRequired = true)]
        [JsonMapping("RegistryJson", "$.MFShell.ShellListingGroupSubsetSize_<objectType>")]
        public int? ShellListingGroupSubsetSize { get; set; }


        /// <summary>
        /// Each new instance gets a fresh GUID string from Guid.NewGuid in the default hyphenated
        /// 36-character form, so entries built in code do not share one.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Hidden = true, IsRequired = true, ClearOnCopy = true, TypeEditor = "guid")]
        [JsonMapping("RegistryJson", "$.MFShell.ArrayElementGuid_<objectType>")]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "RegistryJson")]
        public string ArrayElementGuid { get; set; } = System.Guid.NewGuid().ToString();
    }
}
