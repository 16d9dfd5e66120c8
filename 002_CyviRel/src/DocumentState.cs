/*
 * Defines the protobuf enum of document states, numbered 0 to 7. It mixes settled states such as
 * CheckedIn with in-progress ones such as CheckingOut, and each OriginalName attribute gives the
 * member's JSON and reflection name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

    #region Enums
    public enum DocumentState {
      /// <summary>
      /// Unknown is 0 and is what a message without this field decodes to.
      /// </summary>
      [pbr::OriginalName("DOCUMENT_STATE_UNKNOWN")] Unknown = 0,
      [pbr::OriginalName("DOCUMENT_STATE_CHECKED_OUT")] CheckedOut = 1,
      [pbr::OriginalName("DOCUMENT_STATE_CHECKED_IN")] CheckedIn = 2,
      [pbr::OriginalName("DOCUMENT_STATE_CHECKING_OUT")] CheckingOut = 3,
      [pbr::OriginalName("DOCUMENT_STATE_CHECKING_IN")] CheckingIn = 4,
      [pbr::OriginalName("DOCUMENT_STATE_UNDOING_CHECK_OUT")] UndoingCheckOut = 5,
      [pbr::OriginalName("DOCUMENT_STATE_UPLOADING_FILES")] UploadingFiles = 6,
      [pbr::OriginalName("DOCUMENT_STATE_DISCARDING_FILE_MODIFICATIONS")] DiscardingFileModifications = 7,
    }

    #endregion

}

#endregion Designer generated code
