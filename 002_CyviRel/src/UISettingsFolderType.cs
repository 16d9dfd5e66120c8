/*
 * Classifies a folder for UI settings. The kinds are the root; containers for views, property
 * folders, objects, files, traditional folders, search results, local temporary items and external
 * views; and history, relationship, collection member, subobject, cache-clearing and
 * deleted-conflict-history screens. Its 18 members run from 0 to 17 without gaps and travel as
 * protobuf integers, named in JSON by OriginalName.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Indicates the type of UI settings folder.
  /// </summary>
  public enum UISettingsFolderType {
    /// <summary>
    /// Unknown is 0, so a folder type that was never set reads as Unknown.
    /// </summary>
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_UNKNOWN")] Unknown = 0,
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_ROOT_FOLDER")] RootFolder = 1,
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_VIEW_FOLDERS_CONTAINER")] ViewFoldersContainer = 2,
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_PROPERTY_FOLDERS_CONTAINER")] PropertyFoldersContainer = 3,
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_OBJECTS_CONTAINER")] ObjectsContainer = 4,
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_OBJECT_FILES_CONTAINER")] ObjectFilesContainer = 5,
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_TRADITIONAL_FOLDERS_CONTAINER")] TraditionalFoldersContainer = 6,
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_SEARCH_RESULTS_CONTAINER")] SearchResultsContainer = 7,
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_HISTORY_UI")] HistoryUi = 8,
    /// <summary>
    /// The three relationship tabs are not adjacent: this one is 9, RelationshipsUiToTab is 13 and
    /// RelationshipsUiAllTab is 14, so no single numeric range selects exactly these three.
    /// </summary>
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_RELATIONHIPS_UI_FROM_TAB")] RelationhipsUiFromTab = 9,
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_COLLECTION_MEMBERS_UI")] CollectionMembersUi = 10,
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_SUBOBJECTS_UI")] SubobjectsUi = 11,
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_CLEAR_LOCAL_CACHE_UI")] ClearLocalCacheUi = 12,
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_RELATIONSHIPS_UI_TO_TAB")] RelationshipsUiToTab = 13,
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_RELATIONSHIPS_UI_ALL_TAB")] RelationshipsUiAllTab = 14,
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_LOCAL_TEMPORARY_ITEMS_CONTAINER")] LocalTemporaryItemsContainer = 15,
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_EXTERNAL_VIEW_FOLDERS_CONTAINER")] ExternalViewFoldersContainer = 16,
    /// <summary>
    /// DeletedConflictHistoryUi is the highest value, 17.
    /// </summary>
    [pbr::OriginalName("UISETTINGS_FOLDER_TYPE_DELETED_CONFLICT_HISTORY_UI")] DeletedConflictHistoryUi = 17,
  }

  #endregion

}
