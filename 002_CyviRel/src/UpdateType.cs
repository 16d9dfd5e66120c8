/*
 * Says how an update is made in calls such as a type change: normally, set by the server, or set
 * by client code.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Defines update type for calls like ObjectTypeOperations.ChangeType().
  /// </summary>
  public enum UpdateType {
    /// <summary>
    /// Normal is 0, the value of an update type left unset.
    /// </summary>
    [pbr::OriginalName("UPDATE_TYPE_NORMAL")] Normal = 0,
    [pbr::OriginalName("UPDATE_TYPE_SET_BY_SERVER")] SetByServer = 1,
    [pbr::OriginalName("UPDATE_TYPE_SET_BY_CLIENT_CODE")] SetByClientCode = 2,
  }

  #endregion

}
