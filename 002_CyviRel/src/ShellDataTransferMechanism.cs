/*
 * Records how a shell data transfer was started: custom, clipboard or drag-and-drop, sent as the
 * protobuf integers 0 to 2.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Specifies what transfer mechanism was used in the request.
  /// </summary>
  public enum ShellDataTransferMechanism {
    /// <summary>
    /// Custom, not Clipboard, is 0, so an unset mechanism reads as Custom.
    /// </summary>
    [pbr::OriginalName("SHELL_DATA_TRANSFER_MECHANISM_CUSTOM")] Custom = 0,
    [pbr::OriginalName("SHELL_DATA_TRANSFER_MECHANISM_CLIPBOARD")] Clipboard = 1,
    [pbr::OriginalName("SHELL_DATA_TRANSFER_MECHANISM_DRAG_AND_DROP")] DragAndDrop = 2,
  }

  #endregion

}
