using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///*
  /// Specifies the type of a user group, used to distinguish various types of multi-server system system groups from each other.
  /// </summary>
  public enum UserGroupType {
    /// <summary>
    /// Normal is zero and is what an unset group type decodes to.
    /// </summary>
    [pbr::OriginalName("USER_GROUP_TYPE_NORMAL")] Normal = 0,
    [pbr::OriginalName("USER_GROUP_TYPE_REPOSITORY_USER")] RepositoryUser = 1,
    /// <summary>
    /// Keep these numbers on the wire.
    /// </summary>
    [pbr::OriginalName("USER_GROUP_TYPE_REPOSITORY_GROUP")] RepositoryGroup = 2,
    /// <summary>
    /// Used to match any type with ObjectSearchCondition, not applicable as a value in user authentication.
    /// </summary>
    [pbr::OriginalName("USER_GROUP_TYPE_ANY")] Any = -1,
  }

  #endregion

}
