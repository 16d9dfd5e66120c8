/*
 * Defines the protobuf enum of sources for a property's default value, numbered 0 to 8. The
 * OriginalName attributes map each member to the name used in JSON and reflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

    #region Enums
    public enum DefaultPropertyType {
      /// <summary>
      /// Undefined is 0, the value a message holds when this field is not set.
      /// </summary>
      [pbr::OriginalName("DEFAULT_PROPERTY_TYPE_UNDEFINED")] Undefined = 0,
      [pbr::OriginalName("DEFAULT_PROPERTY_TYPE_FIXED_VALUE")] FixedValue = 1,
      [pbr::OriginalName("DEFAULT_PROPERTY_TYPE_FROM_HP_DSS_XML")] FromHpDssXml = 2,
      [pbr::OriginalName("DEFAULT_PROPERTY_TYPE_FROM_XML")] FromXml = 3,
      [pbr::OriginalName("DEFAULT_PROPERTY_TYPE_FROM_EMAIL")] FromEmail = 4,
      [pbr::OriginalName("DEFAULT_PROPERTY_TYPE_FROM_EMAIL_HEADER")] FromEmailHeader = 5,
      [pbr::OriginalName("DEFAULT_PROPERTY_TYPE_FROM_OCR")] FromOcr = 6,
      [pbr::OriginalName("DEFAULT_PROPERTY_TYPE_FROM_FILE_PROPERTY")] FromFileProperty = 7,
      /// <summary>
      /// A new member needs a fresh number above 8; reusing a number would change the meaning of
      /// existing messages.
      /// </summary>
      [pbr::OriginalName("DEFAULT_PROPERTY_TYPE_STATE_TRANSITION_TIME")] StateTransitionTime = 8,
    }

    #endregion

}

#endregion Designer generated code
