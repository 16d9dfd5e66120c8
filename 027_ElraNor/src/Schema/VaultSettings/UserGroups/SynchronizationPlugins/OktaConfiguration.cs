using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.UserGroups.SynchronizationPlugins
{
    /// <summary>
    /// Holds configuration parameters for Okta.
    /// </summary>
    [DataContract]
    public class OktaConfiguration
    {
        /// <summary>
        /// The host access is to be requested from.
        /// </summary>
        [DataMember(Name = "tenant", EmitDefaultValue = false, Order = 1)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_Okta_Tenant", DefaultValue = "")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].OktaTenant", JsonListMappingMode.Scalar)]
        public string Tenant { get; set; }
        /// <summary>
        /// Domains to be analyzed when mapping groups assigned by Okta.
        /// </summary>
        [DataMember(Name = "domains", EmitDefaultValue = false, Order = 2)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_Okta_Domains", DefaultValue = "")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].OktaDomains", JsonListMappingMode.Scalar)]
        public string Domains { get; set; }
        /// <summary>
        /// Okta API client ID.
        /// </summary>
        [DataMember(Name = "clientId", EmitDefaultValue = false, Order = 3)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_Okta_ClientId", DefaultValue = "")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].OktaClientId", JsonListMappingMode.Scalar)]
        public string ClientId { get; set; }
        /// <summary>
        /// Okta private key.
        /// </summary>
        [DataMember(Name = "privateKey", EmitDefaultValue = false, Order = 4)]
        [Security(IsPassword = true, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [MultilineTextEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_Okta_PrivateKey", DefaultValue = "")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].OktaPrivateKey", JsonListMappingMode.Scalar)]
        public string PrivateKey { get; set; }
        /// <summary>
        /// The maximum number of groups which may be examined per Okta user.
        /// </summary>
        [DataMember(Name = "maxGroupCount", EmitDefaultValue = false, Order = 5)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_MaxGroupCount", DefaultValue = 10000)]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].OktaMaxGroupCount", JsonListMappingMode.Scalar)]
        public int MaxGroupCount { get; set; } = 10000;
        /// <summary>
        /// The maximum number of users which may be retrieved per Okta group.
        /// </summary>
        [DataMember(Name = "maxUserCountFromGroup", EmitDefaultValue = false, Order = 6)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_MaxUserCountFromGroup", DefaultValue = 1000)]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].OktaMaxUserCountFromGroup", JsonListMappingMode.Scalar)]
        public int MaxUserCountFromGroup { get; set; } = 1000;
        /// <summary>
        /// The attribute to be used for naming groups.
        /// </summary>
        [DataMember(Name = "groupNameAttribute", EmitDefaultValue = false, Order = 7)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_GroupNameAttribute", DefaultValue = "windowsDomainQualifiedName")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].OktaGroupNameAttribute", JsonListMappingMode.Scalar)]
        public string GroupNameAttribute { get; set; } = "windowsDomainQualifiedName";
        /// <summary>
        /// User domain mapping.
        /// </summary>
        [DataMember(Name = "userDomainMapping", EmitDefaultValue = false, Order = 8)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [MultilineTextEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_DomainMapping", DefaultValue = "")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].OktaUserDomainMapping", JsonListMappingMode.Scalar)]
        public string UserDomainMapping { get; set; }
        /// <summary>
        /// Group domain mapping.
        /// </summary>
        [DataMember(Name = "groupDomainMapping", EmitDefaultValue = false, Order = 9)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [MultilineTextEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_GroupDomainMapping", DefaultValue = "")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].OktaGroupDomainMapping", JsonListMappingMode.Scalar)]
        public string GroupDomainMapping { get; set; }
    }
}
