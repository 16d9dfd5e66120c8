using Google.Protobuf.Reflection;

#nullable enable
namespace CyviRel
{
  /// <summary>Types of folder tree anchors</summary>
  public enum FolderTreeAnchorType
  {
    /// <summary>Represents an unknown type</summary>
    [OriginalName("FOLDER_TREE_ANCHOR_TYPE_UNSPECIFIED")] Unspecified = 0, // 0x00000000
    /// <summary>Traditional file system based folder system</summary>
    [OriginalName("FOLDER_TREE_ANCHOR_TYPE_TRADITIONAL_ROOT")] TraditionalRoot = 1, // 0x00000001
    /// <summary>
    /// Anchor is a folder rather than the traditional root; zero stays reserved for an unknown
    /// anchor type.
    /// </summary>
    [OriginalName("FOLDER_TREE_ANCHOR_TYPE_FOLDER")] Folder = 2, // 0x00000002
    [OriginalName("FOLDER_TREE_ANCHOR_TYPE_VIEW_LOCATION")] ViewLocation = 3, // 0x00000003
  }

  /// <summary>Product features defined in the product license.</summary>
  public enum LicensedProductFeature
  {
    /// <summary>
    /// Zero means no licensed feature, so it is the value a combination holds when empty.
    /// </summary>
    [OriginalName("LICENSED_PRODUCT_FEATURE_NONE")] None = 0, // 0x00000000
    /// <summary>File content indexing and related features.</summary>
    [OriginalName("LICENSED_PRODUCT_FEATURE_OCR")] Ocr = 1, // 0x00000001
    /// <summary>
    /// Values after None are distinct powers of two, so features can be combined as bit flags and
    /// tested with a bitwise AND; a new feature needs the next unused power, 8192.
    /// </summary>
    [OriginalName("LICENSED_PRODUCT_FEATURE_ELECTRONIC_SIGNATURES")] ElectronicSignatures = 2, // 0x00000002
    [OriginalName("LICENSED_PRODUCT_FEATURE_REPORTING")] Reporting = 4, // 0x00000004
    [OriginalName("LICENSED_PRODUCT_FEATURE_OCR_HYPER_COMPRESSION")] OcrHyperCompression = 8, // 0x00000008
    /// <summary>
    /// Combining flags sums their values, for example ElectronicSignatures plus
    /// IntelligentMetadataLayer gives 2 + 16 = 18.
    /// </summary>
    [OriginalName("LICENSED_PRODUCT_FEATURE_INTELLIGENT_METADATA_LAYER")] IntelligentMetadataLayer = 16, // 0x00000010
    [OriginalName("LICENSED_PRODUCT_FEATURE_WEB_USER_INTERFACE")] WebUserInterface = 32, // 0x00000020
    [OriginalName("LICENSED_PRODUCT_FEATURE_EMBEDDED_GOOGLE_GSUITE")] EmbeddedGoogleGsuite = 64, // 0x00000040
    [OriginalName("LICENSED_PRODUCT_FEATURE_EMBEDDED_SHARE_POINT")] EmbeddedSharePoint = 128, // 0x00000080
    [OriginalName("LICENSED_PRODUCT_FEATURE_EMBEDDED_SALESFORCE")] EmbeddedSalesforce = 256, // 0x00000100
    [OriginalName("LICENSED_PRODUCT_FEATURE_EMBEDDED_ARC_GIS")] EmbeddedArcGis = 512, // 0x00000200
    [OriginalName("LICENSED_PRODUCT_FEATURE_OUTLOOK_ADDIN")] OutlookAddin = 1024, // 0x00000400
    [OriginalName("LICENSED_PRODUCT_FEATURE_AINO_INSIGHTS")] AinoInsights = 2048, // 0x00000800
    [OriginalName("LICENSED_PRODUCT_FEATURE_AI_SEARCH")] AiSearch = 4096, // 0x00001000
  }

  /// <summary>State of an OCR job</summary>
  public enum OCRUploadedFileState
  {
    /// <summary>
    /// Zero is the unset state, which a job state field holds when the server sent none.
    /// </summary>
    [OriginalName("OCRUPLOADED_FILE_STATE_UNSPECIFIED")] Unspecified = 0, // 0x00000000
    /// <summary>
    /// Queued, Running and the three ending states follow in ascending order; the numbers travel on
    /// the wire, so existing values must not be renumbered.
    /// </summary>
    [OriginalName("OCRUPLOADED_FILE_STATE_QUEUED")] Queued = 1, // 0x00000001
    [OriginalName("OCRUPLOADED_FILE_STATE_RUNNING")] Running = 2, // 0x00000002
    [OriginalName("OCRUPLOADED_FILE_STATE_COMPLETED")] Completed = 3, // 0x00000003
    [OriginalName("OCRUPLOADED_FILE_STATE_FAILED")] Failed = 4, // 0x00000004
    [OriginalName("OCRUPLOADED_FILE_STATE_CANCELED")] Canceled = 5, // 0x00000005
  }

  /// <summary>Storage tier</summary>
  public enum StorageTier
  {
    /// <summary>
    /// Zero means no tier was given, so it must not be read as Content or Record.
    /// </summary>
    [OriginalName("STORAGE_TIER_UNDEFINED")] Undefined = 0, // 0x00000000
    [OriginalName("STORAGE_TIER_CONTENT")] Content = 1, // 0x00000001
    [OriginalName("STORAGE_TIER_RECORD")] Record = 2, // 0x00000002
  }

  /// <summary>
  /// Workspace settings scope, when loading
  /// vault related settings (vault settings or 
  /// workspace settings for a current vault).
  /// </summary>
  public enum WorkspaceSettingsScope
  {
    /// <summary>Effective workspace settings, including merging with defaults</summary>
    [OriginalName("WORKSPACE_SETTINGS_SCOPE_EFFECTIVE")] Effective = 0, // 0x00000000
    /// <summary>Default workspace settings</summary>
    [OriginalName("WORKSPACE_SETTINGS_SCOPE_DEFAULTS")] Defaults = 1, // 0x00000001
  }
}
