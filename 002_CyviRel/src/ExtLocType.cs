/*
 * Numbers the location kinds None, FileSource and MailSource as 0 to 2, each tagged with its
 * protobuf name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum ExtLocType</summary>
  public enum ExtLocType {
    /// <summary>
    /// None is 0, so an unset field reads as neither file nor mail source.
    /// </summary>
    [pbr::OriginalName("EXT_LOC_TYPE_NONE")] None = 0,
    [pbr::OriginalName("EXT_LOC_TYPE_FILE_SOURCE")] FileSource = 1,
    [pbr::OriginalName("EXT_LOC_TYPE_MAIL_SOURCE")] MailSource = 2,
  }

}

#endregion Designer generated code
