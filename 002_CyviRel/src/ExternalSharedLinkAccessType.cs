/*
 * Numbers the shared link access kinds Download, Preview and Edit as 1 to 3, with Uninitialized at
 * 0, each tagged with its protobuf name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum ExternalSharedLinkAccessType</summary>
  public enum ExternalSharedLinkAccessType {
    /// <summary>
    /// Uninitialized is 0, so an unset field reads as no access kind rather than as Download.
    /// </summary>
    [pbr::OriginalName("EXTERNAL_SHARED_LINK_ACCESS_TYPE_UNINITIALIZED")] Uninitialized = 0,
    [pbr::OriginalName("EXTERNAL_SHARED_LINK_ACCESS_TYPE_DOWNLOAD")] Download = 1,
    [pbr::OriginalName("EXTERNAL_SHARED_LINK_ACCESS_TYPE_PREVIEW")] Preview = 2,
    [pbr::OriginalName("EXTERNAL_SHARED_LINK_ACCESS_TYPE_EDIT")] Edit = 3,
  }

}

#endregion Designer generated code
