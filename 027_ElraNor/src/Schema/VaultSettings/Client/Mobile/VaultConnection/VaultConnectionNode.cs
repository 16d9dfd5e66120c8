/*
 * Holds a flag and a URL for the mobile vault-connection option. The URL field is hidden in the
 * editor whenever the flag is explicitly false.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.Mobile.VaultConnection
{
    [DataContract]
    public class VaultConnectionNode
    {
        /// <summary>
        /// Uses the strict test === false, so only an explicit false hides the URL; with
        /// showVaultConnectionOption unset or true, mobileUrl stays visible. The key in the string
        /// must match the flag's DataMember name.
        /// </summary>
        private const string JsOptionDisabled = ".parent._children{ .key == 'showVaultConnectionOption' && .value === false }";

        /// <summary>
        /// Maps to $.Mobile.VaultConnection.Enabled, a name that differs from both the property and
        /// its JSON key.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Mobile_VaultConnection_ShowVaultConnectionOption", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.Mobile.VaultConnection.Enabled", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "showVaultConnectionOption", EmitDefaultValue = false, Order = 99)]
        public bool? ShowVaultConnectionOption { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Mobile_VaultConnection_MobileUrl", HideWhen = JsOptionDisabled, DefaultValue = "")]
        [JsonMapping("RegistryJson", "$.Mobile.VaultConnection.MobileUrl", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "mobileUrl", EmitDefaultValue = false, Order = 99)]
        public string MobileUrl { get; set; }
    }
}
