/*
 * Describes two classic web cross-frame settings, a plain on/off flag and a text value of allowed
 * sites, both mapped under $.Web.SecurityAndCors in RegistryJson.
 */
using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.ClassicWeb.SecurityAndCors
{
    [DataContract]
    public class SecurityAndCorsNode
    {
        /// <summary>
        /// Editor condition matching the sibling keyed enableCrossFrameScripting whose value is
        /// strictly true. The key text must equal that member's DataMember Name, or the condition
        /// never matches.
        /// </summary>
        const string JsPathEnableCrossFrameScripting = ".parent._children{ .key == 'enableCrossFrameScripting' && .value === true }";

        /// <summary>
        /// This is a plain bool, not nullable. With EmitDefaultValue false, a value of false is
        /// never written and reads back as false.
        /// </summary>
        [DataMember(Name = "enableCrossFrameScripting", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_RestApi_SecurityAndCors_EnableCrossFrameScripting", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.Web.SecurityAndCors.EnableCrossFrameScripting")]
        public bool EnableCrossFrameScripting { get; set; }

        [DataMember(Name = "allowedCrossFrameSites", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_RestApi_SecurityAndCors_AllowedCrossFrameSites", HideWhen = JsPathEnableCrossFrameScripting)]
        [JsonMapping("RegistryJson", "$.Web.SecurityAndCors.AllowedCrossFrameSites")]
        public string AllowedCrossFrameSites { get; set; }
    }
}
