/*
 * Defines the protobuf enum of permitted entire, delta and external actions, numbered 0 to 5.
 * OriginalName attributes give each member's JSON and reflection name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

    #region Enums
    public enum DeltaStatus {
      /// <summary>
      /// NoActionsAllowed is 0, so a message that leaves this field unset reads as allowing no
      /// actions.
      /// </summary>
      [pbr::OriginalName("DELTA_STATUS_NO_ACTIONS_ALLOWED")] NoActionsAllowed = 0,
      [pbr::OriginalName("DELTA_STATUS_ENTIRE_ONLY")] EntireOnly = 1,
      [pbr::OriginalName("DELTA_STATUS_ENTIRE_AND_DELTA")] EntireAndDelta = 2,
      [pbr::OriginalName("DELTA_STATUS_DELTA_ONLY")] DeltaOnly = 3,
      [pbr::OriginalName("DELTA_STATUS_EXTERNAL_ONLY")] ExternalOnly = 4,
      [pbr::OriginalName("DELTA_STATUS_ENTIRE_AND_EXTERNAL")] EntireAndExternal = 5,
    }

    #endregion

}

#endregion Designer generated code
