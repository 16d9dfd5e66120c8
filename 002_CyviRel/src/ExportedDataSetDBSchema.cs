/*
 * Holds a single schema choice, Generic, at 0, with its protobuf name in OriginalName.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum ExportedDataSetDBSchema</summary>
  public enum ExportedDataSetDBSchema {
    /// <summary>
    /// As the only member and the zero value, Generic is also what an unset field reads as.
    /// </summary>
    [pbr::OriginalName("EXPORTED_DATA_SET_DBSCHEMA_GENERIC")] Generic = 0,
  }

}

#endregion Designer generated code
