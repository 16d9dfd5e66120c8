/*
 * Nests two metadata card setting groups, automatic property filling and property prefilling,
 * under the common client settings. The node carries no mapping path of its own, and either child
 * left null is omitted when serialized.
 */
using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.Client.Common.MetadataCard.AutomaticPropertyFilling;
using ElraNor.Schema.VaultSettings.Client.Common.MetadataCard.PropertyPrefilling;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Common.MetadataCard
{
    [DataContract]
    public class MetadataCardNode
    {
        [DataMember(Name = "automaticPropertyFilling", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_MetadataCard_AutomaticPropertyFilling")]
        public AutomaticPropertyFillingNode AutomaticPropertyFilling { get; set; }

        /// <summary>
        /// The prefilling child holds a registry-mapped list of object types.
        /// </summary>
        [DataMember(Name = "propertyPrefilling", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_MetadataCard_PropertyPrefilling")]
        public PropertyPrefillingNode PropertyPrefilling { get; set; }
    }
}
