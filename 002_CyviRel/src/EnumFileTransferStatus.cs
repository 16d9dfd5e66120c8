/*
 * Defines the protobuf enum of file transfer statuses, numbered 0 to 6. Each member is tagged with
 * its protobuf name for JSON and reflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

    #region Enums
    public enum EnumFileTransferStatus {
      /// <summary>
      /// Unknown is 0, which is what an unset field decodes to.
      /// </summary>
      [pbr::OriginalName("ENUM_FILE_TRANSFER_STATUS_UNKNOWN")] Unknown = 0,
      [pbr::OriginalName("ENUM_FILE_TRANSFER_STATUS_TRANSFERRING")] Transferring = 1,
      [pbr::OriginalName("ENUM_FILE_TRANSFER_STATUS_STOPPING")] Stopping = 2,
      [pbr::OriginalName("ENUM_FILE_TRANSFER_STATUS_STOPPED")] Stopped = 3,
      [pbr::OriginalName("ENUM_FILE_TRANSFER_STATUS_FAILED")] Failed = 4,
      [pbr::OriginalName("ENUM_FILE_TRANSFER_STATUS_COMPLETED")] Completed = 5,
      /// <summary>
      /// The field is backed by an integer, so a value outside 0 to 6 read from the wire still fits
      /// in it and must be handled by code that switches on these members.
      /// </summary>
      [pbr::OriginalName("ENUM_FILE_TRANSFER_STATUS_QUEUE_EMPTY")] QueueEmpty = 6,
    }

    #endregion

}

#endregion Designer generated code
