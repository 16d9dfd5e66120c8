/*
 * Numbers the refresh kinds None, Quick and Full as 0 to 2, each tagged with its protobuf name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum ExtDBRefreshType</summary>
  public enum ExtDBRefreshType {
    /// <summary>
    /// None is 0, so an unset field reads as None; Quick (1) and Full (2) only appear when set
    /// explicitly.
    /// </summary>
    [pbr::OriginalName("EXT_DBREFRESH_TYPE_NONE")] None = 0,
    /// <summary>
    /// Quick Refresh
    /// </summary>
    [pbr::OriginalName("EXT_DBREFRESH_TYPE_QUICK")] Quick = 1,
    /// <summary>
    /// Full Refresh
    /// </summary>
    [pbr::OriginalName("EXT_DBREFRESH_TYPE_FULL")] Full = 2,
  }

}

#endregion Designer generated code
