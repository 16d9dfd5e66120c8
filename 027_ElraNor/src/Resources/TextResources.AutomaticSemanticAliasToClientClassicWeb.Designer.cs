namespace ElraNor.Resources {
    internal partial class TextResources {
        
        internal static string AutomaticSemanticAlias_ExternalFileSourcePrefix__Label {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_ExternalFileSourcePrefix__Label", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_ExternalMailSourcePrefix__HelpText {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_ExternalMailSourcePrefix__HelpText", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_ExternalMailSourcePrefix__Label {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_ExternalMailSourcePrefix__Label", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_NamedAccessControlListPrefix__HelpText {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_NamedAccessControlListPrefix__HelpText", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_NamedAccessControlListPrefix__Label {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_NamedAccessControlListPrefix__Label", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_ObjectTypePrefix__HelpText {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_ObjectTypePrefix__HelpText", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_ObjectTypePrefix__Label {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_ObjectTypePrefix__Label", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_PropertyPrefix__HelpText {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_PropertyPrefix__HelpText", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_PropertyPrefix__Label {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_PropertyPrefix__Label", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_ReportingAndDataExportPrefix__HelpText {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_ReportingAndDataExportPrefix__HelpText", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_ReportingAndDataExportPrefix__Label {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_ReportingAndDataExportPrefix__Label", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_UseLatinAlphanumerics__HelpText {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_UseLatinAlphanumerics__HelpText", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_UseLatinAlphanumerics__Label {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_UseLatinAlphanumerics__Label", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_UsePascalCase__HelpText {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_UsePascalCase__HelpText", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_UsePascalCase__Label {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_UsePascalCase__Label", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_UsePrefix__HelpText {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_UsePrefix__HelpText", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_UsePrefix__Label {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_UsePrefix__Label", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_UserGroupPrefix__HelpText {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_UserGroupPrefix__HelpText", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_UserGroupPrefix__Label {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_UserGroupPrefix__Label", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_ValueListPrefix__HelpText {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_ValueListPrefix__HelpText", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_ValueListPrefix__Label {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_ValueListPrefix__Label", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_WorkflowPrefix__HelpText {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_WorkflowPrefix__HelpText", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_WorkflowPrefix__Label {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_WorkflowPrefix__Label", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_WorkflowStatePrefix__HelpText {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_WorkflowStatePrefix__HelpText", resourceCulture);
            }
        }
        
        internal static string AutomaticSemanticAlias_WorkflowStatePrefix__Label {
            get {
                return ResourceManager.GetString("AutomaticSemanticAlias_WorkflowStatePrefix__Label", resourceCulture);
            }
        }
        
        internal static string BackupCompleted__HelpText {
            get {
                return ResourceManager.GetString("BackupCompleted__HelpText", resourceCulture);
            }
        }
        
        internal static string BackupCompleted__Label {
            get {
                return ResourceManager.GetString("BackupCompleted__Label", resourceCulture);
            }
        }
        
        internal static string BackupStarted__HelpText {
            get {
                return ResourceManager.GetString("BackupStarted__HelpText", resourceCulture);
            }
        }
        
        internal static string BackupStarted__Label {
            get {
                return ResourceManager.GetString("BackupStarted__Label", resourceCulture);
            }
        }
        
        internal static string BlobStorage__HelpText {
            get {
                return ResourceManager.GetString("BlobStorage__HelpText", resourceCulture);
            }
        }
        
        internal static string BlobStorage__Label {
            get {
                return ResourceManager.GetString("BlobStorage__Label", resourceCulture);
            }
        }
        
        internal static string BlobStorage_BlockSize__HelpText {
            get {
                return ResourceManager.GetString("BlobStorage_BlockSize__HelpText", resourceCulture);
            }
        }
        
        internal static string BlobStorage_BlockSize__Label {
            get {
                return ResourceManager.GetString("BlobStorage_BlockSize__Label", resourceCulture);
            }
        }
        
        internal static string BlobStorage_ConnectTimeout__HelpText {
            get {
                return ResourceManager.GetString("BlobStorage_ConnectTimeout__HelpText", resourceCulture);
            }
        }
        
        internal static string BlobStorage_ConnectTimeout__Label {
            get {
                return ResourceManager.GetString("BlobStorage_ConnectTimeout__Label", resourceCulture);
            }
        }
        
        internal static string BlobStorage_MaxSingleOperationBlobSize__HelpText {
            get {
                return ResourceManager.GetString("BlobStorage_MaxSingleOperationBlobSize__HelpText", resourceCulture);
            }
        }
        
        internal static string BlobStorage_MaxSingleOperationBlobSize__Label {
            get {
                return ResourceManager.GetString("BlobStorage_MaxSingleOperationBlobSize__Label", resourceCulture);
            }
        }
        
        internal static string BlobStorage_ReceiveTimeout__HelpText {
            get {
                return ResourceManager.GetString("BlobStorage_ReceiveTimeout__HelpText", resourceCulture);
            }
        }
        
        internal static string BlobStorage_ReceiveTimeout__Label {
            get {
                return ResourceManager.GetString("BlobStorage_ReceiveTimeout__Label", resourceCulture);
            }
        }
        
        internal static string BlobStorage_ResolveTimeout__HelpText {
            get {
                return ResourceManager.GetString("BlobStorage_ResolveTimeout__HelpText", resourceCulture);
            }
        }
        
        internal static string BlobStorage_ResolveTimeout__Label {
            get {
                return ResourceManager.GetString("BlobStorage_ResolveTimeout__Label", resourceCulture);
            }
        }
        
        internal static string BlobStorage_SasTokenForFileDataImport__HelpText {
            get {
                return ResourceManager.GetString("BlobStorage_SasTokenForFileDataImport__HelpText", resourceCulture);
            }
        }
        
        internal static string BlobStorage_SasTokenForFileDataImport__Label {
            get {
                return ResourceManager.GetString("BlobStorage_SasTokenForFileDataImport__Label", resourceCulture);
            }
        }
        
        internal static string BlobStorage_SasTokensForFileDataImport__ChildLabel {
            get {
                return ResourceManager.GetString("BlobStorage_SasTokensForFileDataImport__ChildLabel", resourceCulture);
            }
        }
        
        internal static string BlobStorage_SasTokensForFileDataImport__HelpText {
            get {
                return ResourceManager.GetString("BlobStorage_SasTokensForFileDataImport__HelpText", resourceCulture);
            }
        }
        
        internal static string BlobStorage_SasTokensForFileDataImport__Label {
            get {
                return ResourceManager.GetString("BlobStorage_SasTokensForFileDataImport__Label", resourceCulture);
            }
        }
        
        internal static string BlobStorage_SasTokensForFileDataImport__Uri {
            get {
                return ResourceManager.GetString("BlobStorage_SasTokensForFileDataImport__Uri", resourceCulture);
            }
        }
        
        internal static string BlobStorage_SendTimeout__HelpText {
            get {
                return ResourceManager.GetString("BlobStorage_SendTimeout__HelpText", resourceCulture);
            }
        }
        
        internal static string BlobStorage_SendTimeout__Label {
            get {
                return ResourceManager.GetString("BlobStorage_SendTimeout__Label", resourceCulture);
            }
        }
        
        internal static string CalculatedPropertyFormatDate__HelpText {
            get {
                return ResourceManager.GetString("CalculatedPropertyFormatDate__HelpText", resourceCulture);
            }
        }
        
        internal static string CalculatedPropertyFormatDate__Label {
            get {
                return ResourceManager.GetString("CalculatedPropertyFormatDate__Label", resourceCulture);
            }
        }
        
        internal static string CalculatedPropertyFormatTime__HelpText {
            get {
                return ResourceManager.GetString("CalculatedPropertyFormatTime__HelpText", resourceCulture);
            }
        }
        
        internal static string CalculatedPropertyFormatTime__Label {
            get {
                return ResourceManager.GetString("CalculatedPropertyFormatTime__Label", resourceCulture);
            }
        }
        
        internal static string CheckIn__HelpText {
            get {
                return ResourceManager.GetString("CheckIn__HelpText", resourceCulture);
            }
        }
        
        internal static string CheckIn__Label {
            get {
                return ResourceManager.GetString("CheckIn__Label", resourceCulture);
            }
        }
        
        internal static string CheckInRequest__HelpText {
            get {
                return ResourceManager.GetString("CheckInRequest__HelpText", resourceCulture);
            }
        }
        
        internal static string CheckInRequest__Label {
            get {
                return ResourceManager.GetString("CheckInRequest__Label", resourceCulture);
            }
        }
        
        internal static string CheckOut__HelpText {
            get {
                return ResourceManager.GetString("CheckOut__HelpText", resourceCulture);
            }
        }
        
        internal static string CheckOut__Label {
            get {
                return ResourceManager.GetString("CheckOut__Label", resourceCulture);
            }
        }
        
        internal static string ClassChanged__HelpText {
            get {
                return ResourceManager.GetString("ClassChanged__HelpText", resourceCulture);
            }
        }
        
        internal static string ClassChanged__Label {
            get {
                return ResourceManager.GetString("ClassChanged__Label", resourceCulture);
            }
        }
        
        internal static string ClassCreated__HelpText {
            get {
                return ResourceManager.GetString("ClassCreated__HelpText", resourceCulture);
            }
        }
        
        internal static string ClassCreated__Label {
            get {
                return ResourceManager.GetString("ClassCreated__Label", resourceCulture);
            }
        }
        
        internal static string ClassDeleted__HelpText {
            get {
                return ResourceManager.GetString("ClassDeleted__HelpText", resourceCulture);
            }
        }
        
        internal static string ClassDeleted__Label {
            get {
                return ResourceManager.GetString("ClassDeleted__Label", resourceCulture);
            }
        }
        
        internal static string Client__HelpText {
            get {
                return ResourceManager.GetString("Client__HelpText", resourceCulture);
            }
        }
        
        internal static string Client__Label {
            get {
                return ResourceManager.GetString("Client__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_CanSaveViewSettings__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_CanSaveViewSettings__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_CanSaveViewSettings__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_CanSaveViewSettings__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_SaveSearchTerms__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_SaveSearchTerms__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_SaveSearchTerms__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_SaveSearchTerms__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowAdvancedSearch__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowAdvancedSearch__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowAdvancedSearch__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowAdvancedSearch__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowBreadCrumb__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowBreadCrumb__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowBreadCrumb__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowBreadCrumb__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowCheckoutDialog__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowCheckoutDialog__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowCheckoutDialog__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowCheckoutDialog__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowContextMenu__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowContextMenu__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowContextMenu__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowContextMenu__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowHiddenProperties__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowHiddenProperties__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowHiddenProperties__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowHiddenProperties__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowMetadataPreview__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowMetadataPreview__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowMetadataPreview__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowMetadataPreview__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowNewWebNotification__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowNewWebNotification__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowNewWebNotification__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowNewWebNotification__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowSearchInRightPane__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowSearchInRightPane__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowSearchInRightPane__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowSearchInRightPane__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowStateTransitionDialog__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowStateTransitionDialog__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowStateTransitionDialog__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowStateTransitionDialog__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowTopMenu__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowTopMenu__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowTopMenu__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowTopMenu__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowWorkFlowLinkInPropPane__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowWorkFlowLinkInPropPane__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Controls_ShowWorkFlowLinkInPropPane__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Controls_ShowWorkFlowLinkInPropPane__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_CookieConsentEnable__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_CookieConsentEnable__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_CookieConsentEnable__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_CookieConsentEnable__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_DefaultView__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_DefaultView__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_DefaultView__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_DefaultView__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_EmbedAuthenticationToken__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_EmbedAuthenticationToken__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_EmbedAuthenticationToken__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_EmbedAuthenticationToken__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_EnableApplet__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_EnableApplet__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_EnableApplet__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_EnableApplet__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_EnableTelemetry__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_EnableTelemetry__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_EnableTelemetry__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_EnableTelemetry__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_EnableValueListFilterByProperty__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_EnableValueListFilterByProperty__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_EnableValueListFilterByProperty__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_EnableValueListFilterByProperty__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_EnableVaultAccess__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_EnableVaultAccess__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_EnableVaultAccess__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_EnableVaultAccess__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_ForceUtc__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_ForceUtc__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_ForceUtc__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_ForceUtc__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Layout__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Layout__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Layout__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Layout__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_LayoutMode_Default__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_LayoutMode_Default__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_LayoutMode_Default_With_Navigation_Pane__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_LayoutMode_Default_With_Navigation_Pane__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_LayoutMode_Listing_And_Properties_Only__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_LayoutMode_Listing_And_Properties_Only__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_LayoutMode_Listing_Only__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_LayoutMode_Listing_Only__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_LayoutMode_No_Java_Applet__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_LayoutMode_No_Java_Applet__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_LayoutMode_No_Java_Applet_With_Shortcuts__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_LayoutMode_No_Java_Applet_With_Shortcuts__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_OpenFileInTab__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_OpenFileInTab__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_OpenFileInTab__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_OpenFileInTab__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_OpenInTabFileFormats__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_OpenInTabFileFormats__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_OpenInTabFileFormats__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_OpenInTabFileFormats__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_PdfViewer__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_PdfViewer__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_PdfViewer__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_PdfViewer__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_PdfViewer_PdfViewerMode_BrowserDefault__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_PdfViewer_PdfViewerMode_BrowserDefault__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_PdfViewer_PdfViewerMode_PdfTron__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_PdfViewer_PdfViewerMode_PdfTron__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_PdfViewer_PdfViewerMode_PdfTronViewOnly__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_PdfViewer_PdfViewerMode_PdfTronViewOnly__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_PdfViewer_Type__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_PdfViewer_Type__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_PdfViewer_Type__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_PdfViewer_Type__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_PreventDefaultView__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_PreventDefaultView__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_PreventDefaultView__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_PreventDefaultView__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_PreventDownloadandPrint__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_PreventDownloadandPrint__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_PreventDownloadandPrint__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_PreventDownloadandPrint__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_RefreshOnUpdate__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_RefreshOnUpdate__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_RefreshOnUpdate__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_RefreshOnUpdate__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_DefaultObjectCriteria__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_DefaultObjectCriteria__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_DefaultObjectCriteria__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_DefaultObjectCriteria__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_DefaultSearchSetting__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_DefaultSearchSetting__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_DefaultSearchSetting__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_DefaultSearchSetting__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_DefaultSearchSettingMode_SearchInBoth__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_DefaultSearchSettingMode_SearchInBoth__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_DefaultSearchSettingMode_SearchInFileContents__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_DefaultSearchSettingMode_SearchInFileContents__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_DefaultSearchSettingMode_SearchInMetadata__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_DefaultSearchSettingMode_SearchInMetadata__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_DefaultSearchSorting__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_DefaultSearchSorting__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_DefaultSearchSorting__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_DefaultSearchSorting__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_DefaultSearchSortOrder__HelpText {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_DefaultSearchSortOrder__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_DefaultSearchSortOrder__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_DefaultSearchSortOrder__Label", resourceCulture);
            }
        }
        
        internal static string Client_ClassicWeb_Search_DefaultSearchSortOrderMode_Ascending__Label {
            get {
                return ResourceManager.GetString("Client_ClassicWeb_Search_DefaultSearchSortOrderMode_Ascending__Label", resourceCulture);
            }
        }
    }
}
