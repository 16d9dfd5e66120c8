/*
 * Selects which piece of an object's status a value refers to, such as checkout state and user,
 * identity, version, deletion, type, external ID, original vault and object IDs, flags or hash.
 * Its 17 members run without gaps from 0 to 16, and each is tied by OriginalName to its schema
 * name for JSON.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Enums
  /// <summary>
  ///* Denotes the type of the object status, such as the checkout user or the creation timestamp. See @CyviRel.ObjectStatus.
  /// </summary>
  public enum StatusType {
    /// <summary>
    /// CheckedOut is 0, so a status type that was never set is taken as CheckedOut rather than as
    /// no type.
    /// </summary>
    [pbr::OriginalName("STATUS_TYPE_CHECKED_OUT")] CheckedOut = 0,
    [pbr::OriginalName("STATUS_TYPE_CHECKED_OUT_TO")] CheckedOutTo = 1,
    [pbr::OriginalName("STATUS_TYPE_CHECKED_OUT_AT")] CheckedOutAt = 2,
    [pbr::OriginalName("STATUS_TYPE_OBJECT_ID")] ObjectId = 3,
    [pbr::OriginalName("STATUS_TYPE_OBJECT_VERSION")] ObjectVersion = 4,
    [pbr::OriginalName("STATUS_TYPE_IS_DELETED")] IsDeleted = 5,
    [pbr::OriginalName("STATUS_TYPE_OBJECT_TYPE")] ObjectType = 6,
    [pbr::OriginalName("STATUS_TYPE_IS_LATEST_CHECKED_IN_OR_INITIAL_CHECKED_OUT_VERSION")] IsLatestCheckedInOrInitialCheckedOutVersion = 7,
    [pbr::OriginalName("STATUS_TYPE_EXTERNAL_ID")] ExternalId = 8,
    [pbr::OriginalName("STATUS_TYPE_LATEST_OR_SPECIFIC")] LatestOrSpecific = 9,
    /// <summary>
    /// ObjectTypeAndId (10) is a value of its own, separate from ObjectType (6) and ObjectId (3),
    /// not a combination of them.
    /// </summary>
    [pbr::OriginalName("STATUS_TYPE_OBJECT_TYPE_AND_ID")] ObjectTypeAndId = 10,
    [pbr::OriginalName("STATUS_TYPE_OBJECT_FLAGS")] ObjectFlags = 11,
    [pbr::OriginalName("STATUS_TYPE_ORIGINAL_VAULT_GUID")] OriginalVaultGuid = 12,
    [pbr::OriginalName("STATUS_TYPE_ORIGINAL_OBJECT_TYPE")] OriginalObjectType = 13,
    [pbr::OriginalName("STATUS_TYPE_ORIGINAL_OBJECT_ID")] OriginalObjectId = 14,
    [pbr::OriginalName("STATUS_TYPE_ORIGINAL_OBJECT_ID_SEGMENT")] OriginalObjectIdSegment = 15,
    /// <summary>
    /// ObjectHash (16) is the highest value. Numbers above it fit in the enum but have no name.
    /// </summary>
    [pbr::OriginalName("STATUS_TYPE_OBJECT_HASH")] ObjectHash = 16,
  }

  #endregion

}
