#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  /// Its numbers run from 0 to 78 with no gaps, so every value up to 78 has a name. Every value
  /// also stays under 128, which means it fits in a single varint byte when serialized. For
  /// example, AfterRemoveUserGroup is written as the byte 0x35 (53). The numbers are the persisted
  /// identity of each event, so renumbering or reusing one would change how data already sent or
  /// stored is decoded. New events need fresh numbers above 78.
  /// </summary>
  public enum InternalEventType {
    /// <summary>
    /// Zero is the proto3 default. A message field of this type that was never set reads back as
    /// Undefined, and a singular field holding Undefined is not written to the wire at all.
    /// </summary>
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_UNDEFINED")] Undefined = 0,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_SET_PROPERTIES")] BeforeSetProperties = 1,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_SET_PROPERTIES")] AfterSetProperties = 2,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_CREATE_NEW_OBJECT_FINALIZE")] AfterCreateNewObjectFinalize = 3,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_CHECK_IN_CHANGES")] BeforeCheckInChanges = 4,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_CHECK_IN_CHANGES")] AfterCheckInChanges = 5,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_CHECK_OUT")] BeforeCheckOut = 6,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_CHECK_OUT")] AfterCheckOut = 7,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_CANCEL_CHECKOUT")] BeforeCancelCheckout = 8,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_CANCEL_CHECKOUT")] AfterCancelCheckout = 9,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_DELETE_OBJECT")] BeforeDeleteObject = 10,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_DELETE_OBJECT")] AfterDeleteObject = 11,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_DESTROY_OBJECT")] BeforeDestroyObject = 12,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_DESTROY_OBJECT")] AfterDestroyObject = 13,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_SET_OBJECT_PERMISSIONS")] BeforeSetObjectPermissions = 14,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_SET_OBJECT_PERMISSIONS")] AfterSetObjectPermissions = 15,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_FILE_UPLOAD")] BeforeFileUpload = 16,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_FILE_UPLOAD")] AfterFileUpload = 17,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_FILE_DOWNLOAD")] BeforeFileDownload = 18,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_FILE_DOWNLOAD")] AfterFileDownload = 19,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_CREATE_NEW_VALUE_LIST_ITEM")] BeforeCreateNewValueListItem = 20,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_CREATE_NEW_VALUE_LIST_ITEM")] AfterCreateNewValueListItem = 21,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_LOGIN_TO_VAULT")] BeforeLoginToVault = 22,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_LOGIN_TO_VAULT")] AfterLoginToVault = 23,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_LOGOUT_FROM_VAULT")] BeforeLogoutFromVault = 24,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_LOGOUT_FROM_VAULT")] AfterLogoutFromVault = 25,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_RUN_SCHEDULED_JOB")] BeforeRunScheduledJob = 26,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_RUN_SCHEDULED_JOB")] AfterRunScheduledJob = 27,
    /// <summary>
    /// The C# member name and the OriginalName string keep their spelling exactly as shown. JSON
    /// produced by Google.Protobuf uses the OriginalName string, so changing either spelling would
    /// change the names that are emitted and accepted.
    /// </summary>
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_CREATE_NEW_OBJET_FINALIZE")] BeforeCreateNewObjetFinalize = 28,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_CANCEL_CREATE_OBJECT")] BeforeCancelCreateObject = 29,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_CANCEL_CREATE_OBJECT")] AfterCancelCreateObject = 30,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_DESTROY_OBJECT_VERSION")] BeforeDestroyObjectVersion = 31,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_DESTROY_OBJECT_VERSION")] AfterDestroyObjectVersion = 32,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_REPLICATION_CREATE_OBJECT_FINALIZE")] AfterReplicationCreateObjectFinalize = 33,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_REPLICATION_CHECK_IN_CHANGES")] AfterReplicationCheckInChanges = 34,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_VAULT_EXTENSION_METHOD")] VaultExtensionMethod = 35,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_CREATE_LOGIN_ACCOUNT")] BeforeCreateLoginAccount = 36,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_CREATE_LOGIN_ACCOUNT")] AfterCreateLoginAccount = 37,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_MODIFY_LOGIN_ACCOUNT")] BeforeModifyLoginAccount = 38,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_MODIFY_LOGIN_ACCOUNT")] AfterModifyLoginAccount = 39,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_REMOVE_LOGIN_ACCOUNT")] BeforeRemoveLoginAccount = 40,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_REMOVE_LOGIN_ACCOUNT")] AfterRemoveLoginAccount = 41,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_CREATE_USER_ACCOUNT")] BeforeCreateUserAccount = 42,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_CREATE_USER_ACCOUNT")] AfterCreateUserAccount = 43,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_MODIFY_USER_ACCOUNT")] BeforeModifyUserAccount = 44,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_MODIFY_USER_ACCOUNT")] AfterModifyUserAccount = 45,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_REMOVE_USER_ACCOUNT")] BeforeRemoveUserAccount = 46,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_REMOVE_USER_ACCOUNT")] AfterRemoveUserAccount = 47,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_CREATE_USER_GROUP")] BeforeCreateUserGroup = 48,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_CREATE_USER_GROUP")] AfterCreateUserGroup = 49,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_MODIFY_USER_GROUP")] BeforeModifyUserGroup = 50,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_MODIFY_USER_GROUP")] AfterModifyUserGroup = 51,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_REMOVE_USER_GROUP")] BeforeRemoveUserGroup = 52,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_REMOVE_USER_GROUP")] AfterRemoveUserGroup = 53,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_BRING_ONLINE")] AfterBringOnline = 54,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_TAKE_OFFLINE")] BeforeTakeOffline = 55,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_CHECK_IN_CHANGES_FINALIZE")] AfterCheckInChangesFinalize = 56,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_BEGIN_TRANSACTION")] AfterBeginTransaction = 57,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_COMMIT_TRANSACTION")] BeforeCommitTransaction = 58,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_ROLLBACK_TRANSACTION")] BeforeRollbackTransaction = 59,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_CANCEL_CHECKOUT_FINALIZE")] AfterCancelCheckoutFinalize = 60,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_UNDELETE_OBJECT")] BeforeUndeleteObject = 61,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_UNDELETE_OBJECT")] AfterUndeleteObject = 62,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_UNDELETE_OBJECT_FINALIZE")] AfterUndeleteObjectFinalize = 63,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_MODIFY_CYVIREL_CREDENTIALS")] BeforeModifyCyvirelCredentials = 64,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_MODIFY_CYVIREL_CREDENTIALS")] AfterModifyCyvirelCredentials = 65,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_RETURN_VIEW")] BeforeReturnView = 66,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_CHECK_IN_CHANGES_FINALIZE")] BeforeCheckInChangesFinalize = 67,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_CREATE_VIEW")] BeforeCreateView = 68,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_CREATE_VIEW")] AfterCreateView = 69,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_MODIFY_VIEW")] BeforeModifyView = 70,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_MODIFY_VIEW")] AfterModifyView = 71,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_DELETE_VIEW")] BeforeDeleteView = 72,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_DELETE_VIEW")] AfterDeleteView = 73,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_ADD_USER_GROUP_MEMBER")] BeforeAddUserGroupMember = 74,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_ADD_USER_GROUP_MEMBER")] AfterAddUserGroupMember = 75,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_BEFORE_REMOVE_USER_GROUP_MEMBER")] BeforeRemoveUserGroupMember = 76,
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_AFTER_REMOVE_USER_GROUP_MEMBER")] AfterRemoveUserGroupMember = 77,
    /// <summary>
    /// If a parsed message carries a number this enum does not name, such as 79, Google.Protobuf
    /// keeps it as a cast integer instead of failing. A switch over this type therefore needs a
    /// default branch, and Enum.IsDefined returns false for such a value.
    /// </summary>
    [pbr::OriginalName("INTERNAL_EVENT_TYPE_VAULT_ANONYMOUS_EXTENSION_METHOD")] VaultAnonymousExtensionMethod = 78,
  }

  /// <summary>
  /// Uninitialized is 0, so any job message whose type field was never assigned reads as
  /// Uninitialized rather than as a real job. Code that dispatches on JobType can use that to
  /// reject incomplete requests. The named values run from 1 to 11 without gaps.
  /// </summary>
  public enum JobType {
    [pbr::OriginalName("JOB_TYPE_UNINITIALIZED")] Uninitialized = 0,
    [pbr::OriginalName("JOB_TYPE_BACKUP")] Backup = 1,
    [pbr::OriginalName("JOB_TYPE_RESTORE")] Restore = 2,
    [pbr::OriginalName("JOB_TYPE_COPY_VAULT")] CopyVault = 3,
    [pbr::OriginalName("JOB_TYPE_VERIFY_VAULT")] VerifyVault = 4,
    [pbr::OriginalName("JOB_TYPE_ARCHIVE_OBJECTS")] ArchiveObjects = 5,
    [pbr::OriginalName("JOB_TYPE_ARCHIVE_OLD_VERSIONS")] ArchiveOldVersions = 6,
    [pbr::OriginalName("JOB_TYPE_RESTORE_FROM_ARCHIVE")] RestoreFromArchive = 7,
    [pbr::OriginalName("JOB_TYPE_OPTIMIZE_VAULT")] OptimizeVault = 8,
    [pbr::OriginalName("JOB_TYPE_RECALCULATE_PROPERTY")] RecalculateProperty = 9,
    [pbr::OriginalName("JOB_TYPE_MIGRATE_VAULT")] MigrateVault = 10,
    [pbr::OriginalName("JOB_TYPE_ENCRYPT_FILE_DATA")] EncryptFileData = 11,
  }

  /// <summary>
  /// Unlike the enums that reserve 0 for an unset marker, this one gives 0 to Normal. A message
  /// that never sets this field behaves exactly as if Normal had been chosen, and there is no
  /// separate unset state to tell the two apart.
  /// </summary>
  public enum LatestSpecificBehavior {
    [pbr::OriginalName("LATEST_SPECIFIC_BEHAVIOR_NORMAL")] Normal = 0,
    [pbr::OriginalName("LATEST_SPECIFIC_BEHAVIOR_SPECIFIC_ONLY")] SpecificOnly = 1,
    [pbr::OriginalName("LATEST_SPECIFIC_BEHAVIOR_LATEST_ONLY")] LatestOnly = 2,
    [pbr::OriginalName("LATEST_SPECIFIC_BEHAVIOR_AUTOMATIC")] Automatic = 3,
  }

  /// <summary>
  /// None sits at 0, so an unset license field reads as None. The three license kinds use 1 through
  /// 3.
  /// </summary>
  public enum LicenseType {
    [pbr::OriginalName("LICENSE_TYPE_NONE")] None = 0,
    [pbr::OriginalName("LICENSE_TYPE_NAMED_USER_LICENSE")] NamedUserLicense = 1,
    [pbr::OriginalName("LICENSE_TYPE_CONCURRENT_USER_LICENSE")] ConcurrentUserLicense = 2,
    [pbr::OriginalName("LICENSE_TYPE_READ_ONLY_LICENSE")] ReadOnlyLicense = 3,
  }

  /// <summary>
  /// All is at 0, so this mode defaults to All whenever the field is absent from a message. The
  /// value UserAndSystem is 3, which is a separate named member and not computed by combining User
  /// (1) and System (2) as flags.
  /// </summary>
  public enum LogicalTimestampIntegerPrioritySeparationMode {
    [pbr::OriginalName("LOGICAL_TIMESTAMP_INTEGER_PRIORITY_SEPARATION_MODE_ALL")] All = 0,
    [pbr::OriginalName("LOGICAL_TIMESTAMP_INTEGER_PRIORITY_SEPARATION_MODE_USER")] User = 1,
    [pbr::OriginalName("LOGICAL_TIMESTAMP_INTEGER_PRIORITY_SEPARATION_MODE_SYSTEM")] System = 2,
    [pbr::OriginalName("LOGICAL_TIMESTAMP_INTEGER_PRIORITY_SEPARATION_MODE_USER_AND_SYSTEM")] UserAndSystem = 3,
  }

  /// <summary>
  /// There is no unset marker here, because Modifications owns 0. An omitted slot-type field is
  /// therefore indistinguishable from an explicit request for Modifications. Any caller that needs
  /// to detect "not provided" must rely on some other field.
  /// </summary>
  public enum LogicalTimestampIntegerSlotType {
    [pbr::OriginalName("LOGICAL_TIMESTAMP_INTEGER_SLOT_TYPE_MODIFICATIONS")] Modifications = 0,
    [pbr::OriginalName("LOGICAL_TIMESTAMP_INTEGER_SLOT_TYPE_DESTRUCTIONS")] Destructions = 1,
    [pbr::OriginalName("LOGICAL_TIMESTAMP_INTEGER_SLOT_TYPE_MODIFICATIONS_QUICK_INDEX")] ModificationsQuickIndex = 2,
    [pbr::OriginalName("LOGICAL_TIMESTAMP_INTEGER_SLOT_TYPE_DESTRUCTIONS_QUICK_INDEX")] DestructionsQuickIndex = 3,
    [pbr::OriginalName("LOGICAL_TIMESTAMP_INTEGER_SLOT_TYPE_ACL_MODIFICATIONS")] AclModifications = 4,
    [pbr::OriginalName("LOGICAL_TIMESTAMP_INTEGER_SLOT_TYPE_MODIFICATIONS_LI_FO")] ModificationsLiFo = 5,
  }

  /// <summary>
  /// Uninitialized takes 0, so a timestamp whose type was never set can be told apart from Ignored
  /// (1). IntegerAndString is its own value 4, not the sum of Integer (2) and String (3) read as
  /// flags.
  /// </summary>
  public enum LogicalTimestampType {
    [pbr::OriginalName("LOGICAL_TIMESTAMP_TYPE_UNINITIALIZED")] Uninitialized = 0,
    [pbr::OriginalName("LOGICAL_TIMESTAMP_TYPE_IGNORED")] Ignored = 1,
    [pbr::OriginalName("LOGICAL_TIMESTAMP_TYPE_INTEGER")] Integer = 2,
    [pbr::OriginalName("LOGICAL_TIMESTAMP_TYPE_STRING")] String = 3,
    [pbr::OriginalName("LOGICAL_TIMESTAMP_TYPE_INTEGER_AND_STRING")] IntegerAndString = 4,
  }

  /// <summary>
  /// Normal takes 0, so messages that leave the mode out are treated as Normal. The two
  /// InternalServerAccess variants are separate values and do not combine as flags.
  /// </summary>
  public enum CyviRelAPIMode {
    [pbr::OriginalName("CYVIREL_APIMODE_NORMAL")] Normal = 0,
    [pbr::OriginalName("CYVIREL_APIMODE_INTERNAL_SERVER_ACCESS")] InternalServerAccess = 1,
    [pbr::OriginalName("CYVIREL_APIMODE_INTERNAL_SERVER_ACCESS_WITH_VAULT_MANAGEMENT")] InternalServerAccessWithVaultManagement = 2,
  }

  /// <summary>
  /// None at 0 is the default when no protocol is set. The other values 1 through 5 are independent
  /// choices, one per message field, rather than a bitmask.
  /// </summary>
  public enum MailProtocol {
    [pbr::OriginalName("MAIL_PROTOCOL_NONE")] None = 0,
    [pbr::OriginalName("MAIL_PROTOCOL_POP")] Pop = 1,
    [pbr::OriginalName("MAIL_PROTOCOL_IMAP")] Imap = 2,
    [pbr::OriginalName("MAIL_PROTOCOL_EXCHANGE")] Exchange = 3,
    [pbr::OriginalName("MAIL_PROTOCOL_REST_API")] RestApi = 4,
    [pbr::OriginalName("MAIL_PROTOCOL_IMAP4_PLUGIN")] Imap4Plugin = 5,
  }

  /// <summary>
  /// None is both the default and the value sent when no authentication is configured. Basic and
  /// Oauth2 follow as 1 and 2.
  /// </summary>
  public enum MailSourceAuthType {
    [pbr::OriginalName("MAIL_SOURCE_AUTH_TYPE_NONE")] None = 0,
    [pbr::OriginalName("MAIL_SOURCE_AUTH_TYPE_BASIC")] Basic = 1,
    [pbr::OriginalName("MAIL_SOURCE_AUTH_TYPE_OAUTH2")] Oauth2 = 2,
  }

  /// <summary>
  /// An unset status reads as None (0). Error, Authenticated and Expired are distinct states
  /// numbered 1 through 3.
  /// </summary>
  public enum MailSourceOauth2Status {
    [pbr::OriginalName("MAIL_SOURCE_OAUTH2_STATUS_NONE")] None = 0,
    [pbr::OriginalName("MAIL_SOURCE_OAUTH2_STATUS_ERROR")] Error = 1,
    [pbr::OriginalName("MAIL_SOURCE_OAUTH2_STATUS_AUTHENTICATED")] Authenticated = 2,
    [pbr::OriginalName("MAIL_SOURCE_OAUTH2_STATUS_EXPIRED")] Expired = 3,
  }

  /// <summary>
  /// None at 0 covers an unset provider. The two named provider values are 1 and 2.
  /// </summary>
  public enum MailSourceOauth2Type {
    [pbr::OriginalName("MAIL_SOURCE_OAUTH2_TYPE_NONE")] None = 0,
    [pbr::OriginalName("MAIL_SOURCE_OAUTH2_TYPE_MICROSOFT_OAUTH2")] MicrosoftOauth2 = 1,
    [pbr::OriginalName("MAIL_SOURCE_OAUTH2_TYPE_GOOGLE_OAUTH2")] GoogleOauth2 = 2,
  }

  /// <summary>
  /// With None at 0, a message that does not specify a storage format carries no format at all. The
  /// formats themselves use 1 through 3.
  /// </summary>
  public enum MailStorageFormat {
    [pbr::OriginalName("MAIL_STORAGE_FORMAT_NONE")] None = 0,
    [pbr::OriginalName("MAIL_STORAGE_FORMAT_TXT")] Txt = 1,
    [pbr::OriginalName("MAIL_STORAGE_FORMAT_MSG")] Msg = 2,
    [pbr::OriginalName("MAIL_STORAGE_FORMAT_EML")] Eml = 3,
  }

  /// <summary>
  /// Values 0 through 17 are contiguous, and All jumps to 10000. That leaves 18 through 9999 free
  /// for new item kinds without colliding with All.
  /// </summary>
  public enum MetadataStructureItem {
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_NONE")] None = 0,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_OBJECT_TYPE")] ObjectType = 1,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_PROPERTY_DEF")] PropertyDef = 2,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_OBJECT_CLASS")] ObjectClass = 3,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_WORKFLOW")] Workflow = 4,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_STATE")] State = 5,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_NAMED_ACL")] NamedAcl = 6,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_USER")] User = 7,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_USER_GROUP")] UserGroup = 8,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_CLASS_GROUP")] ClassGroup = 9,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_VIEW_DEF")] ViewDef = 10,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_LANGUAGE")] Language = 11,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_ACL")] Acl = 12,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_VALUE_LIST_ITEM")] ValueListItem = 13,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_VALUE_LIST")] ValueList = 14,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_EVENT_HANDLER")] EventHandler = 15,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_STATE_TRANSITION")] StateTransition = 16,
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_METADATA_CARD_CONFIGURATION")] MetadataCardConfiguration = 17,
    /// <summary>
    /// 10000 needs two varint bytes on the wire, 0x90 0x4E, because 10000 = 78 × 128 + 16. It is an
    /// ordinary enum value, not a bitwise union of the other members, so code that must react to
    /// "all" has to compare against it explicitly.
    /// </summary>
    [pbr::OriginalName("METADATA_STRUCTURE_ITEM_ALL")] All = 10000,
  }

  /// <summary>
  /// Unspecified at 0 is what an omitted policy field reads as. It is kept apart from Keep (1), so
  /// code can tell a deliberate choice from a missing one.
  /// </summary>
  public enum MigrationSourceObjectPolicy {
    [pbr::OriginalName("MIGRATION_SOURCE_OBJECT_POLICY_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MIGRATION_SOURCE_OBJECT_POLICY_KEEP")] Keep = 1,
    [pbr::OriginalName("MIGRATION_SOURCE_OBJECT_POLICY_DELETE")] Delete = 2,
    [pbr::OriginalName("MIGRATION_SOURCE_OBJECT_POLICY_DESTROY")] Destroy = 3,
  }

  /// <summary>
  /// Only two values exist, and Unspecified (0) is the default when the context field is not set.
  /// </summary>
  public enum MonitoringContext {
    [pbr::OriginalName("MONITORING_CONTEXT_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MONITORING_CONTEXT_INDEXING")] Indexing = 1,
  }

  /// <summary>
  /// None is 0, so an unset type reads as None rather than Normal. Normal (1) and Internal (2) must
  /// be set explicitly.
  /// </summary>
  public enum NACLType {
    [pbr::OriginalName("NACLTYPE_NONE")] None = 0,
    [pbr::OriginalName("NACLTYPE_NORMAL")] Normal = 1,
    [pbr::OriginalName("NACLTYPE_INTERNAL")] Internal = 2,
  }

  #endregion
}
#endregion Designer generated code
