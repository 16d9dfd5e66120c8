/*
 * Tells which kind of items a shell folder presents, such as normal items, object history,
 * relationships, subobjects or collection members, as protobuf enum values.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Specifies what kind of items this shell folder presents
  /// </summary>
  public enum ShellFolderType {
    [pbr::OriginalName("SHELL_FOLDER_TYPE_NORMAL")] Normal = 0,
    /// <summary>
    /// No member has the value 1. Numbering jumps from Normal (0) to ObjectHistory (2), so a cast
    /// of 1 is legal C# but matches no name.
    /// </summary>
    [pbr::OriginalName("SHELL_FOLDER_TYPE_OBJECT_HISTORY")] ObjectHistory = 2,
    [pbr::OriginalName("SHELL_FOLDER_TYPE_NON_OBJECT_ITEMS")] NonObjectItems = 3,
    [pbr::OriginalName("SHELL_FOLDER_TYPE_RELATIONSHIPS")] Relationships = 4,
    [pbr::OriginalName("SHELL_FOLDER_TYPE_SUBOBJECTS")] Subobjects = 5,
    [pbr::OriginalName("SHELL_FOLDER_TYPE_COLLECTION_MEMBERS")] CollectionMembers = 6,
    [pbr::OriginalName("SHELL_FOLDER_TYPE_DELETED_CONFLICT_HISTORY")] DeletedConflictHistory = 7,
  }

  #endregion

}
