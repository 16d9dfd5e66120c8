/*
 * Numbers the application kinds Client and Server as 1 and 2, with Unspecified at 0, each tagged
 * with its protobuf name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum ExtApplicationType</summary>
  public enum ExtApplicationType {
    /// <summary>
    /// Unspecified is 0, so an unset field reads as neither Client nor Server.
    /// </summary>
    [pbr::OriginalName("EXT_APPLICATION_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("EXT_APPLICATION_TYPE_CLIENT")] Client = 1,
    [pbr::OriginalName("EXT_APPLICATION_TYPE_SERVER")] Server = 2,
  }

}

#endregion Designer generated code
