/*
 * Defines one settings node that holds the options for the search server connection, distributed
 * indexing, separators and compaction, as a data contract that a configuration editor edits. Each
 * property carries up to three attributes: a DataMember name for serialization, an editor
 * attribute with label resources, defaults, ranges and show or hide conditions, and often a
 * JsonMapping. The JsonMapping ties the property to the same-named field in every entry of the
 * Indices array of the IndexJson target. The nested nodes and lists have no mapping at this level.
 * The class holds no logic, so its behavior comes entirely from code that reads these attributes.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.Search.Indexing.IdolOptions.AdditionalSearchIndexes;
using ElraNor.Schema.VaultSettings.Search.Indexing.IdolOptions.ClientCertificates;
using ElraNor.Schema.VaultSettings.Search.Indexing.IdolOptions.PrioritySearch;
using ElraNor.Schema.VaultSettings.Search.Indexing.IdolOptions.ProximitySearch;
using ElraNor.Schema.VaultSettings.Search.Indexing.IdolOptions.SearchClusters;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.IdolOptions
{
    /// <summary>
    /// Every member sets EmitDefaultValue to false, so null references, null nullables and
    /// value-type defaults such as false or zero are left out of the serialized form. The editor
    /// DefaultValue entries are not property initializers, so a nullable property stays null in
    /// code until a value is assigned.
    /// </summary>
    [DataContract]
    public class IdolOptionsNode
    {
        /// <summary>
        /// This enum is not nullable, so its zero member is never emitted, and a newly constructed
        /// node holds that zero value rather than the editor default V12. Three port fields below
        /// test this key for 'V10' or numeric 0, so renaming the DataMember would break their
        /// conditions.
        /// </summary>
        [DataMember( Name = "idolVersion", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_IdolVersion", DefaultValue = IdolVersion.V12 )]
        [JsonMapping( "IndexJson", "$.Indices[*].IDOLVersion" )]
        public IdolVersion IdolVersion { get; set; }

        /// <summary>
        /// The editor default "localhost" applies only in the editor. In code the property is null
        /// until it is set, and null is omitted on write.
        /// </summary>
        [DataMember( Name = "idolServerHost", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_IdolServerHost", DefaultValue = "localhost" )]
        [JsonMapping( "IndexJson", "$.Indices[*].IDOLServerHost" )]
        public string IdolServerHost { get; set; }

        /// <summary>
        /// The integer editor limits the port to 1 through 65535, the TCP port range, and offers
        /// 9000 as the default.
        /// </summary>
        [DataMember( Name = "idolServerAciPort", EmitDefaultValue = false, Order = 99 )]
        [JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_IdolServerAciPort", DefaultValue = 9000, Min = 1, Max = 65535 )]
        [JsonMapping( "IndexJson", "$.Indices[*].IDOLServerACIPort" )]
        public int? IdolServerAciPort { get; set; }

        /// <summary>
        /// This port has the same range as the ACI port, and its default of 9001 sits one above it,
        /// so both defaults can stand together without a clash.
        /// </summary>
        [DataMember( Name = "idolServerIndexingPort", EmitDefaultValue = false, Order = 99 )]
        [JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_IdolServerIndexingPort", DefaultValue = 9001, Min = 1, Max = 65535 )]
        [JsonMapping( "IndexJson", "$.Indices[*].IDOLServerIndexingPort" )]
        public int? IdolServerIndexingPort { get; set; }

        /// <summary>
        /// Shown only while idolVersion is 'V10' or 0, which is the same condition that hides the
        /// ForDah and ForDih ports below. The editor therefore presents either this single port or
        /// that pair, never both. Changing one of the three conditions without the others lets both
        /// or neither appear.
        /// </summary>
        [DataMember( Name = "distributedAciPort", EmitDefaultValue = false, Order = 99 )]
        [JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_DistributedAciPort", Min = 1, Max = 65535, ShowWhen = ".parent._children{.key == 'idolVersion' && ( .value == 'V10' || .value === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].DistributedACIPort" )]
        public int? DistributedAciPort { get; set; }

        /// <summary>
        /// HideWhen uses the same expression as ShowWhen on DistributedAciPort, and the three
        /// strings must stay identical.
        /// </summary>
        [DataMember( Name = "distributedAciPortForDah", EmitDefaultValue = false, Order = 99 )]
        [JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_DistributedAciPortForDah", Min = 1, Max = 65535, HideWhen = ".parent._children{.key == 'idolVersion' && ( .value == 'V10' || .value === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].DistributedACIPortForDAH" )]
        public int? DistributedAciPortForDah { get; set; }

        /// <summary>
        /// Companion to the DAH port, hidden under the same idolVersion condition.
        /// </summary>
        [DataMember( Name = "distributedAciPortForDih", EmitDefaultValue = false, Order = 99 )]
        [JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_DistributedAciPortForDih", Min = 1, Max = 65535, HideWhen = ".parent._children{.key == 'idolVersion' && ( .value == 'V10' || .value === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].DistributedACIPortForDIH" )]
        public int? DistributedAciPortForDih { get; set; }

        /// <summary>
        /// This port has no version condition, so it is visible for every idolVersion. It has the
        /// same range as the other ports, but no default is offered.
        /// </summary>
        [DataMember( Name = "distributedIndexingPort", EmitDefaultValue = false, Order = 99 )]
        [JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_DistributedIndexingPort", Min = 1, Max = 65535 )]
        [JsonMapping( "IndexJson", "$.Indices[*].DistributedIndexingPort" )]
        public int? DistributedIndexingPort { get; set; }

        /// <summary>
        /// The ShowWhen tests the field's own key and is met by a truthy value or by '', false, 0
        /// or a zero-length value. The field therefore shows once any value is present, even a
        /// falsy one, and stays out of view while it has none. Many properties below repeat this
        /// pattern. The minimum is 0 and there is no maximum.
        /// </summary>
        [DataMember( Name = "distributedIndexPropagationThreshold", EmitDefaultValue = false, Order = 99 )]
        [JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_DistributedIndexPropagationThreshold", DefaultValue = 1000, Min = 0, ShowWhen = ".parent._children{.key == 'distributedIndexPropagationThreshold' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].DistributedIndexPropagationThreshold" )]
        public int? DistributedIndexPropagationThreshold { get; set; }

        /// <summary>
        /// Batch sizes accept 0 or any positive int. The default here is 500, against 1000 for the
        /// reverse direction.
        /// </summary>
        [DataMember( Name = "distributedTransferFromMainToChangeBatchSize", EmitDefaultValue = false, Order = 99 )]
        [JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_DistributedTransferFromMainToChangeBatchSize", DefaultValue = 500, Min = 0, ShowWhen = ".parent._children{.key == 'distributedTransferFromMainToChangeBatchSize' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].DistributedTransferFromMainToChangeBatchSize" )]
        public int? DistributedTransferFromMainToChangeBatchSize { get; set; }

        /// <summary>
        /// Reverse direction of the batch size above, with a default of 1000 and the same
        /// self-referencing visibility rule.
        /// </summary>
        [DataMember( Name = "distributedTransferFromChangeToMainBatchSize", EmitDefaultValue = false, Order = 99 )]
        [JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_DistributedTransferFromChangeToMainBatchSize", DefaultValue = 1000, Min = 0, ShowWhen = ".parent._children{.key == 'distributedTransferFromChangeToMainBatchSize' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].DistributedTransferFromChangeToMainBatchSize" )]
        public int? DistributedTransferFromChangeToMainBatchSize { get; set; }

        /// <summary>
        /// A plain string mapped straight to OEMKeyEncrypted with no transformation in this class.
        /// Like the fields above, it appears in the editor only when it already holds a value.
        /// </summary>
        [DataMember( Name = "oemKeyEncrypted", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_OemKeyEncrypted", ShowWhen = ".parent._children{.key == 'oemKeyEncrypted' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 )}" )]
        [JsonMapping( "IndexJson", "$.Indices[*].OEMKeyEncrypted" )]
        public string OemKeyEncrypted { get; set; }

        /// <summary>
        /// A free-form string rather than an enum, so the editor does not restrict it to a fixed
        /// set, and its default exists only in the editor.
        /// </summary>
        [DataMember( Name = "securityType", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_SecurityType", DefaultValue = "MF_V4", ShowWhen = ".parent._children{.key == 'securityType' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 )}" )]
        [JsonMapping( "IndexJson", "$.Indices[*].SecurityType" )]
        public string SecurityType { get; set; }

        /// <summary>
        /// A nested node with no JsonMapping, so nothing at this level carries it to the IndexJson
        /// target.
        /// </summary>
        [DataMember( Name = "proximitySearch", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ProximitySearch", ShowWhen = ".parent._children{.key == 'proximitySearch' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 )}" )]
        public ProximitySearchNode ProximitySearch { get; set; }

        /// <summary>
        /// Like ProximitySearch, this is a nested node with self-referencing visibility and no
        /// mapping at this level.
        /// </summary>
        [DataMember( Name = "prioritySearch", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_PrioritySearch", ShowWhen = ".parent._children{.key == 'prioritySearch' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 )}" )]
        public PrioritySearchNode PrioritySearch { get; set; }

        /// <summary>
        /// A non-nullable bool with EmitDefaultValue false, so only true is serialized, and false
        /// reads back the same as absent. The initializer only restates the default. The Security
        /// attribute limits changes to the VaultAdmin level, and ClientCertificates shows only when
        /// this value is strictly true.
        /// </summary>
        [DataMember( Name = "useHttps", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = false, ResourceIdPrefix = "Indexing_UseHttps" )]
        [Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
        [JsonMapping( "IndexJson", "$.Indices[*].UseHTTPS" )]
        public bool UseHttps { get; set; } = false;

        /// <summary>
        /// The list starts empty, and an empty list is not the default null, so EmitDefaultValue
        /// does not suppress it and an empty array is written. The initializer runs only when a
        /// constructor does, so a deserializer that skips constructors, as DataContractSerializer
        /// does, leaves an absent list null. ChildName labels each element in the editor.
        /// </summary>
        [DataMember( Name = "searchClusters", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ChildName = "$$$__ChildLabel", ResourceIdPrefix = "Indexing_SearchClusters", ShowWhen = ".parent._children{.key == 'searchClusters' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
        public List<SearchClusterNode> SearchClusters { get; set; } = new List<SearchClusterNode>();

        /// <summary>
        /// Unlike SearchClusters, this list has no ShowWhen, so the editor always shows it.
        /// </summary>
        [DataMember( Name = "additionalSearchIndexes", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ChildName = "$$$__ChildLabel", ResourceIdPrefix = "Indexing_AdditionalSearchIndexes" )]
        public List<AdditionalSearchIndexNode> AdditionalSearchIndexes { get; set; } = new List<AdditionalSearchIndexNode>();

        /// <summary>
        /// Visible only when useHttps is strictly true, and the key in the condition must match the
        /// DataMember name "useHttps". The list carries the same VaultAdmin change restriction as
        /// UseHttps.
        /// </summary>
        [DataMember( Name = "clientCertificates", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ChildName = "$$$__ChildLabel", ResourceIdPrefix = "Indexing_ClientCertificates", ShowWhen = ".parent._children{ .key == 'useHttps' && .value === true }" )]
        [Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
        public List<ClientCertificateNode> ClientCertificates { get; set; } = new List<ClientCertificateNode>();

        /// <summary>
        /// A nullable bool, so null means unset and is omitted, while an explicit false is still
        /// written. The editor default of true does not change a null in code.
        /// </summary>
        [DataMember( Name = "enableDreCompactDuringOptimizeVault", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_EnableDreCompactDuringOptimizeVault", DefaultValue = true, ShowWhen = ".parent._children{.key == 'enableDreCompactDuringOptimizeVault' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].EnableDRECompactDuringOptimizeVault" )]
        public bool? EnableDreCompactDuringOptimizeVault { get; set; }

        /// <summary>
        /// The DataMember name and the ShowWhen key both spell "DRE" in capitals, and they must
        /// stay equal for the condition to find this field, whatever the C# property's casing.
        /// </summary>
        [DataMember( Name = "enableDRECompactAfterPropagatingDailyToMain", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_EnableDRECompactAfterPropagatingDailyToMain", DefaultValue = true, ShowWhen = ".parent._children{.key == 'enableDRECompactAfterPropagatingDailyToMain' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].EnableDRECompactAfterPropagatingDailyToMain" )]
        public bool? EnableDreCompactAfterPropagatingDailyToMain { get; set; }

        /// <summary>
        /// Separator sets are stored as plain strings of characters, and the editor offers "-" as
        /// the default here.
        /// </summary>
        [DataMember( Name = "hyphenSeparators", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_HyphenSeparators", DefaultValue = "-", ShowWhen = ".parent._children{.key == 'hyphenSeparators' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].HyphenSeparators" )]
        public string HyphenSeparators { get; set; }

        [DataMember( Name = "augmentSeparators", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_AugmentSeparators", DefaultValue = "!\"#$&'()*+,./:;<=>?@[\\]^`{|}~\u007F_%¤", ShowWhen = ".parent._children{.key == 'augmentSeparators' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].AugmentSeparators" )]
        public string AugmentSeparators { get; set; }

        /// <summary>
        /// No default is offered, so the field stays null and is not written until it is set.
        /// </summary>
        [DataMember( Name = "diminishSeparators", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_DiminishSeparators", ShowWhen = ".parent._children{.key == 'diminishSeparators' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].DiminishSeparators" )]
        public string DiminishSeparators { get; set; }

        /// <summary>
        /// The two blocking flags, one for each transfer direction, default to false in the editor.
        /// As nullable bools, null is omitted while false is written.
        /// </summary>
        [DataMember( Name = "distributedTransferFromMainToChangeBlockingTransfer", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_DistributedTransferFromMainToChangeBlockingTransfer", DefaultValue = false, ShowWhen = ".parent._children{.key == 'distributedTransferFromMainToChangeBlockingTransfer' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].DistributedTransferFromMainToChangeBlockingTransfer" )]
        public bool? DistributedTransferFromMainToChangeBlockingTransfer { get; set; }

        /// <summary>
        /// Reverse-direction counterpart of the blocking flag above, with the same default and the
        /// same omission rule.
        /// </summary>
        [DataMember( Name = "distributedTransferFromChangeToMainBlockingTransfer", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_DistributedTransferFromChangeToMainBlockingTransfer", DefaultValue = false, ShowWhen = ".parent._children{.key == 'distributedTransferFromChangeToMainBlockingTransfer' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].DistributedTransferFromChangeToMainBlockingTransfer" )]
        public bool? DistributedTransferFromChangeToMainBlockingTransfer { get; set; }

        /// <summary>
        /// Defaults to true in the editor, unlike the two blocking flags.
        /// </summary>
        [DataMember( Name = "distributedTransferIntermediateSync", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_DistributedTransferIntermediateSync", DefaultValue = true, ShowWhen = ".parent._children{.key == 'distributedTransferIntermediateSync' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].DistributedTransferIntermediateSync" )]
        public bool? DistributedTransferIntermediateSync { get; set; }

        /// <summary>
        /// Both combined-output flags default to false in the editor and stay null in code unless
        /// set.
        /// </summary>
        [DataMember( Name = "enableFullObjectCombinedOutput", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_EnableFullObjectCombinedOutput", DefaultValue = false, ShowWhen = ".parent._children{.key == 'enableFullObjectCombinedOutput' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].EnableFullObjectCombinedOutput" )]
        public bool? EnableFullObjectCombinedOutput { get; set; }

        [DataMember( Name = "enableCombinedOutput", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_EnableCombinedOutput", DefaultValue = false, ShowWhen = ".parent._children{.key == 'enableCombinedOutput' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].EnableCombinedOutput" )]
        public bool? EnableCombinedOutput { get; set; }

        /// <summary>
        /// Like the flags around it, this flag is nullable, defaults to false in the editor, and is
        /// shown only once a value is present.
        /// </summary>
        [DataMember( Name = "forceMainIndexAsTarget", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ForceMainIndexAsTarget", DefaultValue = false, ShowWhen = ".parent._children{.key == 'forceMainIndexAsTarget' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].ForceMainIndexAsTarget" )]
        public bool? ForceMainIndexAsTarget { get; set; }

        /// <summary>
        /// Same pattern as ForceMainIndexAsTarget, with a nullable bool, a false default and
        /// self-referencing visibility.
        /// </summary>
        [DataMember( Name = "forceSingleModeAfterRebuild", EmitDefaultValue = false, Order = 99 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ForceSingleModeAfterRebuild", DefaultValue = false, ShowWhen = ".parent._children{.key == 'forceSingleModeAfterRebuild' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
        [JsonMapping( "IndexJson", "$.Indices[*].ForceSingleModeAfterRebuild" )]
        public bool? ForceSingleModeAfterRebuild { get; set; }

        /// <summary>
        /// Order 100 places this member and MultiRepositoryConfirmed after every Order 99 member on
        /// write. Within a single Order value, data contract ordering is alphabetical by name.
        /// Unlike all other members, these two are flagged Hidden and ClearOnCopy.
        /// </summary>
        [DataMember( Name = "multiRepositoryAssumed", EmitDefaultValue = false, Order = 100 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_MultiRepositoryAssumed", DefaultValue = false, Hidden = true, ClearOnCopy = true )]
        [JsonMapping( "IndexJson", "$.Indices[*].MultiRepositoryAssumed" )]
        public bool? MultiRepositoryAssumed { get; set; }

        /// <summary>
        /// A nullable enum whose editor default is Undefined. Null and Undefined differ in code:
        /// for a nullable the default is null, so only null is omitted on write, and an explicit
        /// Undefined is still written.
        /// </summary>
        [DataMember( Name = "multiRepositoryConfirmed", EmitDefaultValue = false, Order = 100 )]
        [JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_MultiRepositoryConfirmed", DefaultValue = IdolMultiRepositoryConfirmed.Undefined, Hidden = true, ClearOnCopy = true )]
        [JsonMapping( "IndexJson", "$.Indices[*].MultiRepositoryConfirmed" )]
        public IdolMultiRepositoryConfirmed? MultiRepositoryConfirmed { get; set; }
    }
}
