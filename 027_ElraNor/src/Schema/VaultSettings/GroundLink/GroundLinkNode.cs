/*
 * Holds one GroundLink flag, mapped to a single ServerJson value.
 */
using System;
using System.Runtime.Serialization;
using VAF = CyviRel.VAF;

namespace ElraNor.Schema.VaultSettings.GroundLink
{
    [DataContract]
    public class GroundLinkNode
    {
        /// <summary>
        /// A plain bool with EmitDefaultValue false, so false is never written and only true
        /// appears in the output.
        /// </summary>
        [DataMember(Name = "cloudAgent", EmitDefaultValue = false, Order = 99)]
        [VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "GroundLink_CloudAgent")]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.GroundLink.CloudAgent", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public bool CloudAgent { get; set; }
    }
}
