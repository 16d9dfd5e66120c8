/*
 * Holds the task-area subsection of the desktop settings: one nullable flag and three lists of
 * child nodes. Only the flag and shellCommands are serialized; CustomGroups and Groups are marked
 * IgnoreDataMember and Hidden. The flag and shellCommands each carry a ShowWhen condition naming
 * their own key, so the editor shows them only when the data already holds a value for them.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.TaskArea
{
    [DataContract]
    public class TaskAreaNode
    {
        /// <summary>
        /// Starts as an empty list behind a private setter, so a new node never holds null here and
        /// callers fill it in place.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_TaskArea_CustomGroups", Hidden = true)]
        [IgnoreDataMember]
        public List<ElraNor.Schema.VaultSettings.Client.Desktop.TaskArea.CustomGroups.CustomGroupsNode> CustomGroups { get; private set; } = new List<ElraNor.Schema.VaultSettings.Client.Desktop.TaskArea.CustomGroups.CustomGroupsNode>();

        /// <summary>
        /// DefaultValue = false is editor metadata only, and the property itself starts null.
        /// Because the default of bool? is null, EmitDefaultValue = false omits null but still
        /// writes an explicit false.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_TaskArea_FixMf10Beta1TaskPaneConfiguration", DefaultValue = false, ShowWhen = ".parent._children{.key == 'fixMf10Beta1TaskPaneConfiguration' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [JsonMapping("RegistryJson", "$.MFShell.FixMF10Beta1TaskPaneConfiguration", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "fixMf10Beta1TaskPaneConfiguration", EmitDefaultValue = false, Order = 99)]
        public bool? FixMf10Beta1TaskPaneConfiguration { get; set; }

        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_TaskArea_Groups", Hidden = true)]
        [IgnoreDataMember]
        public List<ElraNor.Schema.VaultSettings.Client.Desktop.TaskArea.Groups.GroupsNode> Groups { get; private set; } = new List<ElraNor.Schema.VaultSettings.Client.Desktop.TaskArea.Groups.GroupsNode>();

        /// <summary>
        /// This list is serialized and starts empty, so an unset node writes an empty array. The
        /// condition's length === 0 case matches that empty array, which keeps the field visible
        /// after such a value is loaded back.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_TaskArea_ShellCommands", ShowWhen = ".parent._children{.key == 'shellCommands' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [DataMember(Name = "shellCommands", EmitDefaultValue = false, Order = 99)]
        public List<ElraNor.Schema.VaultSettings.Client.Desktop.TaskArea.ShellCommands.ShellCommandsNode> ShellCommands { get; private set; } = new List<ElraNor.Schema.VaultSettings.Client.Desktop.TaskArea.ShellCommands.ShellCommandsNode>();
    }
}
