using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///*
  /// Provides the context in which version visibility is checked.
  /// 
  /// If VISIBILITY_CONTEXT_GENERIC is used when filtering search items, the search
  /// may not return all versions if the versions are not visible in their parent
  /// object.
  /// </summary>
  public enum VersionVisibilityCheckContext {
    /// <summary>
    /// Generic is zero, so a search that omits the context may leave out versions that are hidden
    /// in their parent object.
    /// </summary>
    [pbr::OriginalName("VERSION_VISIBILITY_CHECK_CONTEXT_GENERIC")] Generic = 0,
    /// <summary>
    /// Keep these numbers unchanged on the wire.
    /// </summary>
    [pbr::OriginalName("VERSION_VISIBILITY_CHECK_CONTEXT_SEARCH_RESULTS")] SearchResults = 1,
  }

  #endregion

}
