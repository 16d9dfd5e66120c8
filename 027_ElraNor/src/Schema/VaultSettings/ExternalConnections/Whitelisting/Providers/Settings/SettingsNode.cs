/*
 * Describes one allowed configuration value for a provider: a setting name and a list of permitted
 * string values. These map into
 * $.MFServer.ExternalConnectionWhiteList.Providers[*].AllowedConfigurationValues[*], with a GUID
 * identifying each element.
 */
namespace ElraNor.Schema.VaultSettings.ExternalConnections.Whitelisting.Providers.Settings
{
    #region DEVELOPER_CUSTOMIZABLE
    using CyviRel.VAF.Configuration;
    using CyviRel.VAF.Configuration.JsonEditor;
    using CyviRel.VAF.Configuration.AdminConfigurations;
    using CyviRel.VAF.Configuration.JsonMapping;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    #endregion DEVELOPER_CUSTOMIZABLE

    [DataContract()]
    [JsonConfEditor(
            NameMember = "name"
        )]
    public class SettingsNode
    {
        #region DEVELOPER_CUSTOMIZABLE
        /// <summary>
        /// Order 1 writes the name first. NameMember "name" on the class refers to this member's
        /// serialized name.
        /// </summary>
        [DataMember(Name = "name", Order = 1, EmitDefaultValue = false)]
        // This is just the server key that the node is mapped to on the settings JSON
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_Whitelisting_Providers_Settings_Name")]
        [JsonMapping("ServerJson", "$.MFServer.ExternalConnectionWhiteList.Providers[*].AllowedConfigurationValues[*].Name", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        public String Name { get; set; }

        /// <summary>
        /// The [*] at the end of the path maps each list string to one item of the server's Value
        /// array. No list mapping mode is given here.
        /// </summary>
        [DataMember(Name = "value", Order = 99, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_Whitelisting_Providers_Settings_Value")]
        [JsonMapping("ServerJson", "$.MFServer.ExternalConnectionWhiteList.Providers[*].AllowedConfigurationValues[*].Value[*]")]
        public List<String> Value { get; private set; } = new List<string>();

	   /// <summary>
	   /// Every SettingsNode gets its own GUID string at construction, which is hidden in the
	   /// editor and required.
	   /// </summary>
	   [DataMember(Name = "arrayElementGuid", Order = 99, EmitDefaultValue = false)]
        // This is just the server key that the node is mapped to on the settings JSON
        [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
        [JsonMapping("ServerJson", "$.MFServer.ExternalConnectionWhiteList.Providers[*].AllowedConfigurationValues[*].ArrayElementGuid", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
        public String ArrayElementGuid { get; set; } = System.Guid.NewGuid().ToString();
        #endregion DEVELOPER_CUSTOMIZABLE
    }
}
