/*
 * Describes the Office for the web settings for the common client, each mapped under
 * $.Common.OfficeForWeb in RegistryJson. The WopiEnabled flag drives the editor: the five other
 * settings share a show condition on it, so they appear only when that flag is true. Access levels
 * differ: users may view and change the flag, while the dependent settings need vault
 * administrator level.
 */
using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Common.OfficeForWeb
{
    [DataContract]
    public class OfficeForWebNode
    {
        /// <summary>
        /// Matches the sibling keyed wopiEnabled whose value is strictly true; because WopiEnabled
        /// is nullable, both null and false leave the condition unmet. The key text must stay equal
        /// to that member's DataMember Name.
        /// </summary>
        const string JsPathWopiEnabled = ".parent._children{ .key == 'wopiEnabled' && .value === true }";

        [DataMember(Name = "wopiEnabled", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_OfficeForWeb_WopiEnabled")]
        [JsonMapping("RegistryJson", "$.Common.OfficeForWeb.WOPIEnabled")]
        [Security(ViewBy = SecurityAttribute.UserLevel.User, ChangeBy = SecurityAttribute.UserLevel.User)]
        public bool? WopiEnabled { get; set; }

        /// <summary>
        /// The mask is anchored at both ends and accepts http or https, then a host of letters,
        /// digits, hyphens and dots, then exactly /hosting/discovery. A host with a port number, a
        /// trailing slash or a query string therefore fails the mask.
        /// </summary>
        [DataMember(Name = "wopiDiscoveryURL", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_OfficeForWeb_WopiDiscoveryUrl", ShowWhen = JsPathWopiEnabled, RegExMask = "^(http|https):\\/\\/[a-zA-Z0-9\\-\\.]+\\/hosting\\/discovery$")]
        [JsonMapping("RegistryJson", "$.Common.OfficeForWeb.WOPIDiscoveryURL")]
        [Security(ViewBy = SecurityAttribute.UserLevel.VaultAdmin, ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public string WopiDiscoveryUrl { get; set; }

        [DataMember(Name = "useInternalUriForWopi", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_OfficeForWeb_UseInternalUriForWopi", ShowWhen = JsPathWopiEnabled)]
        [JsonMapping("RegistryJson", "$.Common.OfficeForWeb.UseInternalUriForWOPI")]
        [Security(ViewBy = SecurityAttribute.UserLevel.VaultAdmin, ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public bool? UseInternalUriForWopi { get; set; }

        [DataMember(Name = "applicationServer", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_OfficeForWeb_ApplicationServer", ShowWhen = JsPathWopiEnabled)]
        [JsonMapping("RegistryJson", "$.Common.OfficeForWeb.ApplicationServer")]
        [Security(ViewBy = SecurityAttribute.UserLevel.VaultAdmin, ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public string ApplicationServer { get; set; }

        [DataMember(Name = "wopiSourceDomain", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_OfficeForWeb_WopiSourceDomain", ShowWhen = JsPathWopiEnabled)]
        [JsonMapping("RegistryJson", "$.Common.OfficeForWeb.WOPISourceDomain")]
        [Security(ViewBy = SecurityAttribute.UserLevel.VaultAdmin, ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public string WopiSourceDomain { get; set; }

        /// <summary>
        /// Integer editor defaulting to 10000 ms, which is ten seconds. The C# name states the unit
        /// but the registry key OperationTimeOut does not, and a null value is omitted rather than
        /// stored.
        /// </summary>
        [DataMember(Name = "operationTimeOutInMs", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_OfficeForWeb_OperationTimeOut", DefaultValue = 10000, ShowWhen = JsPathWopiEnabled)]
        [JsonMapping("RegistryJson", "$.Common.OfficeForWeb.OperationTimeOut")]
        [Security(ViewBy = SecurityAttribute.UserLevel.VaultAdmin, ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public int? OperationTimeOutInMs { get; set; }
    }
}
