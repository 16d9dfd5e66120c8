#pragma warning disable 1591, 0169, 0612, 3021

#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace CyviRel {

  #region Enums

  /// <summary>
  /// Kind of named value a request refers to. Uninitialized (0) is what an unset field reads as, so
  /// readers should treat 0 as "no kind given" rather than one of the nine real kinds numbered 1 to
  /// 9.
  /// </summary>
  public enum NamedValueType {
    [global::Google.Protobuf.Reflection.OriginalName("NAMED_VALUE_TYPE_UNINITIALIZED")] Uninitialized = 0,
    [global::Google.Protobuf.Reflection.OriginalName("NAMED_VALUE_TYPE_PROPERTY_AUTOMATIC_NUMBERING")] PropertyAutomaticNumbering = 1,
    [global::Google.Protobuf.Reflection.OriginalName("NAMED_VALUE_TYPE_VAULT_SHARED_VARIABLE")] VaultSharedVariable = 2,
    [global::Google.Protobuf.Reflection.OriginalName("NAMED_VALUE_TYPE_METADATA_CONFIGURATION_VALUE")] MetadataConfigurationValue = 3,
    [global::Google.Protobuf.Reflection.OriginalName("NAMED_VALUE_TYPE_USER_CONFIGURATION_VALUE")] UserConfigurationValue = 4,
    [global::Google.Protobuf.Reflection.OriginalName("NAMED_VALUE_TYPE_REGISTRY_VALUE")] RegistryValue = 5,
    [global::Google.Protobuf.Reflection.OriginalName("NAMED_VALUE_TYPE_FOLDER_CONFIGURATION_VALUE")] FolderConfigurationValue = 6,
    [global::Google.Protobuf.Reflection.OriginalName("NAMED_VALUE_TYPE_ADMIN_CONFIGURATION_VALUE")] AdminConfigurationValue = 7,
    [global::Google.Protobuf.Reflection.OriginalName("NAMED_VALUE_TYPE_SYSTEM_CONFIGURATION_VALUE")] SystemConfigurationValue = 8,
    [global::Google.Protobuf.Reflection.OriginalName("NAMED_VALUE_TYPE_USER_SPECIFIC_VALUE")] UserSpecificValue = 9,
  }

  /// <summary>
  /// Unit in which an OCR block's dimensions are expressed. Pixels is 0, so a dimension message
  /// that omits its unit reads as pixels; code that changes this default must not renumber Pixels
  /// away from 0.
  /// </summary>
  public enum OCRBlockDimUnitType {
    [global::Google.Protobuf.Reflection.OriginalName("OCRBLOCK_DIM_UNIT_TYPE_PIXELS")] Pixels = 0,
    [global::Google.Protobuf.Reflection.OriginalName("OCRBLOCK_DIM_UNIT_TYPE_MILLIMETERS_X10")] MillimetersX10 = 1,
    [global::Google.Protobuf.Reflection.OriginalName("OCRBLOCK_DIM_UNIT_TYPE_INCHES_X100")] InchesX100 = 2,
  }

  /// <summary>
  /// Language setting for OCR. Because None is 0, a message that leaves the language unset carries
  /// None, which the member comment below says prevents OCR, so a caller wanting recognition must
  /// set a value explicitly.
  /// </summary>
  public enum OCRLanguageType {
    /// <summary>
    /// The item does not have a language setting - prevents OCR
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_NONE")] None = 0,
    /// <summary>
    /// No language configured, uses English engine though
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_NEUTRAL")] Neutral = 1,
    /// <summary>
    /// Language not known, only numbers and certain punctuation marks detected
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_NUMBERS_ONLY")] NumbersOnly = 2,
    /// <summary>
    /// Specific languages run without gaps from 3 up to Farsi at 53; a new member must take a
    /// number above 53 so already serialized values keep their meaning.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_ENGLISH_US")] EnglishUs = 3,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_ENGLISH_GBR")] EnglishGbr = 4,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_GERMAN")] German = 5,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_FRENCH")] French = 6,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_SPANISH")] Spanish = 7,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_ITALIAN")] Italian = 8,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_FINNISH")] Finnish = 9,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_SWEDISH")] Swedish = 10,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_DANISH")] Danish = 11,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_NORWEGIAN")] Norwegian = 12,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_NYNORSK")] Nynorsk = 13,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_ESTONIAN")] Estonian = 14,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_LATVIAN")] Latvian = 15,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_LITHUANIAN")] Lithuanian = 16,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_DUTCH")] Dutch = 17,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_PORTUGUESE")] Portuguese = 18,
    /// <summary>
    /// aka Portuguese - Brazilian
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_BRAZILIAN")] Brazilian = 19,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_GALICIAN")] Galician = 20,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_ICELANDIC")] Icelandic = 21,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_GREEK")] Greek = 22,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_CZECH")] Czech = 23,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_HUNGARIAN")] Hungarian = 24,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_POLISH")] Polish = 25,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_ROMANIAN")] Romanian = 26,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_SLOVAK")] Slovak = 27,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_CROATIAN")] Croatian = 28,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_SERBIAN")] Serbian = 29,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_SLOVENIAN")] Slovenian = 30,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_LUXEMBOURGISH")] Luxembourgish = 31,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_SWISS_GERMAN")] SwissGerman = 32,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_TURKISH")] Turkish = 33,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_RUSSIAN")] Russian = 34,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_BYELO_RUSSIAN")] ByeloRussian = 35,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_UKRAINIAN")] Ukrainian = 36,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_MACEDONIAN")] Macedonian = 37,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_BULGARIAN")] Bulgarian = 38,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_AFRIKAANS")] Afrikaans = 39,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_ALBANIAN")] Albanian = 40,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_CATALAN")] Catalan = 41,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_IRISH_GAELIC")] IrishGaelic = 42,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_SCOTTISH_GAELIC")] ScottishGaelic = 43,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_WELSH")] Welsh = 44,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_BASQUE")] Basque = 45,
    /// <summary>
    /// Named weirdly but according to documentation "Select this to if theDocument contains Mexican accents."
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_MEXICAN")] Mexican = 46,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_JAPANESE")] Japanese = 47,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_KOREAN")] Korean = 48,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_SIMPLIFIED_CHINESE")] SimplifiedChinese = 49,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_TRADITIONAL_CHINESE")] TraditionalChinese = 50,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_HEBREW")] Hebrew = 51,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_ARABIC")] Arabic = 52,
    [global::Google.Protobuf.Reflection.OriginalName("OCRLANGUAGE_TYPE_FARSI")] Farsi = 53,
  }

  /// <summary>
  /// OCR work to perform. The combined members are separate numbers, not bit flags:
  /// ConvertToSearchablePdf (1) OR RecognizeSpecificBlocks (2) gives 3, which is
  /// RecognizeAnyBlocks, so combining operations by bitwise OR yields the wrong member.
  /// </summary>
  public enum OCROperationType {
    [global::Google.Protobuf.Reflection.OriginalName("OCROPERATION_TYPE_NONE")] None = 0,
    /// <summary>
    /// Members 1, 4 and 5 produce a searchable PDF; members 6, 7 and 8 are the archive-PDF
    /// counterparts, pairing with block recognition the same way 4 and 5 pair with 1.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("OCROPERATION_TYPE_CONVERT_TO_SEARCHABLE_PDF")] ConvertToSearchablePdf = 1,
    [global::Google.Protobuf.Reflection.OriginalName("OCROPERATION_TYPE_RECOGNIZE_SPECIFIC_BLOCKS")] RecognizeSpecificBlocks = 2,
    [global::Google.Protobuf.Reflection.OriginalName("OCROPERATION_TYPE_RECOGNIZE_ANY_BLOCKS")] RecognizeAnyBlocks = 3,
    [global::Google.Protobuf.Reflection.OriginalName("OCROPERATION_TYPE_CONVERT_TO_SEARCHABLE_PDF_AND_RECOGNIZE_SPECIFIC_BLOCKS")] ConvertToSearchablePdfAndRecognizeSpecificBlocks = 4,
    [global::Google.Protobuf.Reflection.OriginalName("OCROPERATION_TYPE_CONVERT_TO_SEARCHABLE_PDF_AND_RECOGNIZE_ANY_BLOCKS")] ConvertToSearchablePdfAndRecognizeAnyBlocks = 5,
    [global::Google.Protobuf.Reflection.OriginalName("OCROPERATION_TYPE_CONVERT_TO_SEARCHABLE_ARCHIVE_PDF")] ConvertToSearchableArchivePdf = 6,
    [global::Google.Protobuf.Reflection.OriginalName("OCROPERATION_TYPE_CONVERT_TO_SEARCHABLE_ARCHIVE_PDF_AND_RECOGNIZE_SPECIFIC_BLOCKS")] ConvertToSearchableArchivePdfAndRecognizeSpecificBlocks = 7,
    [global::Google.Protobuf.Reflection.OriginalName("OCROPERATION_TYPE_CONVERT_TO_SEARCHABLE_ARCHIVE_PDF_AND_RECOGNIZE_ANY_BLOCKS")] ConvertToSearchableArchivePdfAndRecognizeAnyBlocks = 8,
  }

  /// <summary>
  /// Where an object's file content comes from. Undefined (0) is the unset value; UploadedFile (3)
  /// and UploadedFiles (4) differ only in number of files, so a switch must handle both to cover
  /// uploads.
  /// </summary>
  public enum ObjFileSourceType {
    [global::Google.Protobuf.Reflection.OriginalName("OBJ_FILE_SOURCE_TYPE_UNDEFINED")] Undefined = 0,
    [global::Google.Protobuf.Reflection.OriginalName("OBJ_FILE_SOURCE_TYPE_BLANK_TEMPLATE")] BlankTemplate = 1,
    [global::Google.Protobuf.Reflection.OriginalName("OBJ_FILE_SOURCE_TYPE_USER_DEFINED_TEMPLATE")] UserDefinedTemplate = 2,
    [global::Google.Protobuf.Reflection.OriginalName("OBJ_FILE_SOURCE_TYPE_UPLOADED_FILE")] UploadedFile = 3,
    [global::Google.Protobuf.Reflection.OriginalName("OBJ_FILE_SOURCE_TYPE_UPLOADED_FILES")] UploadedFiles = 4,
  }

  /// <summary>
  /// How an object-version reference selects its version. No member is numbered 5, so a wire value
  /// of 5 deserializes as the plain integer 5 cast to this enum, matches no named case, and
  /// Enum.IsDefined reports false for it.
  /// </summary>
  public enum ObjVerVersionType {
    [global::Google.Protobuf.Reflection.OriginalName("OBJ_VER_VERSION_TYPE_UNINITIALIZED")] Uninitialized = 0,
    [global::Google.Protobuf.Reflection.OriginalName("OBJ_VER_VERSION_TYPE_LATEST")] Latest = 1,
    [global::Google.Protobuf.Reflection.OriginalName("OBJ_VER_VERSION_TYPE_ANY")] Any = 2,
    [global::Google.Protobuf.Reflection.OriginalName("OBJ_VER_VERSION_TYPE_ALL")] All = 3,
    [global::Google.Protobuf.Reflection.OriginalName("OBJ_VER_VERSION_TYPE_SPECIFIC")] Specific = 4,
    /// <summary>
    /// ValueListItem and ObjectLevelReference continue at 6 and 7 after the gap at 5; keep these
    /// numbers fixed, since changing them would reinterpret stored or transmitted values.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("OBJ_VER_VERSION_TYPE_VALUE_LIST_ITEM")] ValueListItem = 6,
    [global::Google.Protobuf.Reflection.OriginalName("OBJ_VER_VERSION_TYPE_OBJECT_LEVEL_REFERENCE")] ObjectLevelReference = 7,
  }

  /// <summary>
  /// Reason an object was left out of indexing. Unspecified (0) is the unset value; members 1 to 3
  /// carry a Config prefix and 4 to 9 an Error prefix, so a numeric range check splitting them
  /// depends on new members keeping that order.
  /// </summary>
  public enum ObjectSkippedIndexingReason {
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_SKIPPED_INDEXING_REASON_UNSPECIFIED")] Unspecified = 0,
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_SKIPPED_INDEXING_REASON_CONFIG_FILE_SIZE")] ConfigFileSize = 1,
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_SKIPPED_INDEXING_REASON_CONFIG_FILE_EXTENSION")] ConfigFileExtension = 2,
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_SKIPPED_INDEXING_REASON_CONFIG_TIMEOUT_TEXT_EXTRACTION")] ConfigTimeoutTextExtraction = 3,
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_SKIPPED_INDEXING_REASON_ERROR_FILE_NOT_FOUND")] ErrorFileNotFound = 4,
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_SKIPPED_INDEXING_REASON_ERROR_FILE_ACCESS_DENIED")] ErrorFileAccessDenied = 5,
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_SKIPPED_INDEXING_REASON_ERROR_FILE_DATA_NOT_AVAILABLE")] ErrorFileDataNotAvailable = 6,
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_SKIPPED_INDEXING_REASON_ERROR_FILE_IN_USE")] ErrorFileInUse = 7,
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_SKIPPED_INDEXING_REASON_ERROR_FILE_SIZE_MISMATCH")] ErrorFileSizeMismatch = 8,
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_SKIPPED_INDEXING_REASON_ERROR_METADATA")] ErrorMetadata = 9,
  }

  /// <summary>
  /// How an object-version data request reacts to failures. FailOnAnyError is 0, so a request that
  /// leaves this field unset gets the strict behavior, and tolerating missing versions requires
  /// setting AllowMissingObjectVersions (1) explicitly.
  /// </summary>
  public enum ObjectVersionDataRequestErrorTolerance {
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_VERSION_DATA_REQUEST_ERROR_TOLERANCE_FAIL_ON_ANY_ERROR")] FailOnAnyError = 0,
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_VERSION_DATA_REQUEST_ERROR_TOLERANCE_ALLOW_MISSING_OBJECT_VERSIONS")] AllowMissingObjectVersions = 1,
  }

  /// <summary>
  /// Identity mode for an object-version data request. Specific is 0 and thus the unset default;
  /// ManagedIfAvailable (1) has to be set on purpose.
  /// </summary>
  public enum ObjectVersionDataRequestIdentityType {
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_VERSION_DATA_REQUEST_IDENTITY_TYPE_SPECIFIC")] Specific = 0,
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_VERSION_DATA_REQUEST_IDENTITY_TYPE_MANAGED_IF_AVAILABLE")] ManagedIfAvailable = 1,
  }

  /// <summary>
  /// Which versions an object-version data request targets. SpecificVersions is 0, so an unset
  /// field asks for the exact versions given rather than the latest ones.
  /// </summary>
  public enum ObjectVersionDataRequestVersionType {
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_VERSION_DATA_REQUEST_VERSION_TYPE_SPECIFIC_VERSIONS")] SpecificVersions = 0,
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_VERSION_DATA_REQUEST_VERSION_TYPE_LATEST_VERSIONS")] LatestVersions = 1,
    [global::Google.Protobuf.Reflection.OriginalName("OBJECT_VERSION_DATA_REQUEST_VERSION_TYPE_LATEST_CHECKED_IN_VERSIONS")] LatestCheckedInVersions = 2,
  }

  /// <summary>
  /// Scope of offline synchronization. Limited is 0 and so the default for an unset field; Full (1)
  /// must be requested explicitly.
  /// </summary>
  public enum OfflineSyncScope {
    [global::Google.Protobuf.Reflection.OriginalName("OFFLINE_SYNC_SCOPE_LIMITED")] Limited = 0,
    [global::Google.Protobuf.Reflection.OriginalName("OFFLINE_SYNC_SCOPE_FULL")] Full = 1,
  }

  /// <summary>
  /// State of offline synchronization. SyncUninitialized (0) is what an unset field reads as; the
  /// two ongoing states, partial (3) and full (4), are the only members whose names mark a sync in
  /// progress.
  /// </summary>
  public enum OfflineSyncState {
    [global::Google.Protobuf.Reflection.OriginalName("OFFLINE_SYNC_STATE_SYNC_UNINITIALIZED")] SyncUninitialized = 0,
    [global::Google.Protobuf.Reflection.OriginalName("OFFLINE_SYNC_STATE_SYNC_DISABLED")] SyncDisabled = 1,
    [global::Google.Protobuf.Reflection.OriginalName("OFFLINE_SYNC_STATE_SYNC_STOPPED")] SyncStopped = 2,
    [global::Google.Protobuf.Reflection.OriginalName("OFFLINE_SYNC_STATE_PARTIAL_SYNC_ONGOING")] PartialSyncOngoing = 3,
    [global::Google.Protobuf.Reflection.OriginalName("OFFLINE_SYNC_STATE_FULL_SYNC_ONGOING")] FullSyncOngoing = 4,
  }

  /// <summary>
  /// Whether parent or child values are included. The members are separate numbers, not flags: no
  /// member means both, and IncludeChildValues (1) OR IncludeParentValues (2) gives 3, which is
  /// undefined here.
  /// </summary>
  public enum ParentChildBehavior {
    [global::Google.Protobuf.Reflection.OriginalName("PARENT_CHILD_BEHAVIOR_NONE")] None = 0,
    [global::Google.Protobuf.Reflection.OriginalName("PARENT_CHILD_BEHAVIOR_INCLUDE_CHILD_VALUES")] IncludeChildValues = 1,
    [global::Google.Protobuf.Reflection.OriginalName("PARENT_CHILD_BEHAVIOR_INCLUDE_PARENT_VALUES")] IncludeParentValues = 2,
  }

  /// <summary>
  /// Encryption applied to a transmitted password. Rc4 is 0, so a message that leaves this field
  /// unset reads as Rc4, not Unencrypted; a sender of plain text must set Unencrypted (1)
  /// explicitly, and AES-256 is 2.
  /// </summary>
  public enum PasswordEncryption {
    [global::Google.Protobuf.Reflection.OriginalName("PASSWORD_ENCRYPTION_RC4")] Rc4 = 0,
    [global::Google.Protobuf.Reflection.OriginalName("PASSWORD_ENCRYPTION_UNENCRYPTED")] Unencrypted = 1,
    [global::Google.Protobuf.Reflection.OriginalName("PASSWORD_ENCRYPTION_AES256")] Aes256 = 2,
  }

  /// <summary>
  /// Form in which a password is supplied. Md5HashEncrypted is 0 and therefore what an unset field
  /// reads as; PlainText (1) and SeeOtherParams (2) must be set explicitly.
  /// </summary>
  public enum PasswordFormat {
    [global::Google.Protobuf.Reflection.OriginalName("PASSWORD_FORMAT_MD5_HASH_ENCRYPTED")] Md5HashEncrypted = 0,
    [global::Google.Protobuf.Reflection.OriginalName("PASSWORD_FORMAT_PLAIN_TEXT")] PlainText = 1,
    [global::Google.Protobuf.Reflection.OriginalName("PASSWORD_FORMAT_SEE_OTHER_PARAMS")] SeeOtherParams = 2,
  }

  /// <summary>
  /// Hash algorithm for a password. Md5 is 0 and Undefined is 1, so an omitted field reads as Md5
  /// rather than Undefined; code testing for "no algorithm given" cannot rely on the Undefined
  /// member.
  /// </summary>
  public enum PasswordHashAlgorithm {
    [global::Google.Protobuf.Reflection.OriginalName("PASSWORD_HASH_ALGORITHM_MD5")] Md5 = 0,
    [global::Google.Protobuf.Reflection.OriginalName("PASSWORD_HASH_ALGORITHM_UNDEFINED")] Undefined = 1,
    /// <summary>
    /// The member name states PBKDF2 with SHA-512 and 100,000 iterations as part of the algorithm
    /// identity, so a different iteration count would need its own number.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("PASSWORD_HASH_ALGORITHM_PBKDF2_WITH_SHA512_AND100000_ITERS")] Pbkdf2WithSha512And100000Iters = 2,
  }

  /// <summary>
  /// Permission setting for an entry. Deny is 0, so an unset field reads as Deny rather than NotSet
  /// (2); a sender meaning "no setting" must write NotSet explicitly.
  /// </summary>
  public enum PermissionType {
    [global::Google.Protobuf.Reflection.OriginalName("PERMISSION_TYPE_DENY")] Deny = 0,
    [global::Google.Protobuf.Reflection.OriginalName("PERMISSION_TYPE_ALLOW")] Allow = 1,
    [global::Google.Protobuf.Reflection.OriginalName("PERMISSION_TYPE_NOT_SET")] NotSet = 2,
  }

  /// <summary>
  /// Kind of permissions expression. Acl is 0 and so the unset default; the other six kinds,
  /// numbered 1 to 6, must be chosen explicitly.
  /// </summary>
  public enum PermissionsExpressionType {
    [global::Google.Protobuf.Reflection.OriginalName("PERMISSIONS_EXPRESSION_TYPE_ACL")] Acl = 0,
    [global::Google.Protobuf.Reflection.OriginalName("PERMISSIONS_EXPRESSION_TYPE_VISIBLE_TO")] VisibleTo = 1,
    [global::Google.Protobuf.Reflection.OriginalName("PERMISSIONS_EXPRESSION_TYPE_EDITABLE_BY")] EditableBy = 2,
    [global::Google.Protobuf.Reflection.OriginalName("PERMISSIONS_EXPRESSION_TYPE_PERMISSIONS_CHANGEABLE_BY")] PermissionsChangeableBy = 3,
    [global::Google.Protobuf.Reflection.OriginalName("PERMISSIONS_EXPRESSION_TYPE_FULL_CONTROL_BY")] FullControlBy = 4,
    [global::Google.Protobuf.Reflection.OriginalName("PERMISSIONS_EXPRESSION_TYPE_DELETABLE_BY")] DeletableBy = 5,
    [global::Google.Protobuf.Reflection.OriginalName("PERMISSIONS_EXPRESSION_TYPE_OBJECTS_ATTACHABLE_TO_THIS_ITEM_BY")] ObjectsAttachableToThisItemBy = 6,
  }

  /// <summary>
  /// What a pinboard entry points to. Unspecified (0) is the unset value and distinguishable from
  /// the three real targets numbered 1 to 3.
  /// </summary>
  public enum PinboardTargetType {
    [global::Google.Protobuf.Reflection.OriginalName("PINBOARD_TARGET_TYPE_UNSPECIFIED")] Unspecified = 0,
    [global::Google.Protobuf.Reflection.OriginalName("PINBOARD_TARGET_TYPE_OBJECT")] Object = 1,
    [global::Google.Protobuf.Reflection.OriginalName("PINBOARD_TARGET_TYPE_UNMANAGED_OBJECT")] UnmanagedObject = 2,
    [global::Google.Protobuf.Reflection.OriginalName("PINBOARD_TARGET_TYPE_FOLDER")] Folder = 3,
  }

  /// <summary>
  /// Target platform. Native is 0, so an unset field reads as Native rather than either explicit
  /// Windows architecture.
  /// </summary>
  public enum Platform {
    [global::Google.Protobuf.Reflection.OriginalName("PLATFORM_NATIVE")] Native = 0,
    [global::Google.Protobuf.Reflection.OriginalName("PLATFORM_WIN32")] Win32 = 1,
    [global::Google.Protobuf.Reflection.OriginalName("PLATFORM_WIN64")] Win64 = 2,
  }

  /// <summary>
  /// Format of plugin authentication data. Unencrypted is 0, so an unset field reads as
  /// unencrypted; the two RSA variants (1 and 2) must be set explicitly.
  /// </summary>
  public enum PluginAuthDataFormat {
    [global::Google.Protobuf.Reflection.OriginalName("PLUGIN_AUTH_DATA_FORMAT_UNENCRYPTED")] Unencrypted = 0,
    [global::Google.Protobuf.Reflection.OriginalName("PLUGIN_AUTH_DATA_FORMAT_RSA512")] Rsa512 = 1,
    [global::Google.Protobuf.Reflection.OriginalName("PLUGIN_AUTH_DATA_FORMAT_RSA2048")] Rsa2048 = 2,
  }

  /// <summary>
  /// Preference for aliases over GUIDs. Unspecified (0) is distinct from None (1), so a receiver
  /// can tell an omitted field from an explicit choice of no alias preference.
  /// </summary>
  public enum PreferAliasOverGuidBehavior {
    [global::Google.Protobuf.Reflection.OriginalName("PREFER_ALIAS_OVER_GUID_BEHAVIOR_UNSPECIFIED")] Unspecified = 0,
    [global::Google.Protobuf.Reflection.OriginalName("PREFER_ALIAS_OVER_GUID_BEHAVIOR_NONE")] None = 1,
    [global::Google.Protobuf.Reflection.OriginalName("PREFER_ALIAS_OVER_GUID_BEHAVIOR_MAPPING_ONLY")] MappingOnly = 2,
    [global::Google.Protobuf.Reflection.OriginalName("PREFER_ALIAS_OVER_GUID_BEHAVIOR_MAPPING_AND_HARMONIZATION")] MappingAndHarmonization = 3,
    [global::Google.Protobuf.Reflection.OriginalName("PREFER_ALIAS_OVER_GUID_BEHAVIOR_MAPPING_AND_HARMONIZATION_FULL_ONLY")] MappingAndHarmonizationFullOnly = 4,
  }

  /// <summary>
  /// Product mode. Full is 0 and so the default for an unset field; Express (1) and Business (2)
  /// must be set explicitly.
  /// </summary>
  public enum ProductMode {
    [global::Google.Protobuf.Reflection.OriginalName("PRODUCT_MODE_FULL")] Full = 0,
    [global::Google.Protobuf.Reflection.OriginalName("PRODUCT_MODE_EXPRESS")] Express = 1,
    [global::Google.Protobuf.Reflection.OriginalName("PRODUCT_MODE_BUSINESS")] Business = 2,
  }

  /// <summary>
  /// Who set a property value. Undefined (0) is the unset value, separate from System (1), User (2)
  /// and Ai (3).
  /// </summary>
  public enum PropertySetByType {
    [global::Google.Protobuf.Reflection.OriginalName("PROPERTY_SET_BY_TYPE_UNDEFINED")] Undefined = 0,
    [global::Google.Protobuf.Reflection.OriginalName("PROPERTY_SET_BY_TYPE_SYSTEM")] System = 1,
    [global::Google.Protobuf.Reflection.OriginalName("PROPERTY_SET_BY_TYPE_USER")] User = 2,
    [global::Google.Protobuf.Reflection.OriginalName("PROPERTY_SET_BY_TYPE_AI")] Ai = 3,
  }

  /// <summary>
  /// How pseudo-users are resolved. None is 0 and the unset default; the two modes name the source
  /// used, property definition (1) or workflow state (2).
  /// </summary>
  public enum PseudoUserResolutionMode {
    [global::Google.Protobuf.Reflection.OriginalName("PSEUDO_USER_RESOLUTION_MODE_NONE")] None = 0,
    [global::Google.Protobuf.Reflection.OriginalName("PSEUDO_USER_RESOLUTION_MODE_PROPERTY_DEF")] PropertyDef = 1,
    [global::Google.Protobuf.Reflection.OriginalName("PSEUDO_USER_RESOLUTION_MODE_WORKFLOW_STATE")] WorkflowState = 2,
  }

  /// <summary>
  /// Direction of a reference. From is 0 and there is no unspecified member, so an unset field
  /// reads as From; contrast RelationshipDirection below, where 0 means Unspecified.
  /// </summary>
  public enum ReferenceDirection {
    [global::Google.Protobuf.Reflection.OriginalName("REFERENCE_DIRECTION_FROM")] From = 0,
    [global::Google.Protobuf.Reflection.OriginalName("REFERENCE_DIRECTION_TO")] To = 1,
  }

  /// <summary>
  /// Direction of a relationship. Numbers differ from ReferenceDirection: casting
  /// ReferenceDirection.From (0) to this type gives Unspecified, and To (1) gives From, so convert
  /// by name, not by integer cast.
  /// </summary>
  public enum RelationshipDirection {
    [global::Google.Protobuf.Reflection.OriginalName("RELATIONSHIP_DIRECTION_UNSPECIFIED")] Unspecified = 0,
    [global::Google.Protobuf.Reflection.OriginalName("RELATIONSHIP_DIRECTION_FROM")] From = 1,
    [global::Google.Protobuf.Reflection.OriginalName("RELATIONSHIP_DIRECTION_TO")] To = 2,
  }

  /// <summary>
  /// Kind of relationship. Normal is 0 and therefore the unset default; CollectionMembership (1)
  /// must be set explicitly.
  /// </summary>
  public enum RelationshipType {
    [global::Google.Protobuf.Reflection.OriginalName("RELATIONSHIP_TYPE_NORMAL")] Normal = 0,
    [global::Google.Protobuf.Reflection.OriginalName("RELATIONSHIP_TYPE_COLLECTION_MEMBERSHIP")] CollectionMembership = 1,
  }

  /// <summary>
  /// Which relationships are included. All is 3, numerically equal to From (1) OR To (2), but no
  /// Flags attribute is declared, so code should compare against All directly rather than test
  /// bits.
  /// </summary>
  public enum RelationshipsMode {
    [global::Google.Protobuf.Reflection.OriginalName("RELATIONSHIPS_MODE_NONE")] None = 0,
    [global::Google.Protobuf.Reflection.OriginalName("RELATIONSHIPS_MODE_FROM")] From = 1,
    [global::Google.Protobuf.Reflection.OriginalName("RELATIONSHIPS_MODE_TO")] To = 2,
    [global::Google.Protobuf.Reflection.OriginalName("RELATIONSHIPS_MODE_ALL")] All = 3,
  }

  /// <summary>
  /// Content kind of a report. Undefined (0) is the unset value; the two real kinds are 1 and 2.
  /// </summary>
  public enum ReportContent {
    [global::Google.Protobuf.Reflection.OriginalName("REPORT_CONTENT_UNDEFINED")] Undefined = 0,
    [global::Google.Protobuf.Reflection.OriginalName("REPORT_CONTENT_GENERIC_BROWSER")] GenericBrowser = 1,
    [global::Google.Protobuf.Reflection.OriginalName("REPORT_CONTENT_SSRS_REPORT_VIEWER")] SsrsReportViewer = 2,
  }

  /// <summary>
  /// Where a report is shown. Standalone is 0, so a report with no placement set reads as
  /// Standalone rather than being docked to fill, right or bottom.
  /// </summary>
  public enum ReportPlacement {
    [global::Google.Protobuf.Reflection.OriginalName("REPORT_PLACEMENT_STANDALONE")] Standalone = 0,
    [global::Google.Protobuf.Reflection.OriginalName("REPORT_PLACEMENT_FILL")] Fill = 1,
    [global::Google.Protobuf.Reflection.OriginalName("REPORT_PLACEMENT_RIGHT")] Right = 2,
    [global::Google.Protobuf.Reflection.OriginalName("REPORT_PLACEMENT_BOTTOM")] Bottom = 3,
  }

  #endregion
}

#endregion Designer generated code
