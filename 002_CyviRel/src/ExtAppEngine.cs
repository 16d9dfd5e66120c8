/*
 * Numbers three extension engines as 1 to 3 plus Unknown at 0, each tagged with its protobuf name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum ExtAppEngine</summary>
  public enum ExtAppEngine {
    /// <summary>
    /// Unknown is 0, the value an unset field reads as, so it never collides with ShellUi, VaultUi
    /// or VaultCore.
    /// </summary>
    [pbr::OriginalName("EXT_APP_ENGINE_UNKNOWN")] Unknown = 0,
    [pbr::OriginalName("EXT_APP_ENGINE_SHELL_UI")] ShellUi = 1,
    [pbr::OriginalName("EXT_APP_ENGINE_VAULT_UI")] VaultUi = 2,
    [pbr::OriginalName("EXT_APP_ENGINE_VAULT_CORE")] VaultCore = 3,
  }

}

#endregion Designer generated code
