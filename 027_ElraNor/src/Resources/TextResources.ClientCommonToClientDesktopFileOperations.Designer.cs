namespace ElraNor.Resources {
    internal partial class TextResources {

        internal static string Client_Common_OfficeForWeb__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_OfficeForWeb__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_OfficeForWeb__Label {
            get {
                return ResourceManager.GetString("Client_Common_OfficeForWeb__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_OfficeForWeb_ApplicationServer__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_OfficeForWeb_ApplicationServer__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_OfficeForWeb_ApplicationServer__Label {
            get {
                return ResourceManager.GetString("Client_Common_OfficeForWeb_ApplicationServer__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_OfficeForWeb_OperationTimeOut__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_OfficeForWeb_OperationTimeOut__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_OfficeForWeb_OperationTimeOut__Label {
            get {
                return ResourceManager.GetString("Client_Common_OfficeForWeb_OperationTimeOut__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_OfficeForWeb_UseInternalUriForWopi__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_OfficeForWeb_UseInternalUriForWopi__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_OfficeForWeb_UseInternalUriForWopi__Label {
            get {
                return ResourceManager.GetString("Client_Common_OfficeForWeb_UseInternalUriForWopi__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_OfficeForWeb_WopiDiscoveryUrl__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_OfficeForWeb_WopiDiscoveryUrl__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_OfficeForWeb_WopiDiscoveryUrl__Label {
            get {
                return ResourceManager.GetString("Client_Common_OfficeForWeb_WopiDiscoveryUrl__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_OfficeForWeb_WopiEnabled__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_OfficeForWeb_WopiEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_OfficeForWeb_WopiEnabled__Label {
            get {
                return ResourceManager.GetString("Client_Common_OfficeForWeb_WopiEnabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_OfficeForWeb_WopiSourceDomain__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_OfficeForWeb_WopiSourceDomain__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_OfficeForWeb_WopiSourceDomain__Label {
            get {
                return ResourceManager.GetString("Client_Common_OfficeForWeb_WopiSourceDomain__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_Templates__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates__Label {
            get {
                return ResourceManager.GetString("Client_Common_Templates__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_BlankTemplates__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Common_Templates_BlankTemplates__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_BlankTemplates__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_Templates_BlankTemplates__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_BlankTemplates__Label {
            get {
                return ResourceManager.GetString("Client_Common_Templates_BlankTemplates__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateExtensions__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateExtensions__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateExtensions__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateExtensions__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateExtensions__Label {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateExtensions__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties__Label {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_PropDefs__Label {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_PropDefs__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule__Label {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Filter__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Filter__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Filter__Label {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Filter__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_Classes__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_Classes__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_Classes__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_Classes__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_Classes__Label {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_Classes__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ClassOperator__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ClassOperator__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ClassOperator__Label {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ClassOperator__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ObjectTypeOperator__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ObjectTypeOperator__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ObjectTypeOperator__Label {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ObjectTypeOperator__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ObjectTypes__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ObjectTypes__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ObjectTypes__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ObjectTypes__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ObjectTypes__Label {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ObjectTypes__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Name__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Name__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Name__Label {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Name__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Property__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Property__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Property__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Property__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Property__Label {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Property__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Property_ExcludeOrInclude__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Property_ExcludeOrInclude__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Property_ExcludeOrInclude__Label {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Property_ExcludeOrInclude__Label", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Property_PropDefs__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Property_PropDefs__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Property_PropDefs__HelpText {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Property_PropDefs__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Common_Templates_TemplateOnlyProperties_Rule_Property_PropDefs__Label {
            get {
                return ResourceManager.GetString("Client_Common_Templates_TemplateOnlyProperties_Rule_Property_PropDefs__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop__Label {
            get {
                return ResourceManager.GetString("Client_Desktop__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_AntiVirusScannerProcessNames__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_AntiVirusScannerProcessNames__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_AntiVirusScannerProcessNames__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_AntiVirusScannerProcessNames__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_AntiVirusScannerProcessNames__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_AntiVirusScannerProcessNames__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Applications__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Applications__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Applications__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Applications__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Applications_PersistentContent__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Applications_PersistentContent__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Applications_PersistentContent__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Applications_PersistentContent__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Applications_PersistentContent_AppGuid__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Applications_PersistentContent_AppGuid__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Applications_PersistentContent_AppGuid__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Applications_PersistentContent_AppGuid__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Applications_PersistentContent_Dashboard__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Applications_PersistentContent_Dashboard__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Applications_PersistentContent_Dashboard__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Applications_PersistentContent_Dashboard__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Applications_PersistentContent_Name__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Applications_PersistentContent_Name__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Applications_PersistentContent_Name__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Applications_PersistentContent_Name__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Applications_PersistentContent_Size__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Applications_PersistentContent_Size__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Applications_PersistentContent_Size__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Applications_PersistentContent_Size__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Applications_PersistentContent_Visibility__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Applications_PersistentContent_Visibility__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Applications_PersistentContent_Visibility__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Applications_PersistentContent_Visibility__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Assignments__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Assignments__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Assignments__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Assignments__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Assignments_MarkCompleteMode_Always__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Assignments_MarkCompleteMode_Always__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Assignments_MarkCompleteMode_MdcOnly__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Assignments_MarkCompleteMode_MdcOnly__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Assignments_MarkCompleteMode_Never__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Assignments_MarkCompleteMode_Never__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Assignments_MarkCompleteMode_TaskPaneOnly__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Assignments_MarkCompleteMode_TaskPaneOnly__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Assignments_ShowMarkCompleteUi__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Assignments_ShowMarkCompleteUi__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Assignments_ShowMarkCompleteUi__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Assignments_ShowMarkCompleteUi__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_AutomaticLogout__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_AutomaticLogout__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_AutomaticLogout__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_AutomaticLogout__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_AutomaticLogout_IgnoreAnyOpenHandlesOnAutoLogout__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_AutomaticLogout_IgnoreAnyOpenHandlesOnAutoLogout__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_AutomaticLogout_IgnoreAnyOpenHandlesOnAutoLogout__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_AutomaticLogout_IgnoreAnyOpenHandlesOnAutoLogout__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_AutomaticLogout_IgnoreOpenReadonlyHandlesOnAutoLogout__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_AutomaticLogout_IgnoreOpenReadonlyHandlesOnAutoLogout__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_AutomaticLogout_IgnoreOpenReadonlyHandlesOnAutoLogout__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_AutomaticLogout_IgnoreOpenReadonlyHandlesOnAutoLogout__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_AutomaticLogout_InactivityTimeForAutomaticLogout__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_AutomaticLogout_InactivityTimeForAutomaticLogout__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_AutomaticLogout_InactivityTimeForAutomaticLogout__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_AutomaticLogout_InactivityTimeForAutomaticLogout__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_AutomaticLogout_TimeoutForAutomaticLogoutConfirmation__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_AutomaticLogout_TimeoutForAutomaticLogoutConfirmation__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_AutomaticLogout_TimeoutForAutomaticLogoutConfirmation__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_AutomaticLogout_TimeoutForAutomaticLogoutConfirmation__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_BuiltInViews__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_BuiltInViews__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_BuiltInViews__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_BuiltInViews__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_BuiltInViews_RecentlyAccessedByMe__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_BuiltInViews_RecentlyAccessedByMe__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_BuiltInViews_RecentlyAccessedByMe__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_BuiltInViews_RecentlyAccessedByMe__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_BuiltInViews_RecentlyAccessedByMe_AddToBeginning__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_BuiltInViews_RecentlyAccessedByMe_AddToBeginning__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_BuiltInViews_RecentlyAccessedByMe_AddToBeginning__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_BuiltInViews_RecentlyAccessedByMe_AddToBeginning__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_BuiltInViews_ShowLatestSearchesContainerView__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_BuiltInViews_ShowLatestSearchesContainerView__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_BuiltInViews_ShowLatestSearchesContainerView__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_BuiltInViews_ShowLatestSearchesContainerView__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_DragAndDrop_Restrictions_PreventDropAndPasteMode_NoPrevention__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_DragAndDrop_Restrictions_PreventDropAndPasteMode_NoPrevention__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_DragAndDrop_Restrictions_PreventDropAndPasteMode_PreventAll__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_DragAndDrop_Restrictions_PreventDropAndPasteMode_PreventAll__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_DragAndDrop_Restrictions_PreventDropAndPasteMode_PreventNonDocuments__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_DragAndDrop_Restrictions_PreventDropAndPasteMode_PreventNonDocuments__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_DragandDropOperations__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_DragandDropOperations__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_DragandDropOperations__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_DragandDropOperations__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_DragandDropOperations_EnableVirtualObjectsAsDropTargets__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_DragandDropOperations_EnableVirtualObjectsAsDropTargets__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_DragandDropOperations_EnableVirtualObjectsAsDropTargets__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_DragandDropOperations_EnableVirtualObjectsAsDropTargets__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_DragandDropOperations_OpenCopyOrMoveDialogOnLeftButtonDnD__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_DragandDropOperations_OpenCopyOrMoveDialogOnLeftButtonDnD__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_DragandDropOperations_OpenCopyOrMoveDialogOnLeftButtonDnD__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_DragandDropOperations_OpenCopyOrMoveDialogOnLeftButtonDnD__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_DragandDropOperations_Restrictions__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_DragandDropOperations_Restrictions__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_DragandDropOperations_Restrictions__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_DragandDropOperations_Restrictions__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_DragandDropOperations_Restrictions_FailDropAndPasteSilently__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_DragandDropOperations_Restrictions_FailDropAndPasteSilently__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_DragandDropOperations_Restrictions_FailDropAndPasteSilently__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_DragandDropOperations_Restrictions_FailDropAndPasteSilently__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_DragandDropOperations_Restrictions_PreventDropAndPasteOutFromCyviRel__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_DragandDropOperations_Restrictions_PreventDropAndPasteOutFromCyviRel__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_DragandDropOperations_Restrictions_PreventDropAndPasteOutFromCyviRel__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_DragandDropOperations_Restrictions_PreventDropAndPasteOutFromCyviRel__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_AlwaysTransferFromIdView__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_AlwaysTransferFromIdView__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_AlwaysTransferFromIdView__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_AlwaysTransferFromIdView__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_ExtensionsOpenedFromCurrentFolder__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_ExtensionsOpenedFromCurrentFolder__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_ExtensionsOpenedFromCurrentFolder__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_ExtensionsOpenedFromCurrentFolder__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_ExtensionsOpenedFromCurrentFolder__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_ExtensionsOpenedFromCurrentFolder__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_IncludeIDsInNamesInIDView__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_IncludeIDsInNamesInIDView__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_IncludeIDsInNamesInIDView__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_IncludeIDsInNamesInIDView__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_OpenFilesFromIdViewExcludedProcesses__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_OpenFilesFromIdViewExcludedProcesses__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_OpenFilesFromIdViewExcludedProcesses__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_OpenFilesFromIdViewExcludedProcesses__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_OpenFilesFromIdViewExcludedProcesses__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_OpenFilesFromIdViewExcludedProcesses__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_OpenFilesFromIdViewUseDefaultExcludedProcesses__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_OpenFilesFromIdViewUseDefaultExcludedProcesses__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_OpenFilesFromIdViewUseDefaultExcludedProcesses__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_OpenFilesFromIdViewUseDefaultExcludedProcesses__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_OpeningFilesFromIdViewFeatureOn__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_OpeningFilesFromIdViewFeatureOn__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_OpeningFilesFromIdViewFeatureOn__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_OpeningFilesFromIdViewFeatureOn__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_OpeningFilesFromTraditionalFoldersFeatureOn__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_OpeningFilesFromTraditionalFoldersFeatureOn__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_FileOperations_OpeningFilesFromTraditionalFoldersFeatureOn__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_FileOperations_OpeningFilesFromTraditionalFoldersFeatureOn__Label", resourceCulture);
            }
        }
    }
}
