using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.UserGroups.SynchronizationPlugins
{
    /// <summary>
    /// Represents the node which contains the configurations of synchronization plugin.
    /// </summary>
    [DataContract]
    [JsonConfEditor(NameMember = "pluginType")]
    public class SynchronizationPluginNode
    {
        /// <summary>
        /// Plugin Type to be used for Synchronization.
        /// </summary>
        [DataMember(Name = "pluginType", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "SynchronizationPluginSettings_PluginType", IsRequired = false)]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].PluginType", JsonListMappingMode.Scalar)]
        public PluginType PluginType { get; set; }

        /// <summary>
        /// The flag to enable the logging of synchronization.
        /// </summary>
        [DataMember(Name = "enableLogging", EmitDefaultValue = false, Order = 2)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_EnableLogging", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].EnableLogging", JsonListMappingMode.Scalar)]
        public bool EnableLogging { get; set; }

        /// <summary>
        /// Azure AD node to be used for Synchronization.
        /// </summary>
        [DataMember(Order = 3)]
        [JsonConfEditor(Hidden = true, ShowWhen = ".parent._children{.key == 'pluginType' && .value == 'AzureAd' }", Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_AzureAd")]
        public AzureAdConfiguration AzureAdConfiguration { get; set; }

        /// <summary>
        /// Okta node to be used for Synchronization.
        /// </summary>
        [DataMember(Order = 4)]
        [JsonConfEditor(Hidden = true, ShowWhen = ".parent._children{.key == 'pluginType' && .value == 'Okta' }", Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_Okta")]
        public OktaConfiguration OktaConfiguration { get; set; }

        /// <summary>
        /// Ldap node to be used for Synchronization.
        /// </summary>
        [DataMember(Order = 5)]
        [JsonConfEditor(Hidden = true, ShowWhen = ".parent._children{.key == 'pluginType' && .value == 'Ldap' }", Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_Ldap")]
        public LdapConfiguration LdapConfiguration { get; set; }
    }
}
