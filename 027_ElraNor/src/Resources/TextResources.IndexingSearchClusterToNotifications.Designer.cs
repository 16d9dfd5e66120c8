namespace ElraNor.Resources {
    internal partial class TextResources {
        
        internal static string Indexing_SearchClusterPort__Label {
            get {
                return ResourceManager.GetString("Indexing_SearchClusterPort__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_SearchClusters__ChildLabel {
            get {
                return ResourceManager.GetString("Indexing_SearchClusters__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Indexing_SearchClusters__HelpText {
            get {
                return ResourceManager.GetString("Indexing_SearchClusters__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_SearchClusters__Label {
            get {
                return ResourceManager.GetString("Indexing_SearchClusters__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_SearchEngine_AinoSearch__Label {
            get {
                return ResourceManager.GetString("Indexing_SearchEngine_AinoSearch__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_SearchEngine_AzureSearch__Label {
            get {
                return ResourceManager.GetString("Indexing_SearchEngine_AzureSearch__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_SearchEngine_DtSearch__Label {
            get {
                return ResourceManager.GetString("Indexing_SearchEngine_DtSearch__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_SearchEngine_Idol__Label {
            get {
                return ResourceManager.GetString("Indexing_SearchEngine_Idol__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_SearchEngine_SmartSearch__Label {
            get {
                return ResourceManager.GetString("Indexing_SearchEngine_SmartSearch__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_Searches__HelpText {
            get {
                return ResourceManager.GetString("Indexing_Searches__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_Searches__Label {
            get {
                return ResourceManager.GetString("Indexing_Searches__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_SecurityType__HelpText {
            get {
                return ResourceManager.GetString("Indexing_SecurityType__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_SecurityType__Label {
            get {
                return ResourceManager.GetString("Indexing_SecurityType__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_SeparateMetadataNode__HelpText {
            get {
                return ResourceManager.GetString("Indexing_SeparateMetadataNode__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_SeparateMetadataNode__Label {
            get {
                return ResourceManager.GetString("Indexing_SeparateMetadataNode__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ServiceDomain__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ServiceDomain__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ServiceDomain__Label {
            get {
                return ResourceManager.GetString("Indexing_ServiceDomain__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ServiceName__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ServiceName__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ServiceName__Label {
            get {
                return ResourceManager.GetString("Indexing_ServiceName__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_ServiceType__HelpText {
            get {
                return ResourceManager.GetString("Indexing_ServiceType__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_ServiceType__Label {
            get {
                return ResourceManager.GetString("Indexing_ServiceType__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_SinglePipeline__HelpText {
            get {
                return ResourceManager.GetString("Indexing_SinglePipeline__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_SinglePipeline__Label {
            get {
                return ResourceManager.GetString("Indexing_SinglePipeline__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_SmartSearchOptions__HelpText {
            get {
                return ResourceManager.GetString("Indexing_SmartSearchOptions__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_SmartSearchOptions__Label {
            get {
                return ResourceManager.GetString("Indexing_SmartSearchOptions__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_SplitMFDs__HelpText {
            get {
                return ResourceManager.GetString("Indexing_SplitMFDs__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_SplitMFDs__Label {
            get {
                return ResourceManager.GetString("Indexing_SplitMFDs__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_SurplusForMaxResults__HelpText {
            get {
                return ResourceManager.GetString("Indexing_SurplusForMaxResults__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_SurplusForMaxResults__Label {
            get {
                return ResourceManager.GetString("Indexing_SurplusForMaxResults__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_UseCFS__HelpText {
            get {
                return ResourceManager.GetString("Indexing_UseCFS__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_UseCFS__Label {
            get {
                return ResourceManager.GetString("Indexing_UseCFS__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_UseCfsIntermediateIndex__HelpText {
            get {
                return ResourceManager.GetString("Indexing_UseCfsIntermediateIndex__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_UseCfsIntermediateIndex__Label {
            get {
                return ResourceManager.GetString("Indexing_UseCfsIntermediateIndex__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_UseCombinedRelevanceSort__HelpText {
            get {
                return ResourceManager.GetString("Indexing_UseCombinedRelevanceSort__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_UseCombinedRelevanceSort__Label {
            get {
                return ResourceManager.GetString("Indexing_UseCombinedRelevanceSort__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_UseFlattenedAclsInSearch__HelpText {
            get {
                return ResourceManager.GetString("Indexing_UseFlattenedAclsInSearch__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_UseFlattenedAclsInSearch__Label {
            get {
                return ResourceManager.GetString("Indexing_UseFlattenedAclsInSearch__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_UseHttps__HelpText {
            get {
                return ResourceManager.GetString("Indexing_UseHttps__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_UseHttps__Label {
            get {
                return ResourceManager.GetString("Indexing_UseHttps__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_UseIndexedObjectData__HelpText {
            get {
                return ResourceManager.GetString("Indexing_UseIndexedObjectData__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_UseIndexedObjectData__Label {
            get {
                return ResourceManager.GetString("Indexing_UseIndexedObjectData__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_UseLanguageAnalysis__HelpText {
            get {
                return ResourceManager.GetString("Indexing_UseLanguageAnalysis__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_UseLanguageAnalysis__Label {
            get {
                return ResourceManager.GetString("Indexing_UseLanguageAnalysis__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_UserGroupsToKeep__HelpText {
            get {
                return ResourceManager.GetString("Indexing_UserGroupsToKeep__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_UserGroupsToKeep__Label {
            get {
                return ResourceManager.GetString("Indexing_UserGroupsToKeep__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_UseSynonymSearch__HelpText {
            get {
                return ResourceManager.GetString("Indexing_UseSynonymSearch__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_UseSynonymSearch__Label {
            get {
                return ResourceManager.GetString("Indexing_UseSynonymSearch__Label", resourceCulture);
            }
        }
        
        internal static string Indexing_UseTotalResults__HelpText {
            get {
                return ResourceManager.GetString("Indexing_UseTotalResults__HelpText", resourceCulture);
            }
        }
        
        internal static string Indexing_UseTotalResults__Label {
            get {
                return ResourceManager.GetString("Indexing_UseTotalResults__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} ({2} bytes) is smaller than {1} ({3} KB)..
        /// </summary>
        internal static string Indexing_Warnings_Max_Preview_Size_Smaller_Than_Single_File_Length {
            get {
                return ResourceManager.GetString("Indexing_Warnings_Max_Preview_Size_Smaller_Than_Single_File_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} ({2} bytes) is smaller than {1} ({3} KB)..
        /// </summary>
        internal static string Indexing_Warnings_Max_Record_Len_Smaller_Than_Total_File_Len {
            get {
                return ResourceManager.GetString("Indexing_Warnings_Max_Record_Len_Smaller_Than_Total_File_Len", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} ({2} KB) is smaller than {1} ({3} KB)..
        /// </summary>
        internal static string Indexing_Warnings_Total_Files_Length_Smaller_Than_Single_File_Length {
            get {
                return ResourceManager.GetString("Indexing_Warnings_Total_Files_Length_Smaller_Than_Single_File_Length", resourceCulture);
            }
        }
        
        internal static string IntelligenceServices__HelpText {
            get {
                return ResourceManager.GetString("IntelligenceServices__HelpText", resourceCulture);
            }
        }
        
        internal static string IntelligenceServices__Label {
            get {
                return ResourceManager.GetString("IntelligenceServices__Label", resourceCulture);
            }
        }
        
        internal static string IntelligenceServices_UseCache__HelpText {
            get {
                return ResourceManager.GetString("IntelligenceServices_UseCache__HelpText", resourceCulture);
            }
        }
        
        internal static string IntelligenceServices_UseCache__Label {
            get {
                return ResourceManager.GetString("IntelligenceServices_UseCache__Label", resourceCulture);
            }
        }
        
        internal static string LicensePrevents21CFRPart11__HelpText {
            get {
                return ResourceManager.GetString("LicensePrevents21CFRPart11__HelpText", resourceCulture);
            }
        }
        
        internal static string LicensePrevents21CFRPart11__Label {
            get {
                return ResourceManager.GetString("LicensePrevents21CFRPart11__Label", resourceCulture);
            }
        }
        
        internal static string LogIn__HelpText {
            get {
                return ResourceManager.GetString("LogIn__HelpText", resourceCulture);
            }
        }
        
        internal static string LogIn__Label {
            get {
                return ResourceManager.GetString("LogIn__Label", resourceCulture);
            }
        }
        
        internal static string LogOut__HelpText {
            get {
                return ResourceManager.GetString("LogOut__HelpText", resourceCulture);
            }
        }
        
        internal static string LogOut__Label {
            get {
                return ResourceManager.GetString("LogOut__Label", resourceCulture);
            }
        }
        
        internal static string MasterStorage__HelpText {
            get {
                return ResourceManager.GetString("MasterStorage__HelpText", resourceCulture);
            }
        }
        
        internal static string MasterStorage__Label {
            get {
                return ResourceManager.GetString("MasterStorage__Label", resourceCulture);
            }
        }
        
        internal static string MasterStorage_AutomaticVersionTimeLimitMinutes__HelpText {
            get {
                return ResourceManager.GetString("MasterStorage_AutomaticVersionTimeLimitMinutes__HelpText", resourceCulture);
            }
        }
        
        internal static string MasterStorage_AutomaticVersionTimeLimitMinutes__Label {
            get {
                return ResourceManager.GetString("MasterStorage_AutomaticVersionTimeLimitMinutes__Label", resourceCulture);
            }
        }
        
        internal static string MasterStorage_BlockSize__HelpText {
            get {
                return ResourceManager.GetString("MasterStorage_BlockSize__HelpText", resourceCulture);
            }
        }
        
        internal static string MasterStorage_BlockSize__Label {
            get {
                return ResourceManager.GetString("MasterStorage_BlockSize__Label", resourceCulture);
            }
        }
        
        internal static string MasterStorage_ConnectTimeout__HelpText {
            get {
                return ResourceManager.GetString("MasterStorage_ConnectTimeout__HelpText", resourceCulture);
            }
        }
        
        internal static string MasterStorage_ConnectTimeout__Label {
            get {
                return ResourceManager.GetString("MasterStorage_ConnectTimeout__Label", resourceCulture);
            }
        }
        
        internal static string MasterStorage_DiscardTimeLimitMinutes__HelpText {
            get {
                return ResourceManager.GetString("MasterStorage_DiscardTimeLimitMinutes__HelpText", resourceCulture);
            }
        }
        
        internal static string MasterStorage_DiscardTimeLimitMinutes__Label {
            get {
                return ResourceManager.GetString("MasterStorage_DiscardTimeLimitMinutes__Label", resourceCulture);
            }
        }
        
        internal static string MasterStorage_MaxSingleOperationBlobSize__HelpText {
            get {
                return ResourceManager.GetString("MasterStorage_MaxSingleOperationBlobSize__HelpText", resourceCulture);
            }
        }
        
        internal static string MasterStorage_MaxSingleOperationBlobSize__Label {
            get {
                return ResourceManager.GetString("MasterStorage_MaxSingleOperationBlobSize__Label", resourceCulture);
            }
        }
        
        internal static string MasterStorage_ReceiveTimeout__HelpText {
            get {
                return ResourceManager.GetString("MasterStorage_ReceiveTimeout__HelpText", resourceCulture);
            }
        }
        
        internal static string MasterStorage_ReceiveTimeout__Label {
            get {
                return ResourceManager.GetString("MasterStorage_ReceiveTimeout__Label", resourceCulture);
            }
        }
        
        internal static string MasterStorage_ResolveTimeout__HelpText {
            get {
                return ResourceManager.GetString("MasterStorage_ResolveTimeout__HelpText", resourceCulture);
            }
        }
        
        internal static string MasterStorage_ResolveTimeout__Label {
            get {
                return ResourceManager.GetString("MasterStorage_ResolveTimeout__Label", resourceCulture);
            }
        }
        
        internal static string MasterStorage_SendTimeout__HelpText {
            get {
                return ResourceManager.GetString("MasterStorage_SendTimeout__HelpText", resourceCulture);
            }
        }
        
        internal static string MasterStorage_SendTimeout__Label {
            get {
                return ResourceManager.GetString("MasterStorage_SendTimeout__Label", resourceCulture);
            }
        }
        
        internal static string MasterStorage_VersionCheckIntervalSeconds__HelpText {
            get {
                return ResourceManager.GetString("MasterStorage_VersionCheckIntervalSeconds__HelpText", resourceCulture);
            }
        }
        
        internal static string MasterStorage_VersionCheckIntervalSeconds__Label {
            get {
                return ResourceManager.GetString("MasterStorage_VersionCheckIntervalSeconds__Label", resourceCulture);
            }
        }
        
        internal static string MatchNotificationFilter__HelpText {
            get {
                return ResourceManager.GetString("MatchNotificationFilter__HelpText", resourceCulture);
            }
        }
        
        internal static string MatchNotificationFilter__Label {
            get {
                return ResourceManager.GetString("MatchNotificationFilter__Label", resourceCulture);
            }
        }
        
        internal static string MetadataStructureCache__HelpText {
            get {
                return ResourceManager.GetString("MetadataStructureCache__HelpText", resourceCulture);
            }
        }
        
        internal static string MetadataStructureCache__Label {
            get {
                return ResourceManager.GetString("MetadataStructureCache__Label", resourceCulture);
            }
        }
        
        internal static string MetadataStructureCache_CacheTimeoutInSeconds__HelpText {
            get {
                return ResourceManager.GetString("MetadataStructureCache_CacheTimeoutInSeconds__HelpText", resourceCulture);
            }
        }
        
        internal static string MetadataStructureCache_CacheTimeoutInSeconds__Label {
            get {
                return ResourceManager.GetString("MetadataStructureCache_CacheTimeoutInSeconds__Label", resourceCulture);
            }
        }
        
        internal static string MetadataStructureCache_LogFolder__HelpText {
            get {
                return ResourceManager.GetString("MetadataStructureCache_LogFolder__HelpText", resourceCulture);
            }
        }
        
        internal static string MetadataStructureCache_LogFolder__Label {
            get {
                return ResourceManager.GetString("MetadataStructureCache_LogFolder__Label", resourceCulture);
            }
        }
        
        internal static string MFilesAddinSettings__Label {
            get {
                return ResourceManager.GetString("MFilesAddinSettings__Label", resourceCulture);
            }
        }
        
        internal static string MultiFileDocuments__HelpText {
            get {
                return ResourceManager.GetString("MultiFileDocuments__HelpText", resourceCulture);
            }
        }
        
        internal static string MultiFileDocuments__Label {
            get {
                return ResourceManager.GetString("MultiFileDocuments__Label", resourceCulture);
            }
        }
        
        internal static string MultiFileDocuments_PrimaryFiles__ChildLabel {
            get {
                return ResourceManager.GetString("MultiFileDocuments_PrimaryFiles__ChildLabel", resourceCulture);
            }
        }
        
        internal static string MultiFileDocuments_PrimaryFiles__HelpText {
            get {
                return ResourceManager.GetString("MultiFileDocuments_PrimaryFiles__HelpText", resourceCulture);
            }
        }
        
        internal static string MultiFileDocuments_PrimaryFiles__Label {
            get {
                return ResourceManager.GetString("MultiFileDocuments_PrimaryFiles__Label", resourceCulture);
            }
        }
        
        internal static string MultiFileDocuments_PrimaryFiles_Class__HelpText {
            get {
                return ResourceManager.GetString("MultiFileDocuments_PrimaryFiles_Class__HelpText", resourceCulture);
            }
        }
        
        internal static string MultiFileDocuments_PrimaryFiles_Class__Label {
            get {
                return ResourceManager.GetString("MultiFileDocuments_PrimaryFiles_Class__Label", resourceCulture);
            }
        }
        
        internal static string MultiFileDocuments_PrimaryFiles_Filters__ChildLabel {
            get {
                return ResourceManager.GetString("MultiFileDocuments_PrimaryFiles_Filters__ChildLabel", resourceCulture);
            }
        }
        
        internal static string MultiFileDocuments_PrimaryFiles_Filters__HelpText {
            get {
                return ResourceManager.GetString("MultiFileDocuments_PrimaryFiles_Filters__HelpText", resourceCulture);
            }
        }
        
        internal static string MultiFileDocuments_PrimaryFiles_Filters__Label {
            get {
                return ResourceManager.GetString("MultiFileDocuments_PrimaryFiles_Filters__Label", resourceCulture);
            }
        }
        
        internal static string MultiFileDocuments_PrimaryFiles_Filters_Filter__HelpText {
            get {
                return ResourceManager.GetString("MultiFileDocuments_PrimaryFiles_Filters_Filter__HelpText", resourceCulture);
            }
        }
        
        internal static string MultiFileDocuments_PrimaryFiles_Filters_Filter__Label {
            get {
                return ResourceManager.GetString("MultiFileDocuments_PrimaryFiles_Filters_Filter__Label", resourceCulture);
            }
        }
        
        internal static string MultipleUserGroupsDeleted__HelpText {
            get {
                return ResourceManager.GetString("MultipleUserGroupsDeleted__HelpText", resourceCulture);
            }
        }
        
        internal static string MultipleUserGroupsDeleted__Label {
            get {
                return ResourceManager.GetString("MultipleUserGroupsDeleted__Label", resourceCulture);
            }
        }
        
        internal static string NamedACLChanged__HelpText {
            get {
                return ResourceManager.GetString("NamedACLChanged__HelpText", resourceCulture);
            }
        }
        
        internal static string NamedACLChanged__Label {
            get {
                return ResourceManager.GetString("NamedACLChanged__Label", resourceCulture);
            }
        }
        
        internal static string NamedACLCreated__HelpText {
            get {
                return ResourceManager.GetString("NamedACLCreated__HelpText", resourceCulture);
            }
        }
        
        internal static string NamedACLCreated__Label {
            get {
                return ResourceManager.GetString("NamedACLCreated__Label", resourceCulture);
            }
        }
        
        internal static string NamedACLDeleted__HelpText {
            get {
                return ResourceManager.GetString("NamedACLDeleted__HelpText", resourceCulture);
            }
        }
        
        internal static string NamedACLDeleted__Label {
            get {
                return ResourceManager.GetString("NamedACLDeleted__Label", resourceCulture);
            }
        }
        
        internal static string NewDocument__HelpText {
            get {
                return ResourceManager.GetString("NewDocument__HelpText", resourceCulture);
            }
        }
        
        internal static string NewDocument__Label {
            get {
                return ResourceManager.GetString("NewDocument__Label", resourceCulture);
            }
        }
        
        internal static string Notifications__HelpText {
            get {
                return ResourceManager.GetString("Notifications__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications__Label {
            get {
                return ResourceManager.GetString("Notifications__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_AllowCustomNotifications__HelpText {
            get {
                return ResourceManager.GetString("Notifications_AllowCustomNotifications__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_AllowCustomNotifications__Label {
            get {
                return ResourceManager.GetString("Notifications_AllowCustomNotifications__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_BuiltInRules__HelpText {
            get {
                return ResourceManager.GetString("Notifications_BuiltInRules__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_BuiltInRules__Label {
            get {
                return ResourceManager.GetString("Notifications_BuiltInRules__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_BuiltInRules_BuiltInApprovedByRuleEnabled__HelpText {
            get {
                return ResourceManager.GetString("Notifications_BuiltInRules_BuiltInApprovedByRuleEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_BuiltInRules_BuiltInApprovedByRuleEnabled__Label {
            get {
                return ResourceManager.GetString("Notifications_BuiltInRules_BuiltInApprovedByRuleEnabled__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_BuiltInRules_BuiltInAssignedToRuleEnabled__HelpText {
            get {
                return ResourceManager.GetString("Notifications_BuiltInRules_BuiltInAssignedToRuleEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_BuiltInRules_BuiltInAssignedToRuleEnabled__Label {
            get {
                return ResourceManager.GetString("Notifications_BuiltInRules_BuiltInAssignedToRuleEnabled__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_BuiltInRules_BuiltInCompletedByRuleEnabled__HelpText {
            get {
                return ResourceManager.GetString("Notifications_BuiltInRules_BuiltInCompletedByRuleEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_BuiltInRules_BuiltInCompletedByRuleEnabled__Label {
            get {
                return ResourceManager.GetString("Notifications_BuiltInRules_BuiltInCompletedByRuleEnabled__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_BuiltInRules_BuiltInRejectedByRuleEnabled__HelpText {
            get {
                return ResourceManager.GetString("Notifications_BuiltInRules_BuiltInRejectedByRuleEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_BuiltInRules_BuiltInRejectedByRuleEnabled__Label {
            get {
                return ResourceManager.GetString("Notifications_BuiltInRules_BuiltInRejectedByRuleEnabled__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_CustomDateFormat__HelpText {
            get {
                return ResourceManager.GetString("Notifications_CustomDateFormat__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_CustomDateFormat__Label {
            get {
                return ResourceManager.GetString("Notifications_CustomDateFormat__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_CustomTimeFormat__HelpText {
            get {
                return ResourceManager.GetString("Notifications_CustomTimeFormat__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_CustomTimeFormat__Label {
            get {
                return ResourceManager.GetString("Notifications_CustomTimeFormat__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_EmailAddress__HelpText {
            get {
                return ResourceManager.GetString("Notifications_EmailAddress__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_EmailAddress__Label {
            get {
                return ResourceManager.GetString("Notifications_EmailAddress__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_EmailRule__ChildLabel {
            get {
                return ResourceManager.GetString("Notifications_EmailRule__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Notifications_EmailRule__HelpText {
            get {
                return ResourceManager.GetString("Notifications_EmailRule__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_EmailRule__Label {
            get {
                return ResourceManager.GetString("Notifications_EmailRule__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_EmailRule_Number__HelpText {
            get {
                return ResourceManager.GetString("Notifications_EmailRule_Number__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_EmailRule_Number__Label {
            get {
                return ResourceManager.GetString("Notifications_EmailRule_Number__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_EmailRule_Sections__ChildLabel {
            get {
                return ResourceManager.GetString("Notifications_EmailRule_Sections__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Notifications_EmailRule_Sections__HelpText {
            get {
                return ResourceManager.GetString("Notifications_EmailRule_Sections__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_EmailRule_Sections__Label {
            get {
                return ResourceManager.GetString("Notifications_EmailRule_Sections__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_EmailRule_Sections_Entry__HelpText {
            get {
                return ResourceManager.GetString("Notifications_EmailRule_Sections_Entry__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_EmailRule_Sections_Entry__Label {
            get {
                return ResourceManager.GetString("Notifications_EmailRule_Sections_Entry__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_EmailRule_Sections_Section__HelpText {
            get {
                return ResourceManager.GetString("Notifications_EmailRule_Sections_Section__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_EmailRule_Sections_Section__Label {
            get {
                return ResourceManager.GetString("Notifications_EmailRule_Sections_Section__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_EmailTitle__HelpText {
            get {
                return ResourceManager.GetString("Notifications_EmailTitle__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_EmailTitle__Label {
            get {
                return ResourceManager.GetString("Notifications_EmailTitle__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_enableVaultNotifications__HelpText {
            get {
                return ResourceManager.GetString("Notifications_enableVaultNotifications__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_enableVaultNotifications__Label {
            get {
                return ResourceManager.GetString("Notifications_enableVaultNotifications__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_MaxMatchesFilterEventsToCreate__HelpText {
            get {
                return ResourceManager.GetString("Notifications_MaxMatchesFilterEventsToCreate__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_MaxMatchesFilterEventsToCreate__Label {
            get {
                return ResourceManager.GetString("Notifications_MaxMatchesFilterEventsToCreate__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_MaxResultsForMatchesFilterEvents__HelpText {
            get {
                return ResourceManager.GetString("Notifications_MaxResultsForMatchesFilterEvents__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_MaxResultsForMatchesFilterEvents__Label {
            get {
                return ResourceManager.GetString("Notifications_MaxResultsForMatchesFilterEvents__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_NewAssignmentSenderFromSettings__HelpText {
            get {
                return ResourceManager.GetString("Notifications_NewAssignmentSenderFromSettings__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_NewAssignmentSenderFromSettings__Label {
            get {
                return ResourceManager.GetString("Notifications_NewAssignmentSenderFromSettings__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_NotificationTemplates__HelpText {
            get {
                return ResourceManager.GetString("Notifications_NotificationTemplates__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_NotificationTemplates__Label {
            get {
                return ResourceManager.GetString("Notifications_NotificationTemplates__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_PushNotifications__HelpText {
            get {
                return ResourceManager.GetString("Notifications_PushNotifications__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_PushNotifications__Label {
            get {
                return ResourceManager.GetString("Notifications_PushNotifications__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_PushNotifications_AzureNotificationHubConnectionString__HelpText {
            get {
                return ResourceManager.GetString("Notifications_PushNotifications_AzureNotificationHubConnectionString__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_PushNotifications_AzureNotificationHubConnectionString__Label {
            get {
                return ResourceManager.GetString("Notifications_PushNotifications_AzureNotificationHubConnectionString__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_PushNotifications_AzureNotificationHubName__HelpText {
            get {
                return ResourceManager.GetString("Notifications_PushNotifications_AzureNotificationHubName__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_PushNotifications_AzureNotificationHubName__Label {
            get {
                return ResourceManager.GetString("Notifications_PushNotifications_AzureNotificationHubName__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_PushNotifications_PushNotificationsEnabled__HelpText {
            get {
                return ResourceManager.GetString("Notifications_PushNotifications_PushNotificationsEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_PushNotifications_PushNotificationsEnabled__Label {
            get {
                return ResourceManager.GetString("Notifications_PushNotifications_PushNotificationsEnabled__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_PushRule__ChildLabel {
            get {
                return ResourceManager.GetString("Notifications_PushRule__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Notifications_PushRule__HelpText {
            get {
                return ResourceManager.GetString("Notifications_PushRule__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_PushRule__Label {
            get {
                return ResourceManager.GetString("Notifications_PushRule__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_PushRule_Number__HelpText {
            get {
                return ResourceManager.GetString("Notifications_PushRule_Number__HelpText", resourceCulture);
            }
        }
    }
}
