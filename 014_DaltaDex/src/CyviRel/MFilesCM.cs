#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>
  /// UsePrevious is zero, so a request that sets no mode keeps the previous ACL.
  /// </summary>
  public enum ACLEnforcingMode {
    /// <summary>
    ///Use the previous ACL from the current object version file.
    /// </summary>
    [pbr::OriginalName("ACLENFORCING_MODE_USE_PREVIOUS")] UsePrevious = 0,
    /// <summary>
    /// Uses the ACL supplied with the request.
    /// </summary>
    [pbr::OriginalName("ACLENFORCING_MODE_USE_PROVIDED")] UseProvided = 1,
    /// <summary>
    ///Use the default permissions from the vault's object creation plugin.
    /// </summary>
    [pbr::OriginalName("ACLENFORCING_MODE_RESET_TO_DEFAULT")] ResetToDefault = 2,
    /// <summary>
    ///The changes made to the document's ACL aren't allowed.
    /// </summary>
    [pbr::OriginalName("ACLENFORCING_MODE_DISALLOW_CHANGES")] DisallowChanges = 3,
  }

  /// <summary>
  /// Defines the permission management mode of the shared file.
  /// </summary>
  public enum ACLMode {
    /// <summary>
    ///<see cref="AclContext.SimpleAcl"/> has been specified.
    /// </summary>
    [pbr::OriginalName("ACLMODE_SIMPLE")] Simple = 0,
    /// <summary>
    ///<see cref="AclContext.Acl"/> has been specified.
    /// </summary>
    [pbr::OriginalName("ACLMODE_COMPONENT_BASED")] ComponentBased = 1,
  }

  /// <summary>
  /// Unknown is zero, so an unset subject type is never taken as a user.
  /// </summary>
  public enum AccessControlSubjectType {
    /// <summary>
    ///Not set (used by default)
    /// </summary>
    [pbr::OriginalName("ACCESS_CONTROL_SUBJECT_TYPE_UNKNOWN")] Unknown = 0,
    /// <summary>
    ///User (M-Files user account).
    /// </summary>
    [pbr::OriginalName("ACCESS_CONTROL_SUBJECT_TYPE_USER")] User = 1,
    /// <summary>
    ///User group (such as an M-Files user group).
    /// </summary>
    [pbr::OriginalName("ACCESS_CONTROL_SUBJECT_TYPE_USER_GROUP")] UserGroup = 2,
    /// <summary>
    ///Pseudo-user (such as 'All Authenticated Users').
    /// </summary>
    [pbr::OriginalName("ACCESS_CONTROL_SUBJECT_TYPE_PSEUDO_USER")] PseudoUser = 3,
  }

  /// <summary>
  /// An unset account type reads as Uninitialized rather than a real account type.
  /// </summary>
  public enum AccountType {
    [pbr::OriginalName("ACCOUNT_TYPE_UNINITIALIZED")] Uninitialized = 0,
    [pbr::OriginalName("ACCOUNT_TYPE_MFILES")] Mfiles = 1,
    [pbr::OriginalName("ACCOUNT_TYPE_WINDOWS")] Windows = 2,
  }

  /// <summary>
  /// Action to take when closing a checked-out document or file.
  /// </summary>
  public enum ActionOnFileClose {
    /// <summary>
    ///Defines the behavior for older client versions.
    /// </summary>
    [pbr::OriginalName("ACTION_ON_FILE_CLOSE_DEFAULT")] Default = 0,
    /// <summary>
    ///Automatically checks the file in.
    /// </summary>
    [pbr::OriginalName("ACTION_ON_FILE_CLOSE_CHECK_IN")] CheckIn = 1,
    /// <summary>
    ///Prompts the user for a decision.
    /// </summary>
    [pbr::OriginalName("ACTION_ON_FILE_CLOSE_PROMPT")] Prompt = 2,
    /// <summary>
    ///Does nothing.
    /// </summary>
    [pbr::OriginalName("ACTION_ON_FILE_CLOSE_NONE")] None = 3,
  }

  /// <summary>
  /// Status of a application license.
  /// </summary>
  public enum ApplicationLicenseStatus {
    /// <summary>
    ///Application license status is unknown.
    /// </summary>
    [pbr::OriginalName("APPLICATION_LICENSE_STATUS_UNKNOWN")] Unknown = 0,
    /// <summary>
    ///Application has been installed in the SaaS environment and does not need a license.
    /// </summary>
    [pbr::OriginalName("APPLICATION_LICENSE_STATUS_NOT_NEEDED")] NotNeeded = 1,
    /// <summary>
    ///License has not been installed or needed for the application.
    /// </summary>
    [pbr::OriginalName("APPLICATION_LICENSE_STATUS_NOT_INSTALLED")] NotInstalled = 2,
    /// <summary>
    ///License of the application is installed.
    /// </summary>
    [pbr::OriginalName("APPLICATION_LICENSE_STATUS_INSTALLED")] Installed = 3,
    /// <summary>
    ///License of the application is valid and in use.
    /// </summary>
    [pbr::OriginalName("APPLICATION_LICENSE_STATUS_VALID")] Valid = 4,
    /// <summary>
    ///License is invalid.
    /// </summary>
    [pbr::OriginalName("APPLICATION_LICENSE_STATUS_INVALID")] Invalid = 5,
    /// <summary>
    ///License has invalid format.
    /// </summary>
    [pbr::OriginalName("APPLICATION_LICENSE_STATUS_FORMAT_ERROR")] FormatError = 6,
    /// <summary>
    ///Application is run in trial mode (no license is present).
    /// </summary>
    [pbr::OriginalName("APPLICATION_LICENSE_STATUS_TRIAL")] Trial = 7,
    /// <summary>
    ///Application is run in grace period mode.
    /// </summary>
    [pbr::OriginalName("APPLICATION_LICENSE_STATUS_GRACE_PERIOD")] GracePeriod = 8,
  }

  /// <summary>
  /// Sequential is zero and is used whenever the behavior is not set.
  /// </summary>
  public enum ApplicationTaskQueueProcessingBehavior {
    /// <summary>
    ///Only one task in the task queue at a time.
    /// </summary>
    [pbr::OriginalName("APPLICATION_TASK_QUEUE_PROCESSING_BEHAVIOR_SEQUENTIAL")] Sequential = 0,
    /// <summary>
    ///Multiple tasks in the task queue can simultaneously be in the state 'IN_PROGRESS'. Supported for vault-related tasks in M-Files 2014 and later. Required for tasks with an ErrorTreatmentOption value attribute of AUTOMATIC_RESCHEDULING.
    /// </summary>
    [pbr::OriginalName("APPLICATION_TASK_QUEUE_PROCESSING_BEHAVIOR_CONCURRENT")] Concurrent = 1,
  }

  /// <summary>
  /// None has the highest value, 5, even though it is the initial state; an unset field reads as
  /// Waiting, which is zero, not None.
  /// </summary>
  public enum ApplicationTaskState {
    /// <summary>
    ///The task is waiting to be processed, for example, the task is in the queue but not running as the maximum number of simultaneous tasks is already reached.
    /// </summary>
    [pbr::OriginalName("APPLICATION_TASK_STATE_WAITING")] Waiting = 0,
    /// <summary>
    ///The task is running.
    /// </summary>
    [pbr::OriginalName("APPLICATION_TASK_STATE_IN_PROGRESS")] InProgress = 1,
    /// <summary>
    ///The task has ran successfully through its process.
    /// </summary>
    [pbr::OriginalName("APPLICATION_TASK_STATE_COMPLETED")] Completed = 2,
    /// <summary>
    ///The task has thrown an exception and failed.
    /// </summary>
    [pbr::OriginalName("APPLICATION_TASK_STATE_FAILED")] Failed = 3,
    /// <summary>
    ///The task has been canceled before its completion, but might have affected the system already.
    /// </summary>
    [pbr::OriginalName("APPLICATION_TASK_STATE_CANCELED")] Canceled = 4,
    /// <summary>
    ///This is not an actual possible state for a task, but an initial state when no other state has been defined.
    /// </summary>
    [pbr::OriginalName("APPLICATION_TASK_STATE_NONE")] None = 5,
  }

  /// <summary>
  /// An unset class type reads as a task assignment.
  /// </summary>
  public enum AssignmentClassType {
    [pbr::OriginalName("ASSIGNMENT_CLASS_TYPE_TASK_ASSIGNMENT")] TaskAssignment = 0,
    [pbr::OriginalName("ASSIGNMENT_CLASS_TYPE_APPROVAL_ASSIGNMENT")] ApprovalAssignment = 1,
  }

  /// <summary>
  /// Authentication data type.
  /// </summary>
  public enum AuthDataType {
    /// <summary>
    ///Misconfiguration, invalid protocol, etc..
    /// </summary>
    [pbr::OriginalName("AUTH_DATA_TYPE_UNDEFINED")] Undefined = 0,
    /// <summary>
    /// These two values are the two steps of one login exchange.
    /// </summary>
    [pbr::OriginalName("AUTH_DATA_TYPE_MFILES_LEG1")] MfilesLeg1 = 1,
    [pbr::OriginalName("AUTH_DATA_TYPE_MFILES_LEG2")] MfilesLeg2 = 2,
    [pbr::OriginalName("AUTH_DATA_TYPE_WINDOWS")] Windows = 3,
    [pbr::OriginalName("AUTH_DATA_TYPE_PLUGIN")] Plugin = 4,
    /// <summary>
    ///Authentication is done using credentials.
    /// </summary>
    [pbr::OriginalName("AUTH_DATA_TYPE_CREDENTIALS")] Credentials = 5,
    /// <summary>
    ///Authentication is done using anonymous access.
    /// </summary>
    [pbr::OriginalName("AUTH_DATA_TYPE_ANONYMOUS")] Anonymous = 6,
  }

  /// <summary>
  /// Values 1 and 2 are not defined; Plugin is 3.
  /// </summary>
  public enum AuthMethod {
    /// <summary>
    ///Use authentication methods appearing in the AuthenticationData list, or cached authentication method if list not present. See gRPC SetLoginInformation for using cached methods.
    /// </summary>
    [pbr::OriginalName("AUTH_METHOD_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("AUTH_METHOD_PLUGIN")] Plugin = 3,
  }

  /// <summary>
  /// Authentication type.
  /// </summary>
  public enum AuthType {
    /// <summary>
    ///Uninitialized.
    /// </summary>
    [pbr::OriginalName("AUTH_TYPE_UNKNOWN")] Unknown = 0,
    /// <summary>
    ///Use currently logged on Windows user account.
    /// </summary>
    [pbr::OriginalName("AUTH_TYPE_LOGGED_ON_WINDOWS_USER")] LoggedOnWindowsUser = 1,
    /// <summary>
    ///Use specific Windows user account.
    /// </summary>
    [pbr::OriginalName("AUTH_TYPE_SPECIFIC_WINDOWS_USER")] SpecificWindowsUser = 2,
    /// <summary>
    ///Use M-Files user account.
    /// </summary>
    [pbr::OriginalName("AUTH_TYPE_MFILES_USER")] MfilesUser = 3,
  }

  /// <summary>
  /// Types of event that are related to automatic updates.
  /// </summary>
  public enum AutomaticUpdateLogEventType {
    /// <summary>
    ///Unknown event.
    /// </summary>
    [pbr::OriginalName("AUTOMATIC_UPDATE_LOG_EVENT_TYPE_UNKNOWN")] Unknown = 0,
    /// <summary>
    ///Installation of the automatic update has been started.
    /// </summary>
    [pbr::OriginalName("AUTOMATIC_UPDATE_LOG_EVENT_TYPE_INSTALLATION_STARTED")] InstallationStarted = 1,
    /// <summary>
    ///Installation of the automatic update has been succeeded.
    /// </summary>
    [pbr::OriginalName("AUTOMATIC_UPDATE_LOG_EVENT_TYPE_INSTALLATION_SUCCEEDED")] InstallationSucceeded = 2,
    /// <summary>
    ///Installation of the automatic update has been failed.
    /// </summary>
    [pbr::OriginalName("AUTOMATIC_UPDATE_LOG_EVENT_TYPE_INSTALLATION_FAILED")] InstallationFailed = 3,
    /// <summary>
    ///Repair installation of the automatic update has been started.
    /// </summary>
    [pbr::OriginalName("AUTOMATIC_UPDATE_LOG_EVENT_TYPE_REPAIR_INSTALLATION_STARTED")] RepairInstallationStarted = 4,
  }

  /// <summary>
  /// Only None means no automatic value; each other value is a separate way of computing one.
  /// </summary>
  public enum AutomaticValueType {
    /// <summary>
    ///Not set
    /// </summary>
    [pbr::OriginalName("AUTOMATIC_VALUE_TYPE_NONE")] None = 0,
    [pbr::OriginalName("AUTOMATIC_VALUE_TYPE_CALCULATE_WITH_TEMPLATE")] CalculateWithTemplate = 1,
    [pbr::OriginalName("AUTOMATIC_VALUE_TYPE_CALCULATED_WITH_CODE")] CalculatedWithCode = 2,
    [pbr::OriginalName("AUTOMATIC_VALUE_TYPE_FIXED_VALUE_WITH_INCREMENT")] FixedValueWithIncrement = 3,
    [pbr::OriginalName("AUTOMATIC_VALUE_TYPE_FIXED_VALUE_WITH_CODE")] FixedValueWithCode = 4,
  }

  /// <summary>
  /// Unknown is zero, so an unset consent mode is neither user nor admin.
  /// </summary>
  public enum AzureActiveDirectoryConsentMode {
    [pbr::OriginalName("AZURE_ACTIVE_DIRECTORY_CONSENT_MODE_UNKNOWN")] Unknown = 0,
    [pbr::OriginalName("AZURE_ACTIVE_DIRECTORY_CONSENT_MODE_USER")] User = 1,
    [pbr::OriginalName("AZURE_ACTIVE_DIRECTORY_CONSENT_MODE_ADMIN")] Admin = 2,
  }

}

#endregion Designer generated code
