namespace ElraNor.Resources
{
    internal partial class TextResources {
        
        internal static string Indexing_IdolOptions__Label {
            get {
                return ResourceManager.GetString("Indexing_IdolOptions__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_IdolServerAciPort__HelpText {
            get {
                return ResourceManager.GetString("Indexing_IdolServerAciPort__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_IdolServerAciPort__Label {
            get {
                return ResourceManager.GetString("Indexing_IdolServerAciPort__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_IdolServerHost__HelpText {
            get {
                return ResourceManager.GetString("Indexing_IdolServerHost__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_IdolServerHost__Label {
            get {
                return ResourceManager.GetString("Indexing_IdolServerHost__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_IdolServerIndexingPort__HelpText {
            get {
                return ResourceManager.GetString("Indexing_IdolServerIndexingPort__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_IdolServerIndexingPort__Label {
            get {
                return ResourceManager.GetString("Indexing_IdolServerIndexingPort__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_IdolVersion__HelpText {
            get {
                return ResourceManager.GetString("Indexing_IdolVersion__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_IdolVersion__Label {
            get {
                return ResourceManager.GetString("Indexing_IdolVersion__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_IgnoreDeny__HelpText {
            get {
                return ResourceManager.GetString("Indexing_IgnoreDeny__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_IgnoreDeny__Label {
            get {
                return ResourceManager.GetString("Indexing_IgnoreDeny__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ImportOriginalEncodingForAnsi__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ImportOriginalEncodingForAnsi__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ImportOriginalEncodingForAnsi__Label {
            get {
                return ResourceManager.GetString("Indexing_ImportOriginalEncodingForAnsi__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_IndexedData__HelpText {
            get {
                return ResourceManager.GetString("Indexing_IndexedData__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_IndexedData__Label {
            get {
                return ResourceManager.GetString("Indexing_IndexedData__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_IndexedDataType_Combined__Label {
            get {
                return ResourceManager.GetString("Indexing_IndexedDataType_Combined__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_IndexedDataType_FileData__Label {
            get {
                return ResourceManager.GetString("Indexing_IndexedDataType_FileData__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_IndexedDataType_Metadata__Label {
            get {
                return ResourceManager.GetString("Indexing_IndexedDataType_Metadata__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_IndexingDelayInSecondsForLaunchedIndexing__HelpText {
            get {
                return ResourceManager.GetString("Indexing_IndexingDelayInSecondsForLaunchedIndexing__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_IndexingDelayInSecondsForLaunchedIndexing__Label {
            get {
                return ResourceManager.GetString("Indexing_IndexingDelayInSecondsForLaunchedIndexing__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_IndexingDelayLimitInSecondsForLaunchedIndexing__HelpText {
            get {
                return ResourceManager.GetString("Indexing_IndexingDelayLimitInSecondsForLaunchedIndexing__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_IndexingDelayLimitInSecondsForLaunchedIndexing__Label {
            get {
                return ResourceManager.GetString("Indexing_IndexingDelayLimitInSecondsForLaunchedIndexing__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_IndexJobBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Indexing_IndexJobBatchSize__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_IndexJobBatchSize__Label {
            get {
                return ResourceManager.GetString("Indexing_IndexJobBatchSize__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_IndexObjectData__HelpText {
            get {
                return ResourceManager.GetString("Indexing_IndexObjectData__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_IndexObjectData__Label {
            get {
                return ResourceManager.GetString("Indexing_IndexObjectData__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_IngestionQueueName__HelpText {
            get {
                return ResourceManager.GetString("Indexing_IngestionQueueName__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_IngestionQueueName__Label {
            get {
                return ResourceManager.GetString("Indexing_IngestionQueueName__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_LegacyAnalysisModeForPhrases__HelpText {
            get {
                return ResourceManager.GetString("Indexing_LegacyAnalysisModeForPhrases__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_LegacyAnalysisModeForPhrases__Label {
            get {
                return ResourceManager.GetString("Indexing_LegacyAnalysisModeForPhrases__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_LimitsForIndexedData__HelpText {
            get {
                return ResourceManager.GetString("Indexing_LimitsForIndexedData__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_LimitsForIndexedData__Label {
            get {
                return ResourceManager.GetString("Indexing_LimitsForIndexedData__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_LogPath__HelpText {
            get {
                return ResourceManager.GetString("Indexing_LogPath__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_LogPath__Label {
            get {
                return ResourceManager.GetString("Indexing_LogPath__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_LookOtherObjectTypesAfterPrimaryObjectTypes__HelpText {
            get {
                return ResourceManager.GetString("Indexing_LookOtherObjectTypesAfterPrimaryObjectTypes__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_LookOtherObjectTypesAfterPrimaryObjectTypes__Label {
            get {
                return ResourceManager.GetString("Indexing_LookOtherObjectTypesAfterPrimaryObjectTypes__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ManagedIndex__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ManagedIndex__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ManagedIndex__Label {
            get {
                return ResourceManager.GetString("Indexing_ManagedIndex__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxFieldLengthKb__HelpText {
            get {
                return ResourceManager.GetString("Indexing_MaxFieldLengthKb__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaxFieldLengthKb.
        /// </summary>
        internal static string Indexing_MaxFieldLengthKb__Label {
            get {
                return ResourceManager.GetString("Indexing_MaxFieldLengthKb__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxFileCount__HelpText {
            get {
                return ResourceManager.GetString("Indexing_MaxFileCount__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxFileCount__Label {
            get {
                return ResourceManager.GetString("Indexing_MaxFileCount__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxNumOfAclComponents__HelpText {
            get {
                return ResourceManager.GetString("Indexing_MaxNumOfAclComponents__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxNumOfAclComponents__Label {
            get {
                return ResourceManager.GetString("Indexing_MaxNumOfAclComponents__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxPropertyValueLengthInCharacters__HelpText {
            get {
                return ResourceManager.GetString("Indexing_MaxPropertyValueLengthInCharacters__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxPropertyValueLengthInCharacters__Label {
            get {
                return ResourceManager.GetString("Indexing_MaxPropertyValueLengthInCharacters__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxRecordLength__HelpText {
            get {
                return ResourceManager.GetString("Indexing_MaxRecordLength__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaxRecordLength.
        /// </summary>
        internal static string Indexing_MaxRecordLength__Label {
            get {
                return ResourceManager.GetString("Indexing_MaxRecordLength__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxResultsWithMixedPureDbConditions__HelpText {
            get {
                return ResourceManager.GetString("Indexing_MaxResultsWithMixedPureDbConditions__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxResultsWithMixedPureDbConditions__Label {
            get {
                return ResourceManager.GetString("Indexing_MaxResultsWithMixedPureDbConditions__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxSubFileCount__HelpText {
            get {
                return ResourceManager.GetString("Indexing_MaxSubFileCount__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxSubFileCount__Label {
            get {
                return ResourceManager.GetString("Indexing_MaxSubFileCount__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxThreadCountQueryAllObjectTypes__HelpText {
            get {
                return ResourceManager.GetString("Indexing_MaxThreadCountQueryAllObjectTypes__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxThreadCountQueryAllObjectTypes__Label {
            get {
                return ResourceManager.GetString("Indexing_MaxThreadCountQueryAllObjectTypes__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxTotalFileDataLengthKb__HelpText {
            get {
                return ResourceManager.GetString("Indexing_MaxTotalFileDataLengthKb__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaxTotalFileDataLengthKb.
        /// </summary>
        internal static string Indexing_MaxTotalFileDataLengthKb__Label {
            get {
                return ResourceManager.GetString("Indexing_MaxTotalFileDataLengthKb__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxTotalSubFileLengthKb__HelpText {
            get {
                return ResourceManager.GetString("Indexing_MaxTotalSubFileLengthKb__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxTotalSubFileLengthKb__Label {
            get {
                return ResourceManager.GetString("Indexing_MaxTotalSubFileLengthKb__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxValuesPerFacet__HelpText {
            get {
                return ResourceManager.GetString("Indexing_MaxValuesPerFacet__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_MaxValuesPerFacet__Label {
            get {
                return ResourceManager.GetString("Indexing_MaxValuesPerFacet__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_MetadataIndexingBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Indexing_MetadataIndexingBatchSize__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_MetadataIndexingBatchSize__Label {
            get {
                return ResourceManager.GetString("Indexing_MetadataIndexingBatchSize__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_MinTermLength__HelpText {
            get {
                return ResourceManager.GetString("Indexing_MinTermLength__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_MinTermLength__Label {
            get {
                return ResourceManager.GetString("Indexing_MinTermLength__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_MultiplierForMaxResults__HelpText {
            get {
                return ResourceManager.GetString("Indexing_MultiplierForMaxResults__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_MultiplierForMaxResults__Label {
            get {
                return ResourceManager.GetString("Indexing_MultiplierForMaxResults__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_MultiRepositoryAssumed__HelpText {
            get {
                return ResourceManager.GetString("Indexing_MultiRepositoryAssumed__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_MultiRepositoryAssumed__Label {
            get {
                return ResourceManager.GetString("Indexing_MultiRepositoryAssumed__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_MultiRepositoryConfirmed__HelpText {
            get {
                return ResourceManager.GetString("Indexing_MultiRepositoryConfirmed__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_MultiRepositoryConfirmed__Label {
            get {
                return ResourceManager.GetString("Indexing_MultiRepositoryConfirmed__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_Name__HelpText {
            get {
                return ResourceManager.GetString("Indexing_Name__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_Name__Label {
            get {
                return ResourceManager.GetString("Indexing_Name__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_NormalizeLanguageDiacritics__HelpText {
            get {
                return ResourceManager.GetString("Indexing_NormalizeLanguageDiacritics__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_NormalizeLanguageDiacritics__Label {
            get {
                return ResourceManager.GetString("Indexing_NormalizeLanguageDiacritics__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_NumberOfThreads__HelpText {
            get {
                return ResourceManager.GetString("Indexing_NumberOfThreads__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_NumberOfThreads__Label {
            get {
                return ResourceManager.GetString("Indexing_NumberOfThreads__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_NumericLimits__HelpText {
            get {
                return ResourceManager.GetString("Indexing_NumericLimits__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_NumericLimits__Label {
            get {
                return ResourceManager.GetString("Indexing_NumericLimits__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ObjectDeletionBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ObjectDeletionBatchSize__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ObjectDeletionBatchSize__Label {
            get {
                return ResourceManager.GetString("Indexing_ObjectDeletionBatchSize__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ObjectExistenceCheckBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ObjectExistenceCheckBatchSize__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ObjectExistenceCheckBatchSize__Label {
            get {
                return ResourceManager.GetString("Indexing_ObjectExistenceCheckBatchSize__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ObjectIndexingFilter_FilterOperator__ChildLabel {
            get {
                return ResourceManager.GetString("Indexing_ObjectIndexingFilter_FilterOperator__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Indexing_ObjectIndexingFilter_FilterOperator__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ObjectIndexingFilter_FilterOperator__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ObjectIndexingFilter_FilterOperator__Label {
            get {
                return ResourceManager.GetString("Indexing_ObjectIndexingFilter_FilterOperator__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ObjectIndexingFilter_PropertyId__ChildLabel {
            get {
                return ResourceManager.GetString("Indexing_ObjectIndexingFilter_PropertyId__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Indexing_ObjectIndexingFilter_PropertyId__Label {
            get {
                return ResourceManager.GetString("Indexing_ObjectIndexingFilter_PropertyId__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ObjectIndexingFilter_PropertyValue__ChildLabel {
            get {
                return ResourceManager.GetString("Indexing_ObjectIndexingFilter_PropertyValue__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Indexing_ObjectIndexingFilter_PropertyValue__Label {
            get {
                return ResourceManager.GetString("Indexing_ObjectIndexingFilter_PropertyValue__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ObjectIndexingFilters__ChildLabel {
            get {
                return ResourceManager.GetString("Indexing_ObjectIndexingFilters__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Indexing_ObjectIndexingFilters__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ObjectIndexingFilters__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ObjectIndexingFilters__Label {
            get {
                return ResourceManager.GetString("Indexing_ObjectIndexingFilters__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ObjectTypesSearchedSeparately__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ObjectTypesSearchedSeparately__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ObjectTypesSearchedSeparately__Label {
            get {
                return ResourceManager.GetString("Indexing_ObjectTypesSearchedSeparately__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_OemKeyEncrypted__HelpText {
            get {
                return ResourceManager.GetString("Indexing_OemKeyEncrypted__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_OemKeyEncrypted__Label {
            get {
                return ResourceManager.GetString("Indexing_OemKeyEncrypted__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_Options__HelpText {
            get {
                return ResourceManager.GetString("Indexing_Options__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_Options__Label {
            get {
                return ResourceManager.GetString("Indexing_Options__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PaginationLimitedTo__HelpText {
            get {
                return ResourceManager.GetString("Indexing_PaginationLimitedTo__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_PaginationLimitedTo__Label {
            get {
                return ResourceManager.GetString("Indexing_PaginationLimitedTo__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ParallelObjectCollection__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ParallelObjectCollection__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ParallelObjectCollection__Label {
            get {
                return ResourceManager.GetString("Indexing_ParallelObjectCollection__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PartitionCount__HelpText {
            get {
                return ResourceManager.GetString("Indexing_PartitionCount__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_PartitionCount__Label {
            get {
                return ResourceManager.GetString("Indexing_PartitionCount__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_Path__HelpText {
            get {
                return ResourceManager.GetString("Indexing_Path__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_Path__Label {
            get {
                return ResourceManager.GetString("Indexing_Path__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PhrasifyTermsContainingHyphensAndWildcards__HelpText {
            get {
                return ResourceManager.GetString("Indexing_PhrasifyTermsContainingHyphensAndWildcards__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_PhrasifyTermsContainingHyphensAndWildcards__Label {
            get {
                return ResourceManager.GetString("Indexing_PhrasifyTermsContainingHyphensAndWildcards__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PlainTextExtraction__HelpText {
            get {
                return ResourceManager.GetString("Indexing_PlainTextExtraction__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_PlainTextExtraction__Label {
            get {
                return ResourceManager.GetString("Indexing_PlainTextExtraction__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PredefinedIndexName__HelpText {
            get {
                return ResourceManager.GetString("Indexing_PredefinedIndexName__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_PredefinedIndexName__Label {
            get {
                return ResourceManager.GetString("Indexing_PredefinedIndexName__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PriorityClass__HelpText {
            get {
                return ResourceManager.GetString("Indexing_PriorityClass__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_PriorityClass__Label {
            get {
                return ResourceManager.GetString("Indexing_PriorityClass__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PriorityClass_AboveNormal__Label {
            get {
                return ResourceManager.GetString("Indexing_PriorityClass_AboveNormal__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PriorityClass_BelowNormal__Label {
            get {
                return ResourceManager.GetString("Indexing_PriorityClass_BelowNormal__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PriorityClass_High__Label {
            get {
                return ResourceManager.GetString("Indexing_PriorityClass_High__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PriorityClass_Idle__Label {
            get {
                return ResourceManager.GetString("Indexing_PriorityClass_Idle__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PriorityClass_Normal__Label {
            get {
                return ResourceManager.GetString("Indexing_PriorityClass_Normal__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PriorityClass_RealTime__Label {
            get {
                return ResourceManager.GetString("Indexing_PriorityClass_RealTime__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PrioritySearch__HelpText {
            get {
                return ResourceManager.GetString("Indexing_PrioritySearch__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_PrioritySearch__Label {
            get {
                return ResourceManager.GetString("Indexing_PrioritySearch__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PrioritySearchBoostFiledataX100__HelpText {
            get {
                return ResourceManager.GetString("Indexing_PrioritySearchBoostFiledataX100__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_PrioritySearchBoostFiledataX100__Label {
            get {
                return ResourceManager.GetString("Indexing_PrioritySearchBoostFiledataX100__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PrioritySearchBoostMetadataX100__HelpText {
            get {
                return ResourceManager.GetString("Indexing_PrioritySearchBoostMetadataX100__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_PrioritySearchBoostMetadataX100__Label {
            get {
                return ResourceManager.GetString("Indexing_PrioritySearchBoostMetadataX100__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PrioritySearchBoostTitleX100__HelpText {
            get {
                return ResourceManager.GetString("Indexing_PrioritySearchBoostTitleX100__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_PrioritySearchBoostTitleX100__Label {
            get {
                return ResourceManager.GetString("Indexing_PrioritySearchBoostTitleX100__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_PropertyDefsAsFileFields__HelpText {
            get {
                return ResourceManager.GetString("Indexing_PropertyDefsAsFileFields__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_PropertyDefsAsFileFields__Label {
            get {
                return ResourceManager.GetString("Indexing_PropertyDefsAsFileFields__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ProximitySearch__Label {
            get {
                return ResourceManager.GetString("Indexing_ProximitySearch__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ProximitySearchBoostGenericX100__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ProximitySearchBoostGenericX100__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ProximitySearchBoostGenericX100__Label {
            get {
                return ResourceManager.GetString("Indexing_ProximitySearchBoostGenericX100__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ProximitySearchBoostWithinFieldScopeX100__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ProximitySearchBoostWithinFieldScopeX100__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ProximitySearchBoostWithinFieldScopeX100__Label {
            get {
                return ResourceManager.GetString("Indexing_ProximitySearchBoostWithinFieldScopeX100__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ProximitySearchFieldName__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ProximitySearchFieldName__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ProximitySearchFieldName__Label {
            get {
                return ResourceManager.GetString("Indexing_ProximitySearchFieldName__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ProximitySearchFieldScope__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ProximitySearchFieldScope__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ProximitySearchFieldScope__Label {
            get {
                return ResourceManager.GetString("Indexing_ProximitySearchFieldScope__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ProximitySearchGeneric__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ProximitySearchGeneric__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ProximitySearchGeneric__Label {
            get {
                return ResourceManager.GetString("Indexing_ProximitySearchGeneric__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ProximitySearchMaxTerms__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ProximitySearchMaxTerms__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ProximitySearchMaxTerms__Label {
            get {
                return ResourceManager.GetString("Indexing_ProximitySearchMaxTerms__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_QueryTimeoutMs__HelpText {
            get {
                return ResourceManager.GetString("Indexing_QueryTimeoutMs__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_QueryTimeoutMs__Label {
            get {
                return ResourceManager.GetString("Indexing_QueryTimeoutMs__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_RankingAndSorting__ChildLabel {
            get {
                return ResourceManager.GetString("Indexing_RankingAndSorting__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Indexing_RankingAndSorting__HelpText {
            get {
                return ResourceManager.GetString("Indexing_RankingAndSorting__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_RankingAndSorting__Label {
            get {
                return ResourceManager.GetString("Indexing_RankingAndSorting__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_RateLimitThrottling__HelpText {
            get {
                return ResourceManager.GetString("Indexing_RateLimitThrottling__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_RateLimitThrottling__Label {
            get {
                return ResourceManager.GetString("Indexing_RateLimitThrottling__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_RateLimitThrottling_MaxPendingTasks__HelpText {
            get {
                return ResourceManager.GetString("Indexing_RateLimitThrottling_MaxPendingTasks__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_RateLimitThrottling_MaxPendingTasks__Label {
            get {
                return ResourceManager.GetString("Indexing_RateLimitThrottling_MaxPendingTasks__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_RateLimitThrottling_ThrottleInterval__HelpText {
            get {
                return ResourceManager.GetString("Indexing_RateLimitThrottling_ThrottleInterval__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_RateLimitThrottling_ThrottleInterval__Label {
            get {
                return ResourceManager.GetString("Indexing_RateLimitThrottling_ThrottleInterval__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_RecordSegmentSize__HelpText {
            get {
                return ResourceManager.GetString("Indexing_RecordSegmentSize__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_RecordSegmentSize__Label {
            get {
                return ResourceManager.GetString("Indexing_RecordSegmentSize__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_RemoveStopWords__HelpText {
            get {
                return ResourceManager.GetString("Indexing_RemoveStopWords__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_RemoveStopWords__Label {
            get {
                return ResourceManager.GetString("Indexing_RemoveStopWords__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_SamplingFieldLengthKb__HelpText {
            get {
                return ResourceManager.GetString("Indexing_SamplingFieldLengthKb__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_SamplingFieldLengthKb__Label {
            get {
                return ResourceManager.GetString("Indexing_SamplingFieldLengthKb__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_SearchClusterHost__HelpText {
            get {
                return ResourceManager.GetString("Indexing_SearchClusterHost__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_SearchClusterHost__Label {
            get {
                return ResourceManager.GetString("Indexing_SearchClusterHost__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_SearchClusterPort__HelpText {
            get {
                return ResourceManager.GetString("Indexing_SearchClusterPort__HelpText", resourceCulture);
            }
        }
    }
}
