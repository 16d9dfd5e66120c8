/*
 * Picks the thumbnail style an API returns: classic, classic without an icon, or a preview,
 * numbered 0 to 2.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Type of thumbnails supported by the different APIs.
  /// </summary>
  public enum ThumbnailType {
    /// <summary>
    /// Classic is 0, the value a thumbnail type takes when it is left unset.
    /// </summary>
    [pbr::OriginalName("THUMBNAIL_TYPE_CLASSIC")] Classic = 0,
    [pbr::OriginalName("THUMBNAIL_TYPE_CLASSIC_NO_ICON")] ClassicNoIcon = 1,
    [pbr::OriginalName("THUMBNAIL_TYPE_PREVIEW")] Preview = 2,
  }

  #endregion

}
