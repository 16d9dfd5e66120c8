/*
 * Sorts views into normal views, offline filters and temporary searches, numbered 0 to 2 for
 * protobuf.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Indicates the category of a view.
  /// </summary>
  public enum ViewCategory {
    /// <summary>
    /// Normal is 0, the value of a category left unset.
    /// </summary>
    [pbr::OriginalName("VIEW_CATEGORY_NORMAL")] Normal = 0,
    [pbr::OriginalName("VIEW_CATEGORY_OFFLINE_FILTER")] OfflineFilter = 1,
    [pbr::OriginalName("VIEW_CATEGORY_TEMPORARY_SEARCH")] TemporarySearch = 2,
  }

  #endregion

}
