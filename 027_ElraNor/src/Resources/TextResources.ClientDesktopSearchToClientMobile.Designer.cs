namespace ElraNor.Resources {
    
    internal partial class TextResources {

        #region Custom members

        internal static string Client_Desktop_Search_RelatedObjectsSearch_DisableLookingAllObjectTypes__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_RelatedObjectsSearch_DisableLookingAllObjectTypes__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_RelatedObjectsSearch_DisableLookingAllObjectTypes__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_RelatedObjectsSearch_DisableLookingAllObjectTypes__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_RelatedObjectsSearch_DisableRelevancyRanking__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_RelatedObjectsSearch_DisableRelevancyRanking__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_RelatedObjectsSearch_DisableRelevancyRanking__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_RelatedObjectsSearch_DisableRelevancyRanking__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_AdvancedSearchHierarchyDepth__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_AdvancedSearchHierarchyDepth__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_AdvancedSearchHierarchyDepth__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_AdvancedSearchHierarchyDepth__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_DefaultSearchOptions__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_DefaultSearchOptions__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_DefaultSearchOptions__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_DefaultSearchOptions__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultSearchOnlyCurrentVault__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultSearchOnlyCurrentVault__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultSearchOnlyCurrentVault__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultSearchOnlyCurrentVault__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultSearchOnlyObjectTypeId__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultSearchOnlyObjectTypeId__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultSearchOnlyObjectTypeId__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultSearchOnlyObjectTypeId__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultSearchWithinThisFolder__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultSearchWithinThisFolder__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultSearchWithinThisFolder__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultSearchWithinThisFolder__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultStemmingEnabled__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultStemmingEnabled__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultStemmingEnabled__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultStemmingEnabled__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_DefaultSearchOptions_SearchWithinViewEnabledInBuiltInViews__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_DefaultSearchOptions_SearchWithinViewEnabledInBuiltInViews__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_DefaultSearchOptions_SearchWithinViewEnabledInBuiltInViews__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_DefaultSearchOptions_SearchWithinViewEnabledInBuiltInVi" +
                        "ews__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_ExplicitAnyProperty__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_ExplicitAnyProperty__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_ExplicitAnyProperty__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_ExplicitAnyProperty__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_ShowNativeControls__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_ShowNativeControls__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_ShowNativeControls__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_ShowNativeControls__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_ShowSearchButton__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_ShowSearchButton__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_ShowSearchButton__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_ShowSearchButton__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_UserSettings__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_UserSettings__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_UserSettings__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_UserSettings__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_UserSettings_ExtReposToSearch__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_UserSettings_ExtReposToSearch__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_UserSettings_ExtReposToSearch__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_UserSettings_ExtReposToSearch__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_UserSettings_FullTextSearchFlags__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_UserSettings_FullTextSearchFlags__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_UserSettings_FullTextSearchFlags__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_UserSettings_FullTextSearchFlags__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_UserSettings_IncludeCollectionsWithDocuments__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_UserSettings_IncludeCollectionsWithDocuments__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_UserSettings_IncludeCollectionsWithDocuments__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_UserSettings_IncludeCollectionsWithDocuments__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_UserSettings_ObjectType__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_UserSettings_ObjectType__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_UserSettings_ObjectType__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_UserSettings_ObjectType__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_UserSettings_QsStrings__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_UserSettings_QsStrings__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_UserSettings_QsStrings__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_UserSettings_QsStrings__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_UserSettings_SearchRefinementClassDropDownState__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_UserSettings_SearchRefinementClassDropDownState__HelpTe" +
                        "xt", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_UserSettings_SearchRefinementClassDropDownState__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_UserSettings_SearchRefinementClassDropDownState__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_UserSettings_SearchWithinThisFolder__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_UserSettings_SearchWithinThisFolder__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchBar_UserSettings_SearchWithinThisFolder__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchBar_UserSettings_SearchWithinThisFolder__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchResultsCountMode_Automatic__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchResultsCountMode_Automatic__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchResultsCountMode_Disabled__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchResultsCountMode_Disabled__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchResultsCountMode_Explicit__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchResultsCountMode_Explicit__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchResultsUiMode_NoPaging__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchResultsUiMode_NoPaging__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchResultsUiMode_PagingAfterShowMore__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchResultsUiMode_PagingAfterShowMore__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchResultsUiMode_PagingOnly__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchResultsUiMode_PagingOnly__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Search_SearchResultsUiMode_ShowMoreOnly__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Search_SearchResultsUiMode_ShowMoreOnly__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_CustomGroups__ChildLabel
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_CustomGroups__ChildLabel", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_CustomGroups__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_CustomGroups__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_CustomGroups__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_CustomGroups__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_CustomGroups_Expanded__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_CustomGroups_Expanded__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_CustomGroups_Expanded__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_CustomGroups_Expanded__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_FixMf10Beta1TaskPaneConfiguration__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_FixMf10Beta1TaskPaneConfiguration__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_FixMf10Beta1TaskPaneConfiguration__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_FixMf10Beta1TaskPaneConfiguration__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_Groups__ChildLabel
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_Groups__ChildLabel", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_Groups__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_Groups__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_Groups__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_Groups__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_Groups_Expanded__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_Groups_Expanded__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_Groups_Expanded__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_Groups_Expanded__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_Groups_GroupId__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_Groups_GroupId__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_Groups_GroupId__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_Groups_GroupId__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_ShellCommands__ChildLabel
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_ShellCommands__ChildLabel", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_ShellCommands__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_ShellCommands__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_ShellCommands__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_ShellCommands__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_ShellCommands_Arguments__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_ShellCommands_Arguments__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_ShellCommands_Arguments__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_ShellCommands_Arguments__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_ShellCommands_CmdKey__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_ShellCommands_CmdKey__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_ShellCommands_CmdKey__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_ShellCommands_CmdKey__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_ShellCommands_Executable__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_ShellCommands_Executable__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_ShellCommands_Executable__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_ShellCommands_Executable__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_ShellCommands_Icon__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_ShellCommands_Icon__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_ShellCommands_Icon__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_ShellCommands_Icon__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_ShellCommands_Name__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_ShellCommands_Name__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_TaskArea_ShellCommands_Name__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TaskArea_ShellCommands_Name__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Theme__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Theme__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Theme__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Theme__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Theme_AccentColor__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Theme_AccentColor__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Theme_AccentColor__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Theme_AccentColor__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Theme_BreadcrumbColor__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Theme_BreadcrumbColor__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Theme_BreadcrumbColor__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Theme_BreadcrumbColor__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Theme_Enabled__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Theme_Enabled__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Theme_Enabled__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Theme_Enabled__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Theme_HeaderColor__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Theme_HeaderColor__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Theme_HeaderColor__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Theme_HeaderColor__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Theme_Logo__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Theme_Logo__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Theme_Logo__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Theme_Logo__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TraditionalFolders__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TraditionalFolders__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_TraditionalFolders__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TraditionalFolders__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TraditionalFolders_HideTraditionalFolders__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TraditionalFolders_HideTraditionalFolders__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_TraditionalFolders_HideTraditionalFolders__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TraditionalFolders_HideTraditionalFolders__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TraditionalFolders_HideTraditionalFoldersMode_Disabled__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TraditionalFolders_HideTraditionalFoldersMode_Disabled__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_TraditionalFolders_HideTraditionalFoldersMode_HideCreateNewCommands__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TraditionalFolders_HideTraditionalFoldersMode_HideCreateNewCommands__Lab" +
                        "el", resourceCulture);
            }
        }

        internal static string Client_Desktop_TraditionalFolders_HideTraditionalFoldersMode_HideCreateNewCommandsAndExistingFolders__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_TraditionalFolders_HideTraditionalFoldersMode_HideCreateNewCommandsAndEx" +
                        "istingFolders__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Workflows__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Workflows__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Workflows__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Workflows__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Workflows_ChangeStateMode_Always__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Workflows_ChangeStateMode_Always__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Workflows_ChangeStateMode_Disabled__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Workflows_ChangeStateMode_Disabled__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Workflows_ChangeStateMode_OnlyFromMetadataCard__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Workflows_ChangeStateMode_OnlyFromMetadataCard__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Workflows_ChangeStateMode_OnlyFromTaskPane__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Workflows_ChangeStateMode_OnlyFromTaskPane__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Workflows_ShowChangeStatePropertiesOptional__ChildLabel
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Workflows_ShowChangeStatePropertiesOptional__ChildLabel", resourceCulture);
            }
        }

        internal static string Client_Desktop_Workflows_ShowChangeStatePropertiesOptional__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Workflows_ShowChangeStatePropertiesOptional__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Workflows_ShowChangeStatePropertiesOptional__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Workflows_ShowChangeStatePropertiesOptional__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Workflows_ShowChangeStatePropertiesRequired__ChildLabel
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Workflows_ShowChangeStatePropertiesRequired__ChildLabel", resourceCulture);
            }
        }

        internal static string Client_Desktop_Workflows_ShowChangeStatePropertiesRequired__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Workflows_ShowChangeStatePropertiesRequired__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Workflows_ShowChangeStatePropertiesRequired__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Workflows_ShowChangeStatePropertiesRequired__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Workflows_ShowChangeStateUI__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Workflows_ShowChangeStateUI__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Workflows_ShowChangeStateUI__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Workflows_ShowChangeStateUI__Label", resourceCulture);
            }
        }

        internal static string Client_Desktop_Workflows_ShowNonSelectableTransitionsInTaskPane__HelpText
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Workflows_ShowNonSelectableTransitionsInTaskPane__HelpText", resourceCulture);
            }
        }

        internal static string Client_Desktop_Workflows_ShowNonSelectableTransitionsInTaskPane__Label
        {
            get
            {
                return ResourceManager.GetString("Client_Desktop_Workflows_ShowNonSelectableTransitionsInTaskPane__Label", resourceCulture);
            }
        }

        #endregion
        
        internal static string Client_Enabled__HelpText {
            get {
                return ResourceManager.GetString("Client_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Enabled__Label {
            get {
                return ResourceManager.GetString("Client_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Mobile__HelpText {
            get {
                return ResourceManager.GetString("Client_Mobile__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Mobile__Label {
            get {
                return ResourceManager.GetString("Client_Mobile__Label", resourceCulture);
            }
        }
        
        internal static string Client_Mobile_ContentProtection__HelpText {
            get {
                return ResourceManager.GetString("Client_Mobile_ContentProtection__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Mobile_ContentProtection__Label {
            get {
                return ResourceManager.GetString("Client_Mobile_ContentProtection__Label", resourceCulture);
            }
        }
        
        internal static string Client_Mobile_ContentProtection_EnableContentProtection__HelpText {
            get {
                return ResourceManager.GetString("Client_Mobile_ContentProtection_EnableContentProtection__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Mobile_ContentProtection_EnableContentProtection__Label {
            get {
                return ResourceManager.GetString("Client_Mobile_ContentProtection_EnableContentProtection__Label", resourceCulture);
            }
        }
        
        internal static string Client_Mobile_ContentProtection_EnableWopiForMDM__HelpText {
            get {
                return ResourceManager.GetString("Client_Mobile_ContentProtection_EnableWopiForMDM__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Mobile_ContentProtection_EnableWopiForMDM__Label {
            get {
                return ResourceManager.GetString("Client_Mobile_ContentProtection_EnableWopiForMDM__Label", resourceCulture);
            }
        }
        
        internal static string Client_Mobile_Listing__HelpText {
            get {
                return ResourceManager.GetString("Client_Mobile_Listing__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Mobile_Listing__Label {
            get {
                return ResourceManager.GetString("Client_Mobile_Listing__Label", resourceCulture);
            }
        }
        
        internal static string Client_Mobile_Listing_CollapseSearchResultGroups__HelpText {
            get {
                return ResourceManager.GetString("Client_Mobile_Listing_CollapseSearchResultGroups__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Mobile_Listing_CollapseSearchResultGroups__Label {
            get {
                return ResourceManager.GetString("Client_Mobile_Listing_CollapseSearchResultGroups__Label", resourceCulture);
            }
        }
        
        internal static string Client_Mobile_Listing_ObjectsInGroupSearch__HelpText {
            get {
                return ResourceManager.GetString("Client_Mobile_Listing_ObjectsInGroupSearch__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Mobile_Listing_ObjectsInGroupSearch__Label {
            get {
                return ResourceManager.GetString("Client_Mobile_Listing_ObjectsInGroupSearch__Label", resourceCulture);
            }
        }
        
        internal static string Client_Mobile_Listing_ObjectsInGroupViews__HelpText {
            get {
                return ResourceManager.GetString("Client_Mobile_Listing_ObjectsInGroupViews__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Mobile_Listing_ObjectsInGroupViews__Label {
            get {
                return ResourceManager.GetString("Client_Mobile_Listing_ObjectsInGroupViews__Label", resourceCulture);
            }
        }
        
        internal static string Client_Mobile_PinCode__HelpText {
            get {
                return ResourceManager.GetString("Client_Mobile_PinCode__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Mobile_PinCode__Label {
            get {
                return ResourceManager.GetString("Client_Mobile_PinCode__Label", resourceCulture);
            }
        }
    }
}
