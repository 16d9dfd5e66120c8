#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum ExtensionAuthenticationSpecialUserType</summary>
  public enum ExtensionAuthenticationSpecialUserType {
    /// <summary>
    /// A normal user.
    /// </summary>
    [pbr::OriginalName("EXTENSION_AUTHENTICATION_SPECIAL_USER_TYPE_NORMAL")] Normal = 0,
    /// <summary>
    /// A common user - only permission checks against the common user will be performed in OperationsPOV for this user.
    /// </summary>
    [pbr::OriginalName("EXTENSION_AUTHENTICATION_SPECIAL_USER_TYPE_COMMON")] Common = 1,
    /// <summary>
    /// A background-task user.
    /// </summary>
    [pbr::OriginalName("EXTENSION_AUTHENTICATION_SPECIAL_USER_TYPE_BACKGROUND")] Background = 2,
    /// <summary>
    /// A user with full permissions (retains "filtering" behaviour in OperationsPOV)
    /// </summary>
    [pbr::OriginalName("EXTENSION_AUTHENTICATION_SPECIAL_USER_TYPE_PERMISSIONS")] Permissions = 3,
  }

}

#endregion Designer generated code
