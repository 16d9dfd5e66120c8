/*
 * Groups the mobile-client settings into five sub-nodes, each serialized under its own key. This
 * node carries no JsonMapping of its own; mapping is declared on the leaf properties inside each
 * sub-node. A sub-node left null is omitted, so a MobileNode with nothing set serializes as an
 * object with no keys.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Mobile
{
    [DataContract]
    public class MobileNode
    {
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Mobile_PinCode")]
        [DataMember(Name = "pinCode", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Mobile.PinCode.PinCodeNode PinCode { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Mobile_SessionTimeout")]
        [DataMember(Name = "sessionTimeout", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Mobile.SessionTimeout.SessionTimeoutNode SessionTimeout { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Mobile_ContentProtection")]
        [DataMember(Name = "contentProtection", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Mobile.ContentProtection.ContentProtectionNode ContentProtection { get; set; }

        /// <summary>
        /// This member uses Mobile.Listing.ListingNode, which is a different type from the desktop
        /// ListingNode of the same simple name; the namespace decides which one is bound.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Mobile_Listing")]
        [DataMember(Name = "listing", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Mobile.Listing.ListingNode Listing { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Mobile_VaultConnection")]
        [DataMember(Name = "vaultConnection", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Mobile.VaultConnection.VaultConnectionNode VaultConnection { get; set; }
    }
}
