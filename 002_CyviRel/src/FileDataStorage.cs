#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum FileDataStorage</summary>
  public enum FileDataStorage {
    /// <summary>
    /// Use the default storage defined for vault.
    /// </summary>
    [pbr::OriginalName("FILE_DATA_STORAGE_DEFAULT")] Default = 0,
    /// <summary>
    /// Save int he file system, files are shared by size and checksum
    /// </summary>
    [pbr::OriginalName("FILE_DATA_STORAGE_DISK")] Disk = 1,
    /// <summary>
    /// Save in the database
    /// </summary>
    [pbr::OriginalName("FILE_DATA_STORAGE_DATABASE")] Database = 2,
    /// <summary>
    /// Save outside the database and the file system under a user defined location.
    /// </summary>
    [pbr::OriginalName("FILE_DATA_STORAGE_EXTERNAL")] External = 3,
    /// <summary>
    /// Save int he file system, files are shared by ID and version.
    /// </summary>
    [pbr::OriginalName("FILE_DATA_STORAGE_MASTER")] Master = 4,
  }

}

#endregion Designer generated code
