/*
 * Numbers the extension permissions None, LogoChange and ThemeChange as 0 to 2, each with its
 * protobuf name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum ExtAppPermission</summary>
  public enum ExtAppPermission {
    /// <summary>
    /// None is 0, so an unset field reads as no permission rather than as LogoChange or
    /// ThemeChange.
    /// </summary>
    [pbr::OriginalName("EXT_APP_PERMISSION_NONE")] None = 0,
    [pbr::OriginalName("EXT_APP_PERMISSION_LOGO_CHANGE")] LogoChange = 1,
    [pbr::OriginalName("EXT_APP_PERMISSION_THEME_CHANGE")] ThemeChange = 2,
  }

}

#endregion Designer generated code
