namespace ElraNor.Resources {
    internal partial class TextResources {
        
        internal static string Replication_Job_SkipObjectImportMode__HelpText {
            get {
                return ResourceManager.GetString("Replication_Job_SkipObjectImportMode__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_Job_SkipObjectImportMode__Label {
            get {
                return ResourceManager.GetString("Replication_Job_SkipObjectImportMode__Label", resourceCulture);
            }
        }
        
        internal static string Replication_ObjectImportSkipMode_AllowAll__HelpText {
            get {
                return ResourceManager.GetString("Replication_ObjectImportSkipMode_AllowAll__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_ObjectImportSkipMode_AllowAll__Label {
            get {
                return ResourceManager.GetString("Replication_ObjectImportSkipMode_AllowAll__Label", resourceCulture);
            }
        }
        
        internal static string Replication_ObjectImportSkipMode_Custom__HelpText {
            get {
                return ResourceManager.GetString("Replication_ObjectImportSkipMode_Custom__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_ObjectImportSkipMode_Custom__Label {
            get {
                return ResourceManager.GetString("Replication_ObjectImportSkipMode_Custom__Label", resourceCulture);
            }
        }
        
        internal static string Replication_ObjectImportSkipMode_DenyAll__HelpText {
            get {
                return ResourceManager.GetString("Replication_ObjectImportSkipMode_DenyAll__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_ObjectImportSkipMode_DenyAll__Label {
            get {
                return ResourceManager.GetString("Replication_ObjectImportSkipMode_DenyAll__Label", resourceCulture);
            }
        }
        
        internal static string Replication_ObjectImportSkipMode_Undefined__HelpText {
            get {
                return ResourceManager.GetString("Replication_ObjectImportSkipMode_Undefined__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_ObjectImportSkipMode_Undefined__Label {
            get {
                return ResourceManager.GetString("Replication_ObjectImportSkipMode_Undefined__Label", resourceCulture);
            }
        }
        
        internal static string Replication_PreferAliasOverGuidBehavior_MappingAndHarmonization__HelpText {
            get {
                return ResourceManager.GetString("Replication_PreferAliasOverGuidBehavior_MappingAndHarmonization__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_PreferAliasOverGuidBehavior_MappingAndHarmonization__Label {
            get {
                return ResourceManager.GetString("Replication_PreferAliasOverGuidBehavior_MappingAndHarmonization__Label", resourceCulture);
            }
        }
        
        internal static string Replication_PreferAliasOverGuidBehavior_MappingAndHarmonizationFullOnly__HelpText {
            get {
                return ResourceManager.GetString("Replication_PreferAliasOverGuidBehavior_MappingAndHarmonizationFullOnly__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_PreferAliasOverGuidBehavior_MappingAndHarmonizationFullOnly__Label {
            get {
                return ResourceManager.GetString("Replication_PreferAliasOverGuidBehavior_MappingAndHarmonizationFullOnly__Label", resourceCulture);
            }
        }
        
        internal static string Replication_PreferAliasOverGuidBehavior_MappingOnly__HelpText {
            get {
                return ResourceManager.GetString("Replication_PreferAliasOverGuidBehavior_MappingOnly__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_PreferAliasOverGuidBehavior_MappingOnly__Label {
            get {
                return ResourceManager.GetString("Replication_PreferAliasOverGuidBehavior_MappingOnly__Label", resourceCulture);
            }
        }
        
        internal static string Replication_PreferAliasOverGuidBehavior_None__HelpText {
            get {
                return ResourceManager.GetString("Replication_PreferAliasOverGuidBehavior_None__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_PreferAliasOverGuidBehavior_None__Label {
            get {
                return ResourceManager.GetString("Replication_PreferAliasOverGuidBehavior_None__Label", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs__ChildLabel {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs__HelpText {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs__Label {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs__Label", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_ExcludeUnchangedFiles__HelpText {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_ExcludeUnchangedFiles__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_ExcludeUnchangedFiles__Label {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_ExcludeUnchangedFiles__Label", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_JobId__HelpText {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_JobId__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_JobId__Label {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_JobId__Label", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_MetadataMergeSettings__HelpText {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_MetadataMergeSettings__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_MetadataMergeSettings__Label {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_MetadataMergeSettings__Label", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_MetadataMergeSettings_EmptyValuesOverride__HelpText {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_MetadataMergeSettings_EmptyValuesOverride__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_MetadataMergeSettings_EmptyValuesOverride__Label {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_MetadataMergeSettings_EmptyValuesOverride__Label", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_MetadataMergeSettings_ObjectTypes__HelpText {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_MetadataMergeSettings_ObjectTypes__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_MetadataMergeSettings_ObjectTypes__Label {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_MetadataMergeSettings_ObjectTypes__Label", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_MetadataMergeSettings_OverrideLastModified__HelpText {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_MetadataMergeSettings_OverrideLastModified__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_MetadataMergeSettings_OverrideLastModified__Label {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_MetadataMergeSettings_OverrideLastModified__Label", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_MetadataMergeSettings_OverrideLastModifiedBy__HelpText {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_MetadataMergeSettings_OverrideLastModifiedBy__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_MetadataMergeSettings_OverrideLastModifiedBy__Label {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_MetadataMergeSettings_OverrideLastModifiedBy__Label", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_MetadataMergeSettings_OverrideWithFiles__HelpText {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_MetadataMergeSettings_OverrideWithFiles__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_MetadataMergeSettings_OverrideWithFiles__Label {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_MetadataMergeSettings_OverrideWithFiles__Label", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_SimpleMetadataMergeEnabled__HelpText {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_SimpleMetadataMergeEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_SimpleMetadataMergeEnabled__Label {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_SimpleMetadataMergeEnabled__Label", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_SkipBehaviorNode__HelpText {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_SkipBehaviorNode__HelpText", resourceCulture);
            }
        }
        
        internal static string Replication_ReplicationJobs_SkipBehaviorNode__Label {
            get {
                return ResourceManager.GetString("Replication_ReplicationJobs_SkipBehaviorNode__Label", resourceCulture);
            }
        }
        
        internal static string Reporting__HelpText {
            get {
                return ResourceManager.GetString("Reporting__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting__Label {
            get {
                return ResourceManager.GetString("Reporting__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset__ChildLabel {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_ExportTimestampsAsString__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_ExportTimestampsAsString__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_ExportTimestampsAsString__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_ExportTimestampsAsString__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_ExportTimestampsUtc__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_ExportTimestampsUtc__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_ExportTimestampsUtc__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_ExportTimestampsUtc__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_HistorySamplingTimeUtc__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_HistorySamplingTimeUtc__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_HistorySamplingTimeUtc__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_HistorySamplingTimeUtc__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_MaxObjectsFlushTasks__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_MaxObjectsFlushTasks__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_MaxObjectsFlushTasks__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_MaxObjectsFlushTasks__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_MaxStringLength__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_MaxStringLength__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_MaxStringLength__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_MaxStringLength__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_MillisecondsToWaitForObjectsFlushTasks__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_MillisecondsToWaitForObjectsFlushTasks__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_MillisecondsToWaitForObjectsFlushTasks__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_MillisecondsToWaitForObjectsFlushTasks__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_Name__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_Name__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_Name__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_Name__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_No64BitIntegers__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_No64BitIntegers__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_No64BitIntegers__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_No64BitIntegers__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_ObjectsDataRetrievalBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_ObjectsDataRetrievalBatchSize__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_ObjectsDataRetrievalBatchSize__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_ObjectsDataRetrievalBatchSize__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_ObjectsRetrievalBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_ObjectsRetrievalBatchSize__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_ObjectsRetrievalBatchSize__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_ObjectsRetrievalBatchSize__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_ObjectsThresholdForFlushing__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_ObjectsThresholdForFlushing__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_ObjectsThresholdForFlushing__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_ObjectsThresholdForFlushing__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_RecordsPerIRowsetFastLoadInsertBatch__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_RecordsPerIRowsetFastLoadInsertBatch__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_RecordsPerIRowsetFastLoadInsertBatch__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_RecordsPerIRowsetFastLoadInsertBatch__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_TryCreateConstraints__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_TryCreateConstraints__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_ByDataset_TryCreateConstraints__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_ByDataset_TryCreateConstraints__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_ExportTimestampsAsString__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_ExportTimestampsAsString__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_ExportTimestampsAsString__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_ExportTimestampsAsString__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_ExportTimestampsUtc__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_ExportTimestampsUtc__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_ExportTimestampsUtc__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_ExportTimestampsUtc__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_HistorySamplingTimeUtc__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_HistorySamplingTimeUtc__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_HistorySamplingTimeUtc__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_HistorySamplingTimeUtc__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_MaxObjectsFlushTasks__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_MaxObjectsFlushTasks__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_MaxObjectsFlushTasks__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_MaxObjectsFlushTasks__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_MaxStringLength__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_MaxStringLength__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_MaxStringLength__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_MaxStringLength__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_MillisecondsToWaitForObjectsFlushTasks__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_MillisecondsToWaitForObjectsFlushTasks__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_MillisecondsToWaitForObjectsFlushTasks__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_MillisecondsToWaitForObjectsFlushTasks__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_No64BitIntegers__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_No64BitIntegers__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_No64BitIntegers__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_No64BitIntegers__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_ObjectsDataRetrievalBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_ObjectsDataRetrievalBatchSize__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_ObjectsDataRetrievalBatchSize__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_ObjectsDataRetrievalBatchSize__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_ObjectsRetrievalBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_ObjectsRetrievalBatchSize__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_ObjectsRetrievalBatchSize__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_ObjectsRetrievalBatchSize__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_ObjectsThresholdForFlushing__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_ObjectsThresholdForFlushing__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_ObjectsThresholdForFlushing__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_ObjectsThresholdForFlushing__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_RecordsPerIRowsetFastLoadInsertBatch__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_RecordsPerIRowsetFastLoadInsertBatch__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_RecordsPerIRowsetFastLoadInsertBatch__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_RecordsPerIRowsetFastLoadInsertBatch__Label", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_TryCreateConstraints__HelpText {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_TryCreateConstraints__HelpText", resourceCulture);
            }
        }
        
        internal static string Reporting_DataExport_DefaultSettings_TryCreateConstraints__Label {
            get {
                return ResourceManager.GetString("Reporting_DataExport_DefaultSettings_TryCreateConstraints__Label", resourceCulture);
            }
        }
        
        internal static string RestoreConflictToNewVersion__HelpText {
            get {
                return ResourceManager.GetString("RestoreConflictToNewVersion__HelpText", resourceCulture);
            }
        }
        
        internal static string RestoreConflictToNewVersion__Label {
            get {
                return ResourceManager.GetString("RestoreConflictToNewVersion__Label", resourceCulture);
            }
        }
        
        internal static string RestoreFromBackupCompleted__HelpText {
            get {
                return ResourceManager.GetString("RestoreFromBackupCompleted__HelpText", resourceCulture);
            }
        }
        
        internal static string RestoreFromBackupCompleted__Label {
            get {
                return ResourceManager.GetString("RestoreFromBackupCompleted__Label", resourceCulture);
            }
        }
        
        internal static string Rollback__HelpText {
            get {
                return ResourceManager.GetString("Rollback__HelpText", resourceCulture);
            }
        }
        
        internal static string Rollback__Label {
            get {
                return ResourceManager.GetString("Rollback__Label", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr__HelpText {
            get {
                return ResourceManager.GetString("ScanningAndOcr__HelpText", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr__Label {
            get {
                return ResourceManager.GetString("ScanningAndOcr__Label", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr_ClientOcr__HelpText {
            get {
                return ResourceManager.GetString("ScanningAndOcr_ClientOcr__HelpText", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr_ClientOcr__Label {
            get {
                return ResourceManager.GetString("ScanningAndOcr_ClientOcr__Label", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr_ClientOcr_EnableClientOcr__HelpText {
            get {
                return ResourceManager.GetString("ScanningAndOcr_ClientOcr_EnableClientOcr__HelpText", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr_ClientOcr_EnableClientOcr__Label {
            get {
                return ResourceManager.GetString("ScanningAndOcr_ClientOcr_EnableClientOcr__Label", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr_ClientOcr_UseHyperCompressionForClientOcr__HelpText {
            get {
                return ResourceManager.GetString("ScanningAndOcr_ClientOcr_UseHyperCompressionForClientOcr__HelpText", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr_ClientOcr_UseHyperCompressionForClientOcr__Label {
            get {
                return ResourceManager.GetString("ScanningAndOcr_ClientOcr_UseHyperCompressionForClientOcr__Label", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr_EnableClientScanning__HelpText {
            get {
                return ResourceManager.GetString("ScanningAndOcr_EnableClientScanning__HelpText", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr_EnableClientScanning__Label {
            get {
                return ResourceManager.GetString("ScanningAndOcr_EnableClientScanning__Label", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr_FileExtsForOcr__ChildLabel {
            get {
                return ResourceManager.GetString("ScanningAndOcr_FileExtsForOcr__ChildLabel", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr_FileExtsForOcr__HelpText {
            get {
                return ResourceManager.GetString("ScanningAndOcr_FileExtsForOcr__HelpText", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr_FileExtsForOcr__Label {
            get {
                return ResourceManager.GetString("ScanningAndOcr_FileExtsForOcr__Label", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr_ServerOcr__HelpText {
            get {
                return ResourceManager.GetString("ScanningAndOcr_ServerOcr__HelpText", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr_ServerOcr__Label {
            get {
                return ResourceManager.GetString("ScanningAndOcr_ServerOcr__Label", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr_ServerOcr_EnableServerOcr__HelpText {
            get {
                return ResourceManager.GetString("ScanningAndOcr_ServerOcr_EnableServerOcr__HelpText", resourceCulture);
            }
        }
        
        internal static string ScanningAndOcr_ServerOcr_EnableServerOcr__Label {
            get {
                return ResourceManager.GetString("ScanningAndOcr_ServerOcr_EnableServerOcr__Label", resourceCulture);
            }
        }
        
        internal static string Scripting__HelpText {
            get {
                return ResourceManager.GetString("Scripting__HelpText", resourceCulture);
            }
        }
        
        internal static string Scripting__Label {
            get {
                return ResourceManager.GetString("Scripting__Label", resourceCulture);
            }
        }
        
        internal static string Scripting_LimitViewEventScriptExecutions__HelpText {
            get {
                return ResourceManager.GetString("Scripting_LimitViewEventScriptExecutions__HelpText", resourceCulture);
            }
        }
        
        internal static string Scripting_LimitViewEventScriptExecutions__Label {
            get {
                return ResourceManager.GetString("Scripting_LimitViewEventScriptExecutions__Label", resourceCulture);
            }
        }
        
        internal static string Scripting_LimitViewModificationEventScriptExecutions__HelpText {
            get {
                return ResourceManager.GetString("Scripting_LimitViewModificationEventScriptExecutions__HelpText", resourceCulture);
            }
        }
        
        internal static string Scripting_LimitViewModificationEventScriptExecutions__Label {
            get {
                return ResourceManager.GetString("Scripting_LimitViewModificationEventScriptExecutions__Label", resourceCulture);
            }
        }
        
        internal static string Scripting_MFiles111EventHandlerCompatibilityMode__HelpText {
            get {
                return ResourceManager.GetString("Scripting_MFiles111EventHandlerCompatibilityMode__HelpText", resourceCulture);
            }
        }
        
        internal static string Scripting_MFiles111EventHandlerCompatibilityMode__Label {
            get {
                return ResourceManager.GetString("Scripting_MFiles111EventHandlerCompatibilityMode__Label", resourceCulture);
            }
        }
        
        internal static string Scripting_ReturnUnmanagedContentToExtensions__HelpText {
            get {
                return ResourceManager.GetString("Scripting_ReturnUnmanagedContentToExtensions__HelpText", resourceCulture);
            }
        }
        
        internal static string Scripting_ReturnUnmanagedContentToExtensions__Label {
            get {
                return ResourceManager.GetString("Scripting_ReturnUnmanagedContentToExtensions__Label", resourceCulture);
            }
        }
        
        internal static string Scripting_ScriptObjectCreationLimit__HelpText {
            get {
                return ResourceManager.GetString("Scripting_ScriptObjectCreationLimit__HelpText", resourceCulture);
            }
        }
        
        internal static string Scripting_ScriptObjectCreationLimit__Label {
            get {
                return ResourceManager.GetString("Scripting_ScriptObjectCreationLimit__Label", resourceCulture);
            }
        }
        
        internal static string Scripting_ScriptOperationLimit__HelpText {
            get {
                return ResourceManager.GetString("Scripting_ScriptOperationLimit__HelpText", resourceCulture);
            }
        }
        
        internal static string Scripting_ScriptOperationLimit__Label {
            get {
                return ResourceManager.GetString("Scripting_ScriptOperationLimit__Label", resourceCulture);
            }
        }
        
        internal static string Scripting_ScriptRecursionDepthLimit__HelpText {
            get {
                return ResourceManager.GetString("Scripting_ScriptRecursionDepthLimit__HelpText", resourceCulture);
            }
        }
    }
}
