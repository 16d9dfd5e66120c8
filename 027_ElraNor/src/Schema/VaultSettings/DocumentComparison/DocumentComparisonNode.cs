/*
 * Holds document comparison settings. Unlike the other nodes here, every member maps to the
 * ClientJson target, under MFClient.DocumentComparison.
 */
using System.Runtime.Serialization;
using VAF = CyviRel.VAF;

namespace ElraNor.Schema.VaultSettings.DocumentComparison
{
    [DataContract]
    public class DocumentComparisonNode
    {
        /// <summary>
        /// The default for bool? is null, so an unset value is omitted while an explicit false is
        /// still written.
        /// </summary>
        [DataMember(Name = "enabled", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "DocumentComparison_Enabled",
            DefaultValue = false)]
        [VAF.Configuration.JsonMapping.JsonMapping("ClientJson", "$.MFClient.DocumentComparison.Enabled", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public bool? Enabled { get; set; }

        /// <summary>
        /// Null is omitted on output, while an empty string, the editor default, is still written.
        /// </summary>
        [DataMember(Name = "compareServerUri", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "DocumentComparison_CompareServerUri",
            DefaultValue = "")]
        [VAF.Configuration.JsonMapping.JsonMapping("ClientJson", "$.MFClient.DocumentComparison.CompareServerUri", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public string CompareServerUri { get; set; }

        /// <summary>
        /// Only a system administrator may change the key, and IsPassword is set. Unlike the AI
        /// service key, no ViewBy limit is given, so viewing is not restricted here.
        /// </summary>
        [DataMember(Name = "compareServerApiKey", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "DocumentComparison_CompareServerApiKey",
            DefaultValue = "")]
        [VAF.Configuration.JsonMapping.JsonMapping("ClientJson", "$.MFClient.DocumentComparison.CompareServerApiKey", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        [VAF.Configuration.Security(ChangeBy = VAF.Configuration.SecurityAttribute.UserLevel.SystemAdministrator, IsPassword = true)]
        public string CompareServerApiKey { get; set; }
    }
}
