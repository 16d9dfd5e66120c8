/*
 * Carries a boolean that may also be undefined, as a protobuf enum.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///*
  /// Describes true, false, and undefined (null) values.
  /// </summary>
  public enum TriStateBoolean {
    /// <summary>
    /// Undefined is 0, so an unset value reads as undefined. False is 1 and True is 2, so neither
    /// matches a bool's 0 or 1, and converting between them needs an explicit mapping.
    /// </summary>
    [pbr::OriginalName("TRI_STATE_BOOLEAN_UNDEFINED")] Undefined = 0,
    [pbr::OriginalName("TRI_STATE_BOOLEAN_FALSE")] False = 1,
    [pbr::OriginalName("TRI_STATE_BOOLEAN_TRUE")] True = 2,
  }

  #endregion

}
