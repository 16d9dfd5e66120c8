/*
 * Describes one replication job entry: a required jobId, a switch that reveals the metadata merge
 * settings, a skip-behavior child node, a hidden exclude-unchanged-files switch and a hidden GUID
 * for each element. The scalar members map into $.MFServer.ReplicationJobs[*], while the two child
 * nodes carry no mapping of their own and map through their members. The class-level editor
 * attribute names each entry by its jobId key.
 */
using ElraNor.Schema.VaultSettings.Replication.ReplicationJobs.MetadataMergeSettings;
using ElraNor.Schema.VaultSettings.Replication.ReplicationJobs.SkipBehavior;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Replication.ReplicationJobs
{
    [DataContract]
    [JsonConfEditor(NameMember = "jobId")]
    public class ReplicationJobsNode
    {
        [DataMember(Name = "jobId", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_ReplicationJobs_JobId", IsRequired = true)]
        [JsonMapping("ServerJson", "$.MFServer.ReplicationJobs[*].JobID", JsonListMappingMode.Merge)]
        public string JobId { get; set; }

        /// <summary>
        /// The editor shows this node only while the sibling simpleMetadataMergeEnabled is strictly
        /// true, so null or false hides it. The condition refers to the serialized key, not the
        /// property name.
        /// </summary>
        [DataMember(Name = "metadataMergeSettings", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_ReplicationJobs_MetadataMergeSettings", ShowWhen = ".parent._children{ .key === 'simpleMetadataMergeEnabled' && .value === true }")]
        public MetadataMergeSettingsNode MetadataMergeSettings { get; set; }

        [DataMember(Name = "simpleMetadataMergeEnabled", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_ReplicationJobs_SimpleMetadataMergeEnabled", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.ReplicationJobs[*].SimpleMetadataMergeEnabled", JsonListMappingMode.Merge)]
        public bool? SimpleMetadataMergeEnabled { get; set; }

        [DataMember(Name = "skipBehavior", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_ReplicationJobs_SkipBehaviorNode")]
        public SkipBehaviorNode SkipBehavior { get; set; }

        /// <summary>
        /// The member is hidden by default. Its ShowWhen condition tests its own value and holds
        /// when that value is true, false, an empty string, 0, or something of length 0.
        /// </summary>
        [DataMember(Name = "excludeUnchangedFiles", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Replication_ReplicationJobs_ExcludeUnchangedFiles",
            DefaultValue = false,
            Hidden = true,
            ShowWhen = ".parent._children{ .key === 'excludeUnchangedFiles' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }"
            )]
        [JsonMapping("ServerJson", "$.MFServer.ReplicationJobs[*].ExcludeUnchangedFiles", JsonListMappingMode.Merge)]
        [Feature("F77997_ReplicationWithoutNonmodifiedFiles")]
        public bool? ExcludeUnchangedFiles { get; set; }

        /// <summary>
        /// The initializer gives each new instance its own GUID string in the 36-character
        /// hyphenated form. The value is hidden from the editor but required, ClearOnCopy is set,
        /// and ArrayElementGuidMapper handles it for ServerJson.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
        [JsonMapping("ServerJson", "$.MFServer.ReplicationJobs[*].ArrayElementGuid", JsonListMappingMode.Merge)]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
        public string ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();
    }
}
