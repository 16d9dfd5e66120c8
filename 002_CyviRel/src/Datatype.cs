/*
 * Defines the protobuf enum of value types, numbered 0 to 15. Each member's OriginalName attribute
 * gives the name used for JSON text and reflection, while binary messages carry only the integer.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

    #region Enums
    public enum Datatype {
      /// <summary>
      /// Zero is the proto3 default, so a field that is never set reads as Uninitialized.
      /// </summary>
      [pbr::OriginalName("DATATYPE_UNINITIALIZED")] Uninitialized = 0,
      [pbr::OriginalName("DATATYPE_TEXT")] Text = 1,
      [pbr::OriginalName("DATATYPE_INTEGER")] Integer = 2,
      [pbr::OriginalName("DATATYPE_REAL_NUMBER")] RealNumber = 3,
      [pbr::OriginalName("DATATYPE_DECIMAL_NUMBER")] DecimalNumber = 4,
      [pbr::OriginalName("DATATYPE_DATE")] Date = 5,
      [pbr::OriginalName("DATATYPE_TIME")] Time = 6,
      [pbr::OriginalName("DATATYPE_TIMESTAMP")] Timestamp = 7,
      [pbr::OriginalName("DATATYPE_BOOLEAN")] Boolean = 8,
      [pbr::OriginalName("DATATYPE_LOOKUP")] Lookup = 9,
      [pbr::OriginalName("DATATYPE_MULTI_SELECT_LOOKUP")] MultiSelectLookup = 10,
      /// <summary>
      /// The numbers are what identifies each member on the wire. Renumbering a member, for
      /// instance moving Integer64 off 11, would make sent or stored messages decode as a different
      /// type.
      /// </summary>
      [pbr::OriginalName("DATATYPE_INTEGER64")] Integer64 = 11,
      [pbr::OriginalName("DATATYPE_FILETIME")] Filetime = 12,
      [pbr::OriginalName("DATATYPE_MULTI_LINE_TEXT")] MultiLineText = 13,
      [pbr::OriginalName("DATATYPE_ACL")] Acl = 14,
      [pbr::OriginalName("DATATYPE_BINARY")] Binary = 15,
    }

    #endregion

}

#endregion Designer generated code
