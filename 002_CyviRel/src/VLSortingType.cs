using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///*
  /// Specifies which fields a value list is sorted by. This must be the same field you defined when you created the value list or it does not work.
  /// </summary>
  public enum VLSortingType {
    /// <summary>
    /// Sorted by display name.
    /// </summary>
    [pbr::OriginalName("VLSORTING_TYPE_BY_DISPLAY_NAME")] ByDisplayName = 0,
    /// <summary>
    /// Sorted by external ID.
    /// </summary>
    [pbr::OriginalName("VLSORTING_TYPE_BY_EXTERNAL_ID")] ByExternalId = 1,
  }

  #endregion

}
