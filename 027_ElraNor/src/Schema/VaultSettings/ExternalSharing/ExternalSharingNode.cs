/*
 * Holds one nullable flag, mapped to the AllowSharingToAnyoneWithLink server option, for sharing
 * to anyone with a link; null is omitted when written, and the editor default is true.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.ExternalSharing
{
    [DataContract]
    public class ExternalSharingNode
    {
        [DataMember(Name = "allowSharingToAnyoneWithLink", EmitDefaultValue = false,
          Order = 99)]
        [JsonConfEditor(Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "ExternalSharing_AllowSharingToAnyoneWithLink",
          DefaultValue = true)]
        [JsonMapping(
          "ServerJson",
          "$.MFServer.AllowSharingToAnyoneWithLink")]
        public bool? SharingToAnyoneWithLinkEnabled { get; set; }
    }
}
