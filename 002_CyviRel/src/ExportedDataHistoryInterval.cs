/*
 * Numbers the history interval units Day through Year as 0 to 3, with OriginalName giving each its
 * protobuf name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum ExportedDataHistoryInterval</summary>
  public enum ExportedDataHistoryInterval {
    /// <summary>
    /// Day is 0, so it is also what an unset field reads as; there is no separate unknown member.
    /// </summary>
    [pbr::OriginalName("EXPORTED_DATA_HISTORY_INTERVAL_DAY")] Day = 0,
    [pbr::OriginalName("EXPORTED_DATA_HISTORY_INTERVAL_WEEK")] Week = 1,
    [pbr::OriginalName("EXPORTED_DATA_HISTORY_INTERVAL_MONTH")] Month = 2,
    [pbr::OriginalName("EXPORTED_DATA_HISTORY_INTERVAL_YEAR")] Year = 3,
  }

}

#endregion Designer generated code
