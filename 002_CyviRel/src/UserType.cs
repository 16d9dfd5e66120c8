using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Describes what type user is user.
  /// </summary>
  public enum UserType {
    /// <summary>
    /// Unknown is zero, so a user whose type field is unset decodes as Unknown.
    /// </summary>
    [pbr::OriginalName("USER_TYPE_UNKNOWN")] Unknown = 0,
    /// <summary>
    /// Describes a standard vault user.
    /// </summary>
    [pbr::OriginalName("USER_TYPE_USER")] User = 1,
    /// <summary>
    /// Describes a user group.
    /// </summary>
    [pbr::OriginalName("USER_TYPE_USER_GROUP")] UserGroup = 2,
    /// <summary>
    /// Describes a pseudo user that is used in workflow state histories.
    /// </summary>
    [pbr::OriginalName("USER_TYPE_WORKFLOW_STATE_PSEUDO_USER")] WorkflowStatePseudoUser = 3,
    /// <summary>
    /// Describes a pseudo user that is used in property history when the value is changed by a click in a hyperlink.
    /// </summary>
    [pbr::OriginalName("USER_TYPE_PROPERTY_BASED_PSEUDO_USER")] PropertyBasedPseudoUser = 4,
  }

  #endregion

}
