namespace ElraNor.Resources {
    internal partial class TextResources {
        
        internal static string Client_ClassicWeb_Search_DefaultSearchSortOrderMode_Descending__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_DefaultSearchSortOrderMode_Descending__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_DefaultSearchSortPropertyId__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_DefaultSearchSortPropertyId__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_DefaultSearchSortPropertyId__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_DefaultSearchSortPropertyId__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_ForceObjectCriteria__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_ForceObjectCriteria__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_ForceObjectCriteria__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_ForceObjectCriteria__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_SearchWithinVault__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_SearchWithinVault__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_SearchWithinVault__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_SearchWithinVault__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_SecurityAndCors__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_SecurityAndCors__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_SecurityAndCors__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_SecurityAndCors__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_SessionTimeout__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_SessionTimeout__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_SessionTimeout__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_SessionTimeout__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Sharing__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Sharing__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Sharing__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Sharing__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Sharing_AllowSharingLatest__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Sharing_AllowSharingLatest__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Sharing_AllowSharingLatest__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Sharing_AllowSharingLatest__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Sharing_DefaultShareExpireIn__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Sharing_DefaultShareExpireIn__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Sharing_DefaultShareExpireIn__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Sharing_DefaultShareExpireIn__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Sharing_EnableShare__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Sharing_EnableShare__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Sharing_EnableShare__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Sharing_EnableShare__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_ShowAllValueListItems__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_ShowAllValueListItems__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_ShowAllValueListItems__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_ShowAllValueListItems__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_ShowFileInBrowser__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_ShowFileInBrowser__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_ShowFileInBrowser__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_ShowFileInBrowser__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_SortByScoreColumn__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_SortByScoreColumn__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_SortByScoreColumn__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_SortByScoreColumn__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_AddFile__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_AddFile__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_AddFile__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_AddFile__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_CheckIn__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_CheckIn__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_CheckIn__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_CheckIn__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_CheckOut__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_CheckOut__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_CheckOut__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_CheckOut__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_CollectionMembers__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_CollectionMembers__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_CollectionMembers__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_CollectionMembers__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_DownloadFile__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_DownloadFile__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_DownloadFile__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_DownloadFile__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_DownloadFiles__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_DownloadFiles__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_DownloadFiles__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_DownloadFiles__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_History__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_History__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_History__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_History__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_MakeCopy__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_MakeCopy__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_MakeCopy__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_MakeCopy__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_MarkComplete__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_MarkComplete__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_MarkComplete__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_MarkComplete__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_OpenFile__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_OpenFile__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_OpenFile__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_OpenFile__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_Properties__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_Properties__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_Properties__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_Properties__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_Relationships__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_Relationships__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_Relationships__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_Relationships__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ReplaceFile__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ReplaceFile__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ReplaceFile__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ReplaceFile__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowAssigned__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowAssigned__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowAssigned__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowAssigned__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowCheckedOut__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowCheckedOut__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowCheckedOut__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowCheckedOut__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowFavorites__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowFavorites__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowFavorites__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowFavorites__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowFileTransfers__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowFileTransfers__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowFileTransfers__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowFileTransfers__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowHome__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowHome__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowHome__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowHome__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowLogout__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowLogout__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowLogout__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowLogout__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowNew__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowNew__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowNew__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowNew__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowOpenVault__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowOpenVault__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowOpenVault__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowOpenVault__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowRecent__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowRecent__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowRecent__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowRecent__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowWorkFlow__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowWorkFlow__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_ShowWorkFlow__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_ShowWorkFlow__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_Subobjects__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_Subobjects__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_Subobjects__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_Subobjects__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_UndoCheckout__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_UndoCheckout__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_UndoCheckout__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_UndoCheckout__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_Workflow__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_Workflow__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_TaskPane_Workflow__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_TaskPane_Workflow__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_ValueListFilterMinimumLimit__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_ValueListFilterMinimumLimit__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_ValueListFilterMinimumLimit__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_ValueListFilterMinimumLimit__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Wopi__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Wopi__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Wopi__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Wopi__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Wopi_UseInternalUriForWopi__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Wopi_UseInternalUriForWopi__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Wopi_UseInternalUriForWopi__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Wopi_UseInternalUriForWopi__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Wopi_WopiDiscovery__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Wopi_WopiDiscovery__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Wopi_WopiDiscovery__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Wopi_WopiDiscovery__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Wopi_WopiDiscoveryUrl__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Wopi_WopiDiscoveryUrl__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Wopi_WopiDiscoveryUrl__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Wopi_WopiDiscoveryUrl__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Wopi_WopiEnabled__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Wopi_WopiEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Wopi_WopiEnabled__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Wopi_WopiEnabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common__HelpText {
            get {
                return ResourceManager.GetString("Client_Common__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common__Label {
            get {
                return ResourceManager.GetString("Client_Common__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_HelpCenter__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_HelpCenter__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_HelpCenter__Label {
            get {
                return ResourceManager.GetString("Client_Common_HelpCenter__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_HelpCenter_Enabled__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_HelpCenter_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_HelpCenter_Enabled__Label {
            get {
                return ResourceManager.GetString("Client_Common_HelpCenter_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_HelpCenter_URL__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_HelpCenter_URL__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_HelpCenter_URL__Label {
            get {
                return ResourceManager.GetString("Client_Common_HelpCenter_URL__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_AskForConfirmation__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_AskForConfirmation__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_AskForConfirmation__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_AskForConfirmation__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_AutoFillEmptyFieldsOnly__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_AutoFillEmptyFieldsOnly__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_AutoFillEmptyFieldsOnly__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_AutoFillEmptyFieldsOnly__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_AutoFillLookupsOnly__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_AutoFillLookupsOnly__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_AutoFillLookupsOnly__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_AutoFillLookupsOnly__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_Enabled__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_Enabled__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_EnableForWeb__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_EnableForWeb__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_EnableForWeb__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_EnableForWeb__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_EvaluationOrder_AfterMetadataCardConfiguration__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_EvaluationOrder_AfterMetadataCardC" +
                        "onfiguration__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_EvaluationOrder_BeforeMetadataCardConfiguration__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_EvaluationOrder_BeforeMetadataCardC" +
                        "onfiguration__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludedPropertyDefs__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludedPropertyDefs__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludedPropertyDefs__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludedPropertyDefs__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludedPropertyDefs__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludedPropertyDefs__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludedSourcePropertyDefs__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludedSourcePropertyDefs__ChildLab" +
                        "el", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludedSourcePropertyDefs__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludedSourcePropertyDefs__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludedSourcePropertyDefs__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludedSourcePropertyDefs__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludeHiddenValues__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludeHiddenValues__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludeHiddenValues__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludeHiddenValues__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_IncludedPropertyDefs__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_IncludedPropertyDefs__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_IncludedPropertyDefs__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_IncludedPropertyDefs__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_RuleEvaluationOrder__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_RuleEvaluationOrder__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_RuleEvaluationOrder__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_RuleEvaluationOrder__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_UseAppendWithMultiSelectLookups__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_UseAppendWithMultiSelectLookups__Help" +
                        "Text", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_AutomaticPropertyFilling_UseAppendWithMultiSelectLookups__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_AutomaticPropertyFilling_UseAppendWithMultiSelectLookups__Labe" +
                        "l", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_PropertyPrefilling__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_PropertyPrefilling__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_PropertyPrefilling__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_PropertyPrefilling__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_PropertyPrefilling_PrefillingEnabledObjectTypeIDs__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_PropertyPrefilling_PrefillingEnabledObjectTypeIDs__ChildLabel" +
                        "", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_PropertyPrefilling_PrefillingEnabledObjectTypeIDs__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_PropertyPrefilling_PrefillingEnabledObjectTypeIDs__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_MetadataCard_PropertyPrefilling_PrefillingEnabledObjectTypeIDs__Label {
            get {
                return ResourceManager.GetString("Client_Common_MetadataCard_PropertyPrefilling_PrefillingEnabledObjectTypeIDs__Label", resourceCulture);
            }
        }
    }
}
