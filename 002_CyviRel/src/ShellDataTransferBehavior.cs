/*
 * Selects what a clipboard transfer does with its data: a normal transfer, creating documents,
 * exporting objects, adding relationships, collection members or favorites, converting to
 * searchable PDF, or denying it. The numbers 0 to 7 go over the protobuf wire.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Specifies how the clipboard operation will be executed.
  /// </summary>
  public enum ShellDataTransferBehavior {
    /// <summary>
    /// Normal is 0, the value of a behavior field left unset.
    /// </summary>
    [pbr::OriginalName("SHELL_DATA_TRANSFER_BEHAVIOR_NORMAL")] Normal = 0,
    [pbr::OriginalName("SHELL_DATA_TRANSFER_BEHAVIOR_CREATE_DOCUMENTS")] CreateDocuments = 1,
    [pbr::OriginalName("SHELL_DATA_TRANSFER_BEHAVIOR_EXPORT_OBJECTS")] ExportObjects = 2,
    [pbr::OriginalName("SHELL_DATA_TRANSFER_BEHAVIOR_ADD_RELATIONSHIPS")] AddRelationships = 3,
    [pbr::OriginalName("SHELL_DATA_TRANSFER_BEHAVIOR_ADD_COLLECTION_MEMBERS")] AddCollectionMembers = 4,
    [pbr::OriginalName("SHELL_DATA_TRANSFER_BEHAVIOR_CONVERT_TO_SEARCHABLE_PDF")] ConvertToSearchablePdf = 5,
    [pbr::OriginalName("SHELL_DATA_TRANSFER_BEHAVIOR_ADD_FAVORITES")] AddFavorites = 6,
    /// <summary>
    /// Deny is the highest value, 7. A larger number read from a message still fits in the enum but
    /// has no name.
    /// </summary>
    [pbr::OriginalName("SHELL_DATA_TRANSFER_BEHAVIOR_DENY")] Deny = 7,
  }

  #endregion

}
