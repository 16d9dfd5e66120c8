/*
 * Names the kind of vault: a normal vault, a replica, or a ground link proxy, each a protobuf enum
 * value.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Describes the type of vault.
  /// </summary>
  public enum VaultType {
    /// <summary>
    /// NormalVault is 0, so a vault whose type is never set reads as a normal vault.
    /// </summary>
    [pbr::OriginalName("VAULT_TYPE_NORMAL_VAULT")] NormalVault = 0,
    [pbr::OriginalName("VAULT_TYPE_REPLICA_VAULT")] ReplicaVault = 1,
    [pbr::OriginalName("VAULT_TYPE_GROUND_LINK_PROXY")] GroundLinkProxy = 2,
  }

  #endregion

}
