/*
 * Numbers six ID statuses from 0 to 5, each tagged with its protobuf name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum ExtIDStatus</summary>
  public enum ExtIDStatus {
    /// <summary>
    /// Unknown is 0, the value an unset field reads as; ExternalReduced is 5, apart from External
    /// (1), so a test for External alone does not match it.
    /// </summary>
    [pbr::OriginalName("EXT_IDSTATUS_UNKNOWN")] Unknown = 0,
    [pbr::OriginalName("EXT_IDSTATUS_EXTERNAL")] External = 1,
    [pbr::OriginalName("EXT_IDSTATUS_INTERNAL")] Internal = 2,
    [pbr::OriginalName("EXT_IDSTATUS_DISCARDED")] Discarded = 3,
    [pbr::OriginalName("EXT_IDSTATUS_NOT_AVAILABLE")] NotAvailable = 4,
    [pbr::OriginalName("EXT_IDSTATUS_EXTERNAL_REDUCED")] ExternalReduced = 5,
  }

}

#endregion Designer generated code
