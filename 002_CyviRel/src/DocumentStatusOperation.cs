/*
 * Defines the protobuf enum of operations that change a document's status, numbered 0 to 7. Each
 * member is tagged with its protobuf name for JSON and reflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

    #region Enums
    public enum DocumentStatusOperation {
      /// <summary>
      /// Unknown is 0, the proto3 default read when no operation is set.
      /// </summary>
      [pbr::OriginalName("DOCUMENT_STATUS_OPERATION_UNKNOWN")] Unknown = 0,
      [pbr::OriginalName("DOCUMENT_STATUS_OPERATION_CHECK_OUT")] CheckOut = 1,
      [pbr::OriginalName("DOCUMENT_STATUS_OPERATION_CHECK_IN")] CheckIn = 2,
      [pbr::OriginalName("DOCUMENT_STATUS_OPERATION_UNDO_CHECK_OUT")] UndoCheckOut = 3,
      [pbr::OriginalName("DOCUMENT_STATUS_OPERATION_ROLLBACK")] Rollback = 4,
      [pbr::OriginalName("DOCUMENT_STATUS_OPERATION_UPLOAD_FILE")] UploadFile = 5,
      [pbr::OriginalName("DOCUMENT_STATUS_OPERATION_DISCARD_FILE_MODIFICATIONS")] DiscardFileModifications = 6,
      /// <summary>
      /// Only the number travels in binary messages, so CheckInExternalChanges must stay 7 for
      /// readers and writers to agree.
      /// </summary>
      [pbr::OriginalName("DOCUMENT_STATUS_OPERATION_CHECK_IN_EXTERNAL_CHANGES")] CheckInExternalChanges = 7,
    }

    #endregion

}

#endregion Designer generated code
