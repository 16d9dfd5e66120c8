/*
 * Numbers three modes for where exported history starts, 0 to 2, each tagged with its protobuf
 * name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum ExportedDataHistoryStartDateMode</summary>
  public enum ExportedDataHistoryStartDateMode {
    /// <summary>
    /// FullHistory is 0, so an unset field reads as FullHistory; FixedPeriod and StartingFrom only
    /// appear when set explicitly.
    /// </summary>
    [pbr::OriginalName("EXPORTED_DATA_HISTORY_START_DATE_MODE_FULL_HISTORY")] FullHistory = 0,
    [pbr::OriginalName("EXPORTED_DATA_HISTORY_START_DATE_MODE_FIXED_PERIOD")] FixedPeriod = 1,
    [pbr::OriginalName("EXPORTED_DATA_HISTORY_START_DATE_MODE_STARTING_FROM")] StartingFrom = 2,
  }

}

#endregion Designer generated code
