/*
 * Defines the protobuf enum of file transfer directions: Unknown is 0, the unset default, then
 * Download is 1 and Upload is 2. Each member carries its protobuf name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

    #region Enums
    public enum EnumFileTransferType {
      [pbr::OriginalName("ENUM_FILE_TRANSFER_TYPE_UNKNOWN")] Unknown = 0,
      [pbr::OriginalName("ENUM_FILE_TRANSFER_TYPE_DOWNLOAD")] Download = 1,
      [pbr::OriginalName("ENUM_FILE_TRANSFER_TYPE_UPLOAD")] Upload = 2,
    }

    #endregion

}

#endregion Designer generated code
