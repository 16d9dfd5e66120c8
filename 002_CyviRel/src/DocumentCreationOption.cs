/*
 * Defines the protobuf enum of document creation choices, numbered 0 to 3. Each member is tagged
 * with its protobuf name for JSON and reflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

    #region Enums
    public enum DocumentCreationOption {
      /// <summary>
      /// NotAsked is 0, which is what an unset field decodes to.
      /// </summary>
      [pbr::OriginalName("DOCUMENT_CREATION_OPTION_NOT_ASKED")] NotAsked = 0,
      [pbr::OriginalName("DOCUMENT_CREATION_OPTION_ONE_TO_ONE")] OneToOne = 1,
      [pbr::OriginalName("DOCUMENT_CREATION_OPTION_MULTIPLE_TO_ONE")] MultipleToOne = 2,
      [pbr::OriginalName("DOCUMENT_CREATION_OPTION_CANCELLED")] Cancelled = 3,
    }

    #endregion

}

#endregion Designer generated code
