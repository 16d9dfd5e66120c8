/*
 * Defines the protobuf enum of contexts in which an electronic signature is requested, numbered 0
 * to 3. OriginalName attributes give each member's JSON and reflection name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

    #region Enums
    public enum ElectronicSignatureContext {
      /// <summary>
      /// StateTransition holds 0, so an unset field reads as this context rather than as none.
      /// </summary>
      [pbr::OriginalName("ELECTRONIC_SIGNATURE_CONTEXT_STATE_TRANSITION")] StateTransition = 0,
      [pbr::OriginalName("ELECTRONIC_SIGNATURE_CONTEXT_ASSIGNMENT_COMPLETION")] AssignmentCompletion = 1,
      [pbr::OriginalName("ELECTRONIC_SIGNATURE_CONTEXT_ASSIGNMENT_APPROVAL")] AssignmentApproval = 2,
      [pbr::OriginalName("ELECTRONIC_SIGNATURE_CONTEXT_ASSIGNMENT_REJECTION")] AssignmentRejection = 3,
    }

    #endregion

}

#endregion Designer generated code
