using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  /// * Identifies the exact string you are setting or getting for the specified table ID.
  /// </summary>
  public enum StringID {
    /// <summary>
    /// Uninitialized is zero, so a request that leaves the string ID unset does not silently pick a
    /// name.
    /// </summary>
    [pbr::OriginalName("STRING_ID_UNINITIALIZED")] Uninitialized = 0,
    [pbr::OriginalName("STRING_ID_NAME_SINGULAR")] NameSingular = 1,
    [pbr::OriginalName("STRING_ID_NAME_PLURAL")] NamePlural = 2,
    /// <summary>
    /// Keep these numbers on the wire unchanged.
    /// </summary>
    [pbr::OriginalName("STRING_ID_DESCRIPTION")] Description = 3,
  }

  #endregion

}
