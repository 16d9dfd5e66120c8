using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Describes how a user will be created in a @CyviRel.Vault when the method @CyviRel.Vault.GetNamedUserAuthenticationDataWithInitialName is called.
  /// </summary>
  public enum UserAccountAdditionMode {
    /// <summary>
    /// AlwaysAdd is zero, so a request that omits the mode always adds a user, even where a deleted
    /// one could be restored.
    /// </summary>
    [pbr::OriginalName("USER_ACCOUNT_ADDITION_MODE_ALWAYS_ADD")] AlwaysAdd = 0,
    [pbr::OriginalName("USER_ACCOUNT_ADDITION_MODE_UNDELETE_OR_ADD")] UndeleteOrAdd = 1,
    /// <summary>
    /// Keep these numbers stable on the wire.
    /// </summary>
    [pbr::OriginalName("USER_ACCOUNT_ADDITION_MODE_ONLY_UNDELETE")] OnlyUndelete = 2,
  }

  #endregion

}
