/*
 * Gives each application platform its own bit (1, 2, 4, 8, 16 and 32), with None as 0 and each
 * member tagged with its protobuf name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum ExtApplicationPlatform</summary>
  public enum ExtApplicationPlatform {
    /// <summary>
    /// Because every nonzero member is a distinct power of two, values can be OR-ed and tested by
    /// mask; for example, Desktop | Web is 3 and (3 &amp; Web) != 0, and such combinations have no
    /// named member.
    /// </summary>
    [pbr::OriginalName("EXT_APPLICATION_PLATFORM_NONE")] None = 0,
    [pbr::OriginalName("EXT_APPLICATION_PLATFORM_DESKTOP")] Desktop = 1,
    [pbr::OriginalName("EXT_APPLICATION_PLATFORM_WEB")] Web = 2,
    [pbr::OriginalName("EXT_APPLICATION_PLATFORM_SHARE_POINT_ADD_ON")] SharePointAddOn = 4,
    [pbr::OriginalName("EXT_APPLICATION_PLATFORM_VNEXT")] Vnext = 8,
    [pbr::OriginalName("EXT_APPLICATION_PLATFORM_MWIDGET")] Mwidget = 16,
    [pbr::OriginalName("EXT_APPLICATION_PLATFORM_ADMIN")] Admin = 32,
  }

}

#endregion Designer generated code
