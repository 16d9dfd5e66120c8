/*
 * Holds six optional integer batch sizes for the export side of replication, as a data-contract
 * node nested under the exporting settings. Each value has a camelCase DataMember name and appears
 * in the configuration editor as an integer field with its own default. A JsonMapping path also
 * ties each value to a key under $.MFServer in the ServerJson target. The class computes and
 * checks nothing. It only carries these numbers in its properties, which the editor, serialization
 * and mapping attributes describe.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Replication.Exporting.BatchSizes {
    /// <summary>
    /// Every property is int? with EmitDefaultValue = false. A null property is therefore left out
    /// of the serialized output, while any set number, even 0, is written, so null stays distinct
    /// from every explicit value. The editor defaults fall in two groups: 1000 for the two archive
    /// sizes, and 100 for the destroy, log and reset sizes. The mapping paths are literal strings,
    /// so ResetMfaUponArchivingBatchSize maps to ResetMFAUponArchivingBatchSize. Renaming a
    /// property or its DataMember name leaves its path unchanged, so the path must be edited
    /// separately.
    /// </summary>
    [DataContract]
    public class BatchSizesNode {
        #region ArchiveObjectsBatchSize (archiveObjectsBatchSize)
        /// <summary>
        /// Batch size for exporting objects
        /// </summary>
        [DataMember(Name = "archiveObjectsBatchSize", EmitDefaultValue = false, Order = 99), JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_BatchSizes_ArchiveObjectsBatchSize", DefaultValue = 1000)]
        [JsonMapping("ServerJson", "$.MFServer.ArchiveObjectsBatchSize", default(JsonListMappingMode))]
        public int? ArchiveObjectsBatchSize { get; set; }
        #endregion ArchiveObjectsBatchSize (archiveObjectsBatchSize)

        #region ArchiveOldVersionsBatchSize (archiveOldVersionsBatchSize)
        /// <summary>
        /// Batch size for exporting old objects versions
        /// </summary>
        [DataMember(Name = "archiveOldVersionsBatchSize", EmitDefaultValue = false, Order = 99), JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_BatchSizes_ArchiveOldVersionsBatchSize", DefaultValue = 1000)]
        [JsonMapping("ServerJson", "$.MFServer.ArchiveOldVersionsBatchSize", default(JsonListMappingMode))]
        public int? ArchiveOldVersionsBatchSize { get; set; }
        #endregion ArchiveOldVersionsBatchSize (archiveOldVersionsBatchSize)

        #region DestroyObjectsUponArchivingBatchSize (destroyObjectsUponArchivingBatchSize)
        /// <summary>
        /// Batch size for destroying archived objects
        /// </summary>
        [DataMember(Name = "destroyObjectsUponArchivingBatchSize", EmitDefaultValue = false, Order = 99), JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_BatchSizes_DestroyObjectsUponArchivingBatchSize", DefaultValue = 100)]
        [JsonMapping("ServerJson", "$.MFServer.DestroyObjectsUponArchivingBatchSize", default(JsonListMappingMode))]
        public int? DestroyObjectsUponArchivingBatchSize { get; set; }
        #endregion DestroyObjectsUponArchivingBatchSize (destroyObjectsUponArchivingBatchSize)

        #region DestroyOldVersionsUponArchivingBatchSize (destroyOldVersionsUponArchivingBatchSize)
        /// <summary>
        /// Batch size for destroying old versions of archived objects
        /// </summary>
        [DataMember(Name = "destroyOldVersionsUponArchivingBatchSize", EmitDefaultValue = false, Order = 99), JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_BatchSizes_DestroyOldVersionsUponArchivingBatchSize", DefaultValue = 100)]
        [JsonMapping("ServerJson", "$.MFServer.DestroyOldVersionsUponArchivingBatchSize", default(JsonListMappingMode))]
        public int? DestroyOldVersionsUponArchivingBatchSize { get; set; }
        #endregion DestroyOldVersionsUponArchivingBatchSize (destroyOldVersionsUponArchivingBatchSize)

        #region LogUponArchivingBatchSize (logUponArchivingBatchSize)
        /// <summary>
        /// Batch size for logging when archiving objects
        /// </summary>
        [DataMember(Name = "logUponArchivingBatchSize", EmitDefaultValue = false, Order = 99), JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_BatchSizes_LogUponArchivingBatchSize", DefaultValue = 100)]
        [JsonMapping("ServerJson", "$.MFServer.LogUponArchivingBatchSize", default(JsonListMappingMode))]
        public int? LogUponArchivingBatchSize { get; set; }
        #endregion LogUponArchivingBatchSize (logUponArchivingBatchSize)

        #region ResetMfaUponArchivingBatchSize (resetMfaUponArchivingBatchSize)
        /// <summary>
        /// Batch size for resetting MFA upon archiving objects
        /// </summary>
        [DataMember(Name = "resetMfaUponArchivingBatchSize", EmitDefaultValue = false, Order = 99), JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_BatchSizes_ResetMfaUponArchivingBatchSize", DefaultValue = 100)]
        [JsonMapping("ServerJson", "$.MFServer.ResetMFAUponArchivingBatchSize", default(JsonListMappingMode))]
        public int? ResetMfaUponArchivingBatchSize { get; set; }
        #endregion ResetMfaUponArchivingBatchSize (resetMfaUponArchivingBatchSize)
    }
}
