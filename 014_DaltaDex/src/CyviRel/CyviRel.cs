#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>
  /// Generated from protobuf; the numbers are wire values and must not change. Values 2 and 3 are
  /// not defined here.
  /// </summary>
  public enum AutoStateTransitionMode {
    /// <summary>
    ///Do not set
    /// </summary>
    [pbr::OriginalName("AUTO_STATE_TRANSITION_MODE_NONE")] None = 0,
    [pbr::OriginalName("AUTO_STATE_TRANSITION_MODE_RELATIVE_TIME")] RelativeTime = 1,
    /// <summary>
    ///The state is entered when all of the specified criteria match the object version
    /// </summary>
    [pbr::OriginalName("AUTO_STATE_TRANSITION_MODE_CRITERIA_FULFILLED")] CriteriaFulfilled = 4,
    [pbr::OriginalName("AUTO_STATE_TRANSITION_MODE_SCRIPT_FULFILLED")] ScriptFulfilled = 5,
    [pbr::OriginalName("AUTO_STATE_TRANSITION_MODE_ASSIGNMENT_COMPLETE")] AssignmentComplete = 6,
    [pbr::OriginalName("AUTO_STATE_TRANSITION_MODE_ASSIGNMENT_REJECTED")] AssignmentRejected = 7,
  }

  /// <summary>
  /// Wire values are fixed by the protobuf schema; zero is the default for an unset field.
  /// </summary>
  public enum BackgroundOperationType {
    [pbr::OriginalName("BACKGROUND_OPERATION_TYPE_UNKNOWN")] Unknown = 0,
    [pbr::OriginalName("BACKGROUND_OPERATION_TYPE_INDEX_METADATA")] IndexMetadata = 1,
    [pbr::OriginalName("BACKGROUND_OPERATION_TYPE_REFRESH_EXTERNAL_OBJECT_TYPE")] RefreshExternalObjectType = 2,
    [pbr::OriginalName("BACKGROUND_OPERATION_TYPE_REFRESH_EXTERNAL_LOCATION")] RefreshExternalLocation = 3,
    [pbr::OriginalName("BACKGROUND_OPERATION_TYPE_PERFORM_OCR_TASK")] PerformOcrTask = 4,
    [pbr::OriginalName("BACKGROUND_OPERATION_TYPE_RUN_PERFORMANCE_MEASUREMENTS")] RunPerformanceMeasurements = 5,
    [pbr::OriginalName("BACKGROUND_OPERATION_TYPE_CLEAN_UP_ACL_DEPENDENCY_SETS")] CleanUpAclDependencySets = 6,
  }

  /// <summary>
  /// Full is zero, so an unset backup type reads as a full backup.
  /// </summary>
  public enum BackupType {
    /// <summary>
    ///Perform a full backup.
    /// </summary>
    [pbr::OriginalName("BACKUP_TYPE_FULL")] Full = 0,
    /// <summary>
    ///Perform a differential backup.
    /// </summary>
    [pbr::OriginalName("BACKUP_TYPE_DIFFERENTIAL")] Differential = 1,
  }

  /// <summary>
  /// RestartVault is zero, so an unset request type reads as a vault restart.
  /// </summary>
  public enum BroadcastRequestType {
    /// <summary>
    ///Restarts the vault(s) specified by <see cref="RestartVaults"/>.
    /// </summary>
    [pbr::OriginalName("BROADCAST_REQUEST_TYPE_RESTART_VAULT")] RestartVault = 0,
  }

  /// <summary>
  /// Defines the importance of the call. Only in Vault API.
  /// </summary>
  public enum CallImportance {
    /// <summary>
    ///Corresponds to <c>MFCallImportance::MFCallImportanceDefault</c>.
    /// </summary>
    [pbr::OriginalName("CALL_IMPORTANCE_DEFAULT")] Default = 0,
    /// <summary>
    ///Corresponds to <c>MFCallImportance::MFCallImportanceNormal</c>.
    /// </summary>
    [pbr::OriginalName("CALL_IMPORTANCE_NORMAL")] Normal = 1,
    /// <summary>
    ///Corresponds to <c>MFCallImportance::MFCallImportanceCanBeRejected</c>.
    /// </summary>
    [pbr::OriginalName("CALL_IMPORTANCE_CAN_BE_REJECTED")] CanBeRejected = 2,
  }

  /// <summary>
  /// Zero means no cancellation.
  /// </summary>
  public enum CancellationReason {
    [pbr::OriginalName("CANCELLATION_REASON_NONE")] None = 0,
    [pbr::OriginalName("CANCELLATION_REASON_AUTO_CANCEL")] AutoCancel = 1,
  }

  /// <summary>
  /// Defines what the server should do with a <see cref="Change"/>
  /// </summary>
  public enum ChangeAction {
    /// <summary>
    /// Zero is Uninitialized, so a change whose action was never set is not read as Keep.
    /// </summary>
    [pbr::OriginalName("CHANGE_ACTION_UNINITIALIZED")] Uninitialized = 0,
    [pbr::OriginalName("CHANGE_ACTION_KEEP")] Keep = 1,
    [pbr::OriginalName("CHANGE_ACTION_CHANGE")] Change = 2,
    [pbr::OriginalName("CHANGE_ACTION_REMOVE")] Remove = 3,
  }

  /// <summary>
  /// Value 11 is not defined. Web is the only value that makes a read-mode request set breadcrumb
  /// and culture data.
  /// </summary>
  public enum ClientType {
    [pbr::OriginalName("CLIENT_TYPE_UNIDENTIFIED")] Unidentified = 0,
    [pbr::OriginalName("CLIENT_TYPE_WINDOWS_DESKTOP")] WindowsDesktop = 1,
    [pbr::OriginalName("CLIENT_TYPE_WINDOWS_DESKTOP_API")] WindowsDesktopApi = 2,
    [pbr::OriginalName("CLIENT_TYPE_SERVER_API")] ServerApi = 3,
    [pbr::OriginalName("CLIENT_TYPE_WEB")] Web = 4,
    [pbr::OriginalName("CLIENT_TYPE_MOBILE_ANDROID")] MobileAndroid = 5,
    [pbr::OriginalName("CLIENT_TYPE_MOBILE_IOS")] MobileIos = 6,
    [pbr::OriginalName("CLIENT_TYPE_VNEXT_DESKTOP")] VnextDesktop = 7,
    [pbr::OriginalName("CLIENT_TYPE_VNEXT_MOBILE")] VnextMobile = 8,
    [pbr::OriginalName("CLIENT_TYPE_VNEXT_WEB")] VnextWeb = 9,
    [pbr::OriginalName("CLIENT_TYPE_VNEXT_HOSTED")] VnextHosted = 10,
    [pbr::OriginalName("CLIENT_TYPE_VNEXT_SHARE_POINT_ADDIN")] VnextSharePointAddin = 12,
    [pbr::OriginalName("CLIENT_TYPE_VNEXT_SALESFORCE_ADDIN")] VnextSalesforceAddin = 13,
    /// <summary>
    ///Indicates M-Files  connection via the Microsoft Teams Add-in
    /// </summary>
    [pbr::OriginalName("CLIENT_TYPE_VNEXT_MSTEAMS_ADDIN")] VnextMsteamsAddin = 14,
    /// <summary>
    ///Indicates M-Files connection via the ArcGIS Add-in
    /// </summary>
    [pbr::OriginalName("CLIENT_TYPE_VNEXT_ARCGIS_ADDIN")] VnextArcgisAddin = 15,
    /// <summary>
    ///Internal client
    /// </summary>
    [pbr::OriginalName("CLIENT_TYPE_INTERNAL_PROCESS_EX")] InternalProcessEx = 16,
    /// <summary>
    ///Indicates M-Files connection via the Microsoft Outlook Add-in
    /// </summary>
    [pbr::OriginalName("CLIENT_TYPE_OUTLOOK_ADDIN")] OutlookAddin = 17,
  }

  /// <summary>
  /// Defines how a <see cref="Condition"/> object is tested.
  /// </summary>
  public enum ConditionType {
    /// <summary>
    /// Zero is Uninitialized, so an unset condition matches no real comparison.
    /// </summary>
    [pbr::OriginalName("CONDITION_TYPE_UNINITIALIZED")] Uninitialized = 0,
    [pbr::OriginalName("CONDITION_TYPE_EQUAL")] Equal = 1,
    [pbr::OriginalName("CONDITION_TYPE_NOT_EQUAL")] NotEqual = 2,
    [pbr::OriginalName("CONDITION_TYPE_GREATER_THAN")] GreaterThan = 3,
    [pbr::OriginalName("CONDITION_TYPE_LESS_THAN")] LessThan = 4,
    [pbr::OriginalName("CONDITION_TYPE_GREATER_THAN_OR_EQUAL")] GreaterThanOrEqual = 5,
    [pbr::OriginalName("CONDITION_TYPE_LESS_THAN_OR_EQUAL")] LessThanOrEqual = 6,
    [pbr::OriginalName("CONDITION_TYPE_CONTAINS")] Contains = 7,
    [pbr::OriginalName("CONDITION_TYPE_DOES_NOT_CONTAIN")] DoesNotContain = 8,
    [pbr::OriginalName("CONDITION_TYPE_STARTS_WITH")] StartsWith = 9,
    [pbr::OriginalName("CONDITION_TYPE_DOES_NOT_START_WITH")] DoesNotStartWith = 10,
    [pbr::OriginalName("CONDITION_TYPE_MATCHES_WILDCARD_PATTERN")] MatchesWildcardPattern = 11,
    [pbr::OriginalName("CONDITION_TYPE_DOES_NOT_MATCH_WILDCARD_PATTERN")] DoesNotMatchWildcardPattern = 12,
    [pbr::OriginalName("CONDITION_TYPE_IS_MISSING")] IsMissing = 13,
    [pbr::OriginalName("CONDITION_TYPE_IS_NOT_MISSING")] IsNotMissing = 14,
    [pbr::OriginalName("CONDITION_TYPE_STARTS_WITH_AT_WORD_BOUNDARY")] StartsWithAtWordBoundary = 15,
    [pbr::OriginalName("CONDITION_TYPE_CONTAINS_ANY_BITWISE")] ContainsAnyBitwise = 16,
    [pbr::OriginalName("CONDITION_TYPE_DOES_NOT_CONTAIN_ANY_BITWISE")] DoesNotContainAnyBitwise = 17,
    /// <summary>
    ///Matches all values.
    /// </summary>
    [pbr::OriginalName("CONDITION_TYPE_MATCHES_ALL")] MatchesAll = 18,
    /// <summary>
    ///Matches any value.
    /// </summary>
    [pbr::OriginalName("CONDITION_TYPE_MATCHES_ANY")] MatchesAny = 19,
    /// <summary>
    /// Values run from 0 to 20 without gaps; new ones must be added at the end.
    /// </summary>
    [pbr::OriginalName("CONDITION_TYPE_MATCHES_BOOLEAN")] MatchesBoolean = 20,
  }

  /// <summary>
  /// Security mode.
  /// </summary>
  public enum ConnectionSecurityMode {
    /// <summary>
    ///Not set.
    /// </summary>
    [pbr::OriginalName("CONNECTION_SECURITY_MODE_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    ///Corresponds to <c>MFiSecurityModeNone</c>.
    /// </summary>
    [pbr::OriginalName("CONNECTION_SECURITY_MODE_NONE")] None = 1,
    /// <summary>
    ///Corresponds to <c>MFiSecurityModeEncrypted</c>.
    /// </summary>
    [pbr::OriginalName("CONNECTION_SECURITY_MODE_ENCRYPTED")] Encrypted = 2,
    /// <summary>
    ///Corresponds to <c>MFiSecurityModeEncryptedIfBuiltInKeyAvailable</c>.
    /// </summary>
    [pbr::OriginalName("CONNECTION_SECURITY_MODE_ENCRYPTED_IF_BUILTIN_KEY_AVAILABLE")] EncryptedIfBuiltinKeyAvailable = 3,
  }

  /// <summary>
  /// An unset field reads as Generic.
  /// </summary>
  public enum ContentType {
    [pbr::OriginalName("CONTENT_TYPE_GENERIC")] Generic = 0,
    [pbr::OriginalName("CONTENT_TYPE_EMAIL_ADDRESS")] EmailAddress = 1,
    [pbr::OriginalName("CONTENT_TYPE_URL")] Url = 2,
    [pbr::OriginalName("CONTENT_TYPE_RTF")] Rtf = 3,
    [pbr::OriginalName("CONTENT_TYPE_HTML")] Html = 4,
  }

}

#endregion Designer generated code
