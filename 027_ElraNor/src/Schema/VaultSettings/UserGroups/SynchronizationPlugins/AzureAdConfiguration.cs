using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.UserGroups.SynchronizationPlugins
{
    /// <summary>
    /// Azure AD workspace connections
    /// </summary>
    /// <remarks> For more information on the schema, see the <see href="https://developer.m-files.com/Frameworks/VAF/">developer portal</see>.</remarks>
    [DataContract]
    [JsonConfEditor
    (
        NameMember = "AzureAd"
    )]
    public class AzureAdConfiguration
    {
        /// <summary>
        /// AD tenant ID
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1, Name = "tenantId")]
        [Security
        (
            IsPassword = false,
            ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator
        )]
        [JsonConfEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_SynchronizationPlugins_AzureAD_TenantId",
            DefaultValue = ""
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.SynchronizationPluginSettings[*].TenantId",
            JsonListMappingMode.PerItem
        )]
        public string TenantId { get; set; }

        /// <summary>
        /// AD tenant name (for information purpose)
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2, Name = "tenantName")]
        [Security
        (
            IsPassword = false,
            ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator
        )]
        [JsonConfEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_SynchronizationPlugins_AzureAD_TenantNamed",
            DefaultValue = ""
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.SynchronizationPluginSettings[*].TenantName",
            JsonListMappingMode.PerItem
        )]
        public string TenantName { get; set; }

        /// <summary>
        /// Default: Login AD Auth String for Microsoft Online services
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3, Name = "authString")]
        [Security
        (
            IsPassword = false,
            ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator
        )]
        [JsonConfEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_SynchronizationPlugins_AzureAD_AuthString",
            DefaultValue = "https://login.windows.net/"
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.SynchronizationPluginSettings[*].AuthString",
            JsonListMappingMode.PerItem
        )]
        public string AuthString { get; set; } = "https://login.windows.net/";

        /// <summary>
        /// AD resource URL
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4, Name = "resourceUrl")]
        [Security
        (
            IsPassword = false,
            ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator
        )]
        [JsonConfEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_SynchronizationPlugins_AzureAD_ResourceUrl",
            DefaultValue = "https://graph.windows.net/"
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.SynchronizationPluginSettings[*].ResourceUrl",
            JsonListMappingMode.PerItem
        )]
        public string ResourceUrl { get; set; } = "https://graph.windows.net/";

        /// <summary>
        /// AD client ID
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5, Name = "clientId")]
        [Security
        (
            IsPassword = false,
            ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator
        )]
        [JsonConfEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_SynchronizationPlugins_AzureAD_ClientId",
            DefaultValue = ""
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.SynchronizationPluginSettings[*].ClientId",
            JsonListMappingMode.PerItem
        )]
        public string ClientId { get; set; }

        /// <summary>
        /// AD client secret
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6, Name = "clientSecret")]
        [Security
        (
            IsPassword = true,
            ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator
        )]
        [JsonConfEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_SynchronizationPlugins_AzureAD_ClientSecret",
            DefaultValue = ""
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.SynchronizationPluginSettings[*].ClientSecret",
            JsonListMappingMode.PerItem
        )]
        public string ClientSecret { get; set; }

        /// <summary>
        /// Maximum login attempts
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 7, Name = "maxLoginAttempts")]
        [Security
        (
            IsPassword = false,
            ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator
        )]
        [JsonConfIntegerEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_SynchronizationPlugins_MaxLoginAttempts",
            DefaultValue = 3
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.SynchronizationPluginSettings[*].MaxLoginAttempts",
            JsonListMappingMode.PerItem
        )]
        public int MaxLoginAttempts { get; set; } = 3;

        /// <summary>
        /// Wait time between login attempts
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 8, Name = "waitBetweenLoginAttemptsInMilliseconds")]
        [Security
        (
            IsPassword = false,
            ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator
        )]
        [JsonConfIntegerEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_SynchronizationPlugins_WaitBetweenLoginAttemptsInMilliseconds",
            DefaultValue = 5000
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.SynchronizationPluginSettings[*].WaitBetweenLoginAttemptsInMilliseconds",
            JsonListMappingMode.PerItem
        )]
        public int WaitBetweenLoginAttemptsInMilliseconds { get; set; } = 5000;

        /// <summary>
        /// Use Microsoft Graph API
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 9, Name = "useMicrosoftGraphAPI")]
        [Security
        (
            IsPassword = false,
            ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator
        )]
        [JsonConfEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_SynchronizationPlugins_AzureAD_UseMicrosoftGraphAPI",
            DefaultValue = true
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.SynchronizationPluginSettings[*].UseMicrosoftGraphAPI",
            JsonListMappingMode.PerItem
        )]
        public bool UseMicrosoftGraphAPI { get; set; } = true;

        /// <summary>
        /// Microsoft Graph API base URL
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 10, Name = "microsoftGraphAPIBaseUrl")]
        [Security
        (
            IsPassword = false,
            ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator
        )]
        [JsonConfEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_SynchronizationPlugins_AzureAD_MicrosoftGraphAPIBaseUrl",
            DefaultValue = "https://graph.microsoft.com/v1.0"
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.SynchronizationPluginSettings[*].MicrosoftGraphAPIBaseUrl",
            JsonListMappingMode.PerItem
        )]
        public string MicrosoftGraphAPIBaseUrl { get; set; } = "https://graph.microsoft.com/v1.0";

        /// <summary>
        /// Microsoft Graph API resource URL
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 11, Name = "microsoftGraphAPIResourceUrl")]
        [Security
        (
            IsPassword = false,
            ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator
        )]
        [JsonConfEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_SynchronizationPlugins_AzureAD_MicrosoftGraphAPIResourceUrl",
            DefaultValue = "https://graph.microsoft.com/"
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.SynchronizationPluginSettings[*].MicrosoftGraphAPIResourceUrl",
            JsonListMappingMode.PerItem
        )]
        public string MicrosoftGraphAPIResourceUrl { get; set; } = "https://graph.microsoft.com/";

        /// <summary>
        /// Microsoft Graph API page size
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 12, Name = "microsoftGraphAPIPageSize")]
        [Security
        (
            IsPassword = false,
            ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator
        )]
        [JsonConfIntegerEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_SynchronizationPlugins_AzureAD_MicrosoftGraphAPIPageSize",
            DefaultValue = 100
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.SynchronizationPluginSettings[*].MicrosoftGraphAPIPageSize",
            JsonListMappingMode.PerItem
        )]
        public int MicrosoftGraphAPIPageSize { get; set; } = 100;

        /// <summary>
        /// Domain mapping
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 13, Name = "domainMapping")]
        [Security
        (
            IsPassword = false,
            ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator
        )]
        [MultilineTextEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_SynchronizationPlugins_DomainMapping",
            DefaultValue = ""
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.SynchronizationPluginSettings[*].DomainMapping",
            JsonListMappingMode.PerItem
        )]
        public string DomainMapping { get; set; }

        /// <summary>
        /// Detect external Azure AD acounts
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 14, Name = "detectExternalAccounts")]
        [Security
        (
            IsPassword = false,
            ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator
        )]
        [JsonConfEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_SynchronizationPlugins_AzureAD_DetectExternalAccounts",
            DefaultValue = true
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.SynchronizationPluginSettings[*].DetectExternalAccounts",
            JsonListMappingMode.PerItem
        )]
        public bool DetectExternalAccounts { get; set; } = true;

        /// <summary>
        /// Timeout for Microsoft Graph API requests
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "microsoftGraphAPIRequestTimeoutMinutes")]
        [Security
        (
            IsPassword = false,
            ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator
        )]
        [JsonConfIntegerEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_SynchronizationPlugins_AzureAD_MicrosoftGraphAPIRequestTimeoutMinutes",
            DefaultValue = 10,
            Min = 1, // 1 minute timeout
            Max = 10080, // 1 week in minutes as max timeout
            Hidden = true // Currently not visible in the admin UI
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.SynchronizationPluginSettings[*].MicrosoftGraphAPIRequestTimeoutMinutes",
            JsonListMappingMode.PerItem
        )]
        public int MicrosoftGraphAPIRequestTimeoutMinutes { get; set; } = 10;
    }
}
