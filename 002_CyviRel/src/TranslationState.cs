using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Indicates whether the property has the current value translated in the user's language.
  /// </summary>
  public enum TranslationState {
    /// <summary>
    /// NotTranslated is zero, so a property with the field unset reads as not translated.
    /// </summary>
    [pbr::OriginalName("TRANSLATION_STATE_NOT_TRANSLATED")] NotTranslated = 0,
    /// <summary>
    /// Keep these numbers stable on the wire.
    /// </summary>
    [pbr::OriginalName("TRANSLATION_STATE_TRANSLATED")] Translated = 1,
  }

  #endregion

}
