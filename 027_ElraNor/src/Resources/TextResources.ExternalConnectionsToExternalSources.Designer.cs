namespace ElraNor.Resources {
    internal partial class TextResources {
        
        internal static string ExternalConnections_ObjectTypes_ExtDbForcedRefreshType__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_ExtDbForcedRefreshType__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_ExtDbReadLocalPropertyValuesWithSeparateQuery__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_ExtDbReadLocalPropertyValuesWithSeparateQuery__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_ExtDbReadLocalPropertyValuesWithSeparateQuery__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_ExtDbReadLocalPropertyValuesWithSeparateQuery__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_NumOfFailedObjectsAllowed__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_NumOfFailedObjectsAllowed__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_NumOfFailedObjectsAllowed__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_NumOfFailedObjectsAllowed__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_ObjType__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_ObjType__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_ObjType__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_ObjType__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_RefreshTimeFiltering__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_RefreshTimeFiltering__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_RefreshTimeFiltering__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_RefreshTimeFiltering__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringEnabled__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringEnabled__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringEnabled" +
                        "__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringNightly__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringNightly" +
                        "__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringNightly__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringNightly" +
                        "__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringSafetyMarginInSeconds__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringSafetyMa" +
                        "rginInSeconds__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringSafetyMarginInSeconds__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringSafetyMa" +
                        "rginInSeconds__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringSelectStatement__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringSelectSta" +
                        "tement__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringSelectStatement__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringSelectSta" +
                        "tement__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_TimeoutForFullRefreshInSeconds__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_TimeoutForFullRefreshInSeconds__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_TimeoutForFullRefreshInSeconds__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_TimeoutForFullRefreshInSeconds__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_TimeoutForQuickRefreshInSeconds__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_TimeoutForQuickRefreshInSeconds__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_ObjectTypes_TimeoutForQuickRefreshInSeconds__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_ObjectTypes_TimeoutForQuickRefreshInSeconds__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_QuickRefresh__ChildLabel {
            get {
                return ResourceManager.GetString("ExternalConnections_QuickRefresh__ChildLabel", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_QuickRefresh__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_QuickRefresh__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_QuickRefresh__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_QuickRefresh__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_QuickRefresh_ObjectType__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_QuickRefresh_ObjectType__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_QuickRefresh_ObjectType__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_QuickRefresh_ObjectType__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_QuickRefresh_Sql__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_QuickRefresh_Sql__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_QuickRefresh_Sql__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_QuickRefresh_Sql__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_RefreshLog__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_RefreshLog__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_RefreshLog__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_RefreshLog__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_RefreshLog_EnableVerboseLoggingExternalObjectTypes__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_RefreshLog_EnableVerboseLoggingExternalObjectTypes__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_RefreshLog_EnableVerboseLoggingExternalObjectTypes__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_RefreshLog_EnableVerboseLoggingExternalObjectTypes__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_RefreshLog_ExternalObjectTypeRefreshLogDir__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_RefreshLog_ExternalObjectTypeRefreshLogDir__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_RefreshLog_ExternalObjectTypeRefreshLogDir__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_RefreshLog_ExternalObjectTypeRefreshLogDir__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_RefreshLog_LoggingEnabledForExternalObjectTypes__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_RefreshLog_LoggingEnabledForExternalObjectTypes__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_RefreshLog_LoggingEnabledForExternalObjectTypes__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_RefreshLog_LoggingEnabledForExternalObjectTypes__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_SkipSubitemsWithoutOwners__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_SkipSubitemsWithoutOwners__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_SkipSubitemsWithoutOwners__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_SkipSubitemsWithoutOwners__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_TimeoutForFullRefreshInSeconds__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_TimeoutForFullRefreshInSeconds__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_TimeoutForFullRefreshInSeconds__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_TimeoutForFullRefreshInSeconds__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_TimeoutForQuickRefreshInSeconds__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_TimeoutForQuickRefreshInSeconds__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_TimeoutForQuickRefreshInSeconds__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_TimeoutForQuickRefreshInSeconds__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Enabled__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Enabled__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers__ChildLabel {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers__ChildLabel", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers_AdditionalAttributeWhiteList__ChildLabel {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers_AdditionalAttributeWhiteList__ChildLabel", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers_AdditionalAttributeWhiteList__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers_AdditionalAttributeWhiteList__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers_AdditionalAttributeWhiteList__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers_AdditionalAttributeWhiteList__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers_AttributeWhiteList__ChildLabel {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers_AttributeWhiteList__ChildLabel", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers_AttributeWhiteList__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers_AttributeWhiteList__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers_AttributeWhiteList__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers_AttributeWhiteList__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers_Name__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers_Name__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers_Name__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers_Name__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers_Settings__ChildLabel {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers_Settings__ChildLabel", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers_Settings__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers_Settings__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers_Settings__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers_Settings__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers_Settings_Name__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers_Settings_Name__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers_Settings_Name__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers_Settings_Name__Label", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers_Settings_Value__ChildLabel {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers_Settings_Value__ChildLabel", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers_Settings_Value__HelpText {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers_Settings_Value__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalConnections_Whitelisting_Providers_Settings_Value__Label {
            get {
                return ResourceManager.GetString("ExternalConnections_Whitelisting_Providers_Settings_Value__Label", resourceCulture);
            }
        }
        
        internal static string ExternalRepositories__HelpText {
            get {
                return ResourceManager.GetString("ExternalRepositories__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalRepositories__Label {
            get {
                return ResourceManager.GetString("ExternalRepositories__Label", resourceCulture);
            }
        }
        
        internal static string ExternalRepositories_CreateGroupsBasedOnExternalSubjects__HelpText {
            get {
                return ResourceManager.GetString("ExternalRepositories_CreateGroupsBasedOnExternalSubjects__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalRepositories_CreateGroupsBasedOnExternalSubjects__Label {
            get {
                return ResourceManager.GetString("ExternalRepositories_CreateGroupsBasedOnExternalSubjects__Label", resourceCulture);
            }
        }
        
        internal static string ExternalRepositories_FixedMaxResultsCountForExternalFolders__HelpText {
            get {
                return ResourceManager.GetString("ExternalRepositories_FixedMaxResultsCountForExternalFolders__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalRepositories_FixedMaxResultsCountForExternalFolders__Label {
            get {
                return ResourceManager.GetString("ExternalRepositories_FixedMaxResultsCountForExternalFolders__Label", resourceCulture);
            }
        }
        
        internal static string ExternalRepositories_MaxNumberOfConnections__HelpText {
            get {
                return ResourceManager.GetString("ExternalRepositories_MaxNumberOfConnections__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalRepositories_MaxNumberOfConnections__Label {
            get {
                return ResourceManager.GetString("ExternalRepositories_MaxNumberOfConnections__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSharing__HelpText {
            get {
                return ResourceManager.GetString("ExternalSharing__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSharing__Label {
            get {
                return ResourceManager.GetString("ExternalSharing__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSharing_AllowSharingToAnyoneWithLink__HelpText {
            get {
                return ResourceManager.GetString("ExternalSharing_AllowSharingToAnyoneWithLink__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSharing_AllowSharingToAnyoneWithLink__Label {
            get {
                return ResourceManager.GetString("ExternalSharing_AllowSharingToAnyoneWithLink__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources__Label {
            get {
                return ResourceManager.GetString("ExternalSources__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_DuplicationDetection__ChildLabel {
            get {
                return ResourceManager.GetString("ExternalSources_DuplicationDetection__ChildLabel", resourceCulture);
            }
        }
        
        internal static string ExternalSources_DuplicationDetection__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_DuplicationDetection__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_DuplicationDetection__Label {
            get {
                return ResourceManager.GetString("ExternalSources_DuplicationDetection__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor__Label {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_AllowWhitespaceInExternalFileName__Label {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_AllowWhitespaceInExternalFileName__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_AllowWhitespaceInExternalFileName_HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_AllowWhitespaceInExternalFileName_HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_DateLocaleId__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_DateLocaleId__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_DateLocaleId__Label {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_DateLocaleId__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_DeleteFileWithoutSuffix__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_DeleteFileWithoutSuffix__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_DeleteFileWithoutSuffix__Label {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_DeleteFileWithoutSuffix__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_DuplicationDetection__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_DuplicationDetection__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_DuplicationDetection__Label {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_DuplicationDetection__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_DuplicationDetectionEnable__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_DuplicationDetectionEnable__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_DuplicationDetectionEnable__Label {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_DuplicationDetectionEnable__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_DuplicationDetectionFileSourceSet__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_DuplicationDetectionFileSourceSet__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_DuplicationDetectionFileSourceSet__Label {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_DuplicationDetectionFileSourceSet__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_DuplicationDetectionUseOriginalPath__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_DuplicationDetectionUseOriginalPath__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_DuplicationDetectionUseOriginalPath__Label {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_DuplicationDetectionUseOriginalPath__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_IncludeBodyStructure__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_IncludeBodyStructure__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_IncludeBodyStructure__Label {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_IncludeBodyStructure__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_MaxDocCreationsInBatch__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_MaxDocCreationsInBatch__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_MaxDocCreationsInBatch__Label {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_MaxDocCreationsInBatch__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_MaxMailImportRecoveryCount__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_MaxMailImportRecoveryCount__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_MaxMailImportRecoveryCount__Label {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_MaxMailImportRecoveryCount__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_MaxOcrOperationsInBatch__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_MaxOcrOperationsInBatch__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_MaxOcrOperationsInBatch__Label {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_MaxOcrOperationsInBatch__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_UseXmlFileWithoutSuffix__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_UseXmlFileWithoutSuffix__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_UseXmlFileWithoutSuffix__Label {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_UseXmlFileWithoutSuffix__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_UseXmlFileWithSuffix__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_UseXmlFileWithSuffix__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_FileMonitor_UseXmlFileWithSuffix__Label {
            get {
                return ResourceManager.GetString("ExternalSources_FileMonitor_UseXmlFileWithSuffix__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSources__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_MailSources__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSources__Label {
            get {
                return ResourceManager.GetString("ExternalSources_MailSources__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSources_MailSourceSpecificSettings__ChildLabel {
            get {
                return ResourceManager.GetString("ExternalSources_MailSources_MailSourceSpecificSettings__ChildLabel", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSources_MailSourceSpecificSettings__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_MailSources_MailSourceSpecificSettings__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSources_MailSourceSpecificSettings__Label {
            get {
                return ResourceManager.GetString("ExternalSources_MailSources_MailSourceSpecificSettings__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSources_MailSourceSpecificSettings_Name__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_MailSources_MailSourceSpecificSettings_Name__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSources_MailSourceSpecificSettings_Name__Label {
            get {
                return ResourceManager.GetString("ExternalSources_MailSources_MailSourceSpecificSettings_Name__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSources_MailSourceSpecificSettings_StoreEmailInRawEmlFormat__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_MailSources_MailSourceSpecificSettings_StoreEmailInRawEmlFormat__Help" +
                        "Text", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSources_MailSourceSpecificSettings_StoreEmailInRawEmlFormat__Label {
            get {
                return ResourceManager.GetString("ExternalSources_MailSources_MailSourceSpecificSettings_StoreEmailInRawEmlFormat__Labe" +
                        "l", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSources_PreserveFailedEmailTempFiles__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_MailSources_PreserveFailedEmailTempFiles__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSources_PreserveFailedEmailTempFiles__Label {
            get {
                return ResourceManager.GetString("ExternalSources_MailSources_PreserveFailedEmailTempFiles__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSources_PreserveProcessedEmailTempFiles__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_MailSources_PreserveProcessedEmailTempFiles__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSources_PreserveProcessedEmailTempFiles__Label {
            get {
                return ResourceManager.GetString("ExternalSources_MailSources_PreserveProcessedEmailTempFiles__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSourcesCommon__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_MailSourcesCommon__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSourcesCommon__Label {
            get {
                return ResourceManager.GetString("ExternalSources_MailSourcesCommon__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSourcesCommon_GoogleImap4ServerName__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_MailSourcesCommon_GoogleImap4ServerName__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSourcesCommon_GoogleImap4ServerName__Label {
            get {
                return ResourceManager.GetString("ExternalSources_MailSourcesCommon_GoogleImap4ServerName__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSourcesCommon_GoogleServerName__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_MailSourcesCommon_GoogleServerName__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSourcesCommon_GoogleServerName__Label {
            get {
                return ResourceManager.GetString("ExternalSources_MailSourcesCommon_GoogleServerName__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSourcesCommon_MailServiceDownloadTimeout__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_MailSourcesCommon_MailServiceDownloadTimeout__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSourcesCommon_MailServiceDownloadTimeout__Label {
            get {
                return ResourceManager.GetString("ExternalSources_MailSourcesCommon_MailServiceDownloadTimeout__Label", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSourcesCommon_MailServiceTimeout__HelpText {
            get {
                return ResourceManager.GetString("ExternalSources_MailSourcesCommon_MailServiceTimeout__HelpText", resourceCulture);
            }
        }
        
        internal static string ExternalSources_MailSourcesCommon_MailServiceTimeout__Label {
            get {
                return ResourceManager.GetString("ExternalSources_MailSourcesCommon_MailServiceTimeout__Label", resourceCulture);
            }
        }
    }
}
