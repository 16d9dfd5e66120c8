/*
 * Holds one flag, changeable only by administrators, that controls object counts on property
 * folders in the web listing.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Web.Listing
{
    [DataContract]
    public class ListingNode
    {
        /// <summary>
        /// Unlike the other nodes, this member sets no Order. That is harmless with one member, but
        /// any added member with an Order would serialize after it.
        /// </summary>
        [DataMember(Name = "showObjectCountOnPropertyFolders", EmitDefaultValue = false)]
        [JsonMapping("RegistryJson", "$.VnextWeb.Listing.ShowObjectCountOnPropertyFolders")]
        [JsonConfEditor(
            DefaultValue = false,
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_Listing_ShowObjectCountOnPropertyFolders")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        public bool? ShowObjectCountOnPropertyFolders { get; set; }
    }
}
