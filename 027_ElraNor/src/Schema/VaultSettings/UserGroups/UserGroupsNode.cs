using CyviRel.VAF.Configuration;
using ElraNor.Schema.VaultSettings.UserGroups.ActiveDirectoryImporting;
using ElraNor.Schema.VaultSettings.UserGroups.SynchronizationPlugins;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.UserGroups
{
    /// <summary>
    /// User Group settings.
    /// </summary>
    /// <remarks> For more information on the schema, see the <see href="https://developer.m-files.com/Frameworks/VAF/">developer portal</see>.</remarks>
    [DataContract]
    public class UserGroupsNode
    {
        /// <summary>
        /// Active Directory importing
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "activeDirectoryImporting")]
        [JsonConfEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_ActiveDirectoryImporting"
        )]
        public ActiveDirectoryImportingNode ActiveDirectoryImporting { get; set; }

        /// <summary>
        /// Synchronization plugins
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "groupSynchronization")]
        [JsonConfEditor
        (
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "UserGroups_SynchronizationPlugins"
        )]
        public SynchronizationPluginNode SynchronizationPlugins { get; set; }
    }
}
