using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Defines what kind of validation for string value (text field) of a property is used.
  /// </summary>
  public enum ValidationType {
    /// <summary>
    /// None is zero, so a property with the field unset gets no validation.
    /// </summary>
    [pbr::OriginalName("VALIDATION_TYPE_NONE")] None = 0,
    [pbr::OriginalName("VALIDATION_TYPE_REGEX")] Regex = 1,
    /// <summary>
    /// Keep these numbers stable on the wire.
    /// </summary>
    [pbr::OriginalName("VALIDATION_TYPE_CODE")] Code = 2,
  }

  #endregion

}
