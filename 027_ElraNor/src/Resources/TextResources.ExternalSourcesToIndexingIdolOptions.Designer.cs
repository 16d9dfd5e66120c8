namespace ElraNor.Resources {
    internal partial class TextResources {
        
        internal static string ExternalSources_MailSourcesCommon_MailSourceMaxConcurrency__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_MailSourcesCommon_MailSourceMaxConcurrency__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSourcesCommon_MailSourceMaxConcurrency__Label {
            get {
                return ResourceManager.GetString("ExternalSources_MailSourcesCommon_MailSourceMaxConcurrency__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSourcesCommon_MicrosoftServerName__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_MailSourcesCommon_MicrosoftServerName__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSourcesCommon_MicrosoftServerName__Label {
            get {
                return ResourceManager.GetString("ExternalSources_MailSourcesCommon_MicrosoftServerName__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSourcesCommon_Oauth2AuthenticationTimeout__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_MailSourcesCommon_Oauth2AuthenticationTimeout__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSourcesCommon_Oauth2AuthenticationTimeout__Label {
            get {
                return ResourceManager.GetString("ExternalSources_MailSourcesCommon_Oauth2AuthenticationTimeout__Label", resourceCulture);
            }
        }
        
        internal static string FileAccessed__HelpText {
            get {
                return ResourceManager.GetString("FileAccessed__HelpText", resourceCulture);
            }
        }
        
        internal static string FileAccessed__Label {
            get {
                return ResourceManager.GetString("FileAccessed__Label", resourceCulture);
            }
        }
        
        internal static string FileOperations__HelpText {
            get {
                return ResourceManager.GetString("FileOperations__HelpText", resourceCulture);
            }
        }
        
        internal static string FileOperations__Label {
            get {
                return ResourceManager.GetString("FileOperations__Label", resourceCulture);
            }
        }
        
        internal static string FileOperations_Copying__HelpText {
            get {
                return ResourceManager.GetString("FileOperations_Copying__HelpText", resourceCulture);
            }
        }
        
        internal static string FileOperations_Copying__Label {
            get {
                return ResourceManager.GetString("FileOperations_Copying__Label", resourceCulture);
            }
        }
        
        internal static string FileOperations_Copying_CopyFileDataBatchSize__HelpText {
            get {
                return ResourceManager.GetString("FileOperations_Copying_CopyFileDataBatchSize__HelpText", resourceCulture);
            }
        }
        
        internal static string FileOperations_Copying_CopyFileDataBatchSize__Label {
            get {
                return ResourceManager.GetString("FileOperations_Copying_CopyFileDataBatchSize__Label", resourceCulture);
            }
        }
        
        internal static string FileOperations_Copying_StreamAccessBlockSize__HelpText {
            get {
                return ResourceManager.GetString("FileOperations_Copying_StreamAccessBlockSize__HelpText", resourceCulture);
            }
        }
        
        internal static string FileOperations_Copying_StreamAccessBlockSize__Label {
            get {
                return ResourceManager.GetString("FileOperations_Copying_StreamAccessBlockSize__Label", resourceCulture);
            }
        }
        
        internal static string FileOperations_UpdateMetadataInFileOnCheckInBeforeEventHandlers__HelpText {
            get {
                return ResourceManager.GetString("FileOperations_UpdateMetadataInFileOnCheckInBeforeEventHandlers__HelpText", resourceCulture);
            }
        }
        
        internal static string FileOperations_UpdateMetadataInFileOnCheckInBeforeEventHandlers__Label {
            get {
                return ResourceManager.GetString("FileOperations_UpdateMetadataInFileOnCheckInBeforeEventHandlers__Label", resourceCulture);
            }
        }
        
        internal static string FileOperations_UpdateMetadataInFileOnCheckInSupportedExtensions__ChildLabel {
            get {
                return ResourceManager.GetString("FileOperations_UpdateMetadataInFileOnCheckInSupportedExtensions__ChildLabel", resourceCulture);
            }
        }
        
        internal static string FileOperations_UpdateMetadataInFileOnCheckInSupportedExtensions__HelpText {
            get {
                return ResourceManager.GetString("FileOperations_UpdateMetadataInFileOnCheckInSupportedExtensions__HelpText", resourceCulture);
            }
        }
        
        internal static string FileOperations_UpdateMetadataInFileOnCheckInSupportedExtensions__Label {
            get {
                return ResourceManager.GetString("FileOperations_UpdateMetadataInFileOnCheckInSupportedExtensions__Label", resourceCulture);
            }
        }
        
        internal static string FilePreviews__HelpText {
            get {
                return ResourceManager.GetString("FilePreviews__HelpText", resourceCulture);
            }
        }
        
        internal static string FilePreviews__Label {
            get {
                return ResourceManager.GetString("FilePreviews__Label", resourceCulture);
            }
        }
        
        internal static string FilePreviews_ViewerFiles__HelpText {
            get {
                return ResourceManager.GetString("FilePreviews_ViewerFiles__HelpText", resourceCulture);
            }
        }
        
        internal static string FilePreviews_ViewerFiles__Label {
            get {
                return ResourceManager.GetString("FilePreviews_ViewerFiles__Label", resourceCulture);
            }
        }
        
        internal static string FilePreviews_ViewerFiles_AllowViewerFiles__HelpText {
            get {
                return ResourceManager.GetString("FilePreviews_ViewerFiles_AllowViewerFiles__HelpText", resourceCulture);
            }
        }
        
        internal static string FilePreviews_ViewerFiles_AllowViewerFiles__Label {
            get {
                return ResourceManager.GetString("FilePreviews_ViewerFiles_AllowViewerFiles__Label", resourceCulture);
            }
        }
        
        internal static string FilePreviews_ViewerFiles_ConvertedFileTimeoutInSeconds__HelpText {
            get {
                return ResourceManager.GetString("FilePreviews_ViewerFiles_ConvertedFileTimeoutInSeconds__HelpText", resourceCulture);
            }
        }
        
        internal static string FilePreviews_ViewerFiles_ConvertedFileTimeoutInSeconds__Label {
            get {
                return ResourceManager.GetString("FilePreviews_ViewerFiles_ConvertedFileTimeoutInSeconds__Label", resourceCulture);
            }
        }
        
        internal static string FilePreviews_ViewerFiles_EnableGenerateViewerFiles__HelpText {
            get {
                return ResourceManager.GetString("FilePreviews_ViewerFiles_EnableGenerateViewerFiles__HelpText", resourceCulture);
            }
        }
        
        internal static string FilePreviews_ViewerFiles_EnableGenerateViewerFiles__Label {
            get {
                return ResourceManager.GetString("FilePreviews_ViewerFiles_EnableGenerateViewerFiles__Label", resourceCulture);
            }
        }
        
        internal static string FilePreviews_ViewerFiles_PlainTextExtractionTimeoutSeconds__HelpText {
            get {
                return ResourceManager.GetString("FilePreviews_ViewerFiles_PlainTextExtractionTimeoutSeconds__HelpText", resourceCulture);
            }
        }
        
        internal static string FilePreviews_ViewerFiles_PlainTextExtractionTimeoutSeconds__Label {
            get {
                return ResourceManager.GetString("FilePreviews_ViewerFiles_PlainTextExtractionTimeoutSeconds__Label", resourceCulture);
            }
        }
        
        internal static string FilePreviews_ViewerFiles_PlainTextLengthLimitBytes__HelpText {
            get {
                return ResourceManager.GetString("FilePreviews_ViewerFiles_PlainTextLengthLimitBytes__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PlainTextLengthLimitBytes.
        /// </summary>
        internal static string FilePreviews_ViewerFiles_PlainTextLengthLimitBytes__Label {
            get {
                return ResourceManager.GetString("FilePreviews_ViewerFiles_PlainTextLengthLimitBytes__Label", resourceCulture);
            }
        }
        
        internal static string FilePreviews_ViewerFiles_StoreViewerFilesInBlobStorage__HelpText {
            get {
                return ResourceManager.GetString("FilePreviews_ViewerFiles_StoreViewerFilesInBlobStorage__HelpText", resourceCulture);
            }
        }
        
        internal static string FilePreviews_ViewerFiles_StoreViewerFilesInBlobStorage__Label {
            get {
                return ResourceManager.GetString("FilePreviews_ViewerFiles_StoreViewerFilesInBlobStorage__Label", resourceCulture);
            }
        }
        
        internal static string FilePreviews_ViewerFiles_ViewerFileTimeoutInSeconds__HelpText {
            get {
                return ResourceManager.GetString("FilePreviews_ViewerFiles_ViewerFileTimeoutInSeconds__HelpText", resourceCulture);
            }
        }
        
        internal static string FilePreviews_ViewerFiles_ViewerFileTimeoutInSeconds__Label {
            get {
                return ResourceManager.GetString("FilePreviews_ViewerFiles_ViewerFileTimeoutInSeconds__Label", resourceCulture);
            }
        }
        
        internal static string FreeRequest__HelpText {
            get {
                return ResourceManager.GetString("FreeRequest__HelpText", resourceCulture);
            }
        }
        
        internal static string FreeRequest__Label {
            get {
                return ResourceManager.GetString("FreeRequest__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink__HelpText {
            get {
                return ResourceManager.GetString("GroundLink__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink__Label {
            get {
                return ResourceManager.GetString("GroundLink__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_CloudAgent__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_CloudAgent__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_CloudAgent__Label {
            get {
                return ResourceManager.GetString("GroundLink_CloudAgent__Label", resourceCulture);
            }
        }
        
        internal static string Indexing__Label {
            get {
                return ResourceManager.GetString("Indexing__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_AccessControlLists__HelpText {
            get {
                return ResourceManager.GetString("Indexing_AccessControlLists__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_AccessControlLists__Label {
            get {
                return ResourceManager.GetString("Indexing_AccessControlLists__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_AdditionalOptions__HelpText {
            get {
                return ResourceManager.GetString("Indexing_AdditionalOptions__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_AdditionalOptions__Label {
            get {
                return ResourceManager.GetString("Indexing_AdditionalOptions__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_AdditionalSearchIndexes__ChildLabel {
            get {
                return ResourceManager.GetString("Indexing_AdditionalSearchIndexes__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Indexing_AdditionalSearchIndexes__HelpText {
            get {
                return ResourceManager.GetString("Indexing_AdditionalSearchIndexes__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_AdditionalSearchIndexes__Label {
            get {
                return ResourceManager.GetString("Indexing_AdditionalSearchIndexes__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_AdditionalSearchIndexes_Name__HelpText {
            get {
                return ResourceManager.GetString("Indexing_AdditionalSearchIndexes_Name__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_AdditionalSearchIndexes_Name__Label {
            get {
                return ResourceManager.GetString("Indexing_AdditionalSearchIndexes_Name__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_AdminKey__HelpText {
            get {
                return ResourceManager.GetString("Indexing_AdminKey__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_AdminKey__Label {
            get {
                return ResourceManager.GetString("Indexing_AdminKey__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_AinoIndexOptions__HelpText {
            get {
                return ResourceManager.GetString("Indexing_AinoIndexOptions__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_AinoIndexOptions__Label {
            get {
                return ResourceManager.GetString("Indexing_AinoIndexOptions__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_Analyzer__HelpText {
            get {
                return ResourceManager.GetString("Indexing_Analyzer__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_Analyzer__Label {
            get {
                return ResourceManager.GetString("Indexing_Analyzer__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ApplicationId__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ApplicationId__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ApplicationId__Label {
            get {
                return ResourceManager.GetString("Indexing_ApplicationId__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_AugmentSeparators__HelpText {
            get {
                return ResourceManager.GetString("Indexing_AugmentSeparators__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_AugmentSeparators__Label {
            get {
                return ResourceManager.GetString("Indexing_AugmentSeparators__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_CanUseLanguageAnalyzer__HelpText {
            get {
                return ResourceManager.GetString("Indexing_CanUseLanguageAnalyzer__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_CanUseLanguageAnalyzer__Label {
            get {
                return ResourceManager.GetString("Indexing_CanUseLanguageAnalyzer__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_CfsBatchTimeoutInSeconds__HelpText {
            get {
                return ResourceManager.GetString("Indexing_CfsBatchTimeoutInSeconds__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_CfsBatchTimeoutInSeconds__Label {
            get {
                return ResourceManager.GetString("Indexing_CfsBatchTimeoutInSeconds__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_CfsHost__HelpText {
            get {
                return ResourceManager.GetString("Indexing_CfsHost__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_CfsHost__Label {
            get {
                return ResourceManager.GetString("Indexing_CfsHost__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_CfsIntermediateAciPort__HelpText {
            get {
                return ResourceManager.GetString("Indexing_CfsIntermediateAciPort__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_CfsIntermediateAciPort__Label {
            get {
                return ResourceManager.GetString("Indexing_CfsIntermediateAciPort__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_CfsIntermediateIndexingPort__HelpText {
            get {
                return ResourceManager.GetString("Indexing_CfsIntermediateIndexingPort__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_CfsIntermediateIndexingPort__Label {
            get {
                return ResourceManager.GetString("Indexing_CfsIntermediateIndexingPort__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_CfsPort__HelpText {
            get {
                return ResourceManager.GetString("Indexing_CfsPort__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_CfsPort__Label {
            get {
                return ResourceManager.GetString("Indexing_CfsPort__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ClientCertificates__ChildLabel {
            get {
                return ResourceManager.GetString("Indexing_ClientCertificates__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Indexing_ClientCertificates__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ClientCertificates__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ClientCertificates__Label {
            get {
                return ResourceManager.GetString("Indexing_ClientCertificates__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ClientCertificates_CertificateID__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ClientCertificates_CertificateID__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ClientCertificates_CertificateID__Label {
            get {
                return ResourceManager.GetString("Indexing_ClientCertificates_CertificateID__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_CommitAllowedOnShutdown__HelpText {
            get {
                return ResourceManager.GetString("Indexing_CommitAllowedOnShutdown__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_CommitAllowedOnShutdown__Label {
            get {
                return ResourceManager.GetString("Indexing_CommitAllowedOnShutdown__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ConfigurationType__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ConfigurationType__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ConfigurationType__Label {
            get {
                return ResourceManager.GetString("Indexing_ConfigurationType__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_DataRetrievalChunkSize__HelpText {
            get {
                return ResourceManager.GetString("Indexing_DataRetrievalChunkSize__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_DataRetrievalChunkSize__Label {
            get {
                return ResourceManager.GetString("Indexing_DataRetrievalChunkSize__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_DiminishSeparators__HelpText {
            get {
                return ResourceManager.GetString("Indexing_DiminishSeparators__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_DiminishSeparators__Label {
            get {
                return ResourceManager.GetString("Indexing_DiminishSeparators__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedAciPort__HelpText {
            get {
                return ResourceManager.GetString("Indexing_DistributedAciPort__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedAciPort__Label {
            get {
                return ResourceManager.GetString("Indexing_DistributedAciPort__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedAciPortForDah__HelpText {
            get {
                return ResourceManager.GetString("Indexing_DistributedAciPortForDah__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedAciPortForDah__Label {
            get {
                return ResourceManager.GetString("Indexing_DistributedAciPortForDah__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedAciPortForDih__HelpText {
            get {
                return ResourceManager.GetString("Indexing_DistributedAciPortForDih__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedAciPortForDih__Label {
            get {
                return ResourceManager.GetString("Indexing_DistributedAciPortForDih__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedIndexingPort__HelpText {
            get {
                return ResourceManager.GetString("Indexing_DistributedIndexingPort__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedIndexingPort__Label {
            get {
                return ResourceManager.GetString("Indexing_DistributedIndexingPort__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedIndexPropagationThreshold__HelpText {
            get {
                return ResourceManager.GetString("Indexing_DistributedIndexPropagationThreshold__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedIndexPropagationThreshold__Label {
            get {
                return ResourceManager.GetString("Indexing_DistributedIndexPropagationThreshold__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedTransferFromChangeToMainBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Indexing_DistributedTransferFromChangeToMainBatchSize__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedTransferFromChangeToMainBatchSize__Label {
            get {
                return ResourceManager.GetString("Indexing_DistributedTransferFromChangeToMainBatchSize__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedTransferFromChangeToMainBlockingTransfer__HelpText {
            get {
                return ResourceManager.GetString("Indexing_DistributedTransferFromChangeToMainBlockingTransfer__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedTransferFromChangeToMainBlockingTransfer__Label {
            get {
                return ResourceManager.GetString("Indexing_DistributedTransferFromChangeToMainBlockingTransfer__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedTransferFromMainToChangeBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Indexing_DistributedTransferFromMainToChangeBatchSize__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedTransferFromMainToChangeBatchSize__Label {
            get {
                return ResourceManager.GetString("Indexing_DistributedTransferFromMainToChangeBatchSize__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedTransferFromMainToChangeBlockingTransfer__HelpText {
            get {
                return ResourceManager.GetString("Indexing_DistributedTransferFromMainToChangeBlockingTransfer__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedTransferFromMainToChangeBlockingTransfer__Label {
            get {
                return ResourceManager.GetString("Indexing_DistributedTransferFromMainToChangeBlockingTransfer__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedTransferIntermediateSync__HelpText {
            get {
                return ResourceManager.GetString("Indexing_DistributedTransferIntermediateSync__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_DistributedTransferIntermediateSync__Label {
            get {
                return ResourceManager.GetString("Indexing_DistributedTransferIntermediateSync__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_DoNotSend__HelpText {
            get {
                return ResourceManager.GetString("Indexing_DoNotSend__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_DoNotSend__Label {
            get {
                return ResourceManager.GetString("Indexing_DoNotSend__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_EnableCombinedOutput__HelpText {
            get {
                return ResourceManager.GetString("Indexing_EnableCombinedOutput__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_EnableCombinedOutput__Label {
            get {
                return ResourceManager.GetString("Indexing_EnableCombinedOutput__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_Enabled__HelpText {
            get {
                return ResourceManager.GetString("Indexing_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_Enabled__Label {
            get {
                return ResourceManager.GetString("Indexing_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_EnabledForIndexing__HelpText {
            get {
                return ResourceManager.GetString("Indexing_EnabledForIndexing__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_EnabledForIndexing__Label {
            get {
                return ResourceManager.GetString("Indexing_EnabledForIndexing__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_EnabledForSearching__HelpText {
            get {
                return ResourceManager.GetString("Indexing_EnabledForSearching__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_EnabledForSearching__Label {
            get {
                return ResourceManager.GetString("Indexing_EnabledForSearching__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_EnableDRECompactAfterPropagatingDailyToMain__HelpText {
            get {
                return ResourceManager.GetString("Indexing_EnableDRECompactAfterPropagatingDailyToMain__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_EnableDRECompactAfterPropagatingDailyToMain__Label {
            get {
                return ResourceManager.GetString("Indexing_EnableDRECompactAfterPropagatingDailyToMain__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_EnableDreCompactDuringOptimizeVault__HelpText {
            get {
                return ResourceManager.GetString("Indexing_EnableDreCompactDuringOptimizeVault__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_EnableDreCompactDuringOptimizeVault__Label {
            get {
                return ResourceManager.GetString("Indexing_EnableDreCompactDuringOptimizeVault__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_EnableFiledataIndexing__HelpText {
            get {
                return ResourceManager.GetString("Indexing_EnableFiledataIndexing__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_EnableFiledataIndexing__Label {
            get {
                return ResourceManager.GetString("Indexing_EnableFiledataIndexing__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_EnableFullObjectCombinedOutput__HelpText {
            get {
                return ResourceManager.GetString("Indexing_EnableFullObjectCombinedOutput__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_EnableFullObjectCombinedOutput__Label {
            get {
                return ResourceManager.GetString("Indexing_EnableFullObjectCombinedOutput__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_EnableMetadataIndexing__HelpText {
            get {
                return ResourceManager.GetString("Indexing_EnableMetadataIndexing__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_EnableMetadataIndexing__Label {
            get {
                return ResourceManager.GetString("Indexing_EnableMetadataIndexing__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_EndpointOptions__Label {
            get {
                return ResourceManager.GetString("Indexing_EndpointOptions__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ExternalRepository__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ExternalRepository__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ExternalRepository__Label {
            get {
                return ResourceManager.GetString("Indexing_ExternalRepository__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_FiledataIndexingBatchSize__HelpText {
            get {
                return ResourceManager.GetString("Indexing_FiledataIndexingBatchSize__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_FiledataIndexingBatchSize__Label {
            get {
                return ResourceManager.GetString("Indexing_FiledataIndexingBatchSize__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_FiledataIndexingBatchSizeKb__HelpText {
            get {
                return ResourceManager.GetString("Indexing_FiledataIndexingBatchSizeKb__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_FiledataIndexingBatchSizeKb__Label {
            get {
                return ResourceManager.GetString("Indexing_FiledataIndexingBatchSizeKb__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_FiledataIndexingCfsOutputMonitoringDelayCount__HelpText {
            get {
                return ResourceManager.GetString("Indexing_FiledataIndexingCfsOutputMonitoringDelayCount__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_FiledataIndexingCfsOutputMonitoringDelayCount__Label {
            get {
                return ResourceManager.GetString("Indexing_FiledataIndexingCfsOutputMonitoringDelayCount__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_FilterableTextProperties__HelpText {
            get {
                return ResourceManager.GetString("Indexing_FilterableTextProperties__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_FilterableTextProperties__Label {
            get {
                return ResourceManager.GetString("Indexing_FilterableTextProperties__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_FlattenAcls__HelpText {
            get {
                return ResourceManager.GetString("Indexing_FlattenAcls__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_FlattenAcls__Label {
            get {
                return ResourceManager.GetString("Indexing_FlattenAcls__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ForceMainIndexAsTarget__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ForceMainIndexAsTarget__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ForceMainIndexAsTarget__Label {
            get {
                return ResourceManager.GetString("Indexing_ForceMainIndexAsTarget__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ForceOnlySpecificObjectTypesSearchedSeparately__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ForceOnlySpecificObjectTypesSearchedSeparately__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ForceOnlySpecificObjectTypesSearchedSeparately__Label {
            get {
                return ResourceManager.GetString("Indexing_ForceOnlySpecificObjectTypesSearchedSeparately__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ForceSingleModeAfterRebuild__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ForceSingleModeAfterRebuild__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ForceSingleModeAfterRebuild__Label {
            get {
                return ResourceManager.GetString("Indexing_ForceSingleModeAfterRebuild__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_GlobalSorting__HelpText {
            get {
                return ResourceManager.GetString("Indexing_GlobalSorting__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_GlobalSorting__Label {
            get {
                return ResourceManager.GetString("Indexing_GlobalSorting__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_GlobalSorting_SortableProperties__HelpText {
            get {
                return ResourceManager.GetString("Indexing_GlobalSorting_SortableProperties__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_GlobalSorting_SortableProperties__Label {
            get {
                return ResourceManager.GetString("Indexing_GlobalSorting_SortableProperties__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_GlobalSorting_UseDefault__HelpText {
            get {
                return ResourceManager.GetString("Indexing_GlobalSorting_UseDefault__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_GlobalSorting_UseDefault__Label {
            get {
                return ResourceManager.GetString("Indexing_GlobalSorting_UseDefault__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_HyphenSeparators__HelpText {
            get {
                return ResourceManager.GetString("Indexing_HyphenSeparators__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_HyphenSeparators__Label {
            get {
                return ResourceManager.GetString("Indexing_HyphenSeparators__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_IdolOptions__HelpText {
            get {
                return ResourceManager.GetString("Indexing_IdolOptions__HelpText", resourceCulture);
            }
        }
    }
}
