/*
 * Defines the two-member protobuf enum of prompt modes for electronic signatures. Fixed is 0 and
 * is therefore the value of an unset field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

    #region Enums
    public enum ElectronicSignaturePromptMode {
      [pbr::OriginalName("ELECTRONIC_SIGNATURE_PROMPT_MODE_FIXED")] Fixed = 0,
      [pbr::OriginalName("ELECTRONIC_SIGNATURE_PROMPT_MODE_SELECTABLE")] Selectable = 1,
    }

    #endregion

}

#endregion Designer generated code
