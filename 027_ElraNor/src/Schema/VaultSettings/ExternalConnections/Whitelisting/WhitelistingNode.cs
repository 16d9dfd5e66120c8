/*
 * Holds the whitelist switch and its provider list, both mapped under
 * $.MFServer.ExternalConnectionWhiteList in ServerJson.
 */
namespace ElraNor.Schema.VaultSettings.ExternalConnections.Whitelisting
{
    #region DEVELOPER_CUSTOMIZABLE
    using CyviRel.VAF.Configuration;
    using CyviRel.VAF.Configuration.JsonEditor;
    using CyviRel.VAF.Configuration.AdminConfigurations;
    using CyviRel.VAF.Configuration.JsonMapping;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    #endregion DEVELOPER_CUSTOMIZABLE

    [DataContract()]
    public class WhitelistingNode
    {
        #region DEVELOPER_CUSTOMIZABLE
        /// <summary>
        /// As a nullable bool, this is omitted only when it is null; false is serialized.
        /// </summary>
        [DataMember(Name = "enabled", Order = 99, EmitDefaultValue = false)]
        // This is just the server key that the node is mapped to on the settings JSON
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_Whitelisting_Enabled", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.ExternalConnectionWhiteList.Enabled", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        public bool? Enabled { get; set; }

        /// <summary>
        /// The path ends in Providers[*], so each ProvidersNode lines up with one server array
        /// element. The list is only filled in place.
        /// </summary>
        [DataMember(Name = "providers", Order = 99, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_Whitelisting_Providers")]
        [JsonMapping("ServerJson", "$.MFServer.ExternalConnectionWhiteList.Providers[*]")]
        public List<Providers.ProvidersNode> Providers { get; private set; } = new List<Providers.ProvidersNode>();
        #endregion DEVELOPER_CUSTOMIZABLE
    }
}
