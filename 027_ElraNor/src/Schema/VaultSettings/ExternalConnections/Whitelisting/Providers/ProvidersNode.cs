/*
 * Describes one whitelisted provider: a name, two attribute whitelists, a list of allowed setting
 * values and a GUID for the element. Each maps into one entry of
 * $.MFServer.ExternalConnectionWhiteList.Providers, and the settings list nests SettingsNode items
 * one level deeper.
 */
namespace ElraNor.Schema.VaultSettings.ExternalConnections.Whitelisting.Providers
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

    /// <summary>
    /// NameMember "name" must match the DataMember name on Name.
    /// </summary>
    [DataContract()]
    [JsonConfEditor(
            NameMember = "name"
        )]
    public class ProvidersNode
    {
        #region DEVELOPER_CUSTOMIZABLE
        /// <summary>
        /// Order 1 makes the name the first member written.
        /// </summary>
        [DataMember(Name = "name", Order = 1, EmitDefaultValue = false)]
        // This is just the server key that the node is mapped to on the settings JSON
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_Whitelisting_Providers_Name")]
        [JsonMapping("ServerJson", "$.MFServer.ExternalConnectionWhiteList.Providers[*].Name", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        public String Name { get; set; }

        /// <summary>
        /// Unlike the scalar members, this mapping passes no list mapping mode, so the attribute's
        /// own default applies to the string array.
        /// </summary>
        [DataMember(Name = "additionalAttributeWhiteList", Order = 99, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_Whitelisting_Providers_AdditionalAttributeWhiteList")]
        [JsonMapping("ServerJson", "$.MFServer.ExternalConnectionWhiteList.Providers[*].AdditionalAttributeWhiteList[*]")]
        public List<String> AdditionalAttributeWhiteList { get; private set; } = new List<string>();

        /// <summary>
        /// Same mapping shape as AdditionalAttributeWhiteList, but it targets AttributeWhiteList.
        /// </summary>
        [DataMember(Name = "attributeWhiteList", Order = 99, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_Whitelisting_Providers_AttributeWhiteList")]
        [JsonMapping("ServerJson", "$.MFServer.ExternalConnectionWhiteList.Providers[*].AttributeWhiteList[*]")]
        public List<String> AttributeWhiteList { get; private set; } = new List<string>();

        /// <summary>
        /// The serialized name "settings" maps to the server array AllowedConfigurationValues, not
        /// to a key with the same name.
        /// </summary>
        [DataMember(Name = "settings", Order = 99, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_Whitelisting_Providers_Settings")]
        [JsonMapping("ServerJson", "$.MFServer.ExternalConnectionWhiteList.Providers[*].AllowedConfigurationValues[*]")]
        public List<Settings.SettingsNode> Settings { get; private set; } = new List<Settings.SettingsNode>();

	   /// <summary>
	   /// A new GUID string is created for each provider instance. It is hidden in the editor and
	   /// required.
	   /// </summary>
	   [DataMember(Name = "arrayElementGuid", Order = 99, EmitDefaultValue = false)]
        // This is just the server key that the node is mapped to on the settings JSON
        [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
        [JsonMapping("ServerJson", "$.MFServer.ExternalConnectionWhiteList.Providers[*].ArrayElementGuid", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
        public String ArrayElementGuid { get; set; } = System.Guid.NewGuid().ToString();
        #endregion DEVELOPER_CUSTOMIZABLE
    }
}
