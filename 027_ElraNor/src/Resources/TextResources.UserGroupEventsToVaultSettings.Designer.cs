namespace ElraNor.Resources {
    internal partial class TextResources {

        internal static string UserGroupMemberRemoved__HelpText {
            get {
                return ResourceManager.GetString("UserGroupMemberRemoved__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroupMemberRemoved__Label {
            get {
                return ResourceManager.GetString("UserGroupMemberRemoved__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups__HelpText {
            get {
                return ResourceManager.GetString("UserGroups__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups__Label {
            get {
                return ResourceManager.GetString("UserGroups__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting__Label {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_AdsiTimeout__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_AdsiTimeout__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_AdsiTimeout__Label {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_AdsiTimeout__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_AllowUserUndeletionByADSync__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_AllowUserUndeletionByADSync__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_AllowUserUndeletionByADSync__Label {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_AllowUserUndeletionByADSync__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_ForceEnableForADUsers__Helptext {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_ForceEnableForADUsers__Helptext", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_ForceEnableForADUsers__Label {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_ForceEnableForADUsers__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_IncludeForeignSecurityPrincipalsInGroups__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_IncludeForeignSecurityPrincipalsInGroups__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_IncludeForeignSecurityPrincipalsInGroups__Label {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_IncludeForeignSecurityPrincipalsInGroups__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_IncludeMembersOfGroupsLocatedInOtherForests__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_IncludeMembersOfGroupsLocatedInOtherForests__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_IncludeMembersOfGroupsLocatedInOtherForests__Label {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_IncludeMembersOfGroupsLocatedInOtherForests__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_MaxGroupCount__Helptext {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_MaxGroupCount__Helptext", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_MaxGroupCount__Label {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_MaxGroupCount__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_MaxUserCountFromGroup__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_MaxUserCountFromGroup__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_MaxUserCountFromGroup__Label {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_MaxUserCountFromGroup__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_PluginSyncMaxGroupSizeForDeletion__Helptext {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_PluginSyncMaxGroupSizeForDeletion__Helptext", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_PluginSyncMaxGroupSizeForDeletion__Label {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_PluginSyncMaxGroupSizeForDeletion__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_TimeOfFirstSync__Helptext {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_TimeOfFirstSync__Helptext", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_TimeOfFirstSync__Label {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_TimeOfFirstSync__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_UGRefreshSleepingIntervalInMinutes__Helptext {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_UGRefreshSleepingIntervalInMinutes__Helptext", resourceCulture);
            }
        }
        
        internal static string UserGroups_ActiveDirectoryImporting_UGRefreshSleepingIntervalInMinutes__Label {
            get {
                return ResourceManager.GetString("UserGroups_ActiveDirectoryImporting_UGRefreshSleepingIntervalInMinutes__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAd__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAd__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_AuthString__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_AuthString__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_AuthString__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_AuthString__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_ClientId__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_ClientId__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_ClientId__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_ClientId__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_ClientSecret__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_ClientSecret__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_ClientSecret__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_ClientSecret__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_DetectExternalAccounts__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_DetectExternalAccounts__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_DetectExternalAccounts__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_DetectExternalAccounts__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_MicrosoftGraphAPIBaseUrl__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_MicrosoftGraphAPIBaseUrl__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_MicrosoftGraphAPIBaseUrl__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_MicrosoftGraphAPIBaseUrl__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_MicrosoftGraphAPIPageSize__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_MicrosoftGraphAPIPageSize__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_MicrosoftGraphAPIPageSize__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_MicrosoftGraphAPIPageSize__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_MicrosoftGraphAPIResourceUrl__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_MicrosoftGraphAPIResourceUrl__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_MicrosoftGraphAPIResourceUrl__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_MicrosoftGraphAPIResourceUrl__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_ResourceUrl__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_ResourceUrl__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_ResourceUrl__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_ResourceUrl__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_TenantId__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_TenantId__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_TenantId__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_TenantId__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_TenantNamed__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_TenantNamed__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_TenantNamed__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_TenantNamed__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_UseMicrosoftGraphAPI__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_UseMicrosoftGraphAPI__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_AzureAD_UseMicrosoftGraphAPI__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_AzureAD_UseMicrosoftGraphAPI__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_DomainMapping__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_DomainMapping__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_DomainMapping__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_DomainMapping__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_EnableLogging__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_EnableLogging__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_EnableLogging__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_EnableLogging__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_GroupDomainMapping__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_GroupDomainMapping__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_GroupDomainMapping__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_GroupDomainMapping__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_GroupNameAttribute__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_GroupNameAttribute__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_GroupNameAttribute__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_GroupNameAttribute__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_Ldap__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_Ldap__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapAuthType__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapAuthType__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapAuthType__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapAuthType__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapDC__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapDC__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapDC__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapDC__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapDNPathPropertyValue__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapDNPathPropertyValue__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapDNPathPropertyValue__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapDNPathPropertyValue__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapEmailPropertyValue__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapEmailPropertyValue__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapEmailPropertyValue__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapEmailPropertyValue__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapGivenNamePropertyValue__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapGivenNamePropertyValue__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapGivenNamePropertyValue__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapGivenNamePropertyValue__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapGroupPropertyValue__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapGroupPropertyValue__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapGroupPropertyValue__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapGroupPropertyValue__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapGroupsContainMembers__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapGroupsContainMembers__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapGroupsContainMembers__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapGroupsContainMembers__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapGroupsContainMembersAttribute__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapGroupsContainMembersAttribute__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapHost__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapHost__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapHost__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapHost__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapOUPropertyValue__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapOUPropertyValue__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapOUPropertyValue__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapOUPropertyValue__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapPassword__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapPassword__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapPassword__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapPassword__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapPort__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapPort__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapPort__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapPort__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapSurnamePropertyValue__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapSurnamePropertyValue__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapSurnamePropertyValue__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapSurnamePropertyValue__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapUserID__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapUserID__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapUserID__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapUserID__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapUsernamePropertyValue__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapUsernamePropertyValue__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapUsernamePropertyValue__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapUsernamePropertyValue__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapUserPropertyValue__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapUserPropertyValue__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_LdapUserPropertyValue__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_LdapUserPropertyValue__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_MaxGroupCount__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_MaxGroupCount__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_MaxGroupCount__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_MaxGroupCount__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_MaxLoginAttempts__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_MaxLoginAttempts__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_MaxLoginAttempts__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_MaxLoginAttempts__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_MaxUserCountFromGroup__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_MaxUserCountFromGroup__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_MaxUserCountFromGroup__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_MaxUserCountFromGroup__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_Okta__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_Okta__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_Okta_ClientId__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_Okta_ClientId__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_Okta_ClientId__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_Okta_ClientId__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_Okta_Domains__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_Okta_Domains__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_Okta_Domains__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_Okta_Domains__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_Okta_PrivateKey__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_Okta_PrivateKey__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_Okta_PrivateKey__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_Okta_PrivateKey__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_Okta_Tenant__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_Okta_Tenant__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_Okta_Tenant__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_Okta_Tenant__Label", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_WaitBetweenLoginAttemptsInMilliseconds__HelpText {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_WaitBetweenLoginAttemptsInMilliseconds__HelpText", resourceCulture);
            }
        }
        
        internal static string UserGroups_SynchronizationPlugins_WaitBetweenLoginAttemptsInMilliseconds__Label {
            get {
                return ResourceManager.GetString("UserGroups_SynchronizationPlugins_WaitBetweenLoginAttemptsInMilliseconds__Label", resourceCulture);
            }
        }
        
        internal static string ValueListChanged__HelpText {
            get {
                return ResourceManager.GetString("ValueListChanged__HelpText", resourceCulture);
            }
        }
        
        internal static string ValueListChanged__Label {
            get {
                return ResourceManager.GetString("ValueListChanged__Label", resourceCulture);
            }
        }
        
        internal static string ValueListCreated__HelpText {
            get {
                return ResourceManager.GetString("ValueListCreated__HelpText", resourceCulture);
            }
        }
        
        internal static string ValueListCreated__Label {
            get {
                return ResourceManager.GetString("ValueListCreated__Label", resourceCulture);
            }
        }
        
        internal static string ValueListDeleted__HelpText {
            get {
                return ResourceManager.GetString("ValueListDeleted__HelpText", resourceCulture);
            }
        }
        
        internal static string ValueListDeleted__Label {
            get {
                return ResourceManager.GetString("ValueListDeleted__Label", resourceCulture);
            }
        }

        internal static string ValueListItemChanged__HelpText {
            get {
                return ResourceManager.GetString("ValueListItemChanged__HelpText", resourceCulture);
            }
        }
        
        internal static string ValueListItemChanged__Label {
            get {
                return ResourceManager.GetString("ValueListItemChanged__Label", resourceCulture);
            }
        }
        
        internal static string ValueListItemCreated__HelpText {
            get {
                return ResourceManager.GetString("ValueListItemCreated__HelpText", resourceCulture);
            }
        }
        
        internal static string ValueListItemCreated__Label {
            get {
                return ResourceManager.GetString("ValueListItemCreated__Label", resourceCulture);
            }
        }
        
        internal static string ValueListItemDeleted__HelpText {
            get {
                return ResourceManager.GetString("ValueListItemDeleted__HelpText", resourceCulture);
            }
        }
        
        internal static string ValueListItemDeleted__Label {
            get {
                return ResourceManager.GetString("ValueListItemDeleted__Label", resourceCulture);
            }
        }
        
        internal static string ValueListItemUndeleted__HelpText {
            get {
                return ResourceManager.GetString("ValueListItemUndeleted__HelpText", resourceCulture);
            }
        }
        
        internal static string ValueListItemUndeleted__Label {
            get {
                return ResourceManager.GetString("ValueListItemUndeleted__Label", resourceCulture);
            }
        }
        
        internal static string VaultApplication_ApplicationLogMaxLifetime__HelpText {
            get {
                return ResourceManager.GetString("VaultApplication_ApplicationLogMaxLifetime__HelpText", resourceCulture);
            }
        }
        
        internal static string VaultApplication_ApplicationLogMaxLifetime__Label {
            get {
                return ResourceManager.GetString("VaultApplication_ApplicationLogMaxLifetime__Label", resourceCulture);
            }
        }
        
        internal static string VaultApplications__HelpText {
            get {
                return ResourceManager.GetString("VaultApplications__HelpText", resourceCulture);
            }
        }
        
        internal static string VaultApplications__Label {
            get {
                return ResourceManager.GetString("VaultApplications__Label", resourceCulture);
            }
        }
        
        internal static string VaultApplications_AllowExtensionApplications__HelpText {
            get {
                return ResourceManager.GetString("VaultApplications_AllowExtensionApplications__HelpText", resourceCulture);
            }
        }
        
        internal static string VaultApplications_AllowExtensionApplications__Label {
            get {
                return ResourceManager.GetString("VaultApplications_AllowExtensionApplications__Label", resourceCulture);
            }
        }
        
        internal static string VaultApplications_EnableManagedObjectBridge__HelpText {
            get {
                return ResourceManager.GetString("VaultApplications_EnableManagedObjectBridge__HelpText", resourceCulture);
            }
        }
        
        internal static string VaultApplications_EnableManagedObjectBridge__Label {
            get {
                return ResourceManager.GetString("VaultApplications_EnableManagedObjectBridge__Label", resourceCulture);
            }
        }
        
        internal static string VaultCreated__HelpText {
            get {
                return ResourceManager.GetString("VaultCreated__HelpText", resourceCulture);
            }
        }
        
        internal static string VaultCreated__Label {
            get {
                return ResourceManager.GetString("VaultCreated__Label", resourceCulture);
            }
        }
        
        internal static string VaultCreatesAsCopyOfVault__HelpText {
            get {
                return ResourceManager.GetString("VaultCreatesAsCopyOfVault__HelpText", resourceCulture);
            }
        }
        
        internal static string VaultCreatesAsCopyOfVault__Label {
            get {
                return ResourceManager.GetString("VaultCreatesAsCopyOfVault__Label", resourceCulture);
            }
        }

        internal static string VaultSettings_UseOption_Default__Label {
            get {
                return ResourceManager.GetString("VaultSettings_UseOption_Default__Label", resourceCulture);
            }
        }
        
        internal static string VaultSettings_UseOption_DoNotUse__Label {
            get {
                return ResourceManager.GetString("VaultSettings_UseOption_DoNotUse__Label", resourceCulture);
            }
        }
    }
}
