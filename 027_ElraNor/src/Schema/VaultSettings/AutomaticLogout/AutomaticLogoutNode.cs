/*
 * Declares three optional automatic logout settings that only a vault admin may change, each
 * tagged with serialization, editor and JSON mapping metadata. Two of them map into the ClientJson
 * document under $.MFClient.AutomaticLogout, while the confirmation timeout maps into RegistryJson
 * under $.Common.AutomaticLogout, so one node feeds two targets.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.AutomaticLogout
{
    public class AutomaticLogoutNode
    {
        private const string RESOURCE_PREFIX = "Client_Desktop_AutomaticLogout";

        /// <summary>
        /// Nullable with EmitDefaultValue false, so an unset value stays null and is left out of
        /// the output instead of being written as 0; the editor declares 0 as its default.
        /// </summary>
        [DataMember(Name = "inactivityTimeForAutomaticLogout", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_InactivityTimeForAutomaticLogout", DefaultValue = 0)]
        [JsonMapping("ClientJson", "$.MFClient.AutomaticLogout.InactivityTimeForAutomaticLogout", JsonListMappingMode.Strict)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public int? InactivityTimeForAutomaticLogout { get; set; }

        /// <summary>
        /// Same pattern as the inactivity time, but the editor default is 15 and the mapping
        /// targets RegistryJson rather than ClientJson.
        /// </summary>
        [DataMember(Name = "timeoutForAutomaticLogoutConfirmation", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_TimeoutForAutomaticLogoutConfirmation", DefaultValue = 15)]
        [JsonMapping("RegistryJson", "$.Common.AutomaticLogout.TimeoutForAutomaticLogoutConfirmation", JsonListMappingMode.Strict)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public int? TimeoutForAutomaticLogoutConfirmation { get; set; }

        /// <summary>
        /// Unlike its siblings, this serialized key is PascalCase, and stored data uses exactly
        /// this string.
        /// </summary>
        [DataMember(Name = "IgnoreOpenReadonlyHandlesOnAutoLogout", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_IgnoreOpenReadonlyHandlesOnAutoLogout", DefaultValue = false)]
        [JsonMapping("ClientJson", "$.MFClient.AutomaticLogout.IgnoreOpenReadonlyHandlesOnAutoLogout", JsonListMappingMode.Strict)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public bool? IgnoreOpenReadonlyHandlesOnAutoLogout { get; set; }

    }

}
