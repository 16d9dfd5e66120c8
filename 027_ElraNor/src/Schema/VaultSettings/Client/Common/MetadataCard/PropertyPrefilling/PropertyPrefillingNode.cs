/*
 * Holds the list of object types for which property prefilling is enabled, mapped to
 * $.Common.PreFillingOfProperties in RegistryJson. Each element is converted by
 * MFIdentifierToStringIdMapper for that target.
 */
using System.Collections.Generic;
using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Common.MetadataCard.PropertyPrefilling
{
    [DataContract]
    public class PropertyPrefillingNode
    {
        /// <summary>
        /// The list starts empty and has a private setter. An empty list is not the default null,
        /// so EmitDefaultValue false still writes it, as an empty array.
        /// </summary>
        [DataMember(Name = "prefillingEnabledObjectTypeIDs", EmitDefaultValue = false, Order = 99)]
        [MFObjTypeAttribute(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText",
            ResourceIdPrefix ="Client_Common_MetadataCard_PropertyPrefilling_PrefillingEnabledObjectTypeIDs")]
        [JsonMapping("RegistryJson", "$.Common.PreFillingOfProperties.PrefillingEnabledObjectTypeIDs")]
        [JsonValueMapper(typeof(MFIdentifierToStringIdMapper), "RegistryJson")]
        public List<CyviRel.VAF.Configuration.MFIdentifier> PrefillingEnabledObjectTypeIDs { get; private set; } = new List<CyviRel.VAF.Configuration.MFIdentifier>();
    }
}
