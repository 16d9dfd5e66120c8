/*
 * Sets how a server health item is treated: ignored, checked, or failing when unhealthy, numbered
 * 0 to 2 for protobuf.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  public enum ServerHealthItem {
    /// <summary>
    /// Ignore is 0, the value of a field left unset.
    /// </summary>
    [pbr::OriginalName("SERVER_HEALTH_ITEM_IGNORE")] Ignore = 0,
    [pbr::OriginalName("SERVER_HEALTH_ITEM_CHECK")] Check = 1,
    [pbr::OriginalName("SERVER_HEALTH_ITEM_FAIL_IF_UNHEALTHY")] FailIfUnhealthy = 2,
  }

  #endregion

}
