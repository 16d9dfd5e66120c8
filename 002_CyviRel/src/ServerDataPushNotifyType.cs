using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Describes different types of notifications that can be sent to client. See @CyviRel.Notify.
  /// </summary>
  public enum ServerDataPushNotifyType {
    /// <summary>
    /// Unknown is zero, so a notification whose type field is unset or missing reads as Unknown,
    /// not as a request.
    /// </summary>
    [pbr::OriginalName("SERVER_DATA_PUSH_NOTIFY_TYPE_UNKNOWN")] Unknown = 0,
    [pbr::OriginalName("SERVER_DATA_PUSH_NOTIFY_TYPE_REQUEST")] Request = 1,
    [pbr::OriginalName("SERVER_DATA_PUSH_NOTIFY_TYPE_RESPONSE")] Response = 2,
    /// <summary>
    /// The wire carries numbers only. Adding a type needs a new number, and reusing one would be
    /// misread by existing peers.
    /// </summary>
    [pbr::OriginalName("SERVER_DATA_PUSH_NOTIFY_TYPE_HEARTBEAT")] Heartbeat = 3,
  }

  #endregion

}
