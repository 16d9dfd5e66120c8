/*
 * Tells whether a view shows objects or acts only as a filter.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  /// *Denotes the view behavior. 
  /// </summary>
  public enum ViewType {
    /// <summary>
    /// ShowObjects is 0, so an unset view type shows objects.
    /// </summary>
    [pbr::OriginalName("VIEW_TYPE_SHOW_OBJECTS")] ShowObjects = 0,
    [pbr::OriginalName("VIEW_TYPE_FILTER_ONLY")] FilterOnly = 1,
  }

  #endregion

}
