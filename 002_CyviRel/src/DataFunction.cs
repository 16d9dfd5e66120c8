/*
 * Defines the protobuf enum of functions applied to a data value, numbered 0 to 9. Each member is
 * tagged with its protobuf name, which JSON and reflection use, while binary messages carry only
 * the number.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

    #region Enums
    public enum DataFunction {
      /// <summary>
      /// Zero is the proto3 default, so a field that is not set reads as NoOp.
      /// </summary>
      [pbr::OriginalName("DATA_FUNCTION_NO_OP")] NoOp = 0,
      [pbr::OriginalName("DATA_FUNCTION_YEAR")] Year = 1,
      [pbr::OriginalName("DATA_FUNCTION_MONTH")] Month = 2,
      [pbr::OriginalName("DATA_FUNCTION_YEAR_AND_MONTH")] YearAndMonth = 3,
      [pbr::OriginalName("DATA_FUNCTION_DATE")] Date = 4,
      [pbr::OriginalName("DATA_FUNCTION_DAYS_FROM")] DaysFrom = 5,
      [pbr::OriginalName("DATA_FUNCTION_DAYS_TO")] DaysTo = 6,
      [pbr::OriginalName("DATA_FUNCTION_INTEGER_SEGMENT")] IntegerSegment = 7,
      [pbr::OriginalName("DATA_FUNCTION_LEFT_CHARACTERS")] LeftCharacters = 8,
      [pbr::OriginalName("DATA_FUNCTION_INITIAL_CHARACTER_GROUP")] InitialCharacterGroup = 9,
    }

    #endregion

}

#endregion Designer generated code
