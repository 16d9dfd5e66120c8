/*
 * Defines the protobuf enum of email fields, numbered 0 to 8. Each member's OriginalName attribute
 * gives its JSON and reflection name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

    #region Enums
    public enum EmailField {
      /// <summary>
      /// Undefined is 0, the default an unset field decodes to.
      /// </summary>
      [pbr::OriginalName("EMAIL_FIELD_UNDEFINED")] Undefined = 0,
      [pbr::OriginalName("EMAIL_FIELD_FROM")] From = 1,
      [pbr::OriginalName("EMAIL_FIELD_TO")] To = 2,
      [pbr::OriginalName("EMAIL_FIELD_CC")] Cc = 3,
      [pbr::OriginalName("EMAIL_FIELD_SUBJECT")] Subject = 4,
      [pbr::OriginalName("EMAIL_FIELD_BODY")] Body = 5,
      /// <summary>
      /// Date here is 6, unlike DataFunction.Date, which is 4; each enum numbers its own members
      /// independently.
      /// </summary>
      [pbr::OriginalName("EMAIL_FIELD_DATE")] Date = 6,
      [pbr::OriginalName("EMAIL_FIELD_IMPORTANCE")] Importance = 7,
      [pbr::OriginalName("EMAIL_FIELD_SENSITIVITY")] Sensitivity = 8,
    }

    #endregion

}

#endregion Designer generated code
