using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///*
  /// Describes the type of a security subject member. Subject is user or user group. Also indirect members, such as external repository users, are returned as subjects.
  /// This type is used with @CyviRel.PrincipalAuthorization.Type property.
  /// </summary>
  public enum SubjectType {
    /// <summary>
    /// Unknown is zero and is what an unset type field decodes to.
    /// </summary>
    [pbr::OriginalName("SUBJECT_TYPE_UNKNOWN")] Unknown = 0,
    [pbr::OriginalName("SUBJECT_TYPE_USER")] User = 1,
    [pbr::OriginalName("SUBJECT_TYPE_USER_GROUP")] UserGroup = 2,
    [pbr::OriginalName("SUBJECT_TYPE_WORKFLOW_STATE_PSEUDO_USER")] WorkflowStatePseudoUser = 3,
    [pbr::OriginalName("SUBJECT_TYPE_PROPERTY_BASED_PSEUDO_USER")] PropertyBasedPseudoUser = 4,
    [pbr::OriginalName("SUBJECT_TYPE_EXTERNAL_REPOSITORY_USER")] ExternalRepositoryUser = 5,
    /// <summary>
    /// The numbers are fixed on the wire. The external repository kinds are 5 and 6 and must keep
    /// those values.
    /// </summary>
    [pbr::OriginalName("SUBJECT_TYPE_EXTERNAL_REPOSITORY_USER_GROUP")] ExternalRepositoryUserGroup = 6,
  }

  #endregion

}
