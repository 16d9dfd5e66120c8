/*
 * Numbers the file ID kinds All, Any and Specific as 1 to 3, with Uninitialized at 0, each tagged
 * with its protobuf name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum FileIDType</summary>
  public enum FileIDType {
    /// <summary>
    /// Uninitialized is 0, so an unset field reads as Uninitialized and is never mistaken for All,
    /// Any or Specific.
    /// </summary>
    [pbr::OriginalName("FILE_IDTYPE_UNINITIALIZED")] Uninitialized = 0,
    [pbr::OriginalName("FILE_IDTYPE_ALL")] All = 1,
    [pbr::OriginalName("FILE_IDTYPE_ANY")] Any = 2,
    [pbr::OriginalName("FILE_IDTYPE_SPECIFIC")] Specific = 3,
  }

}

#endregion Designer generated code
