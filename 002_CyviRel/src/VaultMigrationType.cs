using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Specifies which type of migration should be used when copying a vault to a new location.
  /// </summary>
  public enum VaultMigrationType {
    /// <summary>
    /// Full is zero, so a request that omits the migration type migrates fully.
    /// </summary>
    [pbr::OriginalName("VAULT_MIGRATION_TYPE_FULL")] Full = 0,
    /// <summary>
    /// Keep these numbers unchanged on the wire.
    /// </summary>
    [pbr::OriginalName("VAULT_MIGRATION_TYPE_FILE_DATA")] FileData = 1,
  }

  #endregion

}
