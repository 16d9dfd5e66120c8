using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Different statuses for thumbnails of objects. Thumbnails are the little icons (reduced-dimensioned screen shots of the latest versions of the documents), not icons
  /// </summary>
  public enum ThumbnailStatus {
    /// <summary>
    /// NoActionsAllowed is zero, so a thumbnail whose status field is unset reads as
    /// NoActionsAllowed rather than as NotGenerated.
    /// </summary>
    [pbr::OriginalName("THUMBNAIL_STATUS_NO_ACTIONS_ALLOWED")] NoActionsAllowed = 0,
    [pbr::OriginalName("THUMBNAIL_STATUS_NOT_GENERATED")] NotGenerated = 1,
    [pbr::OriginalName("THUMBNAIL_STATUS_GENERATED")] Generated = 2,
    [pbr::OriginalName("THUMBNAIL_STATUS_DO_NOT_GENERATE")] DoNotGenerate = 3,
    [pbr::OriginalName("THUMBNAIL_STATUS_CANNOT_GENERATE")] CannotGenerate = 4,
    [pbr::OriginalName("THUMBNAIL_STATUS_FAILED_TO_GENERATE")] FailedToGenerate = 5,
    /// <summary>
    /// The failure states are 4 to 6. Because the values are exchanged as integers, each must keep
    /// its number, and new statuses need fresh numbers.
    /// </summary>
    [pbr::OriginalName("THUMBNAIL_STATUS_FAILED_MISSING_DATA_FILE")] FailedMissingDataFile = 6,
  }

  #endregion

}
