using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.UserGroups.ActiveDirectoryImporting
{
    /// <summary>
    /// Activating importing
    /// </summary>
    /// <remarks> For more information on the schema, see the <see href="https://developer.m-files.com/Frameworks/VAF/">developer portal</see>.</remarks>
    [DataContract]
    public class ActiveDirectoryImportingNode
    {
        /// <summary>
        /// Max user count from a user group
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1, Name = "maxUserCountFromGroup")]
        [JsonConfIntegerEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_ActiveDirectoryImporting_MaxUserCountFromGroup",
            DefaultValue = 1000,
            Min = 1,
            Max = int.MaxValue
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.MaxUserCountFromGroup",
            JsonListMappingMode.PerItem
        )]
        public int? MaxUserCountFromGroup { get; set; }

        /// <summary>
        /// ADSI timeout
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "adsiTimeout")]
        [JsonConfIntegerEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_ActiveDirectoryImporting_AdsiTimeout",
            DefaultValue = 60,
            ShowWhen = ".parent._children{.key == 'adsiTimeout' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }"
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.ADSITimeoutInSeconds",
            JsonListMappingMode.PerItem
        )]
        [Security
        (
            ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator
        )]
        public int? AdsiTimeout { get; set; }

        /// <summary>
        /// Include foreign security principals in user groups import
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "includeForeignSecurityPrincipalsInGroups")]
        [JsonConfEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_ActiveDirectoryImporting_IncludeForeignSecurityPrincipalsInGroups",
            DefaultValue = true
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.IncludeForeignSecurityPrincipalsInGroups",
            JsonListMappingMode.PerItem
        )]
        public bool? IncludeForeignSecurityPrincipalsInGroups { get; set; }

        /// <summary>
        /// Include members of user groups that are part of external domain forests in user group membership imports
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "includeMembersOfGroupsLocatedInOtherForests")]
        [JsonConfEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_ActiveDirectoryImporting_IncludeMembersOfGroupsLocatedInOtherForests",
            DefaultValue = true
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.IncludeMembersOfGroupsLocatedInOtherForests",
            JsonListMappingMode.PerItem
        )]
        public bool? IncludeMembersOfGroupsLocatedInOtherForests { get; set; }

        /// <summary>
        /// Allow user undeletion during Active Directory synchronization
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "allowUserUndeletionByADSync")]
        [JsonConfEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_ActiveDirectoryImporting_AllowUserUndeletionByADSync",
            DefaultValue = true
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.AllowUserUndeletionByADSync",
            JsonListMappingMode.PerItem
        )]
        public bool? AllowUserUndeletionByADSync { get; set; }

        /// <summary>
        /// Force enabling of disabled AD user accounts 
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "forceEnableForADUsers")]
        [JsonConfEditor
        (
            Label = "$$UserGroups_ActiveDirectoryImporting_ForceEnableForADUsers__Label",
            HelpText = "$$UserGroups_ActiveDirectoryImporting_ForceEnableForADUsers__Helptext",
            DefaultValue = false
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.ForceEnableForADUsers",
            JsonListMappingMode.PerItem
        )]
        public bool? ForceEnableForADUsers { get; set; }

        /// <summary>
        /// Maximum number of imported AD user group count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "MaxGroupCount")]
        [JsonConfEditor
        (
            Label = "$$UserGroups_ActiveDirectoryImporting_MaxGroupCount__Label",
            HelpText = "$$UserGroups_ActiveDirectoryImporting_MaxGroupCount__Helptext",
            DefaultValue = 2000
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.MaxGroupCount",
            JsonListMappingMode.PerItem
        )]
        public int? MaxGroupCount { get; set; }

        /// <summary>
        /// Sleeping time from the end of Active Directory sync until the next user group refresh
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "UGRefreshSleepingIntervalInMinutes")]
        [JsonConfEditor
        (
            Label = "$$UserGroups_ActiveDirectoryImporting_UGRefreshSleepingIntervalInMinutes__Label",
            HelpText = "$$UserGroups_ActiveDirectoryImporting_UGRefreshSleepingIntervalInMinutes__Helptext",
            DefaultValue = 15
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.UGRefreshSleepingIntervalInMinutes",
            JsonListMappingMode.PerItem
        )]
        public int? UGRefreshSleepingIntervalInMinutes { get; set; }

        /// <summary>
        /// Next user group synchronization start time
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "TimeOfFirstSync")]
        [JsonConfEditor
        (
            TypeEditor = "time",
            Label = "$$UserGroups_ActiveDirectoryImporting_TimeOfFirstSync__Label",
            HelpText = "$$UserGroups_ActiveDirectoryImporting_TimeOfFirstSync__Helptext"
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.TimeOfFirstSync",
            JsonListMappingMode.PerItem
        )]
        public string TimeOfFirstSync { get; set; }

        /// <summary>
        /// Allowed deletes per refresh cycle
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "PluginSyncMaxGroupSizeForDeletion")]
        [JsonConfEditor
        (
            Label = "$$UserGroups_ActiveDirectoryImporting_PluginSyncMaxGroupSizeForDeletion__Label",
            HelpText = "$$UserGroups_ActiveDirectoryImporting_PluginSyncMaxGroupSizeForDeletion__Helptext",
            DefaultValue = 0
        )]
        [JsonMapping
        (
            "ServerJson",
            "$.MFServer.PluginSyncMaxGroupSizeForDeletion",
            JsonListMappingMode.PerItem
        )]
        public int? PluginSyncMaxGroupSizeForDeletion { get; set; }
    }
}
