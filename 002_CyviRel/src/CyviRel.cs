#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

#region Enums
/// <summary>
/// File property.
/// </summary>
public enum FileProperty {
  /// <summary>
  /// Only the integer is sent on the wire, so these numbers must never be renumbered or reused. The
  /// name in OriginalName is what JSON formatting and reflection use, so renaming the C# member
  /// alone changes neither. Undefined is zero, which is also what an unset field decodes to.
  /// </summary>
  [pbr::OriginalName("FILE_PROPERTY_UNDEFINED")] Undefined = 0,
  [pbr::OriginalName("FILE_PROPERTY_NAME")] Name = 1,
  [pbr::OriginalName("FILE_PROPERTY_EXTENSION")] Extension = 2,
  [pbr::OriginalName("FILE_PROPERTY_DIRECTORY")] Directory = 3,
  [pbr::OriginalName("FILE_PROPERTY_CREATED_AT")] CreatedAt = 4,
  [pbr::OriginalName("FILE_PROPERTY_LAST_MODIFIED_AT")] LastModifiedAt = 5,
  [pbr::OriginalName("FILE_PROPERTY_LAST_ACCESSED_AT")] LastAccessedAt = 6,
  [pbr::OriginalName("FILE_PROPERTY_SIZE")] Size = 7,
  [pbr::OriginalName("FILE_PROPERTY_IS_READ_ONLY")] IsReadOnly = 8,
  [pbr::OriginalName("FILE_PROPERTY_IS_HIDDEN")] IsHidden = 9,
  [pbr::OriginalName("FILE_PROPERTY_IS_ARCHIVE")] IsArchive = 10,
  [pbr::OriginalName("FILE_PROPERTY_OWNER")] Owner = 11,
  [pbr::OriginalName("FILE_PROPERTY_COMPUTER")] Computer = 12,
}

/// <summary>
/// Size precision.
/// </summary>
public enum FileSizePrecision {
  /// <summary>
  /// Exact is zero, so an unset precision field reads back as Exact rather than Unknown. Code that
  /// must tell "not sent" apart from "exact" cannot rely on this field alone.
  /// </summary>
  [pbr::OriginalName("FILE_SIZE_PRECISION_EXACT")] Exact = 0,
  [pbr::OriginalName("FILE_SIZE_PRECISION_ESTIMATE")] Estimate = 1,
  [pbr::OriginalName("FILE_SIZE_PRECISION_UNKNOWN")] Unknown = 2,
}

/// <summary>
/// Value type.
/// </summary>
public enum FileValueType {
  /// <summary>
  /// HasFiles is the zero value, so a message that omits this field decodes as HasFiles. There is
  /// no separate undefined member to signal that nothing was chosen.
  /// </summary>
  [pbr::OriginalName("FILE_VALUE_TYPE_HAS_FILES")] HasFiles = 0,
  [pbr::OriginalName("FILE_VALUE_TYPE_FILE_NAME")] FileName = 1,
  [pbr::OriginalName("FILE_VALUE_TYPE_FILE_SIZE")] FileSize = 2,
  [pbr::OriginalName("FILE_VALUE_TYPE_FILE_ID")] FileId = 3,
  [pbr::OriginalName("FILE_VALUE_TYPE_CREATION_TIME")] CreationTime = 4,
  [pbr::OriginalName("FILE_VALUE_TYPE_CHANGE_TIME")] ChangeTime = 5,
  [pbr::OriginalName("FILE_VALUE_TYPE_LINKED_TO_EXTERNAL_LOCATION")] LinkedToExternalLocation = 6,
  [pbr::OriginalName("FILE_VALUE_TYPE_LINKED_EXTERNAL_LOCATION_ID")] LinkedExternalLocationId = 7,
  [pbr::OriginalName("FILE_VALUE_TYPE_HAS_DUPLICATES")] HasDuplicates = 8,
}

/// <summary>
/// File version type.
/// </summary>
public enum FileVerType {
  /// <summary>
  /// Uninitialized is zero, so a version type never set by the sender arrives as Uninitialized
  /// rather than Latest.
  /// </summary>
  [pbr::OriginalName("FILE_VER_TYPE_UNINITIALIZED")] Uninitialized = 0,
  [pbr::OriginalName("FILE_VER_TYPE_LATEST")] Latest = 1,
  [pbr::OriginalName("FILE_VER_TYPE_ANY")] Any = 2,
  [pbr::OriginalName("FILE_VER_TYPE_SPECIFIC")] Specific = 3,
}

/// <summary>
/// Algorithm.
/// </summary>
public enum FolderListingAlgorithm {
  /// <summary>
  /// None is zero and is the value an unset algorithm field decodes to. The three algorithms keep
  /// fixed numbers 1 to 3, and their order here carries no meaning.
  /// </summary>
  [pbr::OriginalName("FOLDER_LISTING_ALGORITHM_NONE")] None = 0,
  [pbr::OriginalName("FOLDER_LISTING_ALGORITHM_TEST_EACH_VALUE_WITH_SINGLE_QUERY")] TestEachValueWithSingleQuery = 1,
  [pbr::OriginalName("FOLDER_LISTING_ALGORITHM_GET_VALUES_BY_DISTINCT_USE")] GetValuesByDistinctUse = 2,
  [pbr::OriginalName("FOLDER_LISTING_ALGORITHM_TEST_EACH_VALUE_WITH_SEPARATE_QUERIES")] TestEachValueWithSeparateQueries = 3,
}

/// <summary>
/// View mode.
/// </summary>
public enum FolderListingViewMode {
  /// <summary>
  /// Uninitialized is zero, so a view mode left unset on the sender side decodes as Uninitialized,
  /// not Icon.
  /// </summary>
  [pbr::OriginalName("FOLDER_LISTING_VIEW_MODE_UNINITIALIZED")] Uninitialized = 0,
  [pbr::OriginalName("FOLDER_LISTING_VIEW_MODE_ICON")] Icon = 1,
  [pbr::OriginalName("FOLDER_LISTING_VIEW_MODE_SMALL_ICON")] SmallIcon = 2,
  [pbr::OriginalName("FOLDER_LISTING_VIEW_MODE_LIST")] List = 3,
  [pbr::OriginalName("FOLDER_LISTING_VIEW_MODE_DETAILS")] Details = 4,
  [pbr::OriginalName("FOLDER_LISTING_VIEW_MODE_THUMBNAIL")] Thumbnail = 5,
  [pbr::OriginalName("FOLDER_LISTING_VIEW_MODE_TILE")] Tile = 6,
  [pbr::OriginalName("FOLDER_LISTING_VIEW_MODE_THUMBSTRIP")] Thumbstrip = 7,
  [pbr::OriginalName("FOLDER_LISTING_VIEW_MODE_CONTENT")] Content = 8,
}

/// <summary>
/// Folder type.
/// </summary>
public enum FolderType {
  /// <summary>
  /// Unknown is zero, so AnyFolder (1) has to be sent explicitly. An omitted field never means
  /// "any".
  /// </summary>
  [pbr::OriginalName("FOLDER_TYPE_UNKNOWN")] Unknown = 0,
  [pbr::OriginalName("FOLDER_TYPE_ANY_FOLDER")] AnyFolder = 1,
  [pbr::OriginalName("FOLDER_TYPE_VIEW_FOLDER")] ViewFolder = 2,
  [pbr::OriginalName("FOLDER_TYPE_PROPERTY_FOLDER")] PropertyFolder = 3,
  [pbr::OriginalName("FOLDER_TYPE_TRADITIONAL_FOLDER")] TraditionalFolder = 4,
  [pbr::OriginalName("FOLDER_TYPE_SEARCH_FOLDER")] SearchFolder = 5,
  [pbr::OriginalName("FOLDER_TYPE_EXTERNAL_VIEW_FOLDER")] ExternalViewFolder = 6,
}

/// <summary>
/// Formatting type.
/// </summary>
public enum FormattingType {
  /// <summary>
  /// None is the only member, and as zero it is also what an unset field decodes to. Any other
  /// number received is kept as the raw integer cast to this type, not rejected.
  /// </summary>
  [pbr::OriginalName("FORMATTING_TYPE_NONE")] None = 0,
}

/// <summary>
/// GroundLink message types.
/// </summary>
public enum GroundLinkMessageType {
  /// <summary>
  /// Message is a request.
  /// </summary>
  [pbr::OriginalName("REQUEST")] Request = 0,
  /// <summary>
  /// Message is a response.
  /// </summary>
  [pbr::OriginalName("RESPONSE")] Response = 1,
}

/// <summary>
/// IDOL multi repository confirmed.
/// </summary>
public enum IDOLMultiRepositoryConfirmed {
  /// <summary>
  /// Undefined is zero, so No must be sent as 1 to be distinct from a field that was never set.
  /// </summary>
  [pbr::OriginalName("IDOLMULTI_REPOSITORY_CONFIRMED_UNDEFINED")] Undefined = 0,
  [pbr::OriginalName("IDOLMULTI_REPOSITORY_CONFIRMED_NO")] No = 1,
  [pbr::OriginalName("IDOLMULTI_REPOSITORY_CONFIRMED_YES")] Yes = 2,
}

/// <summary>
/// IDOL version.
/// </summary>
public enum IDOLVersion {
  /// <summary>
  /// Idol10X is zero, so an absent version field decodes as Idol10X. Newer versions must be
  /// appended with new numbers and never slotted in before it.
  /// </summary>
  [pbr::OriginalName("IDOLVERSION_IDOL10X")] Idol10X = 0,
  [pbr::OriginalName("IDOLVERSION_IDOL11X")] Idol11X = 1,
  [pbr::OriginalName("IDOLVERSION_IDOL12X")] Idol12X = 2,
}

/// <summary>
/// Icon format.
/// </summary>
public enum IconFormat {
  /// <summary>
  /// Ico is zero and is therefore what an unset icon format field decodes to.
  /// </summary>
  [pbr::OriginalName("ICON_FORMAT_ICO")] Ico = 0,
  [pbr::OriginalName("ICON_FORMAT_PNG")] Png = 1,
}

/// <summary>
/// Type of impersonation.
/// </summary>
public enum ImpersonationType {
  /// <summary>
  /// NT AUTHORITY\SYSTEM.
  /// </summary>
  [pbr::OriginalName("IMPERSONATION_TYPE_SYSTEM_ACCOUNT")] SystemAccount = 0,
  /// <summary>
  /// Computer or NT domain.
  /// </summary>
  [pbr::OriginalName("IMPERSONATION_TYPE_LOCAL_WINDOWS_ACCOUNT")] LocalWindowsAccount = 1,
  /// <summary>
  /// External user or Windows domain.
  /// </summary>
  [pbr::OriginalName("IMPERSONATION_TYPE_EXTERNAL_ACCOUNT")] ExternalAccount = 2,
}

/// <summary>
/// Index configuration type.
/// </summary>
public enum IndexConfigurationType {
  /// <summary>
  /// Unknown is zero. Any is an ordinary member numbered 3, not a combination of the other flags,
  /// so it cannot be tested with bitwise operations.
  /// </summary>
  [pbr::OriginalName("INDEX_CONFIGURATION_TYPE_UNKNOWN")] Unknown = 0,
  [pbr::OriginalName("INDEX_CONFIGURATION_TYPE_LEGACY")] Legacy = 1,
  [pbr::OriginalName("INDEX_CONFIGURATION_TYPE_SHARED")] Shared = 2,
  [pbr::OriginalName("INDEX_CONFIGURATION_TYPE_ANY")] Any = 3,
}

/// <summary>
/// Index management operation.
/// </summary>
public enum IndexManagementOperation {
  /// <summary>
  /// Unknown is zero and stands for "no operation requested" when the field is omitted.
  /// </summary>
  [pbr::OriginalName("INDEX_MANAGEMENT_OPERATION_UNKNOWN")] Unknown = 0,
  [pbr::OriginalName("INDEX_MANAGEMENT_OPERATION_REBUILD")] Rebuild = 1,
  [pbr::OriginalName("INDEX_MANAGEMENT_OPERATION_REINDEX")] Reindex = 2,
  [pbr::OriginalName("INDEX_MANAGEMENT_OPERATION_ACTIVATE")] Activate = 3,
  [pbr::OriginalName("INDEX_MANAGEMENT_OPERATION_ENABLE")] Enable = 4,
  [pbr::OriginalName("INDEX_MANAGEMENT_OPERATION_DISABLE")] Disable = 5,
  [pbr::OriginalName("INDEX_MANAGEMENT_OPERATION_DELETE")] Delete = 6,
}

/// <summary>
/// Status of a single vault.
/// </summary>
public enum IndexStatus {
  /// <summary>
  /// No actions allowed.
  /// </summary>
  [pbr::OriginalName("INDEX_STATUS_NO_ACTIONS_ALLOWED")] NoActionsAllowed = 0,
  /// <summary>
  /// Not indexed.
  /// </summary>
  [pbr::OriginalName("INDEX_STATUS_NOT_INDEXED")] NotIndexed = 1,
  /// <summary>
  /// Indexed.
  /// </summary>
  [pbr::OriginalName("INDEX_STATUS_INDEXED")] Indexed = 2,
  /// <summary>
  /// Do not index.
  /// </summary>
  [pbr::OriginalName("INDEX_STATUS_DO_NOT_INDEX")] DoNotIndex = 3,
  /// <summary>
  /// Failed.
  /// </summary>
  [pbr::OriginalName("INDEX_STATUS_FAILED")] Failed = 4,
  /// <summary>
  /// Failed encrypted.
  /// </summary>
  [pbr::OriginalName("INDEX_STATUS_FAILED_ENCRYPTED")] FailedEncrypted = 5,
  /// <summary>
  /// Failed missing data file.
  /// </summary>
  [pbr::OriginalName("INDEX_STATUS_FAILED_MISSING_DATA_FILE")] FailedMissingDataFile = 6,
  /// <summary>
  /// Failed binary.
  /// </summary>
  [pbr::OriginalName("INDEX_STATUS_FAILED_BINARY")] FailedBinary = 7,
}

/// <summary>
/// Indexed data type.
/// </summary>
public enum IndexedDataType {
  /// <summary>
  /// Unspecified is zero. Combined is 3, which equals Metadata (1) ORed with FileData (2), but the
  /// type is not declared with the Flags attribute, so treat each member as a distinct value.
  /// </summary>
  [pbr::OriginalName("INDEXED_DATA_TYPE_UNSPECIFIED")] Unspecified = 0,
  /// <summary>
  /// Metadata only.
  /// </summary>
  [pbr::OriginalName("INDEXED_DATA_TYPE_METADATA")] Metadata = 1,
  /// <summary>
  /// File data only.
  /// </summary>
  [pbr::OriginalName("INDEXED_DATA_TYPE_FILE_DATA")] FileData = 2,
  /// <summary>
  /// Combined (metadata and file).
  /// </summary>
  [pbr::OriginalName("INDEXED_DATA_TYPE_COMBINED")] Combined = 3,
}

/// <summary>
/// Indexer data availability.
/// </summary>
public enum IndexerDataAvailability {
  /// <summary>
  /// Unknown is zero, so a missing availability field reads as Unknown rather than Available or
  /// Exhausted.
  /// </summary>
  [pbr::OriginalName("INDEXER_DATA_AVAILABILITY_UNKNOWN")] Unknown = 0,
  /// <summary>
  /// Data is available.
  /// </summary>
  [pbr::OriginalName("INDEXER_DATA_AVAILABILITY_AVAILABLE")] Available = 1,
  /// <summary>
  /// Data is exhausted.
  /// </summary>
  [pbr::OriginalName("INDEXER_DATA_AVAILABILITY_EXHAUSTED")] Exhausted = 2,
  /// <summary>
  /// Data iteration has been aborted.
  /// </summary>
  [pbr::OriginalName("INDEXER_DATA_AVAILABILITY_ABORTED")] Aborted = 3,
}

/// <summary>
/// Indexer event type.
/// </summary>
public enum IndexerEventType {
  /// <summary>
  /// Unspecified is zero and is what an unset event field decodes to. A numeric value this type
  /// does not list survives as the raw integer cast to IndexerEventType, so switch statements need
  /// a default branch.
  /// </summary>
  [pbr::OriginalName("INDEXER_EVENT_TYPE_UNSPECIFIED")] Unspecified = 0,
  /// <summary>
  /// Check for object modifications.
  /// </summary>
  [pbr::OriginalName("INDEXER_EVENT_TYPE_CHECK_MODIFICATIONS")] CheckModifications = 1,
  /// <summary>
  /// Shut down without committing.
  /// </summary>
  [pbr::OriginalName("INDEXER_EVENT_TYPE_SHUTDOWN")] Shutdown = 2,
  /// <summary>
  /// Rebuild the full text index.
  /// </summary>
  [pbr::OriginalName("INDEXER_EVENT_TYPE_REBUILD_INDEX")] RebuildIndex = 3,
  /// <summary>
  /// Shut down and commit the index.
  /// </summary>
  [pbr::OriginalName("INDEXER_EVENT_TYPE_SHUTDOWN_WITH_COMMIT")] ShutdownWithCommit = 4,
  /// <summary>
  /// Rebuild the metadata index.
  /// </summary>
  [pbr::OriginalName("INDEXER_EVENT_TYPE_REBUILD_METADATA_INDEX")] RebuildMetadataIndex = 5,
  /// <summary>
  /// Compress the index.
  /// </summary>
  [pbr::OriginalName("INDEXER_EVENT_TYPE_COMPRESS_INDEX")] CompressIndex = 6,
  /// <summary>
  /// Update relevance scores.
  /// </summary>
  [pbr::OriginalName("INDEXER_EVENT_TYPE_UPDATE_RELEVANCE_SCORES")] UpdateRelevanceScores = 7,
  /// <summary>
  /// Check for destructions.
  /// </summary>
  [pbr::OriginalName("INDEXER_EVENT_TYPE_CHECK_DESTRUCTION")] CheckDestruction = 8,
  /// <summary>
  /// Start or restart nightly maintenance.
  /// </summary>
  [pbr::OriginalName("INDEXER_EVENT_TYPE_NIGHTLY_MAINTENANCE")] NightlyMaintenance = 9,
  /// <summary>
  /// Proceed with maintenance.
  /// </summary>
  [pbr::OriginalName("INDEXER_EVENT_TYPE_PROCEED_WITH_MAINTENANCE")] ProceedWithMaintenance = 10,
  /// <summary>
  /// Check for ACL modifications.
  /// </summary>
  [pbr::OriginalName("INDEXER_EVENT_TYPE_CHECK_ACL_MODIFICATIONS")] CheckAclModifications = 11,
}

/// <summary>
/// Indexer OS process location.
/// </summary>
public enum IndexerLocation {
  /// <summary>
  /// Uninitialized is zero, so an unset process location is distinguishable from both Legacy and
  /// External.
  /// </summary>
  [pbr::OriginalName("INDEXER_LOCATION_UNINITIALIZED")] Uninitialized = 0,
  [pbr::OriginalName("INDEXER_LOCATION_LEGACY")] Legacy = 1,
  [pbr::OriginalName("INDEXER_LOCATION_EXTERNAL")] External = 2,
}

/// <summary>
/// Partitioning mode.
/// </summary>
public enum IndexerPartitioningMode {
  /// <summary>
  /// Modulo is the only member and is zero, so every message carries this mode whether or not the
  /// field was written. A new mode needs a new nonzero number.
  /// </summary>
  [pbr::OriginalName("INDEXER_PARTITIONING_MODE_MODULO")] Modulo = 0,
}

/// <summary>
/// Indexing mode.
/// </summary>
public enum IndexingMode {
  /// <summary>
  /// Unknown is zero and is what an unset mode field decodes to. The numbers are wire identifiers
  /// only, and ordering comparisons between modes carry no meaning.
  /// </summary>
  [pbr::OriginalName("INDEXING_MODE_UNKNOWN")] Unknown = 0,
  [pbr::OriginalName("INDEXING_MODE_IDLE")] Idle = 1,
  [pbr::OriginalName("INDEXING_MODE_NORMAL")] Normal = 2,
  [pbr::OriginalName("INDEXING_MODE_DESTRUCTIONS")] Destructions = 3,
  [pbr::OriginalName("INDEXING_MODE_REBUILD_NORMAL")] RebuildNormal = 4,
  [pbr::OriginalName("INDEXING_MODE_REBUILD_DESTRUCTIONS")] RebuildDestructions = 5,
  [pbr::OriginalName("INDEXING_MODE_RELEVANCE")] Relevance = 6,
  [pbr::OriginalName("INDEXING_MODE_ACL")] Acl = 7,
}

/// <summary>
/// Item type.
/// </summary>
public enum IndirectPropertyIDLevelType {
  /// <summary>
  /// PropertyDef is zero, so an unset level type decodes as PropertyDef. Readers cannot tell an
  /// omitted level from an explicit property definition.
  /// </summary>
  [pbr::OriginalName("INDIRECT_PROPERTY_IDLEVEL_TYPE_PROPERTY_DEF")] PropertyDef = 0,
  [pbr::OriginalName("INDIRECT_PROPERTY_IDLEVEL_TYPE_OBJECT_TYPE")] ObjectType = 1,
  [pbr::OriginalName("INDIRECT_PROPERTY_IDLEVEL_TYPE_WORKFLOW_STATE")] WorkflowState = 2,
}

/// <summary>
/// Event category.
/// </summary>
public enum InternalEventCategory {
  /// <summary>
  /// Undefined is zero. The values run 1 through 22 with no gaps, but received data may still hold
  /// numbers outside this range, because unlisted values are kept as raw integers.
  /// </summary>
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_UNDEFINED")] Undefined = 0,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_OBJECT")] Object = 1,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_OBJECT_STATE")] ObjectState = 2,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_OBJECT_PERMISSIONS")] ObjectPermissions = 3,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_OBJECT_BEFORE_FILE_DOWNLOAD")] ObjectBeforeFileDownload = 4,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_OBJECT_AFTER_FILE_DOWNLOAD")] ObjectAfterFileDownload = 5,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_OBJECT_FILE")] ObjectFile = 6,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_NEW_OBJECT_FILE")] NewObjectFile = 7,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_VALUE_LIST_ITEM")] ValueListItem = 8,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_BEFORE_VAULT_LOGIN")] BeforeVaultLogin = 9,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_AFTER_VAULT_LOGIN")] AfterVaultLogin = 10,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_BEFORE_VAULT_LOGOUT")] BeforeVaultLogout = 11,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_AFTER_VAULT_LOGOUT")] AfterVaultLogout = 12,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_SCHEDULED_JOB")] ScheduledJob = 13,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_REPLICATION_RESTORE_OBJECT")] ReplicationRestoreObject = 14,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_VAULT_EXTENSION_METHOD")] VaultExtensionMethod = 15,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_LOGIN_ACCOUNT")] LoginAccount = 16,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_USER_ACCOUNT")] UserAccount = 17,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_USER_GROUP")] UserGroup = 18,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_VAULT_STATE")] VaultState = 19,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_TRANSACTION")] Transaction = 20,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_VIEW")] View = 21,
  [pbr::OriginalName("INTERNAL_EVENT_CATEGORY_USER_GROUP_MEMBER")] UserGroupMember = 22,
}

#endregion

}

#endregion Designer generated code
