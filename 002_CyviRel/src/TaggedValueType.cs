/*
 * Names the data type of a tagged value: string, integer, float, boolean, date-time or 64-bit
 * integer, plus a Default at 0.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  public enum TaggedValueType {
    /// <summary>
    /// Default is 0, so an unset type reads as Default, which is a separate value from String.
    /// </summary>
    [pbr::OriginalName("TAGGED_VALUE_TYPE_DEFAULT")] Default = 0,
    [pbr::OriginalName("TAGGED_VALUE_TYPE_STRING")] String = 1,
    [pbr::OriginalName("TAGGED_VALUE_TYPE_INTEGER")] Integer = 2,
    [pbr::OriginalName("TAGGED_VALUE_TYPE_FLOAT")] Float = 3,
    [pbr::OriginalName("TAGGED_VALUE_TYPE_BOOLEAN")] Boolean = 4,
    [pbr::OriginalName("TAGGED_VALUE_TYPE_DATETIME")] Datetime = 5,
    /// <summary>
    /// Int64 comes last at 6 and is a separate value from Integer at 2.
    /// </summary>
    [pbr::OriginalName("TAGGED_VALUE_TYPE_INT64")] Int64 = 6,
  }

  #endregion

}
