using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Defines the notification status for a shared link.
  /// </summary>
  public enum SharedLinkNotification {
    /// <summary>
    /// None is zero, so a shared link with no notification field set gets no notification.
    /// </summary>
    [pbr::OriginalName("SHARED_LINK_NOTIFICATION_NONE")] None = 0,
    /// <summary>
    /// Only one non-default value exists. Adding more needs new numbers.
    /// </summary>
    [pbr::OriginalName("SHARED_LINK_NOTIFICATION_ALWAYS")] Always = 1,
  }

  #endregion

}
