/*
 * Numbers three file availability states from 0 to 2, each tagged with its protobuf name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum FileAvailability</summary>
  public enum FileAvailability {
    /// <summary>
    /// NotInCache is 0, so an unset field reads as NotInCache rather than as Available or Missing.
    /// </summary>
    [pbr::OriginalName("FILE_AVAILABILITY_NOT_IN_CACHE")] NotInCache = 0,
    [pbr::OriginalName("FILE_AVAILABILITY_AVAILABLE")] Available = 1,
    [pbr::OriginalName("FILE_AVAILABILITY_MISSING")] Missing = 2,
  }

}

#endregion Designer generated code
