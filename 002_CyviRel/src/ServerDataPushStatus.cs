/*
 * Reports the registration state of a server data push session as one of four protobuf enum
 * values.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Status of the session. See @CyviRel.ServerDataPushSessionInfo.
  /// </summary>
  public enum ServerDataPushStatus {
    /// <summary>
    /// Uninitialized (0) is what a status field holds before anything is set, which is distinct
    /// from NotRegistered (2), an explicit value.
    /// </summary>
    [pbr::OriginalName("SERVER_DATA_PUSH_STATUS_UNINITIALIZED")] Uninitialized = 0,
    [pbr::OriginalName("SERVER_DATA_PUSH_STATUS_REGISTERED")] Registered = 1,
    [pbr::OriginalName("SERVER_DATA_PUSH_STATUS_NOT_REGISTERED")] NotRegistered = 2,
    [pbr::OriginalName("SERVER_DATA_PUSH_STATUS_INVALID")] Invalid = 3,
  }

  #endregion

}
