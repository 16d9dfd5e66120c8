namespace ElraNor.Resources {
    internal partial class TextResources {
        
        internal static string Replication_EnableUserAndUserGroupModificationDuringReplication__Label {
            get {
                return ResourceManager.GetString("Replication_EnableUserAndUserGroupModificationDuringReplication__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveAllowUpdatingVersionIdentities__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveAllowUpdatingVersionIdentities__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveAllowUpdatingVersionIdentities__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveAllowUpdatingVersionIdentities__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveAvoidDuplicateDocumentFilesInIdStructure__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveAvoidDuplicateDocumentFilesInIdStructure__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveAvoidDuplicateDocumentFilesInIdStructure__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveAvoidDuplicateDocumentFilesInIdStructure__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveAvoidReportingSkippedViews__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveAvoidReportingSkippedViews__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveAvoidReportingSkippedViews__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveAvoidReportingSkippedViews__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveCleanupOnEmptyPackage__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveCleanupOnEmptyPackage__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveCleanupOnEmptyPackage__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveCleanupOnEmptyPackage__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveCleanupOnFailure__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveCleanupOnFailure__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveCleanupOnFailure__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveCleanupOnFailure__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveExcludeOTsFromStructure__ChildLabel {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveExcludeOTsFromStructure__ChildLabel", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveExcludeOTsFromStructure__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveExcludeOTsFromStructure__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveExcludeOTsFromStructure__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveExcludeOTsFromStructure__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveExcludePDsFromStructure__ChildLabel {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveExcludePDsFromStructure__ChildLabel", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveExcludePDsFromStructure__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveExcludePDsFromStructure__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveExcludePDsFromStructure__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveExcludePDsFromStructure__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveExcludeProperties__ChildLabel {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveExcludeProperties__ChildLabel", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveExcludeProperties__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveExcludeProperties__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveExcludeProperties__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveExcludeProperties__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveExportWithConfigurationModeForStructure__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveExportWithConfigurationModeForStructure__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveExportWithConfigurationModeForStructure__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveExportWithConfigurationModeForStructure__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveIncludeIdsInNamesInFileStructure__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveIncludeIdsInNamesInFileStructure__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveIncludeIdsInNamesInFileStructure__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveIncludeIdsInNamesInFileStructure__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveOldVersionsObjectType__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveOldVersionsObjectType__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveOldVersionsObjectType__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveOldVersionsObjectType__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveSkipFileContent__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveSkipFileContent__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ArchiveSkipFileContent__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_ArchiveSkipFileContent__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_BatchSizes__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_BatchSizes__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_BatchSizes__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_BatchSizes__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_BatchSizes_ArchiveObjectsBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_BatchSizes_ArchiveObjectsBatchSize__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_BatchSizes_ArchiveObjectsBatchSize__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_BatchSizes_ArchiveObjectsBatchSize__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_BatchSizes_ArchiveOldVersionsBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_BatchSizes_ArchiveOldVersionsBatchSize__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_BatchSizes_ArchiveOldVersionsBatchSize__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_BatchSizes_ArchiveOldVersionsBatchSize__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_BatchSizes_DestroyObjectsUponArchivingBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_BatchSizes_DestroyObjectsUponArchivingBatchSize__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_BatchSizes_DestroyObjectsUponArchivingBatchSize__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_BatchSizes_DestroyObjectsUponArchivingBatchSize__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_BatchSizes_DestroyOldVersionsUponArchivingBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_BatchSizes_DestroyOldVersionsUponArchivingBatchSize__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_BatchSizes_DestroyOldVersionsUponArchivingBatchSize__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_BatchSizes_DestroyOldVersionsUponArchivingBatchSize__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_BatchSizes_LogUponArchivingBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_BatchSizes_LogUponArchivingBatchSize__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_BatchSizes_LogUponArchivingBatchSize__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_BatchSizes_LogUponArchivingBatchSize__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_BatchSizes_ResetMfaUponArchivingBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_BatchSizes_ResetMfaUponArchivingBatchSize__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_BatchSizes_ResetMfaUponArchivingBatchSize__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_BatchSizes_ResetMfaUponArchivingBatchSize__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ExcludeVersionEditors__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_ExcludeVersionEditors__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ExcludeVersionEditors__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_ExcludeVersionEditors__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ExportFormattedXml__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_ExportFormattedXml__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_ExportFormattedXml__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_ExportFormattedXml__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_PdfConversion__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_PdfConversion__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_PdfConversion__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_PdfConversion__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_PdfConversion_ArchiveBypassMaximumFileSizeCheckInPdfaConversion__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_PdfConversion_ArchiveBypassMaximumFileSizeCheckInPdfaConversion__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_PdfConversion_ArchiveBypassMaximumFileSizeCheckInPdfaConversion__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_PdfConversion_ArchiveBypassMaximumFileSizeCheckInPdfaConversion__Label", resourceCulture);
            }
        }
        internal static string Replication_Exporting_PdfConversion_ArchivePdfConversionTimeoutInSeconds__HelpText {
            get {
                return ResourceManager.GetString("Replication_Exporting_PdfConversion_ArchivePdfConversionTimeoutInSeconds__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Exporting_PdfConversion_ArchivePdfConversionTimeoutInSeconds__Label {
            get {
                return ResourceManager.GetString("Replication_Exporting_PdfConversion_ArchivePdfConversionTimeoutInSeconds__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing__Label {
            get {
                return ResourceManager.GetString("Replication_Importing__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_AllowSkippingOfObjectsDuringImport__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_AllowSkippingOfObjectsDuringImport__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_AllowSkippingOfObjectsDuringImport__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_AllowSkippingOfObjectsDuringImport__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveActuallyRestored__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveActuallyRestored__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveActuallyRestored__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveActuallyRestored__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveAllowDropoutsInOriginalVaultUponRestore__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveAllowDropoutsInOriginalVaultUponRestore__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveAllowDropoutsInOriginalVaultUponRestore__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveAllowDropoutsInOriginalVaultUponRestore__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveAllowUpdatingStructureItemIdentitiesUponRestore__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveAllowUpdatingStructureItemIdentitiesUponRestore__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveAllowUpdatingStructureItemIdentitiesUponRestore__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveAllowUpdatingStructureItemIdentitiesUponRestore__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveAllowUpdatingVersionIdentitiesUponRestore__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveAllowUpdatingVersionIdentitiesUponRestore__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveAllowUpdatingVersionIdentitiesUponRestore__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveAllowUpdatingVersionIdentitiesUponRestore__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveAvoidReportingSkippedViewsUponRestore__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveAvoidReportingSkippedViewsUponRestore__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveAvoidReportingSkippedViewsUponRestore__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveAvoidReportingSkippedViewsUponRestore__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveExcludePropertiesUponRestore__ChildLabel {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveExcludePropertiesUponRestore__ChildLabel", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveExcludePropertiesUponRestore__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveExcludePropertiesUponRestore__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveExcludePropertiesUponRestore__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveExcludePropertiesUponRestore__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveIgnoreConflictsUponRestore__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveIgnoreConflictsUponRestore__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveIgnoreConflictsUponRestore__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveIgnoreConflictsUponRestore__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveIgnoreConnectionStringFromPackageUponRestore__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveIgnoreConnectionStringFromPackageUponRestore__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveIgnoreConnectionStringFromPackageUponRestore__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveIgnoreConnectionStringFromPackageUponRestore__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveIgnoreScriptsFromPackageUponRestore__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveIgnoreScriptsFromPackageUponRestore__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveIgnoreScriptsFromPackageUponRestore__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveIgnoreScriptsFromPackageUponRestore__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveImportWithConfigurationModeForStructure__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveImportWithConfigurationModeForStructure__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveImportWithConfigurationModeForStructure__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveImportWithConfigurationModeForStructure__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveKeepSummaryReportUponRestore__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveKeepSummaryReportUponRestore__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveKeepSummaryReportUponRestore__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveKeepSummaryReportUponRestore__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveRestoreWriteEventLog__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveRestoreWriteEventLog__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveRestoreWriteEventLog__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveRestoreWriteEventLog__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveSkipSummaryReportUponRestore__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveSkipSummaryReportUponRestore__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveSkipSummaryReportUponRestore__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveSkipSummaryReportUponRestore__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveUseStrictDependencyCheckUponRestore__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveUseStrictDependencyCheckUponRestore__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_ArchiveUseStrictDependencyCheckUponRestore__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_ArchiveUseStrictDependencyCheckUponRestore__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_ReportLockConflictsToEventLog__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_ReportLockConflictsToEventLog__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_ReportLockConflictsToEventLog__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_ReportLockConflictsToEventLog__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_ReportWeakConflicts__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_ReportWeakConflicts__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_ReportWeakConflicts__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_ReportWeakConflicts__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_RequireChecksumsForFilesDuringImport__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_RequireChecksumsForFilesDuringImport__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_RequireChecksumsForFilesDuringImport__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_RequireChecksumsForFilesDuringImport__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_RestoreFromArchiveBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_RestoreFromArchiveBatchSize__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_RestoreFromArchiveBatchSize__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_RestoreFromArchiveBatchSize__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_RestorePropertiesWithSpecificUser__ChildLabel {
            get {
                return ResourceManager.GetString("Replication_Importing_RestorePropertiesWithSpecificUser__ChildLabel", resourceCulture);
            }
        }
        internal static string Replication_Importing_RestorePropertiesWithSpecificUser__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_RestorePropertiesWithSpecificUser__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_RestorePropertiesWithSpecificUser__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_RestorePropertiesWithSpecificUser__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_RestorePropertiesWithSpecificUser_PropDef__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_RestorePropertiesWithSpecificUser_PropDef__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_RestorePropertiesWithSpecificUser_PropDef__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_RestorePropertiesWithSpecificUser_PropDef__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_RestorePropertiesWithSpecificUser_User__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_RestorePropertiesWithSpecificUser_User__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_RestorePropertiesWithSpecificUser_User__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_RestorePropertiesWithSpecificUser_User__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_MetadataStructureMappingWithAlias__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_MetadataStructureMappingWithAlias__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_MetadataStructureMappingWithAlias__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_MetadataStructureMappingWithAlias__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_MetadataStructureMappingWithIdAndName__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_MetadataStructureMappingWithIdAndName__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_MetadataStructureMappingWithIdAndName__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_MetadataStructureMappingWithIdAndName__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_MetadataStructureMappingWithName__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_MetadataStructureMappingWithName__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_MetadataStructureMappingWithName__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_MetadataStructureMappingWithName__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_PreferAliasOverGuid__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_PreferAliasOverGuid__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_PreferAliasOverGuid__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_PreferAliasOverGuid__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_PreferAliasOverGuid_ForClass__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_PreferAliasOverGuid_ForClass__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_PreferAliasOverGuid_ForClass__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_PreferAliasOverGuid_ForClass__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_PreferAliasOverGuid_ForClassGroup__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_PreferAliasOverGuid_ForClassGroup__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_PreferAliasOverGuid_ForClassGroup__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_PreferAliasOverGuid_ForClassGroup__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_PreferAliasOverGuid_ForState__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_PreferAliasOverGuid_ForState__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_PreferAliasOverGuid_ForState__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_PreferAliasOverGuid_ForState__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_PreferAliasOverGuid_ForStateTransition__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_PreferAliasOverGuid_ForStateTransition__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_PreferAliasOverGuid_ForStateTransition__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_PreferAliasOverGuid_ForStateTransition__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_PreferAliasOverGuid_ForUser__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_PreferAliasOverGuid_ForUser__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_PreferAliasOverGuid_ForUser__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_PreferAliasOverGuid_ForUser__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_PreferAliasOverGuid_ForUserGroup__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_PreferAliasOverGuid_ForUserGroup__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_PreferAliasOverGuid_ForUserGroup__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_PreferAliasOverGuid_ForUserGroup__Label", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_PreferAliasOverGuid_ForWorkflow__HelpText {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_PreferAliasOverGuid_ForWorkflow__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Importing_StructureMapping_PreferAliasOverGuid_ForWorkflow__Label {
            get {
                return ResourceManager.GetString("Replication_Importing_StructureMapping_PreferAliasOverGuid_ForWorkflow__Label", resourceCulture);
            }
        }
        internal static string Replication_Job_CanSkipDestroyedObjects__HelpText {
            get {
                return ResourceManager.GetString("Replication_Job_CanSkipDestroyedObjects__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Job_CanSkipDestroyedObjects__Label {
            get {
                return ResourceManager.GetString("Replication_Job_CanSkipDestroyedObjects__Label", resourceCulture);
            }
        }
        internal static string Replication_Job_CustomSkipBehavior__HelpText {
            get {
                return ResourceManager.GetString("Replication_Job_CustomSkipBehavior__HelpText", resourceCulture);
            }
        }
        internal static string Replication_Job_CustomSkipBehavior__Label {
            get {
                return ResourceManager.GetString("Replication_Job_CustomSkipBehavior__Label", resourceCulture);
            }
        }
    }
}
