/*
 * Configures WOPI-based document editing in the web client: an enable switch plus an internal-URI
 * flag, a source domain and a discovery URL, all mapped under $.VnextWeb.OfficeForWeb. The three
 * dependent members are hidden in the editor when the sibling 'wopiEnabled' is strictly false.
 * Administrators can change them, but only system administrators can view them. The switch itself
 * is limited to administrators for both viewing and changing.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Web.OfficeForWeb
{
    [DataContract]
    public class OfficeForWebNode
    {
        /// <summary>
        /// Unlike most flags in these nodes, no editor DefaultValue is given. Because it is bool?,
        /// an explicit false is kept in the output, and that false is what the siblings' HideWhen
        /// tests.
        /// </summary>
        [DataMember(Name = "wopiEnabled", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_OfficeForWeb_WopiEnabled")]
        [Security(ViewBy = SecurityAttribute.UserLevel.Administrator, ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        [JsonMapping("RegistryJson", "$.VnextWeb.OfficeForWeb.WOPIEnabled")]
        public bool? WopiEnabled { get; set; }

        [DataMember(Name = "useInternalUriForWopi", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.OfficeForWeb.UseInternalUriForWOPI")]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_OfficeForWeb_UseInternalUriForWopi",
            HideWhen = ".parent._children{ .key == 'wopiEnabled' && .value === false }")]
        [Security(ViewBy = SecurityAttribute.UserLevel.SystemAdministrator, ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        public bool? UseInternalUriForWopi { get; set; }

        /// <summary>
        /// A plain string with no format check in this class; null is omitted when serializing, but
        /// an empty string is written.
        /// </summary>
        [DataMember(Name = "wopiSourceDomain", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.OfficeForWeb.WOPISourceDomain")]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_OfficeForWeb_WopiSourceDomain",
            HideWhen = ".parent._children{ .key == 'wopiEnabled' && .value === false }")]
        [Security(ViewBy = SecurityAttribute.UserLevel.SystemAdministrator, ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        public string WopiSourceDomain { get; set; }

        /// <summary>
        /// Follows the same null and empty-string rule as the source domain and is gated by the
        /// same switch.
        /// </summary>
        [DataMember(Name = "wopiDiscoveryURL", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.OfficeForWeb.WOPIDiscoveryURL")]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_OfficeForWeb_WopiDiscoveryUrl",
            HideWhen = ".parent._children{ .key == 'wopiEnabled' && .value === false }")]
        [Security(ViewBy = SecurityAttribute.UserLevel.SystemAdministrator, ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        public string WopiDiscoveryUrl { get; set; }
    }
}
