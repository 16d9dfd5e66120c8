using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Group types' enum for SettingsStructure
  /// </summary>
  public enum StructureItemGroupType {
    /// <summary>
    /// None
    /// </summary>
    [pbr::OriginalName("STRUCTURE_ITEM_GROUP_TYPE_NONE")] None = 0,
    /// <summary>
    /// Built-in 
    /// </summary>
    [pbr::OriginalName("STRUCTURE_ITEM_GROUP_TYPE_BUILT_IN")] BuiltIn = 1,
    /// <summary>
    /// User-defined
    /// </summary>
    [pbr::OriginalName("STRUCTURE_ITEM_GROUP_TYPE_USER_DEFINED")] UserDefined = 2,
    /// <summary>
    /// Views by selected user
    /// </summary>
    [pbr::OriginalName("STRUCTURE_ITEM_GROUP_TYPE_VIEWS_BY_SELECTED_USER")] ViewsBySelectedUser = 3,
    /// <summary>
    /// Handlers by selected event handler type
    /// </summary>
    [pbr::OriginalName("STRUCTURE_ITEM_GROUP_TYPE_HANDLERS_OF_SELECTED_EVENT_HANDLER_TYPE")] HandlersOfSelectedEventHandlerType = 4,
  }

  #endregion

}
