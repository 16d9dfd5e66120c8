using System;
using System.Runtime.Serialization;

using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.UserGroups.SynchronizationPlugins
{
    /// <summary>
    /// Holds configuration parameters for Ldap.
    /// </summary>
    [DataContract]
    public class LdapConfiguration
    {
        /// <summary>
        /// The host access is to be requested from for Ldap.
        /// </summary>
        [DataMember(Name = "ldapHost", EmitDefaultValue = false, Order = 1)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_LdapHost", DefaultValue = "")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].LdapHost", JsonListMappingMode.Scalar)]
        public string LdapHost { get; set; }

        /// <summary>
        /// The domain name to be used for Ldap authentication.
        /// </summary>
        [DataMember(Name = "ldapDC", EmitDefaultValue = false, Order = 2)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_LdapDC", DefaultValue = "")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].LdapDC", JsonListMappingMode.Scalar)]
        public string LdapDC { get; set; }

        /// <summary>
        /// The user name to be used for Ldap authentication.
        /// </summary>
        [DataMember(Name = "ldapUserID", EmitDefaultValue = false, Order = 3)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_LdapUserID", DefaultValue = "")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].LdapUserID", JsonListMappingMode.Scalar)]
        public string LdapUserID { get; set; }

        /// <summary>
        /// The password to be used for Ldap authentication.
        /// </summary>
        [DataMember(Name = "ldapPassword", EmitDefaultValue = false, Order = 4)]
        [Security(IsPassword = true, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_LdapPassword", DefaultValue = "")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].LdapPassword", JsonListMappingMode.Scalar)]
        public string LdapPassword { get; set; }

        /// <summary>
        /// The authentication type to be used for Ldap authentication.
        /// </summary>
        [DataMember(Name = "ldapAuthType", EmitDefaultValue = false, Order = 5)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_LdapAuthType", DefaultValue = "")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].LdapAuthType", JsonListMappingMode.Scalar)]
        public string LdapAuthType { get; set; }
        /// <summary>
        /// The OU Property Value to be used for Ldap Sync.
        /// </summary>
        [DataMember(Name = "ldapOUPropertyValue", EmitDefaultValue = false, Order = 6)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_LdapOUPropertyValue", DefaultValue = "OrganizationalUnit")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].LdapOUPropertyValue", JsonListMappingMode.Scalar)]
        public string LdapOUPropertyValue { get; set; } = "OrganizationalUnit";
        /// <summary>
        /// The Group Property Value to be used for Ldap Sync.
        /// </summary>
        [DataMember(Name = "ldapGroupPropertyValue", EmitDefaultValue = false, Order = 7)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_LdapGroupPropertyValue", DefaultValue = "posixGroup")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].LdapGroupPropertyValue", JsonListMappingMode.Scalar)]
        public string LdapGroupPropertyValue { get; set; } = "posixGroup";
        /// <summary>
        /// The Username Property Value to be used for Ldap Sync.
        /// </summary>
        [DataMember(Name = "ldapUsernamePropertyValue", EmitDefaultValue = false, Order = 8)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_LdapUsernamePropertyValue", DefaultValue = "uid")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].LdapUsernamePropertyValue", JsonListMappingMode.Scalar)]
        public string LdapUsernamePropertyValue { get; set; } = "uid";
        /// <summary>
        /// The User Property Value to be used for Ldap Sync.
        /// </summary>
        [DataMember(Name = "ldapUserPropertyValue", EmitDefaultValue = false, Order = 9)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_LdapUserPropertyValue", DefaultValue = "posixAccount")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].LdapUserPropertyValue", JsonListMappingMode.Scalar)]
        public string LdapUserPropertyValue { get; set; } = "posixAccount";
        /// <summary>
        /// The port to be used for Ldap Sync.
        /// </summary>
        [DataMember(Name = "ldapPort", EmitDefaultValue = false, Order = 10)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_LdapPort", DefaultValue = 389)]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].LdapPort", JsonListMappingMode.Scalar)]
        public int LdapPort { get; set; } = 389;
        /// <summary>
        /// The DN Path Property to be used for Ldap Sync.
        /// </summary>
        [DataMember(Name = "ldapDNPathPropertyValue", EmitDefaultValue = false, Order = 11)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_LdapDNPathPropertyValue", DefaultValue = "adspath")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].LdapDNPathPropertyValue", JsonListMappingMode.Scalar)]
        public string LdapDNPathPropertyValue { get; set; } = "adspath";
        /// <summary>
        /// The Email Property Value to be used for Ldap Sync.
        /// </summary>
        [DataMember(Name = "ldapEmailPropertyValue", EmitDefaultValue = false, Order = 12)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_LdapEmailPropertyValue", DefaultValue = "")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].LdapEmailPropertyValue", JsonListMappingMode.Scalar)]
        public string LdapEmailPropertyValue { get; set; }
        /// <summary>
        /// The Maximum Login Attempts to be used for Ldap Sync.
        /// </summary>
        [DataMember(Name = "maxLoginAttempts", EmitDefaultValue = false, Order = 13)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_MaxLoginAttempts", DefaultValue = 3)]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].MaxLoginAttempts", JsonListMappingMode.Scalar)]
        public int MaxLoginAttempts { get; set; } = 3;
        /// <summary>
        /// The duration of waiting between the Login Attempts to be used for Ldap Sync.
        /// </summary>
        [DataMember(Name = "waitBetweenLoginAttemptsInMilliseconds", EmitDefaultValue = false, Order = 14)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_WaitBetweenLoginAttemptsInMilliseconds", DefaultValue = 5000)]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].WaitBetweenLoginAttemptsInMilliseconds", JsonListMappingMode.Scalar)]
        public int WaitBetweenLoginAttemptsInMilliseconds { get; set; } = 5000;
        /// <summary>
        /// The Given Name Attribute to be used for Ldap Sync.
        /// </summary>
        [DataMember(Name = "ldapGivenNamePropertyValue", EmitDefaultValue = false, Order = 15)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_LdapGivenNamePropertyValue", DefaultValue = "givenName")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].LdapGivenNamePropertyValue", JsonListMappingMode.Scalar)]
        public string LdapGivenNamePropertyValue { get; set; } = "givenName";
        /// <summary>
        /// The Surname Attribute to be used for Ldap Sync.
        /// </summary>
        [DataMember(Name = "ldapSurnamePropertyValue", EmitDefaultValue = false, Order = 16)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_LdapSurnamePropertyValue", DefaultValue = "sn")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].LdapSurnamePropertyValue", JsonListMappingMode.Scalar)]
        public string LdapSurnamePropertyValue { get; set; } = "sn";
        /// <summary>
        /// The member attribute to be used on Ldap Container to determine if the Container has assigned to people.
        /// </summary>
        [DataMember(Name = "ldapGroupsContainMembers", EmitDefaultValue = false, Order = 17)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_LdapGroupsContainMembers", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].LdapGroupsContainMembers", JsonListMappingMode.Scalar)]
        public bool LdapGroupsContainMembers { get; set; } = false;
        /// <summary>
        /// The member attribute to be used on Ldap Container to determine if the Container has assigned to people.
        /// </summary>
        [DataMember(Name = "ldapGroupsContainMembersAttribute", EmitDefaultValue = false, Order = 18)]
        [Security(IsPassword = false, ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "UserGroups_SynchronizationPlugins_LdapGroupsContainMembersAttribute", DefaultValue = "member")]
        [JsonMapping("ServerJson", "$.MFServer.SynchronizationPluginSettings[*].LdapGroupsContainMembersAttribute", JsonListMappingMode.Scalar)]
        public string LdapGroupsContainMembersAttribute { get; set; } = "member";
    }
}
