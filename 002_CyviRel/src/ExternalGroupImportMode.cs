/*
 * Numbers the group import modes as 0 to 2, each tagged with its protobuf name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum ExternalGroupImportMode</summary>
  public enum ExternalGroupImportMode {
    /// <summary>
    /// Undefined is 0 and is what an unset field reads as; DirectUsers (1) and DirectAndNestedUsers
    /// (2) are the two choices that must be set explicitly.
    /// </summary>
    [pbr::OriginalName("EXTERNAL_GROUP_IMPORT_MODE_UNDEFINED")] Undefined = 0,
    [pbr::OriginalName("EXTERNAL_GROUP_IMPORT_MODE_DIRECT_USERS")] DirectUsers = 1,
    [pbr::OriginalName("EXTERNAL_GROUP_IMPORT_MODE_DIRECT_AND_NESTED_USERS")] DirectAndNestedUsers = 2,
  }

}

#endregion Designer generated code
