/*
 * Numbers four export modes from 0 to 3, each tagged with its protobuf name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum ExportMode</summary>
  public enum ExportMode {
    /// <summary>
    /// Unknown is 0, so an unset field reads as Unknown rather than as Normal.
    /// </summary>
    [pbr::OriginalName("EXPORT_MODE_UNKNOWN")] Unknown = 0,
    [pbr::OriginalName("EXPORT_MODE_NORMAL")] Normal = 1,
    [pbr::OriginalName("EXPORT_MODE_DESTROY")] Destroy = 2,
    [pbr::OriginalName("EXPORT_MODE_DROPOUT")] Dropout = 3,
  }

}

#endregion Designer generated code
