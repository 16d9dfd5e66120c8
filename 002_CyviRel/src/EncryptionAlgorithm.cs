/*
 * Defines the protobuf enum of encryption algorithms. None is 0 and is thus the value of an unset
 * field, and Aes256 is 1.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

    #region Enums
    public enum EncryptionAlgorithm {
      [pbr::OriginalName("ENCRYPTION_ALGORITHM_NONE")] None = 0,
      [pbr::OriginalName("ENCRYPTION_ALGORITHM_AES256")] Aes256 = 1,
    }

    #endregion

}

#endregion Designer generated code
