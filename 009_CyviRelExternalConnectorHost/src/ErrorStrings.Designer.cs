namespace CyviRel.ExternalConnectorHost {

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
internal class ErrorStrings {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal ErrorStrings() {
    }
    
    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            if (object.ReferenceEquals(resourceMan, null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyviRel.ExternalConnectorHost.ErrorStrings", typeof(ErrorStrings).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }
    
    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
        get {
            return resourceCulture;
        }
        set {
            resourceCulture = value;
        }
    }
    
    internal static string ApplicationBusyTooLong {
        get {
            return ResourceManager.GetString("ApplicationBusyTooLong", resourceCulture);
        }
    }
    
    internal static string AuthenticatingPermissionsContextFailed {
        get {
            return ResourceManager.GetString("AuthenticatingPermissionsContextFailed", resourceCulture);
        }
    }
    
    internal static string AuthenticationDetailsInvalid {
        get {
            return ResourceManager.GetString("AuthenticationDetailsInvalid", resourceCulture);
        }
    }
    
    internal static string AuthenticationFailed {
        get {
            return ResourceManager.GetString("AuthenticationFailed", resourceCulture);
        }
    }
    
    internal static string AuthenticationForUserTypeNotImplemented {
        get {
            return ResourceManager.GetString("AuthenticationForUserTypeNotImplemented", resourceCulture);
        }
    }
    
    internal static string AutomaticUserAssociationRequiresIndexerUser {
        get {
            return ResourceManager.GetString("AutomaticUserAssociationRequiresIndexerUser", resourceCulture);
        }
    }
    
    internal static string AuxiliaryIndexerCannotFindConnection {
        get {
            return ResourceManager.GetString("AuxiliaryIndexerCannotFindConnection", resourceCulture);
        }
    }
    
    internal static string BuiltInLookupPropertyEncountered {
        get {
            return ResourceManager.GetString("BuiltInLookupPropertyEncountered", resourceCulture);
        }
    }
    
    internal static string CloudAgent_ServiceTypeMismatch {
        get {
            return ResourceManager.GetString("CloudAgent_ServiceTypeMismatch", resourceCulture);
        }
    }
    
    internal static string CloudAgent_ServiceTypeNotSupported {
        get {
            return ResourceManager.GetString("CloudAgent_ServiceTypeNotSupported", resourceCulture);
        }
    }
    
    internal static string CombinedIndexerIsUnavailable {
        get {
            return ResourceManager.GetString("CombinedIndexerIsUnavailable", resourceCulture);
        }
    }
    
    internal static string CommonUserCredentialsNotValid {
        get {
            return ResourceManager.GetString("CommonUserCredentialsNotValid", resourceCulture);
        }
    }
    
    internal static string ConnectionNotFound {
        get {
            return ResourceManager.GetString("ConnectionNotFound", resourceCulture);
        }
    }
    
    internal static string ConnectionUnavailableOrDisabled {
        get {
            return ResourceManager.GetString("ConnectionUnavailableOrDisabled", resourceCulture);
        }
    }
    
    internal static string CrawlerReportedAsRemoved {
        get {
            return ResourceManager.GetString("CrawlerReportedAsRemoved", resourceCulture);
        }
    }
    
    internal static string CrawlerReturnedDuplicate {
        get {
            return ResourceManager.GetString("CrawlerReturnedDuplicate", resourceCulture);
        }
    }
    
    internal static string CrawlerReturnedDuplicatesSummary {
        get {
            return ResourceManager.GetString("CrawlerReturnedDuplicatesSummary", resourceCulture);
        }
    }
    
    internal static string CreatingDeltaCrawlerFailed {
        get {
            return ResourceManager.GetString("CreatingDeltaCrawlerFailed", resourceCulture);
        }
    }
    
    internal static string CreatingFullCrawlerFailed {
        get {
            return ResourceManager.GetString("CreatingFullCrawlerFailed", resourceCulture);
        }
    }
    
    internal static string Eot_ActiveServiceErased {
        get {
            return ResourceManager.GetString("Eot_ActiveServiceErased", resourceCulture);
        }
    }
    
    internal static string Eot_DatasourceInsertNotReturnId {
        get {
            return ResourceManager.GetString("Eot_DatasourceInsertNotReturnId", resourceCulture);
        }
    }
    
    internal static string Eot_DatasourceNotSupportDelete {
        get {
            return ResourceManager.GetString("Eot_DatasourceNotSupportDelete", resourceCulture);
        }
    }
    
    internal static string Eot_DatasourceNotSupportInsert {
        get {
            return ResourceManager.GetString("Eot_DatasourceNotSupportInsert", resourceCulture);
        }
    }
    
    internal static string Eot_DatasourceNotSupportUpdates {
        get {
            return ResourceManager.GetString("Eot_DatasourceNotSupportUpdates", resourceCulture);
        }
    }
    
    internal static string Eot_DeleteStatementNotValid {
        get {
            return ResourceManager.GetString("Eot_DeleteStatementNotValid", resourceCulture);
        }
    }
    
    internal static string Eot_InsertStatementNotValid {
        get {
            return ResourceManager.GetString("Eot_InsertStatementNotValid", resourceCulture);
        }
    }
    
    internal static string Eot_InvalidServiceGuid {
        get {
            return ResourceManager.GetString("Eot_InvalidServiceGuid", resourceCulture);
        }
    }
    
    internal static string Eot_NoServiceGuid {
        get {
            return ResourceManager.GetString("Eot_NoServiceGuid", resourceCulture);
        }
    }
    
    internal static string Eot_UnknownObjectType {
        get {
            return ResourceManager.GetString("Eot_UnknownObjectType", resourceCulture);
        }
    }
    
    internal static string Eot_UnknownServiceGuid {
        get {
            return ResourceManager.GetString("Eot_UnknownServiceGuid", resourceCulture);
        }
    }
    
    internal static string Eot_UpdateStatementNotValid {
        get {
            return ResourceManager.GetString("Eot_UpdateStatementNotValid", resourceCulture);
        }
    }
    
    internal static string ErrorInExternalRepository {
        get {
            return ResourceManager.GetString("ErrorInExternalRepository", resourceCulture);
        }
    }
    
    internal static string EventLogError {
        get {
            return ResourceManager.GetString("EventLogError", resourceCulture);
        }
    }

    internal static string ExtensionMethodNotFound {
        get {
            return ResourceManager.GetString("ExtensionMethodNotFound", resourceCulture);
        }
    }
    
    internal static string ExtRepIndexingFailed {
        get {
            return ResourceManager.GetString("ExtRepIndexingFailed", resourceCulture);
        }
    }
    
    internal static string ExtRepIndexingFailedMsg {
        get {
            return ResourceManager.GetString("ExtRepIndexingFailedMsg", resourceCulture);
        }
    }
    
    internal static string FailedCrawlingForSingleObject {
        get {
            return ResourceManager.GetString("FailedCrawlingForSingleObject", resourceCulture);
        }
    }
    
    internal static string FailedDeserializingCrawlerPosition {
        get {
            return ResourceManager.GetString("FailedDeserializingCrawlerPosition", resourceCulture);
        }
    }
    
    internal static string FailedMoveToPosition {
        get {
            return ResourceManager.GetString("FailedMoveToPosition", resourceCulture);
        }
    }
    
    internal static string FailedObjectReportsDuringFolderCrawling {
        get {
            return ResourceManager.GetString("FailedObjectReportsDuringFolderCrawling", resourceCulture);
        }
    }
    
    internal static string FailedObjectsDuringFolderCrawling {
        get {
            return ResourceManager.GetString("FailedObjectsDuringFolderCrawling", resourceCulture);
        }
    }

    internal static string FailedToConvertIndexingResults {
        get {
            return ResourceManager.GetString("FailedToConvertIndexingResults", resourceCulture);
        }
    }
    
    internal static string FailedToCreateSession {
        get {
            return ResourceManager.GetString("FailedToCreateSession", resourceCulture);
        }
    }
    
    internal static string FileDataIndexerIsUnavailable {
        get {
            return ResourceManager.GetString("FileDataIndexerIsUnavailable", resourceCulture);
        }
    }
    
    internal static string FolderCrawlingFailed {
        get {
            return ResourceManager.GetString("FolderCrawlingFailed", resourceCulture);
        }
    }
    
    internal static string FolderPermissionsMissingWhenFetchingFolderContents {
        get {
            return ResourceManager.GetString("FolderPermissionsMissingWhenFetchingFolderContents", resourceCulture);
        }
    }
    
    internal static string FolderPermissionsMissingWhenFetchingFolders {
        get {
            return ResourceManager.GetString("FolderPermissionsMissingWhenFetchingFolders", resourceCulture);
        }
    }
    
    internal static string GroundLink_AccessDenied {
        get {
            return ResourceManager.GetString("GroundLink_AccessDenied", resourceCulture);
        }
    }
    
    internal static string GroundLink_CannotForgetConnectedApp {
        get {
            return ResourceManager.GetString("GroundLink_CannotForgetConnectedApp", resourceCulture);
        }
    }
    
    internal static string GroundLink_Client_ConnectionsUnavailable {
        get {
            return ResourceManager.GetString("GroundLink_Client_ConnectionsUnavailable", resourceCulture);
        }
    }
    
    internal static string GroundLink_CloudAgent_ApplicationInitializationFailed {
        get {
            return ResourceManager.GetString("GroundLink_CloudAgent_ApplicationInitializationFailed", resourceCulture);
        }
    }
    
    internal static string GroundLink_CloudAgent_ClosingOrphanedAppConnection {
        get {
            return ResourceManager.GetString("GroundLink_CloudAgent_ClosingOrphanedAppConnection", resourceCulture);
        }
    }
    
    internal static string GroundLink_CloudAgent_ClosingOrphanedConnection {
        get {
            return ResourceManager.GetString("GroundLink_CloudAgent_ClosingOrphanedConnection", resourceCulture);
        }
    }
    
    internal static string GroundLink_CloudAgent_MultiServerNotSupportedByProxy {
        get {
            return ResourceManager.GetString("GroundLink_CloudAgent_MultiServerNotSupportedByProxy", resourceCulture);
        }
    }
    
    internal static string GroundLink_CloudAgent_RemoteGuidMismatch {
        get {
            return ResourceManager.GetString("GroundLink_CloudAgent_RemoteGuidMismatch", resourceCulture);
        }
    }
    
    internal static string GroundLink_CloudAgent_UnregisterSponsorFailed {
        get {
            return ResourceManager.GetString("GroundLink_CloudAgent_UnregisterSponsorFailed", resourceCulture);
        }
    }
    
    internal static string GroundLink_CloudAgent_UpdatingSettingsFailed {
        get {
            return ResourceManager.GetString("GroundLink_CloudAgent_UpdatingSettingsFailed", resourceCulture);
        }
    }
    
    internal static string GroundLink_ConnectionClosed {
        get {
            return ResourceManager.GetString("GroundLink_ConnectionClosed", resourceCulture);
        }
    }
    
    internal static string GroundLink_ExtensionMethodsNotSupported {
        get {
            return ResourceManager.GetString("GroundLink_ExtensionMethodsNotSupported", resourceCulture);
        }
    }
    
    internal static string GroundLink_FileSignatureError {
        get {
            return ResourceManager.GetString("GroundLink_FileSignatureError", resourceCulture);
        }
    }
    
    internal static string GroundLink_GroundApp_AppExists {
        get {
            return ResourceManager.GetString("GroundLink_GroundApp_AppExists", resourceCulture);
        }
    }
    
    internal static string GroundLink_GroundApp_MultiServerNotSupportedByApp {
        get {
            return ResourceManager.GetString("GroundLink_GroundApp_MultiServerNotSupportedByApp", resourceCulture);
        }
    }
    
    internal static string GroundLink_GroundApp_MultiServerNotSupportedByCloud {
        get {
            return ResourceManager.GetString("GroundLink_GroundApp_MultiServerNotSupportedByCloud", resourceCulture);
        }
    }
    
    internal static string GroundLink_HeaderKeyNonAscii {
        get {
            return ResourceManager.GetString("GroundLink_HeaderKeyNonAscii", resourceCulture);
        }
    }
    
    internal static string GroundLink_HeaderKeyNonLower {
        get {
            return ResourceManager.GetString("GroundLink_HeaderKeyNonLower", resourceCulture);
        }
    }
    
    internal static string GroundLink_ProxyApi_InputInvalidServerId {
        get {
            return ResourceManager.GetString("GroundLink_ProxyApi_InputInvalidServerId", resourceCulture);
        }
    }
    
    internal static string GroundLink_ProxyApi_InstanceInvalidGuid {
        get {
            return ResourceManager.GetString("GroundLink_ProxyApi_InstanceInvalidGuid", resourceCulture);
        }
    }
    
    internal static string GroundLink_ProxyApi_InstanceNotFound {
        get {
            return ResourceManager.GetString("GroundLink_ProxyApi_InstanceNotFound", resourceCulture);
        }
    }
    
    internal static string GroundLink_ProxyApi_InstanceNotSpecified {
        get {
            return ResourceManager.GetString("GroundLink_ProxyApi_InstanceNotSpecified", resourceCulture);
        }
    }
    
    internal static string GroundLink_ProxyApi_ServerNotConnected {
        get {
            return ResourceManager.GetString("GroundLink_ProxyApi_ServerNotConnected", resourceCulture);
        }
    }
    
    internal static string GroundLink_ProxyApi_UnknownServer {
        get {
            return ResourceManager.GetString("GroundLink_ProxyApi_UnknownServer", resourceCulture);
        }
    }
    
    internal static string GroundLink_RemoteCallCanceled {
        get {
            return ResourceManager.GetString("GroundLink_RemoteCallCanceled", resourceCulture);
        }
    }
    
    internal static string GroundLink_RemoteCallFailed {
        get {
            return ResourceManager.GetString("GroundLink_RemoteCallFailed", resourceCulture);
        }
    }
    
    internal static string GroundLink_RemoteCallTimedOut {
        get {
            return ResourceManager.GetString("GroundLink_RemoteCallTimedOut", resourceCulture);
        }
    }
    
    internal static string GroundLink_ServiceUnavailable {
        get {
            return ResourceManager.GetString("GroundLink_ServiceUnavailable", resourceCulture);
        }
    }
    
    internal static string GroundLink_ValidationErrors {
        get {
            return ResourceManager.GetString("GroundLink_ValidationErrors", resourceCulture);
        }
    }
    
    internal static string GroundLink_ZombieApplication {
        get {
            return ResourceManager.GetString("GroundLink_ZombieApplication", resourceCulture);
        }
    }
    
    internal static string HighResolutionTimerUnavailable {
        get {
            return ResourceManager.GetString("HighResolutionTimerUnavailable", resourceCulture);
        }
    }
    
    internal static string IconCouldNotBeRetrieved {
        get {
            return ResourceManager.GetString("IconCouldNotBeRetrieved", resourceCulture);
        }
    }
    
    internal static string IndexerParametersChanged {
        get {
            return ResourceManager.GetString("IndexerParametersChanged", resourceCulture);
        }
    }
    
    internal static string IndexerUserCredentialsNotValid {
        get {
            return ResourceManager.GetString("IndexerUserCredentialsNotValid", resourceCulture);
        }
    }
    
    internal static string IndexerUserNotAuthenticatedForEnabledIndex {
        get {
            return ResourceManager.GetString("IndexerUserNotAuthenticatedForEnabledIndex", resourceCulture);
        }
    }
    
    internal static string InvalidConfigurationForRepository {
        get {
            return ResourceManager.GetString("InvalidConfigurationForRepository", resourceCulture);
        }
    }
    
    internal static string InvalidIndexingRequest {
        get {
            return ResourceManager.GetString("InvalidIndexingRequest", resourceCulture);
        }
    }

    internal static string InvalidObjectIdFormat {
        get {
            return ResourceManager.GetString("InvalidObjectIdFormat", resourceCulture);
        }
    }

    internal static string InvalidRootFolder {
        get {
            return ResourceManager.GetString("InvalidRootFolder", resourceCulture);
        }
    }
    
    internal static string InvalidUser {
        get {
            return ResourceManager.GetString("InvalidUser", resourceCulture);
        }
    }
    
    internal static string MaxIconSizeExceeded {
        get {
            return ResourceManager.GetString("MaxIconSizeExceeded", resourceCulture);
        }
    }
    
    internal static string MaxNumberOfConnectionsReached {
        get {
            return ResourceManager.GetString("MaxNumberOfConnectionsReached", resourceCulture);
        }
    }
    
    internal static string MessageSizeExceeded {
        get {
            return ResourceManager.GetString("MessageSizeExceeded", resourceCulture);
        }
    }
    
    internal static string MetadataIndexerIsUnavailable {
        get {
            return ResourceManager.GetString("MetadataIndexerIsUnavailable", resourceCulture);
        }
    }
    
    internal static string NoAccessToFolder {
        get {
            return ResourceManager.GetString("NoAccessToFolder", resourceCulture);
        }
    }
    
    internal static string NoAccessToObject {
        get {
            return ResourceManager.GetString("NoAccessToObject", resourceCulture);
        }
    }
    
    internal static string NoAdminRights {
        get {
            return ResourceManager.GetString("NoAdminRights", resourceCulture);
        }
    }
    
    internal static string NoAuthenticationData {
        get {
            return ResourceManager.GetString("NoAuthenticationData", resourceCulture);
        }
    }
    
    internal static string NoAuthenticationPlugin {
        get {
            return ResourceManager.GetString("NoAuthenticationPlugin", resourceCulture);
        }
    }
    
    internal static string NoAuthenticationTypeForConnection {
        get {
            return ResourceManager.GetString("NoAuthenticationTypeForConnection", resourceCulture);
        }
    }
    
    internal static string NoAuthPluginConfiguration {
        get {
            return ResourceManager.GetString("NoAuthPluginConfiguration", resourceCulture);
        }
    }
    
    internal static string NoExtRepConnectionMsg {
        get {
            return ResourceManager.GetString("NoExtRepConnectionMsg", resourceCulture);
        }
    }
    
    internal static string NoLicenseForIML {
        get {
            return ResourceManager.GetString("NoLicenseForIML", resourceCulture);
        }
    }
    
    internal static string NoLoginWithoutUserSpecificAuthentication {
        get {
            return ResourceManager.GetString("NoLoginWithoutUserSpecificAuthentication", resourceCulture);
        }
    }
    
    internal static string NoLogoutAsCommonUser {
        get {
            return ResourceManager.GetString("NoLogoutAsCommonUser", resourceCulture);
        }
    }
    
    internal static string NoLogoutAsIndexerUser {
        get {
            return ResourceManager.GetString("NoLogoutAsIndexerUser", resourceCulture);
        }
    }
    
    internal static string NoLogoutAsPermissionsUser {
        get {
            return ResourceManager.GetString("NoLogoutAsPermissionsUser", resourceCulture);
        }
    }
    
    internal static string NoResultForObject {
        get {
            return ResourceManager.GetString("NoResultForObject", resourceCulture);
        }
    }
    
    internal static string NoResultForObjectFile {
        get {
            return ResourceManager.GetString("NoResultForObjectFile", resourceCulture);
        }
    }
    
    internal static string ObjectDetailsNotValid {
        get {
            return ResourceManager.GetString("ObjectDetailsNotValid", resourceCulture);
        }
    }
    
    internal static string ObjectPermissionsMissingWhenFetchingFolderContents {
        get {
            return ResourceManager.GetString("ObjectPermissionsMissingWhenFetchingFolderContents", resourceCulture);
        }
    }
    
    internal static string ObjectPermissionsMissingWhenFetchingObjects {
        get {
            return ResourceManager.GetString("ObjectPermissionsMissingWhenFetchingObjects", resourceCulture);
        }
    }
    
    internal static string ObjectTypeChanged {
        get {
            return ResourceManager.GetString("ObjectTypeChanged", resourceCulture);
        }
    }
    
    internal static string ObjectTypeNotMapped {
        get {
            return ResourceManager.GetString("ObjectTypeNotMapped", resourceCulture);
        }
    }
    
    internal static string ParentFolderIdMissing {
        get {
            return ResourceManager.GetString("ParentFolderIdMissing", resourceCulture);
        }
    }
    
    internal static string PermissionRetrieverUserCredentialsNotValid {
        get {
            return ResourceManager.GetString("PermissionRetrieverUserCredentialsNotValid", resourceCulture);
        }
    }
    
    internal static string ProcessingMetadataSuggesionsFailed {
        get {
            return ResourceManager.GetString("ProcessingMetadataSuggesionsFailed", resourceCulture);
        }
    }
    
    internal static string PropertyTypeMismatchToLookup {
        get {
            return ResourceManager.GetString("PropertyTypeMismatchToLookup", resourceCulture);
        }
    }
    
    internal static string PropertyTypeMismatchToProperty {
        get {
            return ResourceManager.GetString("PropertyTypeMismatchToProperty", resourceCulture);
        }
    }
    
    internal static string ReloadinRepositoryFailed {
        get {
            return ResourceManager.GetString("ReloadinRepositoryFailed", resourceCulture);
        }
    }
    
    internal static string RenamingObjectWouldResultInFiltering {
        get {
            return ResourceManager.GetString("RenamingObjectWouldResultInFiltering", resourceCulture);
        }
    }
    
    internal static string RepeatedErrorSuspended {
        get {
            return ResourceManager.GetString("RepeatedErrorSuspended", resourceCulture);
        }
    }
    
    internal static string RepositoryConnectorDoesNotSupportIndexingInfo {
        get {
            return ResourceManager.GetString("RepositoryConnectorDoesNotSupportIndexingInfo", resourceCulture);
        }
    }
    
    internal static string RepositoryUploadFailed {
        get {
            return ResourceManager.GetString("RepositoryUploadFailed", resourceCulture);
        }
    }
    
    internal static string ResponsivenessCheckTimedOut {
        get {
            return ResourceManager.GetString("ResponsivenessCheckTimedOut", resourceCulture);
        }
    }
    
    internal static string RetryLimitExceededInIndexing {
        get {
            return ResourceManager.GetString("RetryLimitExceededInIndexing", resourceCulture);
        }
    }
    
    internal static string ServerClockSkewDetectedInIndexing {
        get {
            return ResourceManager.GetString("ServerClockSkewDetectedInIndexing", resourceCulture);
        }
    }
    
    internal static string TextExtractionFailedForFile {
        get {
            return ResourceManager.GetString("TextExtractionFailedForFile", resourceCulture);
        }
    }
    
    internal static string TooManyErrorsInIndexing {
        get {
            return ResourceManager.GetString("TooManyErrorsInIndexing", resourceCulture);
        }
    }
    
    internal static string UnableToConnectAsAnonymous {
        get {
            return ResourceManager.GetString("UnableToConnectAsAnonymous", resourceCulture);
        }
    }
    
    internal static string UnableToConnectWithAuthenticationDetails {
        get {
            return ResourceManager.GetString("UnableToConnectWithAuthenticationDetails", resourceCulture);
        }
    }
    
    internal static string UnexpectedObjectTypeChange {
        get {
            return ResourceManager.GetString("UnexpectedObjectTypeChange", resourceCulture);
        }
    }
    
    internal static string UnexpectedSystemUser {
        get {
            return ResourceManager.GetString("UnexpectedSystemUser", resourceCulture);
        }
    }
    
    internal static string UnrecognizedObjectType {
        get {
            return ResourceManager.GetString("UnrecognizedObjectType", resourceCulture);
        }
    }
    
    internal static string UnsupportedDataType {
        get {
            return ResourceManager.GetString("UnsupportedDataType", resourceCulture);
        }
    }
    
    internal static string UpdatingUserGroupsFailed {
        get {
            return ResourceManager.GetString("UpdatingUserGroupsFailed", resourceCulture);
        }
    }
    
    internal static string UseCyviRelACLs {
        get {
            return ResourceManager.GetString("UseCyviRelACLs", resourceCulture);
        }
    }
}
}
