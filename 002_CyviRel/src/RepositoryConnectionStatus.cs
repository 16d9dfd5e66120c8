/*
 * Lists the states a vault's connection to a repository can be in, numbered 0 to 3 for the
 * protobuf wire format. Each OriginalName attribute keeps the schema name that Google.Protobuf
 * uses when reading or writing JSON.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Possible statuses with a vault connection to a Repository. 
  /// </summary>
  public enum RepositoryConnectionStatus {
    /// <summary>
    /// Zero is the C# default for any enum, so a connection status that was never set reads as
    /// Disabled.
    /// </summary>
    [pbr::OriginalName("REPOSITORY_CONNECTION_STATUS_DISABLED")] Disabled = 0,
    [pbr::OriginalName("REPOSITORY_CONNECTION_STATUS_ACTIVE")] Active = 1,
    [pbr::OriginalName("REPOSITORY_CONNECTION_STATUS_UNRESPONSIVE")] Unresponsive = 2,
    [pbr::OriginalName("REPOSITORY_CONNECTION_STATUS_INVALID_CONFIGURATION")] InvalidConfiguration = 3,
  }

  #endregion

}
