/*
 * Marks a vault settings change as an addition, a change or a removal, sent as the protobuf
 * integers 0 to 2.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Type of the operation in vault changes.
  /// </summary>
  public enum VaultSettingsOperationType {
    /// <summary>
    /// Added is 0, so an operation type that was never set reads as Added rather than as no
    /// operation.
    /// </summary>
    [pbr::OriginalName("VAULT_SETTINGS_OPERATION_TYPE_ADDED")] Added = 0,
    [pbr::OriginalName("VAULT_SETTINGS_OPERATION_TYPE_CHANGED")] Changed = 1,
    [pbr::OriginalName("VAULT_SETTINGS_OPERATION_TYPE_REMOVED")] Removed = 2,
  }

  #endregion

}
