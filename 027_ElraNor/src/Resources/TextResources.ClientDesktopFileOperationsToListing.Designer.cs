namespace ElraNor.Resources {
    internal partial class TextResources {
        
        internal static string Client_Desktop_FileOperations_PromptForUpdatingPropertiesIfReadOnly__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_PromptForUpdatingPropertiesIfReadOnly__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_PromptForUpdatingPropertiesIfReadOnly__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_PromptForUpdatingPropertiesIfReadOnly__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_PropertiesUpdatePromptMode_Disabled__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_PropertiesUpdatePromptMode_Disabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_PropertiesUpdatePromptMode_Prompt__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_PropertiesUpdatePromptMode_Prompt__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_PropertiesUpdatePromptMode_Update__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_PropertiesUpdatePromptMode_Update__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FilePreview__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_FilePreview__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FilePreview__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_FilePreview__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FilePreview_JavaScriptEnabled__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_FilePreview_JavaScriptEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FilePreview_JavaScriptEnabled__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_FilePreview_JavaScriptEnabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FilePreview_JavaScriptWarnOnExecute__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_FilePreview_JavaScriptWarnOnExecute__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FilePreview_JavaScriptWarnOnExecute__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_FilePreview_JavaScriptWarnOnExecute__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FilePreview_ZoomAndRotateToolbarEnabled__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_FilePreview_ZoomAndRotateToolbarEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FilePreview_ZoomAndRotateToolbarEnabled__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_FilePreview_ZoomAndRotateToolbarEnabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_AutomaticRefresh__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_AutomaticRefresh__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_AutomaticRefresh__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_AutomaticRefresh__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_AutomaticRefresh_Enabled__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_AutomaticRefresh_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_AutomaticRefresh_Enabled__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_AutomaticRefresh_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_AutomaticRefresh_Interval__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_AutomaticRefresh_Interval__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_AutomaticRefresh_Interval__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_AutomaticRefresh_Interval__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_ExpandOnRefresh__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_ExpandOnRefresh__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_ExpandOnRefresh__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_ExpandOnRefresh__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_ExpandOnRefresh_MaxDepthToExpandOnRefresh__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_ExpandOnRefresh_MaxDepthToExpandOnRefresh__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_ExpandOnRefresh_MaxDepthToExpandOnRefresh__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_ExpandOnRefresh_MaxDepthToExpandOnRefresh__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_ExpandOnRefresh_RestoreExpandedStatesOnRefresh__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_ExpandOnRefresh_RestoreExpandedStatesOnRefresh__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_ExpandOnRefresh_RestoreExpandedStatesOnRefresh__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_ExpandOnRefresh_RestoreExpandedStatesOnRefresh__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Exporting__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Exporting__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Exporting__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Exporting__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Exporting_AppendIdToExportedFiles__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Exporting_AppendIdToExportedFiles__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Exporting_AppendIdToExportedFiles__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Exporting_AppendIdToExportedFiles__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Exporting_AppendVersionToExportedFiles__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Exporting_AppendVersionToExportedFiles__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Exporting_AppendVersionToExportedFiles__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Exporting_AppendVersionToExportedFiles__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Exporting_IncludeExcelCompatibleCSVSeparator__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Exporting_IncludeExcelCompatibleCSVSeparator__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Exporting_IncludeExcelCompatibleCSVSeparator__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Exporting_IncludeExcelCompatibleCSVSeparator__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Exporting_PreventCSVInjectionsInExportedValues__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Exporting_PreventCSVInjectionsInExportedValues__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Exporting_PreventCSVInjectionsInExportedValues__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Exporting_PreventCSVInjectionsInExportedValues__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Groups__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Groups__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Groups__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Groups__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Groups_ByObjectType__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Groups_ByObjectType__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Groups_ByObjectType__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Groups_ByObjectType__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Groups_ByObjectType__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Groups_ByObjectType__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Groups_ByObjectType_ShellListingGroupSubsetSize__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Groups_ByObjectType_ShellListingGroupSubsetSize__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Groups_ByObjectType_ShellListingGroupSubsetSize__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Groups_ByObjectType_ShellListingGroupSubsetSize__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Groups_ShellListingGroupSubsetSize__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Groups_ShellListingGroupSubsetSize__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_Groups_ShellListingGroupSubsetSize__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_Groups_ShellListingGroupSubsetSize__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_ObjectsPerGroupInSearchResults__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_ObjectsPerGroupInSearchResults__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_ObjectsPerGroupInSearchResults__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_ObjectsPerGroupInSearchResults__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_ObjectsPerGroupInViews__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_ObjectsPerGroupInViews__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_ObjectsPerGroupInViews__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_ObjectsPerGroupInViews__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_CanShow__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_CanShow__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_CanShow__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_CanShow__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_Enabled__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_Enabled__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MainObjectType__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MainObjectType__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MainObjectType__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MainObjectType__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MainObjectType__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MainObjectType__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MatchFromRelationships__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MatchFromRelationships__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MatchFromRelationships__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MatchFromRelationships__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MatchRecursiveRelatedObjectOnly__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MatchRecursiveRelatedObjectOnly__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MatchRecursiveRelatedObjectOnly__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MatchRecursiveRelatedObjectOnly__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MatchToRelationships__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MatchToRelationships__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MatchToRelationships__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MatchToRelationships__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_ParentOfMainObjectType__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_ParentOfMainObjectType__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_ParentOfMainObjectType__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_ParentOfMainObjectType__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_ParentOfMainObjectType__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_ParentOfMainObjectType__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_PropertyDef__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_PropertyDef__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_PropertyDef__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_PropertyDef__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_PropertyDef__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_PropertyDef__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_RelatedObjectType__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_RelatedObjectType__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_RelatedObjectType__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_RelatedObjectType__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_RelatedObjectType__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_RelatedObjectType__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_RuleName__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_RuleName__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_RuleName__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_RuleName__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_View__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_View__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_View__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_View__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_CanPlaceUnderGroupLabel__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_CanPlaceUnderGroupLabel__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_CanPlaceUnderGroupLabel__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_CanPlaceUnderGroupLabel__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_Enabled__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_Enabled__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_MainObjectPropertyDef__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_MainObjectPropertyDef__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_MainObjectPropertyDef__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_MainObjectPropertyDef__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_MainObjectPropertyDef__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_MainObjectPropertyDef__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_MainObjectType__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_MainObjectType__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_MainObjectType__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_MainObjectType__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_MainObjectType__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_MainObjectType__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_RelatedObjectType__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_RelatedObjectType__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_RelatedObjectType__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_RelatedObjectType__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_RelatedObjectType__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_RelatedObjectType__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_RuleName__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_RuleName__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_RuleName__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_RuleName__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_View__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_View__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_View__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_View__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_CanShow__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_CanShow__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_CanShow__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_CanShow__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_Enabled__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_Enabled__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_MainObjectType__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_MainObjectType__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_MainObjectType__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_MainObjectType__HelpText", resourceCulture);
            }
        }
    }
}
