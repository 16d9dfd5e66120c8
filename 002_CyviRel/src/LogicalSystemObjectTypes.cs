/*
 * Declares enumerations whose members each carry, in Google.Protobuf's OriginalNameAttribute, the
 * upper-snake-case name used for that value in protobuf messages. In a binary protobuf message
 * only the integer is stored. Google.Protobuf's JSON formatter writes the attribute string, and
 * its parser accepts that string or the number. Renaming a C# member therefore changes neither
 * form, but changing a number or an attribute string does. The types hold no state and no methods,
 * so their values matter only through comparisons and switches elsewhere. Because default(T) for
 * any C# enum is 0, the zero member of each type is what an unset field or a fresh struct reads
 * as.
 */
namespace CyviRel
{
	/// <summary>
	/// Four contiguous values, 0 through 3. An unset field reads as UsePrevious, so a value that
	/// was never assigned is indistinguishable from an explicit choice to keep the previous
	/// setting.
	/// </summary>
	public enum ACLEnforcingMode
	{
		/// <summary>
		/// Each attribute string is the type name in upper snake case followed by the member. For
		/// example, ACLEnforcingMode plus UsePrevious gives ACLENFORCING_MODE_USE_PREVIOUS; the
		/// leading capitals ACL and Enforcing merge with no underscore between them.
		/// </summary>
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACLENFORCING_MODE_USE_PREVIOUS")]
		UsePrevious = 0, //ACLENFORCING_MODE_USE_PREVIOUS
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACLENFORCING_MODE_USE_PROVIDED")]
		UseProvided = 1, //ACLENFORCING_MODE_USE_PROVIDED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACLENFORCING_MODE_RESET_TO_DEFAULT")]
		ResetToDefault = 2, //ACLENFORCING_MODE_RESET_TO_DEFAULT
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACLENFORCING_MODE_DISALLOW_CHANGES")]
		DisallowChanges = 3, //ACLENFORCING_MODE_DISALLOW_CHANGES
	}

	/// <summary>
	/// Two values. Simple is 0, so a default-initialized field selects Simple rather than marking
	/// the mode as unset.
	/// </summary>
	public enum ACLMode
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACLMODE_SIMPLE")]
		Simple = 0, //ACLMODE_SIMPLE
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACLMODE_COMPONENT_BASED")]
		ComponentBased = 1, //ACLMODE_COMPONENT_BASED
	}

	/// <summary>
	/// Unknown holds 0, so the default stays apart from the three concrete subject kinds, User,
	/// UserGroup and PseudoUser, which take 1 to 3.
	/// </summary>
	public enum AccessControlSubjectType
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACCESS_CONTROL_SUBJECT_TYPE_UNKNOWN")]
		Unknown = 0, //ACCESS_CONTROL_SUBJECT_TYPE_UNKNOWN
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACCESS_CONTROL_SUBJECT_TYPE_USER")]
		User = 1, //ACCESS_CONTROL_SUBJECT_TYPE_USER
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACCESS_CONTROL_SUBJECT_TYPE_USER_GROUP")]
		UserGroup = 2, //ACCESS_CONTROL_SUBJECT_TYPE_USER_GROUP
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACCESS_CONTROL_SUBJECT_TYPE_PSEUDO_USER")]
		PseudoUser = 3, //ACCESS_CONTROL_SUBJECT_TYPE_PSEUDO_USER
	}

	/// <summary>
	/// The member names Cyvirel and Windows, with the values 1 and 2, also appear in
	/// CredentialsType, but the two are separate types. A cast between them works only because
	/// those numbers match, and CredentialsType.Automatic (3) has no member here, so casting it
	/// yields an unnamed AccountType value.
	/// </summary>
	public enum AccountType
	{
		/// <summary>
		/// Zero marks a value that was never set. Check for it before branching on Cyvirel or
		/// Windows.
		/// </summary>
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACCOUNT_TYPE_UNINITIALIZED")]
		Uninitialized = 0, //ACCOUNT_TYPE_UNINITIALIZED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACCOUNT_TYPE_CYVIREL")]
		Cyvirel = 1, //ACCOUNT_TYPE_CYVIREL
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACCOUNT_TYPE_WINDOWS")]
		Windows = 2, //ACCOUNT_TYPE_WINDOWS
	}

	/// <summary>
	/// Default (0) and None (3) are different values. A test against None does not catch an unset
	/// field, which reads as Default.
	/// </summary>
	public enum ActionOnFileClose
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACTION_ON_FILE_CLOSE_DEFAULT")]
		Default = 0, //ACTION_ON_FILE_CLOSE_DEFAULT
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACTION_ON_FILE_CLOSE_CHECK_IN")]
		CheckIn = 1, //ACTION_ON_FILE_CLOSE_CHECK_IN
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACTION_ON_FILE_CLOSE_PROMPT")]
		Prompt = 2, //ACTION_ON_FILE_CLOSE_PROMPT
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ACTION_ON_FILE_CLOSE_NONE")]
		None = 3, //ACTION_ON_FILE_CLOSE_NONE
	}

	/// <summary>
	/// Nine contiguous values, 0 through 8. Unknown at 0 is what an unset status reads as. Any
	/// comparison with &lt; or &gt; on these members rests only on the integers shown.
	/// </summary>
	public enum ApplicationLicenseStatus
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_LICENSE_STATUS_UNKNOWN")]
		Unknown = 0, //APPLICATION_LICENSE_STATUS_UNKNOWN
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_LICENSE_STATUS_NOT_NEEDED")]
		NotNeeded = 1, //APPLICATION_LICENSE_STATUS_NOT_NEEDED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_LICENSE_STATUS_NOT_INSTALLED")]
		NotInstalled = 2, //APPLICATION_LICENSE_STATUS_NOT_INSTALLED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_LICENSE_STATUS_INSTALLED")]
		Installed = 3, //APPLICATION_LICENSE_STATUS_INSTALLED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_LICENSE_STATUS_VALID")]
		Valid = 4, //APPLICATION_LICENSE_STATUS_VALID
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_LICENSE_STATUS_INVALID")]
		Invalid = 5, //APPLICATION_LICENSE_STATUS_INVALID
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_LICENSE_STATUS_FORMAT_ERROR")]
		FormatError = 6, //APPLICATION_LICENSE_STATUS_FORMAT_ERROR
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_LICENSE_STATUS_TRIAL")]
		Trial = 7, //APPLICATION_LICENSE_STATUS_TRIAL
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_LICENSE_STATUS_GRACE_PERIOD")]
		GracePeriod = 8, //APPLICATION_LICENSE_STATUS_GRACE_PERIOD
	}

	/// <summary>
	/// Sequential is 0, so a queue whose behavior was never set reads as sequential.
	/// </summary>
	public enum ApplicationTaskQueueProcessingBehavior
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_TASK_QUEUE_PROCESSING_BEHAVIOR_SEQUENTIAL")]
		Sequential = 0, //APPLICATION_TASK_QUEUE_PROCESSING_BEHAVIOR_SEQUENTIAL
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_TASK_QUEUE_PROCESSING_BEHAVIOR_CONCURRENT")]
		Concurrent = 1, //APPLICATION_TASK_QUEUE_PROCESSING_BEHAVIOR_CONCURRENT
	}

	/// <summary>
	/// Waiting, not None, is 0: an unset state reads as Waiting, and None (5) appears only when
	/// assigned explicitly.
	/// </summary>
	public enum ApplicationTaskState
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_TASK_STATE_WAITING")]
		Waiting = 0, //APPLICATION_TASK_STATE_WAITING
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_TASK_STATE_IN_PROGRESS")]
		InProgress = 1, //APPLICATION_TASK_STATE_IN_PROGRESS
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_TASK_STATE_COMPLETED")]
		Completed = 2, //APPLICATION_TASK_STATE_COMPLETED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_TASK_STATE_FAILED")]
		Failed = 3, //APPLICATION_TASK_STATE_FAILED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_TASK_STATE_CANCELED")]
		Canceled = 4, //APPLICATION_TASK_STATE_CANCELED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("APPLICATION_TASK_STATE_NONE")]
		None = 5, //APPLICATION_TASK_STATE_NONE
	}

	/// <summary>
	/// Two values. TaskAssignment is 0 and is therefore the default for any unassigned field.
	/// </summary>
	public enum AssignmentClassType
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ASSIGNMENT_CLASS_TYPE_TASK_ASSIGNMENT")]
		TaskAssignment = 0, //ASSIGNMENT_CLASS_TYPE_TASK_ASSIGNMENT
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("ASSIGNMENT_CLASS_TYPE_APPROVAL_ASSIGNMENT")]
		ApprovalAssignment = 1, //ASSIGNMENT_CLASS_TYPE_APPROVAL_ASSIGNMENT
	}

	/// <summary>
	/// Undefined at 0 separates the unset case from the six concrete kinds, which run without gaps
	/// from 1 to 6.
	/// </summary>
	public enum AuthDataType
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTH_DATA_TYPE_UNDEFINED")]
		Undefined = 0, //AUTH_DATA_TYPE_UNDEFINED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTH_DATA_TYPE_CYVIREL_LEG1")]
		CyvirelLeg1 = 1, //AUTH_DATA_TYPE_CYVIREL_LEG1
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTH_DATA_TYPE_CYVIREL_LEG2")]
		CyvirelLeg2 = 2, //AUTH_DATA_TYPE_CYVIREL_LEG2
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTH_DATA_TYPE_WINDOWS")]
		Windows = 3, //AUTH_DATA_TYPE_WINDOWS
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTH_DATA_TYPE_PLUGIN")]
		Plugin = 4, //AUTH_DATA_TYPE_PLUGIN
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTH_DATA_TYPE_CREDENTIALS")]
		Credentials = 5, //AUTH_DATA_TYPE_CREDENTIALS
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTH_DATA_TYPE_ANONYMOUS")]
		Anonymous = 6, //AUTH_DATA_TYPE_ANONYMOUS
	}

	/// <summary>
	/// Only 0 and 3 are named. An integer 1 or 2 cast to this type has no member: Enum.IsDefined
	/// returns false for it and ToString gives the digits.
	/// </summary>
	public enum AuthMethod
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTH_METHOD_UNSPECIFIED")]
		Unspecified = 0, //AUTH_METHOD_UNSPECIFIED
		/// <summary>
		/// AuthDataType.Plugin is 4, not 3. Casting through int maps across by number, not by name:
		/// (AuthDataType)(int)AuthMethod.Plugin yields AuthDataType.Windows.
		/// </summary>
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTH_METHOD_PLUGIN")]
		Plugin = 3, //AUTH_METHOD_PLUGIN
	}

	/// <summary>
	/// Unknown is 0, and the three concrete kinds take 1 to 3. The numbers differ from those of the
	/// same-named members in AccountType and AuthDataType, so converting between these types needs
	/// an explicit mapping, not a cast.
	/// </summary>
	public enum AuthType
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTH_TYPE_UNKNOWN")]
		Unknown = 0, //AUTH_TYPE_UNKNOWN
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTH_TYPE_LOGGED_ON_WINDOWS_USER")]
		LoggedOnWindowsUser = 1, //AUTH_TYPE_LOGGED_ON_WINDOWS_USER
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTH_TYPE_SPECIFIC_WINDOWS_USER")]
		SpecificWindowsUser = 2, //AUTH_TYPE_SPECIFIC_WINDOWS_USER
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTH_TYPE_CYVIREL_USER")]
		CyvirelUser = 3, //AUTH_TYPE_CYVIREL_USER
	}

	/// <summary>
	/// The values 2 and 3 have no member; named values jump from RelativeTime (1) to
	/// CriteriaFulfilled (4). A switch over the named members needs a default branch if the value
	/// may come from an arbitrary integer.
	/// </summary>
	public enum AutoStateTransitionMode
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTO_STATE_TRANSITION_MODE_NONE")]
		None = 0, //AUTO_STATE_TRANSITION_MODE_NONE
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTO_STATE_TRANSITION_MODE_RELATIVE_TIME")]
		RelativeTime = 1, //AUTO_STATE_TRANSITION_MODE_RELATIVE_TIME
		/// <summary>
		/// Worked example of the gap: (AutoStateTransitionMode)2 is a valid C# value but matches no
		/// case below, and its ToString is "2".
		/// </summary>
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTO_STATE_TRANSITION_MODE_CRITERIA_FULFILLED")]
		CriteriaFulfilled = 4, //AUTO_STATE_TRANSITION_MODE_CRITERIA_FULFILLED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTO_STATE_TRANSITION_MODE_SCRIPT_FULFILLED")]
		ScriptFulfilled = 5, //AUTO_STATE_TRANSITION_MODE_SCRIPT_FULFILLED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTO_STATE_TRANSITION_MODE_ASSIGNMENT_COMPLETE")]
		AssignmentComplete = 6, //AUTO_STATE_TRANSITION_MODE_ASSIGNMENT_COMPLETE
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTO_STATE_TRANSITION_MODE_ASSIGNMENT_REJECTED")]
		AssignmentRejected = 7, //AUTO_STATE_TRANSITION_MODE_ASSIGNMENT_REJECTED
	}

	/// <summary>
	/// Five contiguous values. Unknown at 0 covers an event whose type was never set.
	/// </summary>
	public enum AutomaticUpdateLogEventType
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTOMATIC_UPDATE_LOG_EVENT_TYPE_UNKNOWN")]
		Unknown = 0, //AUTOMATIC_UPDATE_LOG_EVENT_TYPE_UNKNOWN
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTOMATIC_UPDATE_LOG_EVENT_TYPE_INSTALLATION_STARTED")]
		InstallationStarted = 1, //AUTOMATIC_UPDATE_LOG_EVENT_TYPE_INSTALLATION_STARTED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTOMATIC_UPDATE_LOG_EVENT_TYPE_INSTALLATION_SUCCEEDED")]
		InstallationSucceeded = 2, //AUTOMATIC_UPDATE_LOG_EVENT_TYPE_INSTALLATION_SUCCEEDED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTOMATIC_UPDATE_LOG_EVENT_TYPE_INSTALLATION_FAILED")]
		InstallationFailed = 3, //AUTOMATIC_UPDATE_LOG_EVENT_TYPE_INSTALLATION_FAILED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTOMATIC_UPDATE_LOG_EVENT_TYPE_REPAIR_INSTALLATION_STARTED")]
		RepairInstallationStarted = 4, //AUTOMATIC_UPDATE_LOG_EVENT_TYPE_REPAIR_INSTALLATION_STARTED
	}

	/// <summary>
	/// None is 0, so a field left at its default selects no automatic value. The four other kinds
	/// take 1 to 4.
	/// </summary>
	public enum AutomaticValueType
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTOMATIC_VALUE_TYPE_NONE")]
		None = 0, //AUTOMATIC_VALUE_TYPE_NONE
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTOMATIC_VALUE_TYPE_CALCULATE_WITH_TEMPLATE")]
		CalculateWithTemplate = 1, //AUTOMATIC_VALUE_TYPE_CALCULATE_WITH_TEMPLATE
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTOMATIC_VALUE_TYPE_CALCULATED_WITH_CODE")]
		CalculatedWithCode = 2, //AUTOMATIC_VALUE_TYPE_CALCULATED_WITH_CODE
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTOMATIC_VALUE_TYPE_FIXED_VALUE_WITH_INCREMENT")]
		FixedValueWithIncrement = 3, //AUTOMATIC_VALUE_TYPE_FIXED_VALUE_WITH_INCREMENT
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AUTOMATIC_VALUE_TYPE_FIXED_VALUE_WITH_CODE")]
		FixedValueWithCode = 4, //AUTOMATIC_VALUE_TYPE_FIXED_VALUE_WITH_CODE
	}

	/// <summary>
	/// Unknown at 0 keeps an unset consent mode apart from User (1) and Admin (2).
	/// </summary>
	public enum AzureActiveDirectoryConsentMode
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AZURE_ACTIVE_DIRECTORY_CONSENT_MODE_UNKNOWN")]
		Unknown = 0, //AZURE_ACTIVE_DIRECTORY_CONSENT_MODE_UNKNOWN
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AZURE_ACTIVE_DIRECTORY_CONSENT_MODE_USER")]
		User = 1, //AZURE_ACTIVE_DIRECTORY_CONSENT_MODE_USER
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("AZURE_ACTIVE_DIRECTORY_CONSENT_MODE_ADMIN")]
		Admin = 2, //AZURE_ACTIVE_DIRECTORY_CONSENT_MODE_ADMIN
	}

	/// <summary>
	/// Seven contiguous values, 0 through 6, with Unknown as the default.
	/// </summary>
	public enum BackgroundOperationType
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("BACKGROUND_OPERATION_TYPE_UNKNOWN")]
		Unknown = 0, //BACKGROUND_OPERATION_TYPE_UNKNOWN
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("BACKGROUND_OPERATION_TYPE_INDEX_METADATA")]
		IndexMetadata = 1, //BACKGROUND_OPERATION_TYPE_INDEX_METADATA
		/// <summary>
		/// Attribute strings can be long. This one is BACKGROUND_OPERATION_TYPE_ plus
		/// REFRESH_EXTERNAL_OBJECT_TYPE, and the C# member name title-cases each segment after that
		/// prefix.
		/// </summary>
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("BACKGROUND_OPERATION_TYPE_REFRESH_EXTERNAL_OBJECT_TYPE")]
		RefreshExternalObjectType = 2, //BACKGROUND_OPERATION_TYPE_REFRESH_EXTERNAL_OBJECT_TYPE
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("BACKGROUND_OPERATION_TYPE_REFRESH_EXTERNAL_LOCATION")]
		RefreshExternalLocation = 3, //BACKGROUND_OPERATION_TYPE_REFRESH_EXTERNAL_LOCATION
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("BACKGROUND_OPERATION_TYPE_PERFORM_OCR_TASK")]
		PerformOcrTask = 4, //BACKGROUND_OPERATION_TYPE_PERFORM_OCR_TASK
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("BACKGROUND_OPERATION_TYPE_RUN_PERFORMANCE_MEASUREMENTS")]
		RunPerformanceMeasurements = 5, //BACKGROUND_OPERATION_TYPE_RUN_PERFORMANCE_MEASUREMENTS
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("BACKGROUND_OPERATION_TYPE_CLEAN_UP_ACL_DEPENDENCY_SETS")]
		CleanUpAclDependencySets = 6, //BACKGROUND_OPERATION_TYPE_CLEAN_UP_ACL_DEPENDENCY_SETS
	}

	/// <summary>
	/// Full is 0, so an unset backup type reads as a full backup, not as an unset marker.
	/// </summary>
	public enum BackupType
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("BACKUP_TYPE_FULL")]
		Full = 0, //BACKUP_TYPE_FULL
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("BACKUP_TYPE_DIFFERENTIAL")]
		Differential = 1, //BACKUP_TYPE_DIFFERENTIAL
	}

	/// <summary>
	/// Only one member, and its value is 0. Every default-initialized value of this type is
	/// therefore RestartVault, and no value of the type means no request.
	/// </summary>
	public enum BroadcastRequestType
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("BROADCAST_REQUEST_TYPE_RESTART_VAULT")]
		RestartVault = 0, //BROADCAST_REQUEST_TYPE_RESTART_VAULT
	}

	/// <summary>
	/// Default (0) and Normal (1) are separate members. Code that treats them alike must check both
	/// values.
	/// </summary>
	public enum CallImportance
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CALL_IMPORTANCE_DEFAULT")]
		Default = 0, //CALL_IMPORTANCE_DEFAULT
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CALL_IMPORTANCE_NORMAL")]
		Normal = 1, //CALL_IMPORTANCE_NORMAL
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CALL_IMPORTANCE_CAN_BE_REJECTED")]
		CanBeRejected = 2, //CALL_IMPORTANCE_CAN_BE_REJECTED
	}

	/// <summary>
	/// None is 0, so a reason that was never set and an explicit None compare equal.
	/// </summary>
	public enum CancellationReason
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CANCELLATION_REASON_NONE")]
		None = 0, //CANCELLATION_REASON_NONE
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CANCELLATION_REASON_AUTO_CANCEL")]
		AutoCancel = 1, //CANCELLATION_REASON_AUTO_CANCEL
	}

	/// <summary>
	/// Uninitialized at 0 separates the unset case from Keep (1). A caller that treats 0 as Keep
	/// would merge the two.
	/// </summary>
	public enum ChangeAction
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CHANGE_ACTION_UNINITIALIZED")]
		Uninitialized = 0, //CHANGE_ACTION_UNINITIALIZED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CHANGE_ACTION_KEEP")]
		Keep = 1, //CHANGE_ACTION_KEEP
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CHANGE_ACTION_CHANGE")]
		Change = 2, //CHANGE_ACTION_CHANGE
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CHANGE_ACTION_REMOVE")]
		Remove = 3, //CHANGE_ACTION_REMOVE
	}

	/// <summary>
	/// Values run 0 through 10, and then 12 through 17; 11 has no member.
	/// </summary>
	public enum ClientType
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_UNIDENTIFIED")]
		Unidentified = 0, //CLIENT_TYPE_UNIDENTIFIED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_WINDOWS_DESKTOP")]
		WindowsDesktop = 1, //CLIENT_TYPE_WINDOWS_DESKTOP
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_WINDOWS_DESKTOP_API")]
		WindowsDesktopApi = 2, //CLIENT_TYPE_WINDOWS_DESKTOP_API
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_SERVER_API")]
		ServerApi = 3, //CLIENT_TYPE_SERVER_API
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_WEB")]
		Web = 4, //CLIENT_TYPE_WEB
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_MOBILE_ANDROID")]
		MobileAndroid = 5, //CLIENT_TYPE_MOBILE_ANDROID
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_MOBILE_IOS")]
		MobileIos = 6, //CLIENT_TYPE_MOBILE_IOS
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_VNEXT_DESKTOP")]
		VnextDesktop = 7, //CLIENT_TYPE_VNEXT_DESKTOP
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_VNEXT_MOBILE")]
		VnextMobile = 8, //CLIENT_TYPE_VNEXT_MOBILE
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_VNEXT_WEB")]
		VnextWeb = 9, //CLIENT_TYPE_VNEXT_WEB
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_VNEXT_HOSTED")]
		VnextHosted = 10, //CLIENT_TYPE_VNEXT_HOSTED
		/// <summary>
		/// The numbering jumps here from VnextHosted (10) to 12. An integer 11 cast to ClientType
		/// therefore matches no member.
		/// </summary>
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_VNEXT_SHARE_POINT_ADDIN")]
		VnextSharePointAddin = 12, //CLIENT_TYPE_VNEXT_SHARE_POINT_ADDIN
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_VNEXT_SALESFORCE_ADDIN")]
		VnextSalesforceAddin = 13, //CLIENT_TYPE_VNEXT_SALESFORCE_ADDIN
		/// <summary>
		/// The C# name title-cases each segment of the original name after the prefix: CLIENT_TYPE_
		/// is removed and VNEXT_MSTEAMS_ADDIN becomes VnextMsteamsAddin.
		/// </summary>
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_VNEXT_MSTEAMS_ADDIN")]
		VnextMsteamsAddin = 14, //CLIENT_TYPE_VNEXT_MSTEAMS_ADDIN
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_VNEXT_ARCGIS_ADDIN")]
		VnextArcgisAddin = 15, //CLIENT_TYPE_VNEXT_ARCGIS_ADDIN
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_INTERNAL_PROCESS_EX")]
		InternalProcessEx = 16, //CLIENT_TYPE_INTERNAL_PROCESS_EX
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CLIENT_TYPE_OUTLOOK_ADDIN")]
		OutlookAddin = 17, //CLIENT_TYPE_OUTLOOK_ADDIN
	}

	/// <summary>
	/// Uninitialized is 0, and twenty operators follow contiguously from 1 to 20. Most come in
	/// adjacent positive and negated pairs, such as Equal (1) and NotEqual (2), or Contains (7) and
	/// DoesNotContain (8).
	/// </summary>
	public enum ConditionType
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_UNINITIALIZED")]
		Uninitialized = 0, //CONDITION_TYPE_UNINITIALIZED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_EQUAL")]
		Equal = 1, //CONDITION_TYPE_EQUAL
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_NOT_EQUAL")]
		NotEqual = 2, //CONDITION_TYPE_NOT_EQUAL
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_GREATER_THAN")]
		GreaterThan = 3, //CONDITION_TYPE_GREATER_THAN
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_LESS_THAN")]
		LessThan = 4, //CONDITION_TYPE_LESS_THAN
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_GREATER_THAN_OR_EQUAL")]
		GreaterThanOrEqual = 5, //CONDITION_TYPE_GREATER_THAN_OR_EQUAL
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_LESS_THAN_OR_EQUAL")]
		LessThanOrEqual = 6, //CONDITION_TYPE_LESS_THAN_OR_EQUAL
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_CONTAINS")]
		Contains = 7, //CONDITION_TYPE_CONTAINS
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_DOES_NOT_CONTAIN")]
		DoesNotContain = 8, //CONDITION_TYPE_DOES_NOT_CONTAIN
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_STARTS_WITH")]
		StartsWith = 9, //CONDITION_TYPE_STARTS_WITH
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_DOES_NOT_START_WITH")]
		DoesNotStartWith = 10, //CONDITION_TYPE_DOES_NOT_START_WITH
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_MATCHES_WILDCARD_PATTERN")]
		MatchesWildcardPattern = 11, //CONDITION_TYPE_MATCHES_WILDCARD_PATTERN
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_DOES_NOT_MATCH_WILDCARD_PATTERN")]
		DoesNotMatchWildcardPattern = 12, //CONDITION_TYPE_DOES_NOT_MATCH_WILDCARD_PATTERN
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_IS_MISSING")]
		IsMissing = 13, //CONDITION_TYPE_IS_MISSING
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_IS_NOT_MISSING")]
		IsNotMissing = 14, //CONDITION_TYPE_IS_NOT_MISSING
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_STARTS_WITH_AT_WORD_BOUNDARY")]
		StartsWithAtWordBoundary = 15, //CONDITION_TYPE_STARTS_WITH_AT_WORD_BOUNDARY
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_CONTAINS_ANY_BITWISE")]
		ContainsAnyBitwise = 16, //CONDITION_TYPE_CONTAINS_ANY_BITWISE
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_DOES_NOT_CONTAIN_ANY_BITWISE")]
		DoesNotContainAnyBitwise = 17, //CONDITION_TYPE_DOES_NOT_CONTAIN_ANY_BITWISE
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_MATCHES_ALL")]
		MatchesAll = 18, //CONDITION_TYPE_MATCHES_ALL
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_MATCHES_ANY")]
		MatchesAny = 19, //CONDITION_TYPE_MATCHES_ANY
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONDITION_TYPE_MATCHES_BOOLEAN")]
		MatchesBoolean = 20, //CONDITION_TYPE_MATCHES_BOOLEAN
	}

	/// <summary>
	/// Unspecified (0) and None (1) are different values, so a test for None does not match a mode
	/// that was never set.
	/// </summary>
	public enum ConnectionSecurityMode
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONNECTION_SECURITY_MODE_UNSPECIFIED")]
		Unspecified = 0, //CONNECTION_SECURITY_MODE_UNSPECIFIED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONNECTION_SECURITY_MODE_NONE")]
		None = 1, //CONNECTION_SECURITY_MODE_NONE
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONNECTION_SECURITY_MODE_ENCRYPTED")]
		Encrypted = 2, //CONNECTION_SECURITY_MODE_ENCRYPTED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONNECTION_SECURITY_MODE_ENCRYPTED_IF_BUILTIN_KEY_AVAILABLE")]
		EncryptedIfBuiltinKeyAvailable = 3, //CONNECTION_SECURITY_MODE_ENCRYPTED_IF_BUILTIN_KEY_AVAILABLE
	}

	/// <summary>
	/// Generic is 0 and is the default for an unset field. The other four kinds take 1 to 4.
	/// </summary>
	public enum ContentType
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONTENT_TYPE_GENERIC")]
		Generic = 0, //CONTENT_TYPE_GENERIC
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONTENT_TYPE_EMAIL_ADDRESS")]
		EmailAddress = 1, //CONTENT_TYPE_EMAIL_ADDRESS
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONTENT_TYPE_URL")]
		Url = 2, //CONTENT_TYPE_URL
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONTENT_TYPE_RTF")]
		Rtf = 3, //CONTENT_TYPE_RTF
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONTENT_TYPE_HTML")]
		Html = 4, //CONTENT_TYPE_HTML
	}

	/// <summary>
	/// Single member with value 0. Every value of this type built by default is Default.
	/// </summary>
	public enum ControlType
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONTROL_TYPE_DEFAULT")]
		Default = 0, //CONTROL_TYPE_DEFAULT
	}

	/// <summary>
	/// Undefined at 0 marks the unset case. Aino is the only other member, at 1.
	/// </summary>
	public enum ConversationType
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONVERSATION_TYPE_UNDEFINED")]
		Undefined = 0, //CONVERSATION_TYPE_UNDEFINED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CONVERSATION_TYPE_AINO")]
		Aino = 1, //CONVERSATION_TYPE_AINO
	}

	/// <summary>
	/// Differs from CredentialsType below by one letter, and the two share no values. Here User is
	/// 0, so an unset CredentialType reads as User.
	/// </summary>
	public enum CredentialType
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CREDENTIAL_TYPE_USER")]
		User = 0, //CREDENTIAL_TYPE_USER
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CREDENTIAL_TYPE_TECHNICAL")]
		Technical = 1, //CREDENTIAL_TYPE_TECHNICAL
	}

	/// <summary>
	/// Uninitialized is 0. Cyvirel (1) and Windows (2) line up numerically with AccountType, and
	/// Automatic (3) has no AccountType counterpart.
	/// </summary>
	public enum CredentialsType
	{
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CREDENTIALS_TYPE_UNINITIALIZED")]
		Uninitialized = 0, //CREDENTIALS_TYPE_UNINITIALIZED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CREDENTIALS_TYPE_CYVIREL")]
		Cyvirel = 1, //CREDENTIALS_TYPE_CYVIREL
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CREDENTIALS_TYPE_WINDOWS")]
		Windows = 2, //CREDENTIALS_TYPE_WINDOWS
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("CREDENTIALS_TYPE_AUTOMATIC")]
		Automatic = 3, //CREDENTIALS_TYPE_AUTOMATIC
	}

	/// <summary>
	/// None is 0, so an unset engine reads as no engine. Firebird and MsSqlServer take 1 and 2.
	/// </summary>
	public enum DBEngine
	{
		/// <summary>
		/// The attribute prefix is DBENGINE_, with the capitals DB and Engine merged, in the same
		/// way as ACLENFORCING_ above.
		/// </summary>
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("DBENGINE_NONE")]
		None = 0, //DBENGINE_NONE
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("DBENGINE_FIREBIRD")]
		Firebird = 1, //DBENGINE_FIREBIRD
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("DBENGINE_MS_SQL_SERVER")]
		MsSqlServer = 2, //DBENGINE_MS_SQL_SERVER
	}

	/// <summary>
	/// NoActionsAllowed is 0 and is what an unset status reads as. Indexed (2) and Indexing (3) are
	/// adjacent numbers, so a misread or off-by-one integer turns one into the other.
	/// </summary>
	public enum DVIndexStatus
	{
		/// <summary>
		/// The prefix is DVINDEX_STATUS_, with the leading capitals merged into the following word
		/// in the same way as for DBEngine.
		/// </summary>
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("DVINDEX_STATUS_NO_ACTIONS_ALLOWED")]
		NoActionsAllowed = 0, //DVINDEX_STATUS_NO_ACTIONS_ALLOWED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("DVINDEX_STATUS_REINDEX")]
		Reindex = 1, //DVINDEX_STATUS_REINDEX
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("DVINDEX_STATUS_INDEXED")]
		Indexed = 2, //DVINDEX_STATUS_INDEXED
		[global::Google.Protobuf.Reflection.OriginalNameAttribute("DVINDEX_STATUS_INDEXING")]
		Indexing = 3, //DVINDEX_STATUS_INDEXING
	}
}
