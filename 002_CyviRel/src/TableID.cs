/*
 * Identifies a table by kind, such as property definitions, object types, documents, named ACLs,
 * views or languages, carried as protobuf integers.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  public enum TableID {
    [pbr::OriginalName("TABLE_ID_UNINITIALIZED")] Uninitialized = 0,
    [pbr::OriginalName("TABLE_ID_PROPERTY_DEF")] PropertyDef = 1,
    [pbr::OriginalName("TABLE_ID_OBJECT_TYPE")] ObjectType = 2,
    [pbr::OriginalName("TABLE_ID_DOCUMENT")] Document = 3,
    /// <summary>
    /// Numbering skips 4: Document is 3 and NamedAcl is 5, so the value 4 names no table.
    /// </summary>
    [pbr::OriginalName("TABLE_ID_NAMED_ACL")] NamedAcl = 5,
    [pbr::OriginalName("TABLE_ID_VIEW_DEF")] ViewDef = 6,
    [pbr::OriginalName("TABLE_ID_LANGUAGE")] Language = 7,
  }

  #endregion

}
