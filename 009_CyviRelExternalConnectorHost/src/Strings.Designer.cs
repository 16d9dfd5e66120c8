namespace CyviRel.ExternalConnectorHost {
    
    
    /// <summary>
    ///   Provides strongly typed access to resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyviRel.ExternalConnectorHost.Strings", typeof(Strings).Assembly);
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
        
        internal static string CloudAgent_Dashboard_NoRemoteVaults {
            get {
                return ResourceManager.GetString("CloudAgent_Dashboard_NoRemoteVaults", resourceCulture);
            }
        }
        
        internal static string CloudAgent_Dashboard_ServicesHeader {
            get {
                return ResourceManager.GetString("CloudAgent_Dashboard_ServicesHeader", resourceCulture);
            }
        }
        
        internal static string CloudAgent_Dashboard_TopText {
            get {
                return ResourceManager.GetString("CloudAgent_Dashboard_TopText", resourceCulture);
            }
        }
        
        internal static string CloudAgent_Dashboard_VaultGuidColLabel {
            get {
                return ResourceManager.GetString("CloudAgent_Dashboard_VaultGuidColLabel", resourceCulture);
            }
        }
        
        internal static string CloudAgent_Debug__HelpText {
            get {
                return ResourceManager.GetString("CloudAgent_Debug__HelpText", resourceCulture);
            }
        }
        
        internal static string CloudAgent_Debug__Label {
            get {
                return ResourceManager.GetString("CloudAgent_Debug__Label", resourceCulture);
            }
        }
        
        internal static string CloudAgent_Enabled__HelpText {
            get {
                return ResourceManager.GetString("CloudAgent_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string CloudAgent_Enabled__Label {
            get {
                return ResourceManager.GetString("CloudAgent_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string CloudAgent_Error_InvalidConfiguration {
            get {
                return ResourceManager.GetString("CloudAgent_Error_InvalidConfiguration", resourceCulture);
            }
        }
        
        internal static string CloudAgent_KeepAlive__HelpText {
            get {
                return ResourceManager.GetString("CloudAgent_KeepAlive__HelpText", resourceCulture);
            }
        }
        
        internal static string CloudAgent_KeepAlive__Label {
            get {
                return ResourceManager.GetString("CloudAgent_KeepAlive__Label", resourceCulture);
            }
        }
        
        internal static string CloudAgent_ReinitDelay__HelpText {
            get {
                return ResourceManager.GetString("CloudAgent_ReinitDelay__HelpText", resourceCulture);
            }
        }
        
        internal static string CloudAgent_ReinitDelay__Label {
            get {
                return ResourceManager.GetString("CloudAgent_ReinitDelay__Label", resourceCulture);
            }
        }
        
        internal static string CloudAgent_Service__HelpText {
            get {
                return ResourceManager.GetString("CloudAgent_Service__HelpText", resourceCulture);
            }
        }
        
        internal static string CloudAgent_Service__Label {
            get {
                return ResourceManager.GetString("CloudAgent_Service__Label", resourceCulture);
            }
        }
        
        internal static string CloudAgent_Status_Active {
            get {
                return ResourceManager.GetString("CloudAgent_Status_Active", resourceCulture);
            }
        }
        
        internal static string CloudAgent_Status_Disabled {
            get {
                return ResourceManager.GetString("CloudAgent_Status_Disabled", resourceCulture);
            }
        }
        
        internal static string CloudAgent_Status_Error {
            get {
                return ResourceManager.GetString("CloudAgent_Status_Error", resourceCulture);
            }
        }
        
        internal static string CloudAgentDashboard_HealthCheck {
            get {
                return ResourceManager.GetString("CloudAgentDashboard_HealthCheck", resourceCulture);
            }
        }
        
        internal static string CloudAgentDashboard_Refresh {
            get {
                return ResourceManager.GetString("CloudAgentDashboard_Refresh", resourceCulture);
            }
        }
        
        internal static string CloudAgentDashboard_ServerId {
            get {
                return ResourceManager.GetString("CloudAgentDashboard_ServerId", resourceCulture);
            }
        }
        
        internal static string Eot_NameFromLocal {
            get {
                return ResourceManager.GetString("Eot_NameFromLocal", resourceCulture);
            }
        }
        
        internal static string Eot_NameFromProxy {
            get {
                return ResourceManager.GetString("Eot_NameFromProxy", resourceCulture);
            }
        }
        
        internal static string FuzzyTime_Day {
            get {
                return ResourceManager.GetString("FuzzyTime_Day", resourceCulture);
            }
        }
        
        internal static string FuzzyTime_Days {
            get {
                return ResourceManager.GetString("FuzzyTime_Days", resourceCulture);
            }
        }
        
        internal static string FuzzyTime_FormatAgo {
            get {
                return ResourceManager.GetString("FuzzyTime_FormatAgo", resourceCulture);
            }
        }
        
        internal static string FuzzyTime_Hour {
            get {
                return ResourceManager.GetString("FuzzyTime_Hour", resourceCulture);
            }
        }
        
        internal static string FuzzyTime_Hours {
            get {
                return ResourceManager.GetString("FuzzyTime_Hours", resourceCulture);
            }
        }
        
        internal static string FuzzyTime_JustNow {
            get {
                return ResourceManager.GetString("FuzzyTime_JustNow", resourceCulture);
            }
        }
        
        internal static string FuzzyTime_Minute {
            get {
                return ResourceManager.GetString("FuzzyTime_Minute", resourceCulture);
            }
        }
        
        internal static string FuzzyTime_Minutes {
            get {
                return ResourceManager.GetString("FuzzyTime_Minutes", resourceCulture);
            }
        }
        
        internal static string FuzzyTime_Month {
            get {
                return ResourceManager.GetString("FuzzyTime_Month", resourceCulture);
            }
        }
        
        internal static string FuzzyTime_Months {
            get {
                return ResourceManager.GetString("FuzzyTime_Months", resourceCulture);
            }
        }
        
        internal static string FuzzyTime_Second {
            get {
                return ResourceManager.GetString("FuzzyTime_Second", resourceCulture);
            }
        }
        
        internal static string FuzzyTime_Seconds {
            get {
                return ResourceManager.GetString("FuzzyTime_Seconds", resourceCulture);
            }
        }
        
        internal static string FuzzyTime_Week {
            get {
                return ResourceManager.GetString("FuzzyTime_Week", resourceCulture);
            }
        }
        
        internal static string FuzzyTime_Weeks {
            get {
                return ResourceManager.GetString("FuzzyTime_Weeks", resourceCulture);
            }
        }
        
        internal static string FuzzyTime_Year {
            get {
                return ResourceManager.GetString("FuzzyTime_Year", resourceCulture);
            }
        }
        
        internal static string FuzzyTime_Years {
            get {
                return ResourceManager.GetString("FuzzyTime_Years", resourceCulture);
            }
        }
        
        internal static string GroundAgent_Channel__HelpText {
            get {
                return ResourceManager.GetString("GroundAgent_Channel__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundAgent_Channel__Label {
            get {
                return ResourceManager.GetString("GroundAgent_Channel__Label", resourceCulture);
            }
        }
        
        internal static string GroundAgent_CloudVault__HelpText {
            get {
                return ResourceManager.GetString("GroundAgent_CloudVault__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundAgent_CloudVault__Label {
            get {
                return ResourceManager.GetString("GroundAgent_CloudVault__Label", resourceCulture);
            }
        }
        
        internal static string GroundAgent_Enabled__HelpText {
            get {
                return ResourceManager.GetString("GroundAgent_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundAgent_Enabled__Label {
            get {
                return ResourceManager.GetString("GroundAgent_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string GroundAgent_Password__HelpText {
            get {
                return ResourceManager.GetString("GroundAgent_Password__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundAgent_Password__Label {
            get {
                return ResourceManager.GetString("GroundAgent_Password__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_AppFailedToInitializeOnProxy {
            get {
                return ResourceManager.GetString("GroundLink_AppFailedToInitializeOnProxy", resourceCulture);
            }
        }
        
        internal static string GroundLink_AppHasNoSupportedServices {
            get {
                return ResourceManager.GetString("GroundLink_AppHasNoSupportedServices", resourceCulture);
            }
        }
        
        internal static string GroundLink_ApplyButtonLabel {
            get {
                return ResourceManager.GetString("GroundLink_ApplyButtonLabel", resourceCulture);
            }
        }
        
        internal static string GroundLink_AppNotSupported {
            get {
                return ResourceManager.GetString("GroundLink_AppNotSupported", resourceCulture);
            }
        }
        
        internal static string GroundLink_AppRegistrationFailed {
            get {
                return ResourceManager.GetString("GroundLink_AppRegistrationFailed", resourceCulture);
            }
        }
        
        internal static string GroundLink_AppStatusQueryFailed {
            get {
                return ResourceManager.GetString("GroundLink_AppStatusQueryFailed", resourceCulture);
            }
        }
        
        internal static string GroundLink_AppUnintializationFailed {
            get {
                return ResourceManager.GetString("GroundLink_AppUnintializationFailed", resourceCulture);
            }
        }
        
        internal static string GroundLink_CachingServicesFailed {
            get {
                return ResourceManager.GetString("GroundLink_CachingServicesFailed", resourceCulture);
            }
        }
        
        internal static string GroundLink_ClientConnected {
            get {
                return ResourceManager.GetString("GroundLink_ClientConnected", resourceCulture);
            }
        }
        
        internal static string GroundLink_ClientDisconnected {
            get {
                return ResourceManager.GetString("GroundLink_ClientDisconnected", resourceCulture);
            }
        }
        
        internal static string GroundLink_ClientStarting {
            get {
                return ResourceManager.GetString("GroundLink_ClientStarting", resourceCulture);
            }
        }
        
        internal static string GroundLink_ClientStopping {
            get {
                return ResourceManager.GetString("GroundLink_ClientStopping", resourceCulture);
            }
        }
        
        internal static string GroundLink_CommonServerStarted {
            get {
                return ResourceManager.GetString("GroundLink_CommonServerStarted", resourceCulture);
            }
        }
        
        internal static string GroundLink_Compression__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_Compression__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_Compression__Label {
            get {
                return ResourceManager.GetString("GroundLink_Compression__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_CompressionEnabled__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_CompressionEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_CompressionEnabled__Label {
            get {
                return ResourceManager.GetString("GroundLink_CompressionEnabled__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_CompressionMinSize__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_CompressionMinSize__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_CompressionMinSize__Label {
            get {
                return ResourceManager.GetString("GroundLink_CompressionMinSize__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_ConnectedSince {
            get {
                return ResourceManager.GetString("GroundLink_ConnectedSince", resourceCulture);
            }
        }
        
        internal static string GroundLink_ConnectedToVault {
            get {
                return ResourceManager.GetString("GroundLink_ConnectedToVault", resourceCulture);
            }
        }
        
        internal static string GroundLink_ConnectionCreationFailed {
            get {
                return ResourceManager.GetString("GroundLink_ConnectionCreationFailed", resourceCulture);
            }
        }
        
        internal static string GroundLink_ConnectionDisabled {
            get {
                return ResourceManager.GetString("GroundLink_ConnectionDisabled", resourceCulture);
            }
        }
        
        internal static string GroundLink_ConnectorGuid {
            get {
                return ResourceManager.GetString("GroundLink_ConnectorGuid", resourceCulture);
            }
        }
        
        internal static string GroundLink_ConnectToVaultFailed {
            get {
                return ResourceManager.GetString("GroundLink_ConnectToVaultFailed", resourceCulture);
            }
        }
        
        internal static string GroundLink_DashboardError_InitFailed {
            get {
                return ResourceManager.GetString("GroundLink_DashboardError_InitFailed", resourceCulture);
            }
        }
        
        internal static string GroundLink_DedicatedVaultServer_RequiredIssue {
            get {
                return ResourceManager.GetString("GroundLink_DedicatedVaultServer_RequiredIssue", resourceCulture);
            }
        }
        
        internal static string GroundLink_DiscardStagedConfButtonLabel {
            get {
                return ResourceManager.GetString("GroundLink_DiscardStagedConfButtonLabel", resourceCulture);
            }
        }
        
        internal static string GroundLink_DisconnectedFromVault {
            get {
                return ResourceManager.GetString("GroundLink_DisconnectedFromVault", resourceCulture);
            }
        }
        
        internal static string GroundLink_DisconnectedSince {
            get {
                return ResourceManager.GetString("GroundLink_DisconnectedSince", resourceCulture);
            }
        }
        
        internal static string GroundLink_Domain_Description {
            get {
                return ResourceManager.GetString("GroundLink_Domain_Description", resourceCulture);
            }
        }
        
        internal static string GroundLink_Domain_Label {
            get {
                return ResourceManager.GetString("GroundLink_Domain_Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_DuplicateConnectionID {
            get {
                return ResourceManager.GetString("GroundLink_DuplicateConnectionID", resourceCulture);
            }
        }
        
        internal static string GroundLink_FileDownloadFailed {
            get {
                return ResourceManager.GetString("GroundLink_FileDownloadFailed", resourceCulture);
            }
        }
        
        internal static string GroundLink_FileDownloadNeeded {
            get {
                return ResourceManager.GetString("GroundLink_FileDownloadNeeded", resourceCulture);
            }
        }
        
        internal static string GroundLink_FileDownloadSaveFailed {
            get {
                return ResourceManager.GetString("GroundLink_FileDownloadSaveFailed", resourceCulture);
            }
        }
        
        internal static string GroundLink_FileDownloadSuccessful {
            get {
                return ResourceManager.GetString("GroundLink_FileDownloadSuccessful", resourceCulture);
            }
        }
        
        internal static string GroundLink_ForgetServerPeriod__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_ForgetServerPeriod__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_ForgetServerPeriod__Label {
            get {
                return ResourceManager.GetString("GroundLink_ForgetServerPeriod__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_ForgetService_Label {
            get {
                return ResourceManager.GetString("GroundLink_ForgetService_Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_ForgetService_Warning {
            get {
                return ResourceManager.GetString("GroundLink_ForgetService_Warning", resourceCulture);
            }
        }
        
        internal static string GroundLink_IAlternateVaultConfigurableNotImplemented {
            get {
                return ResourceManager.GetString("GroundLink_IAlternateVaultConfigurableNotImplemented", resourceCulture);
            }
        }
        
        internal static string GroundLink_IncorrectPassword {
            get {
                return ResourceManager.GetString("GroundLink_IncorrectPassword", resourceCulture);
            }
        }
        
        internal static string GroundLink_InitializeRemoteAppFailed {
            get {
                return ResourceManager.GetString("GroundLink_InitializeRemoteAppFailed", resourceCulture);
            }
        }
        
        internal static string GroundLink_InvalidAppLicense {
            get {
                return ResourceManager.GetString("GroundLink_InvalidAppLicense", resourceCulture);
            }
        }
        
        internal static string GroundLink_InvalidAppLicenseRemote {
            get {
                return ResourceManager.GetString("GroundLink_InvalidAppLicenseRemote", resourceCulture);
            }
        }
        
        internal static string GroundLink_InvalidLicenseStatus {
            get {
                return ResourceManager.GetString("GroundLink_InvalidLicenseStatus", resourceCulture);
            }
        }
        
        internal static string GroundLink_IServiceCustomCommandsNotImplemented {
            get {
                return ResourceManager.GetString("GroundLink_IServiceCustomCommandsNotImplemented", resourceCulture);
            }
        }
        
        internal static string GroundLink_IssueCategory {
            get {
                return ResourceManager.GetString("GroundLink_IssueCategory", resourceCulture);
            }
        }
        
        internal static string GroundLink_IssueReference {
            get {
                return ResourceManager.GetString("GroundLink_IssueReference", resourceCulture);
            }
        }
        
        internal static string GroundLink_LastConnectAttempt {
            get {
                return ResourceManager.GetString("GroundLink_LastConnectAttempt", resourceCulture);
            }
        }
        
        internal static string GroundLink_LastError {
            get {
                return ResourceManager.GetString("GroundLink_LastError", resourceCulture);
            }
        }
        
        internal static string GroundLink_LicenceError {
            get {
                return ResourceManager.GetString("GroundLink_LicenceError", resourceCulture);
            }
        }
        
        internal static string GroundLink_LocalTime {
            get {
                return ResourceManager.GetString("GroundLink_LocalTime", resourceCulture);
            }
        }
        
        internal static string GroundLink_LogHeader_Application {
            get {
                return ResourceManager.GetString("GroundLink_LogHeader_Application", resourceCulture);
            }
        }
        
        internal static string GroundLink_LogHeader_CloudAgent {
            get {
                return ResourceManager.GetString("GroundLink_LogHeader_CloudAgent", resourceCulture);
            }
        }
        
        internal static string GroundLink_LogHeader_GroundAgent {
            get {
                return ResourceManager.GetString("GroundLink_LogHeader_GroundAgent", resourceCulture);
            }
        }
        
        internal static string GroundLink_LogHeader_Vault {
            get {
                return ResourceManager.GetString("GroundLink_LogHeader_Vault", resourceCulture);
            }
        }
        
        internal static string GroundLink_MaxMessageSize__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_MaxMessageSize__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_MaxMessageSize__Label {
            get {
                return ResourceManager.GetString("GroundLink_MaxMessageSize__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_MFServerDown {
            get {
                return ResourceManager.GetString("GroundLink_MFServerDown", resourceCulture);
            }
        }
        
        internal static string GroundLink_MsCompat__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_MsCompat__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_MsCompat__Label {
            get {
                return ResourceManager.GetString("GroundLink_MsCompat__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_MsCompat_Enforce__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_MsCompat_Enforce__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_MsCompat_Enforce__Label {
            get {
                return ResourceManager.GetString("GroundLink_MsCompat_Enforce__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_MsCompat_IgnoreApps__ChildLabel {
            get {
                return ResourceManager.GetString("GroundLink_MsCompat_IgnoreApps__ChildLabel", resourceCulture);
            }
        }
        
        internal static string GroundLink_MsCompat_IgnoreApps__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_MsCompat_IgnoreApps__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_MsCompat_IgnoreApps__Label {
            get {
                return ResourceManager.GetString("GroundLink_MsCompat_IgnoreApps__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_NewRemoteAppRegistered {
            get {
                return ResourceManager.GetString("GroundLink_NewRemoteAppRegistered", resourceCulture);
            }
        }
        
        internal static string GroundLink_NoLicenseNeeded {
            get {
                return ResourceManager.GetString("GroundLink_NoLicenseNeeded", resourceCulture);
            }
        }
        
        internal static string GroundLink_NoRepoServices {
            get {
                return ResourceManager.GetString("GroundLink_NoRepoServices", resourceCulture);
            }
        }
        
        internal static string GroundLink_NothingToApply {
            get {
                return ResourceManager.GetString("GroundLink_NothingToApply", resourceCulture);
            }
        }
        
        internal static string GroundLink_OfflineStatus {
            get {
                return ResourceManager.GetString("GroundLink_OfflineStatus", resourceCulture);
            }
        }
        
        internal static string GroundLink_PasswordDialogCancelButtonLabel {
            get {
                return ResourceManager.GetString("GroundLink_PasswordDialogCancelButtonLabel", resourceCulture);
            }
        }
        
        internal static string GroundLink_PasswordDialogCaption {
            get {
                return ResourceManager.GetString("GroundLink_PasswordDialogCaption", resourceCulture);
            }
        }
        
        internal static string GroundLink_PasswordDialogMessage {
            get {
                return ResourceManager.GetString("GroundLink_PasswordDialogMessage", resourceCulture);
            }
        }
        
        internal static string GroundLink_PasswordDialogOkButtonLabel {
            get {
                return ResourceManager.GetString("GroundLink_PasswordDialogOkButtonLabel", resourceCulture);
            }
        }
        
        internal static string GroundLink_Performance_ValidationCategory {
            get {
                return ResourceManager.GetString("GroundLink_Performance_ValidationCategory", resourceCulture);
            }
        }
        
        internal static string GroundLink_PingTimedOutStillHealthy {
            get {
                return ResourceManager.GetString("GroundLink_PingTimedOutStillHealthy", resourceCulture);
            }
        }
        
        internal static string GroundLink_Proxy_ValidationSource {
            get {
                return ResourceManager.GetString("GroundLink_Proxy_ValidationSource", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyApi_AllConnectionsClosed {
            get {
                return ResourceManager.GetString("GroundLink_ProxyApi_AllConnectionsClosed", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyApi_ConnectAllTriggered {
            get {
                return ResourceManager.GetString("GroundLink_ProxyApi_ConnectAllTriggered", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyApi_LatencyResults {
            get {
                return ResourceManager.GetString("GroundLink_ProxyApi_LatencyResults", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyApi_PingAllTriggered {
            get {
                return ResourceManager.GetString("GroundLink_ProxyApi_PingAllTriggered", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyApi_PingTriggered {
            get {
                return ResourceManager.GetString("GroundLink_ProxyApi_PingTriggered", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyApi_ServerDisconnected {
            get {
                return ResourceManager.GetString("GroundLink_ProxyApi_ServerDisconnected", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyApplicationDescription {
            get {
                return ResourceManager.GetString("GroundLink_ProxyApplicationDescription", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyApplicationName {
            get {
                return ResourceManager.GetString("GroundLink_ProxyApplicationName", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyCmd_LaunchServerConnectionsDashboard {
            get {
                return ResourceManager.GetString("GroundLink_ProxyCmd_LaunchServerConnectionsDashboard", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyConnected {
            get {
                return ResourceManager.GetString("GroundLink_ProxyConnected", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyConnected2 {
            get {
                return ResourceManager.GetString("GroundLink_ProxyConnected2", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyConnectionHeader {
            get {
                return ResourceManager.GetString("GroundLink_ProxyConnectionHeader", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyConnectorAppsHeader {
            get {
                return ResourceManager.GetString("GroundLink_ProxyConnectorAppsHeader", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyDisabled {
            get {
                return ResourceManager.GetString("GroundLink_ProxyDisabled", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyIncompatibleAppsHeader {
            get {
                return ResourceManager.GetString("GroundLink_ProxyIncompatibleAppsHeader", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyNeverConnected {
            get {
                return ResourceManager.GetString("GroundLink_ProxyNeverConnected", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyStatus_Disabled {
            get {
                return ResourceManager.GetString("GroundLink_ProxyStatus_Disabled", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyStatus_Enabled {
            get {
                return ResourceManager.GetString("GroundLink_ProxyStatus_Enabled", resourceCulture);
            }
        }
        
        internal static string GroundLink_ProxyStatus_Error {
            get {
                return ResourceManager.GetString("GroundLink_ProxyStatus_Error", resourceCulture);
            }
        }
        
        internal static string GroundLink_ReinitServiceFailed {
            get {
                return ResourceManager.GetString("GroundLink_ReinitServiceFailed", resourceCulture);
            }
        }
        
        internal static string GroundLink_RemoteAppDisconnected {
            get {
                return ResourceManager.GetString("GroundLink_RemoteAppDisconnected", resourceCulture);
            }
        }
        
        internal static string GroundLink_RemoteAppDisconnecting {
            get {
                return ResourceManager.GetString("GroundLink_RemoteAppDisconnecting", resourceCulture);
            }
        }
        
        internal static string GroundLink_RemoteAppRegistrationFailed {
            get {
                return ResourceManager.GetString("GroundLink_RemoteAppRegistrationFailed", resourceCulture);
            }
        }
        
        internal static string GroundLink_RemoteAppReregistered {
            get {
                return ResourceManager.GetString("GroundLink_RemoteAppReregistered", resourceCulture);
            }
        }
        
        internal static string GroundLink_RemoteVault_Description {
            get {
                return ResourceManager.GetString("GroundLink_RemoteVault_Description", resourceCulture);
            }
        }
        
        internal static string GroundLink_RemoteVault_Header {
            get {
                return ResourceManager.GetString("GroundLink_RemoteVault_Header", resourceCulture);
            }
        }
        
        internal static string GroundLink_RemoteVault_OriginalServiceGuid {
            get {
                return ResourceManager.GetString("GroundLink_RemoteVault_OriginalServiceGuid", resourceCulture);
            }
        }
        
        internal static string GroundLink_RemoteVault_PropertiesLinkLabel {
            get {
                return ResourceManager.GetString("GroundLink_RemoteVault_PropertiesLinkLabel", resourceCulture);
            }
        }
        
        internal static string GroundLink_RemoteVault_RemoteServiceGuid {
            get {
                return ResourceManager.GetString("GroundLink_RemoteVault_RemoteServiceGuid", resourceCulture);
            }
        }
        
        internal static string GroundLink_RemoteVault_RemoteVaultGuid {
            get {
                return ResourceManager.GetString("GroundLink_RemoteVault_RemoteVaultGuid", resourceCulture);
            }
        }
        
        internal static string GroundLink_RemoteVault_ServiceConnectionsCount {
            get {
                return ResourceManager.GetString("GroundLink_RemoteVault_ServiceConnectionsCount", resourceCulture);
            }
        }
        
        internal static string GroundLink_RemoteVault_ServicesHeader {
            get {
                return ResourceManager.GetString("GroundLink_RemoteVault_ServicesHeader", resourceCulture);
            }
        }
        
        internal static string GroundLink_RemoteVault_VaultGuid {
            get {
                return ResourceManager.GetString("GroundLink_RemoteVault_VaultGuid", resourceCulture);
            }
        }
        
        internal static string GroundLink_RemoteVault_VaultName {
            get {
                return ResourceManager.GetString("GroundLink_RemoteVault_VaultName", resourceCulture);
            }
        }
        
        internal static string GroundLink_RemovingInvalidFile {
            get {
                return ResourceManager.GetString("GroundLink_RemovingInvalidFile", resourceCulture);
            }
        }
        
        internal static string GroundLink_RestartRequired_ValidationCategory {
            get {
                return ResourceManager.GetString("GroundLink_RestartRequired_ValidationCategory", resourceCulture);
            }
        }
        
        internal static string GroundLink_ServerConnectionStatus_Desc {
            get {
                return ResourceManager.GetString("GroundLink_ServerConnectionStatus_Desc", resourceCulture);
            }
        }
        
        internal static string GroundLink_ServerGuidSameAsAppGuid {
            get {
                return ResourceManager.GetString("GroundLink_ServerGuidSameAsAppGuid", resourceCulture);
            }
        }
        
        internal static string GroundLink_ServerStartFailed {
            get {
                return ResourceManager.GetString("GroundLink_ServerStartFailed", resourceCulture);
            }
        }
        
        internal static string GroundLink_ServerStopping {
            get {
                return ResourceManager.GetString("GroundLink_ServerStopping", resourceCulture);
            }
        }
        
        internal static string GroundLink_StagedConfigurationIssue {
            get {
                return ResourceManager.GetString("GroundLink_StagedConfigurationIssue", resourceCulture);
            }
        }
        
        internal static string GroundLink_StagedConfProxyMsg {
            get {
                return ResourceManager.GetString("GroundLink_StagedConfProxyMsg", resourceCulture);
            }
        }
        
        internal static string GroundLink_Status_Connected {
            get {
                return ResourceManager.GetString("GroundLink_Status_Connected", resourceCulture);
            }
        }
        
        internal static string GroundLink_Status_Disconnected {
            get {
                return ResourceManager.GetString("GroundLink_Status_Disconnected", resourceCulture);
            }
        }
        
        internal static string GroundLink_Status_Error {
            get {
                return ResourceManager.GetString("GroundLink_Status_Error", resourceCulture);
            }
        }
        
        internal static string GroundLink_Status_Initializing {
            get {
                return ResourceManager.GetString("GroundLink_Status_Initializing", resourceCulture);
            }
        }
        
        internal static string GroundLink_Status_NoImlLicence {
            get {
                return ResourceManager.GetString("GroundLink_Status_NoImlLicence", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceCategory_Grpc__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_TraceCategory_Grpc__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceCategory_Grpc__Label {
            get {
                return ResourceManager.GetString("GroundLink_TraceCategory_Grpc__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceCategory_GrpcCore__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_TraceCategory_GrpcCore__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceCategory_GrpcCore__Label {
            get {
                return ResourceManager.GetString("GroundLink_TraceCategory_GrpcCore__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceCategory_MessageSize__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_TraceCategory_MessageSize__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceCategory_MessageSize__Label {
            get {
                return ResourceManager.GetString("GroundLink_TraceCategory_MessageSize__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceCategory_RemoteCall__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_TraceCategory_RemoteCall__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceCategory_RemoteCall__Label {
            get {
                return ResourceManager.GetString("GroundLink_TraceCategory_RemoteCall__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceLevel_Error__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_TraceLevel_Error__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceLevel_Error__Label {
            get {
                return ResourceManager.GetString("GroundLink_TraceLevel_Error__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceLevel_Info__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_TraceLevel_Info__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceLevel_Info__Label {
            get {
                return ResourceManager.GetString("GroundLink_TraceLevel_Info__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceLevel_Verbose__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_TraceLevel_Verbose__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceLevel_Verbose__Label {
            get {
                return ResourceManager.GetString("GroundLink_TraceLevel_Verbose__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceLevel_Warning__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_TraceLevel_Warning__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceLevel_Warning__Label {
            get {
                return ResourceManager.GetString("GroundLink_TraceLevel_Warning__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceOptions__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_TraceOptions__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceOptions__Label {
            get {
                return ResourceManager.GetString("GroundLink_TraceOptions__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceOptions_Categories__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_TraceOptions_Categories__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceOptions_Categories__Label {
            get {
                return ResourceManager.GetString("GroundLink_TraceOptions_Categories__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceOptions_Enabled__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_TraceOptions_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceOptions_Enabled__Label {
            get {
                return ResourceManager.GetString("GroundLink_TraceOptions_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceOptions_MaxLevel__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_TraceOptions_MaxLevel__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceOptions_MaxLevel__Label {
            get {
                return ResourceManager.GetString("GroundLink_TraceOptions_MaxLevel__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceOptions_MaxTraceSize__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_TraceOptions_MaxTraceSize__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_TraceOptions_MaxTraceSize__Label {
            get {
                return ResourceManager.GetString("GroundLink_TraceOptions_MaxTraceSize__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_Tracing_GrpcDebug__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_Tracing_GrpcDebug__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_Tracing_GrpcDebug__Label {
            get {
                return ResourceManager.GetString("GroundLink_Tracing_GrpcDebug__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_Tracing_GrpcDebug_Disabled_RestartRequired_ValidationMsg {
            get {
                return ResourceManager.GetString("GroundLink_Tracing_GrpcDebug_Disabled_RestartRequired_ValidationMsg", resourceCulture);
            }
        }
        
        internal static string GroundLink_Tracing_GrpcDebug_Enabled__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_Tracing_GrpcDebug_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_Tracing_GrpcDebug_Enabled__Label {
            get {
                return ResourceManager.GetString("GroundLink_Tracing_GrpcDebug_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_Tracing_GrpcDebug_Enabled_Performance_ValidationMsg {
            get {
                return ResourceManager.GetString("GroundLink_Tracing_GrpcDebug_Enabled_Performance_ValidationMsg", resourceCulture);
            }
        }
        
        internal static string GroundLink_Tracing_GrpcDebug_Enabled_RestartRequired_ValidationMsg {
            get {
                return ResourceManager.GetString("GroundLink_Tracing_GrpcDebug_Enabled_RestartRequired_ValidationMsg", resourceCulture);
            }
        }
        
        internal static string GroundLink_Tracing_GrpcDebug_Enabled_ValidationRef {
            get {
                return ResourceManager.GetString("GroundLink_Tracing_GrpcDebug_Enabled_ValidationRef", resourceCulture);
            }
        }
        
        internal static string GroundLink_Tracing_GrpcDebug_Tracers__HelpText {
            get {
                return ResourceManager.GetString("GroundLink_Tracing_GrpcDebug_Tracers__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLink_Tracing_GrpcDebug_Tracers__Label {
            get {
                return ResourceManager.GetString("GroundLink_Tracing_GrpcDebug_Tracers__Label", resourceCulture);
            }
        }
        
        internal static string GroundLink_Tracing_GrpcDebug_Tracers_RestartRequired_ValidationMsg {
            get {
                return ResourceManager.GetString("GroundLink_Tracing_GrpcDebug_Tracers_RestartRequired_ValidationMsg", resourceCulture);
            }
        }
        
        internal static string GroundLink_Tracing_GrpcDebug_Tracers_ValidationRef {
            get {
                return ResourceManager.GetString("GroundLink_Tracing_GrpcDebug_Tracers_ValidationRef", resourceCulture);
            }
        }
        
        internal static string GroundLink_UnknownAppDisconnected {
            get {
                return ResourceManager.GetString("GroundLink_UnknownAppDisconnected", resourceCulture);
            }
        }
        
        internal static string GroundLink_VaultApplicationDescription {
            get {
                return ResourceManager.GetString("GroundLink_VaultApplicationDescription", resourceCulture);
            }
        }
        
        internal static string GroundLink_VaultApplicationName {
            get {
                return ResourceManager.GetString("GroundLink_VaultApplicationName", resourceCulture);
            }
        }
        
        internal static string GroundLink_VaultDisconnecting {
            get {
                return ResourceManager.GetString("GroundLink_VaultDisconnecting", resourceCulture);
            }
        }
        
        internal static string GroundLink_VaultSpecificServerStarted {
            get {
                return ResourceManager.GetString("GroundLink_VaultSpecificServerStarted", resourceCulture);
            }
        }
        
        internal static string GroundLink_ZombieAppPurged {
            get {
                return ResourceManager.GetString("GroundLink_ZombieAppPurged", resourceCulture);
            }
        }
        
        internal static string GroundLinkClientChannel_Endpoint__HelpText {
            get {
                return ResourceManager.GetString("GroundLinkClientChannel_Endpoint__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLinkClientChannel_Endpoint__Label {
            get {
                return ResourceManager.GetString("GroundLinkClientChannel_Endpoint__Label", resourceCulture);
            }
        }
        
        internal static string GroundLinkClientChannel_KeepAlivetInterval__HelpText {
            get {
                return ResourceManager.GetString("GroundLinkClientChannel_KeepAlivetInterval__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLinkClientChannel_KeepAlivetInterval__Label {
            get {
                return ResourceManager.GetString("GroundLinkClientChannel_KeepAlivetInterval__Label", resourceCulture);
            }
        }
        
        internal static string GroundLinkClientChannel_NetworkAddress__HelpText {
            get {
                return ResourceManager.GetString("GroundLinkClientChannel_NetworkAddress__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLinkClientChannel_NetworkAddress__Label {
            get {
                return ResourceManager.GetString("GroundLinkClientChannel_NetworkAddress__Label", resourceCulture);
            }
        }
        
        internal static string GroundLinkClientChannel_ReconnectInterval__HelpText {
            get {
                return ResourceManager.GetString("GroundLinkClientChannel_ReconnectInterval__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLinkClientChannel_ReconnectInterval__Label {
            get {
                return ResourceManager.GetString("GroundLinkClientChannel_ReconnectInterval__Label", resourceCulture);
            }
        }
        
        internal static string GroundLinkClientChannel_Secure__HelpText {
            get {
                return ResourceManager.GetString("GroundLinkClientChannel_Secure__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLinkClientChannel_Secure__Label {
            get {
                return ResourceManager.GetString("GroundLinkClientChannel_Secure__Label", resourceCulture);
            }
        }
        
        internal static string GroundLinkClientChannel_SharedSecret__HelpText {
            get {
                return ResourceManager.GetString("GroundLinkClientChannel_SharedSecret__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLinkClientChannel_SharedSecret__Label {
            get {
                return ResourceManager.GetString("GroundLinkClientChannel_SharedSecret__Label", resourceCulture);
            }
        }
        
        internal static string GroundLinkClientChannel_Timeout__HelpText {
            get {
                return ResourceManager.GetString("GroundLinkClientChannel_Timeout__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLinkClientChannel_Timeout__Label {
            get {
                return ResourceManager.GetString("GroundLinkClientChannel_Timeout__Label", resourceCulture);
            }
        }
        
        internal static string GroundLinkClientChannel_VaultGuid__HelpText {
            get {
                return ResourceManager.GetString("GroundLinkClientChannel_VaultGuid__HelpText", resourceCulture);
            }
        }
        
        internal static string GroundLinkClientChannel_VaultGuid__Label {
            get {
                return ResourceManager.GetString("GroundLinkClientChannel_VaultGuid__Label", resourceCulture);
            }
        }
        
        internal static string GroundLinkDashboardErrorIntro {
            get {
                return ResourceManager.GetString("GroundLinkDashboardErrorIntro", resourceCulture);
            }
        }
        
        internal static string GroundLinkDashboardTopText {
            get {
                return ResourceManager.GetString("GroundLinkDashboardTopText", resourceCulture);
            }
        }
        
        internal static string GroundLinkTopDescription {
            get {
                return ResourceManager.GetString("GroundLinkTopDescription", resourceCulture);
            }
        }
        
        internal static string CyviRelConnection_Encrypted__HelpText {
            get {
                return ResourceManager.GetString("CyviRelConnection_Encrypted__HelpText", resourceCulture);
            }
        }
        
        internal static string CyviRelConnection_Encrypted__Label {
            get {
                return ResourceManager.GetString("CyviRelConnection_Encrypted__Label", resourceCulture);
            }
        }
        
        internal static string CyviRelConnection_Endpoint__HelpText {
            get {
                return ResourceManager.GetString("CyviRelConnection_Endpoint__HelpText", resourceCulture);
            }
        }
        
        internal static string CyviRelConnection_Endpoint__Label {
            get {
                return ResourceManager.GetString("CyviRelConnection_Endpoint__Label", resourceCulture);
            }
        }
        
        internal static string CyviRelConnection_NetworkAddress__HelpText {
            get {
                return ResourceManager.GetString("CyviRelConnection_NetworkAddress__HelpText", resourceCulture);
            }
        }
        
        internal static string CyviRelConnection_NetworkAddress__Label {
            get {
                return ResourceManager.GetString("CyviRelConnection_NetworkAddress__Label", resourceCulture);
            }
        }
        
        internal static string CyviRelConnection_Protocol__HelpText {
            get {
                return ResourceManager.GetString("CyviRelConnection_Protocol__HelpText", resourceCulture);
            }
        }
        
        internal static string CyviRelConnection_Protocol__Label {
            get {
                return ResourceManager.GetString("CyviRelConnection_Protocol__Label", resourceCulture);
            }
        }
        
        internal static string ProxyDashboard_ConnectedAt {
            get {
                return ResourceManager.GetString("ProxyDashboard_ConnectedAt", resourceCulture);
            }
        }
        
        internal static string ProxyDashboard_DisconnectedAt {
            get {
                return ResourceManager.GetString("ProxyDashboard_DisconnectedAt", resourceCulture);
            }
        }
        
        internal static string ProxyDashboard_LastConnectAttempt {
            get {
                return ResourceManager.GetString("ProxyDashboard_LastConnectAttempt", resourceCulture);
            }
        }
        
        internal static string ProxyDashboard_Refresh {
            get {
                return ResourceManager.GetString("ProxyDashboard_Refresh", resourceCulture);
            }
        }
        
        internal static string RemoteServiceProperties_ApplicationName {
            get {
                return ResourceManager.GetString("RemoteServiceProperties_ApplicationName", resourceCulture);
            }
        }
        
        internal static string RemoteServiceProperties_Caption {
            get {
                return ResourceManager.GetString("RemoteServiceProperties_Caption", resourceCulture);
            }
        }
        
        internal static string RemoteServiceProperties_Description {
            get {
                return ResourceManager.GetString("RemoteServiceProperties_Description", resourceCulture);
            }
        }
        
        internal static string RemoteServiceProperties_Publisher {
            get {
                return ResourceManager.GetString("RemoteServiceProperties_Publisher", resourceCulture);
            }
        }
        
        internal static string RemoteServiceProperties_RemoteGuid {
            get {
                return ResourceManager.GetString("RemoteServiceProperties_RemoteGuid", resourceCulture);
            }
        }
        
        internal static string RemoteServiceProperties_ServiceGuid {
            get {
                return ResourceManager.GetString("RemoteServiceProperties_ServiceGuid", resourceCulture);
            }
        }
        
        internal static string RemoteServiceProperties_ServiceName {
            get {
                return ResourceManager.GetString("RemoteServiceProperties_ServiceName", resourceCulture);
            }
        }
        
        internal static string RemoteServiceProperties_Version {
            get {
                return ResourceManager.GetString("RemoteServiceProperties_Version", resourceCulture);
            }
        }
        
        internal static string RemotingServer_Endpoint__HelpText {
            get {
                return ResourceManager.GetString("RemotingServer_Endpoint__HelpText", resourceCulture);
            }
        }
        
        internal static string RemotingServer_Endpoint__Label {
            get {
                return ResourceManager.GetString("RemotingServer_Endpoint__Label", resourceCulture);
            }
        }
        
        internal static string RemotingServer_Host__HelpText {
            get {
                return ResourceManager.GetString("RemotingServer_Host__HelpText", resourceCulture);
            }
        }
        
        internal static string RemotingServer_Host__Label {
            get {
                return ResourceManager.GetString("RemotingServer_Host__Label", resourceCulture);
            }
        }
        
        internal static string RemotingService_SharedSecrets__HelpText {
            get {
                return ResourceManager.GetString("RemotingService_SharedSecrets__HelpText", resourceCulture);
            }
        }
        
        internal static string RemotingService_SharedSecrets__ItemLabel {
            get {
                return ResourceManager.GetString("RemotingService_SharedSecrets__ItemLabel", resourceCulture);
            }
        }
        
        internal static string RemotingService_SharedSecrets__Label {
            get {
                return ResourceManager.GetString("RemotingService_SharedSecrets__Label", resourceCulture);
            }
        }
        
        internal static string RemotingService_Timeout__HelpText {
            get {
                return ResourceManager.GetString("RemotingService_Timeout__HelpText", resourceCulture);
            }
        }
        
        internal static string RemotingService_Timeout__Label {
            get {
                return ResourceManager.GetString("RemotingService_Timeout__Label", resourceCulture);
            }
        }
        
        internal static string RemotingService_UseVaultServer__HelpText {
            get {
                return ResourceManager.GetString("RemotingService_UseVaultServer__HelpText", resourceCulture);
            }
        }
        
        internal static string RemotingService_UseVaultServer__Label {
            get {
                return ResourceManager.GetString("RemotingService_UseVaultServer__Label", resourceCulture);
            }
        }
        
        internal static string RemotingService_VaultServer__HelpText {
            get {
                return ResourceManager.GetString("RemotingService_VaultServer__HelpText", resourceCulture);
            }
        }
        
        internal static string RemotingService_VaultServer__Label {
            get {
                return ResourceManager.GetString("RemotingService_VaultServer__Label", resourceCulture);
            }
        }
        
        internal static string TimeoutSettings__HelpText {
            get {
                return ResourceManager.GetString("TimeoutSettings__HelpText", resourceCulture);
            }
        }
        
        internal static string TimeoutSettings__Label {
            get {
                return ResourceManager.GetString("TimeoutSettings__Label", resourceCulture);
            }
        }
        
        internal static string TimeoutSettings_Default__HelpText {
            get {
                return ResourceManager.GetString("TimeoutSettings_Default__HelpText", resourceCulture);
            }
        }
        
        internal static string TimeoutSettings_Default__Label {
            get {
                return ResourceManager.GetString("TimeoutSettings_Default__Label", resourceCulture);
            }
        }
        
        internal static string TimeoutSettings_Extended__HelpText {
            get {
                return ResourceManager.GetString("TimeoutSettings_Extended__HelpText", resourceCulture);
            }
        }
        
        internal static string TimeoutSettings_Extended__Label {
            get {
                return ResourceManager.GetString("TimeoutSettings_Extended__Label", resourceCulture);
            }
        }
        
        internal static string TimeoutSettings_MethodName__HelpText {
            get {
                return ResourceManager.GetString("TimeoutSettings_MethodName__HelpText", resourceCulture);
            }
        }
        
        internal static string TimeoutSettings_MethodName__Label {
            get {
                return ResourceManager.GetString("TimeoutSettings_MethodName__Label", resourceCulture);
            }
        }
        
        internal static string TimeoutSettings_MethodTimeout__Label {
            get {
                return ResourceManager.GetString("TimeoutSettings_MethodTimeout__Label", resourceCulture);
            }
        }
        
        internal static string TimeoutSettings_MethodTimeouts__HelpText {
            get {
                return ResourceManager.GetString("TimeoutSettings_MethodTimeouts__HelpText", resourceCulture);
            }
        }
        
        internal static string TimeoutSettings_MethodTimeouts__Label {
            get {
                return ResourceManager.GetString("TimeoutSettings_MethodTimeouts__Label", resourceCulture);
            }
        }
        
        internal static string TimeoutSettings_MethodTimeoutValue__HelpText {
            get {
                return ResourceManager.GetString("TimeoutSettings_MethodTimeoutValue__HelpText", resourceCulture);
            }
        }
        
        internal static string TimeoutSettings_MethodTimeoutValue__Label {
            get {
                return ResourceManager.GetString("TimeoutSettings_MethodTimeoutValue__Label", resourceCulture);
            }
        }
        
        internal static string TimeoutSettings_Quick__HelpText {
            get {
                return ResourceManager.GetString("TimeoutSettings_Quick__HelpText", resourceCulture);
            }
        }
        
        internal static string TimeoutSettings_Quick__Label {
            get {
                return ResourceManager.GetString("TimeoutSettings_Quick__Label", resourceCulture);
            }
        }
        
        internal static string UnmanagedObject {
            get {
                return ResourceManager.GetString("UnmanagedObject", resourceCulture);
            }
        }
    }
}
