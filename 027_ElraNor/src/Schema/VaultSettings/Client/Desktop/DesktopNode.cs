/*
 * Describes the desktop-client section of the vault settings as a tree of nested node objects,
 * with one property per subsection plus a list of scanner process names. Each serialized member
 * opts in through DataMember with its own JSON key, and EmitDefaultValue = false drops sub-nodes
 * left null, so only subsections that were set appear in the output. JsonConfEditor attributes
 * supply the editor's labels, help text and visibility rules. JsonMapping on the process-name list
 * links it to a path in the RegistryJson mapping target. Two members are kept out of serialization
 * but still carry editor attributes.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.Desktop
{
    /// <summary>
    /// Under the DataContract opt-in model, a new property is ignored by the serializer until it
    /// gets its own DataMember. Every member here uses Order = 99, so Order does not rank them
    /// against each other.
    /// </summary>
    [DataContract]
    public class DesktopNode
    {
        /// <summary>
        /// IgnoreDataMember keeps Applications out of serialized output, and the editor attribute
        /// marks it Hidden, so a value set here is not written through this contract.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_Applications", Hidden = true)]
        [IgnoreDataMember]
        public ElraNor.Schema.VaultSettings.Client.Desktop.Applications.ApplicationsNode Applications { get; set; }

        /// <summary>
        /// Unlike its siblings, Assignments spells its resource keys out in Label and HelpText
        /// rather than pairing a placeholder with ResourceIdPrefix, so renaming the property leaves
        /// those keys unchanged.
        /// </summary>
        [JsonConfEditor(Label = "$$Client_Desktop_Assignments__Label", HelpText = "$$Client_Desktop_Assignments__HelpText")]
        [DataMember(Name = "assignments", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Desktop.Assignments.AssignmentsNode Assignments { get; set; }

        /// <summary>
        /// The node type comes from the VaultSettings.AutomaticLogout namespace rather than from
        /// under Client.Desktop, so this member reuses a type defined outside the desktop subtree.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_AutomaticLogout")]
        [DataMember(Name = "automaticLogout", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.AutomaticLogout.AutomaticLogoutNode AutomaticLogout { get; set; }

        /// <summary>
        /// Each sub-node property starts null, and EmitDefaultValue = false leaves a null
        /// subsection out of the JSON entirely. Readers must therefore treat a missing key and a
        /// null node alike.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_BuiltInViews")]
        [DataMember(Name = "builtInViews", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Desktop.BuiltInViews.BuiltInViewsNode BuiltInViews { get; set; }

        /// <summary>
        /// The JSON key is 'dragandDropOperations' with a lowercase 'and', while the node type is
        /// spelled DragAndDropOperationsNode. Stored data must match the key, not the C# names.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_DragandDropOperations")]
        [DataMember(Name = "dragandDropOperations", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Desktop.DragandDropOperations.DragAndDropOperationsNode DragandDropOperations { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_FileOperations")]
        [DataMember(Name = "fileOperations", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Desktop.FileOperations.FileOperationsNode FileOperations { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_FilePreview")]
        [DataMember(Name = "filePreview", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Desktop.FilePreview.FilePreviewNode FilePreview { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_Listing")]
        [DataMember(Name = "listing", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Desktop.Listing.ListingNode Listing { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_MetadataCard")]
        [DataMember(Name = "metadataCard", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Desktop.MetadataCard.MetadataCardNode MetadataCard { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_ObjectOperations")]
        [DataMember(Name = "objectOperations", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Desktop.ObjectOperations.ObjectOperationsNode ObjectOperations { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_Reports")]
        [DataMember(Name = "reports", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Desktop.Reports.ReportsNode Reports { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_Search")]
        [DataMember(Name = "search", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Desktop.Search.SearchNode Search { get; set; }

        /// <summary>
        /// The ShowWhen condition names this member's own key: it matches the sibling entry
        /// 'taskArea' when its value is truthy or equals an empty string, false or 0, or has zero
        /// length. The field is therefore shown only once the data already holds a taskArea value,
        /// even an empty one. The key in the string must stay in step with the DataMember name.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_TaskArea", ShowWhen = ".parent._children{.key == 'taskArea' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [DataMember(Name = "taskArea", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Desktop.TaskArea.TaskAreaNode TaskArea { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_TraditionalFolders")]
        [DataMember(Name = "traditionalFolders", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Desktop.TraditionalFolders.TraditionalFoldersNode TraditionalFolders { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_Workflows")]
        [DataMember(Name = "workflows", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Desktop.Workflows.WorkflowsNode Workflows { get; set; }
        
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_Theme")]
        [DataMember(Name = "theme", EmitDefaultValue = false, Order = 99)]
        public ElraNor.Schema.VaultSettings.Client.Desktop.Theme.ThemeNode Theme { get; set; }

        /// <summary>
        /// The list maps to $.MFClient.BlacklistedProcesses, a name unrelated to the property or
        /// its key. It starts as an empty list, not null, so EmitDefaultValue = false does not drop
        /// it and an unset list is written as an empty array. Adding two names yields a two-element
        /// array under antiVirusScannerProcessNames.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_AntiVirusScannerProcessNames")]
        [JsonMapping("RegistryJson", "$.MFClient.BlacklistedProcesses", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "antiVirusScannerProcessNames", EmitDefaultValue = false, Order = 99)]
        public List<string> AntiVirusScannerProcessNames { get; private set; } = new List<string>();

        /// <summary>
        /// Kept out of serialization by IgnoreDataMember but not marked Hidden. The private setter
        /// plus the initializer mean a new node always holds a list, and outside code adds to it
        /// rather than replacing it.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_RecentTemplatesDialog")]
        [IgnoreDataMember]
        public List<ElraNor.Schema.VaultSettings.Client.Desktop.RecentTemplatesDialog.RecentTemplatesDialogNode> RecentTemplatesDialog { get; private set; } = new List<ElraNor.Schema.VaultSettings.Client.Desktop.RecentTemplatesDialog.RecentTemplatesDialogNode>();
    }
}
