/*
 * Holds two nullable flags for mobile content protection, each mapped through JsonMapping to a
 * path under Security.MobileDataSecurity in the RegistryJson target. Both start null and are
 * omitted from output while null. This class does not apply the editor DefaultValue settings, so
 * code reading the flags must decide what null means.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.Mobile.ContentProtection
{
    [DataContract]
    public class ContentProtectionNode
    {
        /// <summary>
        /// An explicit false is still written, because EmitDefaultValue compares against the bool?
        /// default of null.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Mobile_ContentProtection_EnableContentProtection", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.Security.MobileDataSecurity.EnableContentProtection", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "enableContentProtection", EmitDefaultValue = false, Order = 99)]
        public bool? EnableContentProtection { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Mobile_ContentProtection_EnableWopiForMDM", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.Security.MobileDataSecurity.EnableWopiForMDM", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "enableWopiForMDM", EmitDefaultValue = false, Order = 99)]
        public bool? EnableWopiForMDM { get; set; }
    }
}
