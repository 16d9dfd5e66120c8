/*
 * Names the kind of access a shared link grants, as six protobuf enum values from 0 to 5.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///*
  /// Defines the type of the shared link.
  /// </summary>
  public enum SharedLinkType {
    /// <summary>
    /// ReadOnly is 0, so a link whose type is left unset is read-only.
    /// </summary>
    [pbr::OriginalName("SHARED_LINK_TYPE_READ_ONLY")] ReadOnly = 0,
    [pbr::OriginalName("SHARED_LINK_TYPE_CO_AUTHORING")] CoAuthoring = 1,
    /// <summary>
    /// The two WOPI members keep the C# names Wopireadonly and Wopiedit, while their OriginalName
    /// strings hold the schema names written in JSON.
    /// </summary>
    [pbr::OriginalName("SHARED_LINK_TYPE_WOPIREADONLY")] Wopireadonly = 2,
    [pbr::OriginalName("SHARED_LINK_TYPE_WOPIEDIT")] Wopiedit = 3,
    [pbr::OriginalName("SHARED_LINK_TYPE_VISITOR")] Visitor = 4,
    [pbr::OriginalName("SHARED_LINK_TYPE_EXTERNAL")] External = 5,
  }

  #endregion

}
