/*
 * Defines the protobuf enum of event categories, numbered 0 to 9. OriginalName attributes map each
 * member to the name used in JSON and reflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

    #region Enums
    public enum EventCategory {
      /// <summary>
      /// Undefined is 0, the default for a field left unset.
      /// </summary>
      [pbr::OriginalName("EVENT_CATEGORY_UNDEFINED")] Undefined = 0,
      [pbr::OriginalName("EVENT_CATEGORY_FILE_ACCESS")] FileAccess = 1,
      [pbr::OriginalName("EVENT_CATEGORY_OBJECT_CHANGE")] ObjectChange = 2,
      [pbr::OriginalName("EVENT_CATEGORY_NEW_OBJECT")] NewObject = 3,
      [pbr::OriginalName("EVENT_CATEGORY_OBJECT_OPERATION")] ObjectOperation = 4,
      /// <summary>
      /// JSON formatting writes the OriginalName, so System appears as EVENT_CATEGORY_SYSTEM, and
      /// JSON parsing accepts that text for it.
      /// </summary>
      [pbr::OriginalName("EVENT_CATEGORY_SYSTEM")] System = 5,
      [pbr::OriginalName("EVENT_CATEGORY_REQUEST")] Request = 6,
      [pbr::OriginalName("EVENT_CATEGORY_METADATA_STRUCTURE_CHANGE")] MetadataStructureChange = 7,
      [pbr::OriginalName("EVENT_CATEGORY_PUBLIC_LINK")] PublicLink = 8,
      [pbr::OriginalName("EVENT_CATEGORY_CUSTOM_EVENT")] CustomEvent = 9,
    }

    #endregion

}

#endregion Designer generated code
