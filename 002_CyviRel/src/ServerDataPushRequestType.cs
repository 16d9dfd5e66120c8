/*
 * Tags the kind of request in a server data push, with the protobuf integer on the wire and the
 * OriginalName string in JSON.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Request types. See @CyviRel.ServerDataPushRequestInfo.
  /// </summary>
  public enum ServerDataPushRequestType {
    /// <summary>
    /// Uninitialized is 0, so a request whose type was never set carries Uninitialized rather than
    /// one of the three real kinds.
    /// </summary>
    [pbr::OriginalName("SERVER_DATA_PUSH_REQUEST_TYPE_UNINITIALIZED")] Uninitialized = 0,
    [pbr::OriginalName("SERVER_DATA_PUSH_REQUEST_TYPE_ELECTRONIC_SIGNATURE_REQUEST")] ElectronicSignatureRequest = 1,
    [pbr::OriginalName("SERVER_DATA_PUSH_REQUEST_TYPE_EXTENSION_AUTHENTICATION_REQUEST")] ExtensionAuthenticationRequest = 2,
    [pbr::OriginalName("SERVER_DATA_PUSH_REQUEST_TYPE_OBJECTS_CHANGED_NOTIFICATION")] ObjectsChangedNotification = 3,
  }

  #endregion

}
