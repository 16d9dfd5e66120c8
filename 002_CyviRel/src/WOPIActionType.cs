/*
 * Names the WOPI action requested: view, edit or co-authoring, numbered 0 to 2.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Different WOPI action types.
  /// </summary>
  public enum WOPIActionType {
    /// <summary>
    /// View is 0, so an unset action reads as View rather than Edit.
    /// </summary>
    [pbr::OriginalName("WOPIACTION_TYPE_VIEW")] View = 0,
    [pbr::OriginalName("WOPIACTION_TYPE_EDIT")] Edit = 1,
    [pbr::OriginalName("WOPIACTION_TYPE_COAUTHORING")] Coauthoring = 2,
  }

  #endregion

}
