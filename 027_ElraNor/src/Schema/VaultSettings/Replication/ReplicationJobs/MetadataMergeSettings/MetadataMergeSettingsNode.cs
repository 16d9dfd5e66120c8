/*
 * Holds the simple metadata merge options of one replication job: the object types it covers and
 * four nullable override switches. Every mapping path addresses elements of
 * $.MFServer.ReplicationJobs through [*]. Order numbers 1 to 5 put objectTypes first, then
 * emptyValuesOverride, overrideWithFiles, overrideLastModified and overrideLastModifiedBy.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Replication.ReplicationJobs.MetadataMergeSettings
{
    [DataContract]
    public class MetadataMergeSettingsNode
    {
        /// <summary>
        /// The property is nullable, so null is left out of the output while an explicit false is
        /// written, because EmitDefaultValue false drops only the type's default.
        /// </summary>
        [DataMember(Name = "emptyValuesOverride", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_ReplicationJobs_MetadataMergeSettings_EmptyValuesOverride", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.ReplicationJobs[*].EmptyValuesOverride", JsonListMappingMode.Merge)]
        public bool? EmptyValuesOverride { get; set; }

        [DataMember(Name = "overrideWithFiles", EmitDefaultValue = false, Order = 3)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_ReplicationJobs_MetadataMergeSettings_OverrideWithFiles", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.ReplicationJobs[*].OverrideWithFiles", JsonListMappingMode.Merge)]
        public bool? OverrideWithFiles { get; set; }

        /// <summary>
        /// The serialized key is overrideLastModified, but the mapped server name is
        /// LastModifiedOverride, with the words swapped; the next member does the same with
        /// LastModifiedByOverride.
        /// </summary>
        [DataMember(Name = "overrideLastModified", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_ReplicationJobs_MetadataMergeSettings_OverrideLastModified", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.ReplicationJobs[*].LastModifiedOverride", JsonListMappingMode.Merge)]
        public bool? OverrideLastModified { get; set; }

        [DataMember(Name = "overrideLastModifiedBy", EmitDefaultValue = false, Order = 5)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_ReplicationJobs_MetadataMergeSettings_OverrideLastModifiedBy", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.ReplicationJobs[*].LastModifiedByOverride", JsonListMappingMode.Merge)]
        public bool? OverrideLastModifiedBy { get; set; }

        /// <summary>
        /// The private setter stops callers from replacing the list, so they can only change its
        /// contents. A new node starts with an empty list, which is written because it is not null.
        /// </summary>
        [DataMember(Name = "objectTypes", EmitDefaultValue = false, Order = 1)]
        [MFObjType(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_ReplicationJobs_MetadataMergeSettings_ObjectTypes")]
        [JsonMapping("ServerJson", "$.MFServer.ReplicationJobs[*].ObjectTypes", JsonListMappingMode.Merge)]
        public List<MFIdentifier> ObjectTypes { get; private set; } = new List<MFIdentifier>();
    }
}
