#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for enum EventType</summary>
  public enum EventType {
    /// <summary>
    /// Zero is what a proto3 enum field holds when nothing was set, so Undefined also serves as the
    /// unset value; keeping it at 0 means no real event kind can be mistaken for a missing field.
    /// </summary>
    [pbr::OriginalName("EVENT_TYPE_UNDEFINED")] Undefined = 0,
    /// <summary>
    /// Codes 1 to 10 cover file access and object changes, but related codes are not always next to
    /// each other: ObjectDeleted is 8 while ObjectUndeleted is 22, so a range test such as value
    /// &lt;= 10 misses some object events.
    /// </summary>
    [pbr::OriginalName("EVENT_TYPE_FILE_ACCESSED")] FileAccessed = 1,
    [pbr::OriginalName("EVENT_TYPE_OBJECT_CHANGED")] ObjectChanged = 2,
    [pbr::OriginalName("EVENT_TYPE_OBJECT_CREATED")] ObjectCreated = 3,
    [pbr::OriginalName("EVENT_TYPE_ROLLED_BACK")] RolledBack = 4,
    [pbr::OriginalName("EVENT_TYPE_CHECKED_OUT")] CheckedOut = 5,
    [pbr::OriginalName("EVENT_TYPE_CHECKED_IN")] CheckedIn = 6,
    [pbr::OriginalName("EVENT_TYPE_CHECKOUT_UNDONE")] CheckoutUndone = 7,
    [pbr::OriginalName("EVENT_TYPE_OBJECT_DELETED")] ObjectDeleted = 8,
    [pbr::OriginalName("EVENT_TYPE_OBJECT_VERSION_DESTROYED")] ObjectVersionDestroyed = 9,
    [pbr::OriginalName("EVENT_TYPE_OBJECT_DESTROYED")] ObjectDestroyed = 10,
    [pbr::OriginalName("EVENT_TYPE_LOGGED_IN")] LoggedIn = 11,
    [pbr::OriginalName("EVENT_TYPE_LOGGED_OUT")] LoggedOut = 12,
    [pbr::OriginalName("EVENT_TYPE_BACKUP_STARTED")] BackupStarted = 13,
    [pbr::OriginalName("EVENT_TYPE_BACKUP_COMPLETED")] BackupCompleted = 14,
    /// <summary>
    /// Codes 15 to 19, together with AssignmentApprovedBy (77) and AssignmentRejectedBy (78), carry
    /// the assignment names; Assigned (16) and AssignedTo (18) are different numbers, so matching
    /// one does not match the other.
    /// </summary>
    [pbr::OriginalName("EVENT_TYPE_CHECK_IN_REQUESTED")] CheckInRequested = 15,
    [pbr::OriginalName("EVENT_TYPE_ASSIGNED")] Assigned = 16,
    [pbr::OriginalName("EVENT_TYPE_FREE_REQUEST")] FreeRequest = 17,
    [pbr::OriginalName("EVENT_TYPE_ASSIGNED_TO")] AssignedTo = 18,
    [pbr::OriginalName("EVENT_TYPE_COMPLETED_BY")] CompletedBy = 19,
    [pbr::OriginalName("EVENT_TYPE_STATE_CHANGED")] StateChanged = 20,
    [pbr::OriginalName("EVENT_TYPE_OBJECT_NOTIFICATION")] ObjectNotification = 21,
    [pbr::OriginalName("EVENT_TYPE_OBJECT_UNDELETED")] ObjectUndeleted = 22,
    /// <summary>
    /// User and group codes are 23 to 28 here, with UserGroupMemberAdded (93),
    /// UserGroupMemberRemoved (94) and MultipleUserGroupsDeleted (101) much later; the last is a
    /// separate code from UserGroupDeleted (28).
    /// </summary>
    [pbr::OriginalName("EVENT_TYPE_USER_ADDED")] UserAdded = 23,
    [pbr::OriginalName("EVENT_TYPE_USER_CHANGED")] UserChanged = 24,
    [pbr::OriginalName("EVENT_TYPE_USER_DELETED")] UserDeleted = 25,
    [pbr::OriginalName("EVENT_TYPE_USER_GROUP_ADDED")] UserGroupAdded = 26,
    [pbr::OriginalName("EVENT_TYPE_USER_GROUP_CHANGED")] UserGroupChanged = 27,
    [pbr::OriginalName("EVENT_TYPE_USER_GROUP_DELETED")] UserGroupDeleted = 28,
    /// <summary>
    /// OBSOLETE
    /// </summary>
    [pbr::OriginalName("EVENT_TYPE_PROPERTY_DEFINITION_DELETED_DEPRECATED")] PropertyDefinitionDeletedDeprecated = 29,
    /// <summary>
    /// The obsolete member 29 just above keeps its number, so every later member keeps its own and
    /// a stored 29 still maps to a name; PropertyDefinitionDeleted (42) is a separate member, and
    /// nothing here converts between the two.
    /// </summary>
    [pbr::OriginalName("EVENT_TYPE_EVENT_LOG_EXPORTED")] EventLogExported = 30,
    [pbr::OriginalName("EVENT_TYPE_EVENT_LOG_CLEARED")] EventLogCleared = 31,
    [pbr::OriginalName("EVENT_TYPE_VAULT_RESTORED")] VaultRestored = 32,
    [pbr::OriginalName("EVENT_TYPE_VAULT_CREATED")] VaultCreated = 33,
    /// <summary>
    /// This trio uses Added, Changed and Removed at 34 to 36, unlike the Created, Changed and
    /// Deleted wording of most later trios, so matching by name suffix has to accept both.
    /// </summary>
    [pbr::OriginalName("EVENT_TYPE_STATE_TRANSITION_SIGNATURE_SETTINGS_ADDED")] StateTransitionSignatureSettingsAdded = 34,
    [pbr::OriginalName("EVENT_TYPE_STATE_TRANSITION_SIGNATURE_SETTINGS_CHANGED")] StateTransitionSignatureSettingsChanged = 35,
    [pbr::OriginalName("EVENT_TYPE_STATE_TRANSITION_SIGNATURE_SETTINGS_REMOVED")] StateTransitionSignatureSettingsRemoved = 36,
    [pbr::OriginalName("EVENT_TYPE_VAULT_VARIABLE_CHANGED")] VaultVariableChanged = 37,
    [pbr::OriginalName("EVENT_TYPE_VAULT_COPIED")] VaultCopied = 38,
    [pbr::OriginalName("EVENT_TYPE_LICENSE_PREVENTED_ADVANCED_EVENT_LOG")] LicensePreventedAdvancedEventLog = 39,
    /// <summary>
    /// Most codes from 40 to 81 come as Created, Changed, Deleted in that order; for example,
    /// ObjectType is 50, 51 and 52. The exceptions are ValueListItem, which adds Undeleted at 49,
    /// the content package codes 56 to 58, and the run 74 to 78.
    /// </summary>
    [pbr::OriginalName("EVENT_TYPE_PROPERTY_DEFINITION_CREATED")] PropertyDefinitionCreated = 40,
    [pbr::OriginalName("EVENT_TYPE_PROPERTY_DEFINITION_CHANGED")] PropertyDefinitionChanged = 41,
    [pbr::OriginalName("EVENT_TYPE_PROPERTY_DEFINITION_DELETED")] PropertyDefinitionDeleted = 42,
    [pbr::OriginalName("EVENT_TYPE_VALUE_LIST_CREATED")] ValueListCreated = 43,
    [pbr::OriginalName("EVENT_TYPE_VALUE_LIST_CHANGED")] ValueListChanged = 44,
    [pbr::OriginalName("EVENT_TYPE_VALUE_LIST_DELETED")] ValueListDeleted = 45,
    [pbr::OriginalName("EVENT_TYPE_VALUE_LIST_ITEM_CREATED")] ValueListItemCreated = 46,
    [pbr::OriginalName("EVENT_TYPE_VALUE_LIST_ITEM_CHANGED")] ValueListItemChanged = 47,
    [pbr::OriginalName("EVENT_TYPE_VALUE_LIST_ITEM_DELETED")] ValueListItemDeleted = 48,
    [pbr::OriginalName("EVENT_TYPE_VALUE_LIST_ITEM_UNDELETED")] ValueListItemUndeleted = 49,
    [pbr::OriginalName("EVENT_TYPE_OBJECT_TYPE_CREATED")] ObjectTypeCreated = 50,
    [pbr::OriginalName("EVENT_TYPE_OBJECT_TYPE_CHANGED")] ObjectTypeChanged = 51,
    [pbr::OriginalName("EVENT_TYPE_OBJECT_TYPE_DELETED")] ObjectTypeDeleted = 52,
    [pbr::OriginalName("EVENT_TYPE_COMMON_VIEW_CREATED")] CommonViewCreated = 53,
    [pbr::OriginalName("EVENT_TYPE_COMMON_VIEW_CHANGED")] CommonViewChanged = 54,
    [pbr::OriginalName("EVENT_TYPE_COMMON_VIEW_DELETED")] CommonViewDeleted = 55,
    /// <summary>
    /// ImportStarted (57) and ImportCompleted (58) are separate codes, like BackupStarted (13) and
    /// BackupCompleted (14); the enum itself does not link a start to its completion.
    /// </summary>
    [pbr::OriginalName("EVENT_TYPE_CONTENT_PACKAGE_EXPORTED")] ContentPackageExported = 56,
    [pbr::OriginalName("EVENT_TYPE_CONTENT_PACKAGE_IMPORT_STARTED")] ContentPackageImportStarted = 57,
    [pbr::OriginalName("EVENT_TYPE_CONTENT_PACKAGE_IMPORT_COMPLETED")] ContentPackageImportCompleted = 58,
    [pbr::OriginalName("EVENT_TYPE_WORKFLOW_CREATED")] WorkflowCreated = 59,
    [pbr::OriginalName("EVENT_TYPE_WORKFLOW_CHANGED")] WorkflowChanged = 60,
    [pbr::OriginalName("EVENT_TYPE_WORKFLOW_DELETED")] WorkflowDeleted = 61,
    [pbr::OriginalName("EVENT_TYPE_WORKFLOW_STATE_CREATED")] WorkflowStateCreated = 62,
    [pbr::OriginalName("EVENT_TYPE_WORKFLOW_STATE_CHANGED")] WorkflowStateChanged = 63,
    [pbr::OriginalName("EVENT_TYPE_WORKFLOW_STATE_DELETED")] WorkflowStateDeleted = 64,
    [pbr::OriginalName("EVENT_TYPE_OBJECT_CLASS_CREATED")] ObjectClassCreated = 65,
    [pbr::OriginalName("EVENT_TYPE_OBJECT_CLASS_CHANGED")] ObjectClassChanged = 66,
    [pbr::OriginalName("EVENT_TYPE_OBJECT_CLASS_DELETED")] ObjectClassDeleted = 67,
    [pbr::OriginalName("EVENT_TYPE_EVENT_HANDLER_CREATED")] EventHandlerCreated = 68,
    [pbr::OriginalName("EVENT_TYPE_EVENT_HANDLER_CHANGED")] EventHandlerChanged = 69,
    [pbr::OriginalName("EVENT_TYPE_EVENT_HANDLER_DELETED")] EventHandlerDeleted = 70,
    [pbr::OriginalName("EVENT_TYPE_NAMED_ACL_CREATED")] NamedAclCreated = 71,
    [pbr::OriginalName("EVENT_TYPE_NAMED_ACL_CHANGED")] NamedAclChanged = 72,
    [pbr::OriginalName("EVENT_TYPE_NAMED_ACL_DELETED")] NamedAclDeleted = 73,
    [pbr::OriginalName("EVENT_TYPE_EVENT_HANDLER_EXECUTION_ORDER_CHANGED")] EventHandlerExecutionOrderChanged = 74,
    /// <summary>
    /// Application codes are 75, 76, 87, 90, 91 and 102, so code that needs all of them has to list
    /// each one.
    /// </summary>
    [pbr::OriginalName("EVENT_TYPE_APPLICATION_INSTALLED")] ApplicationInstalled = 75,
    [pbr::OriginalName("EVENT_TYPE_APPLICATION_UNINSTALLED")] ApplicationUninstalled = 76,
    [pbr::OriginalName("EVENT_TYPE_ASSIGNMENT_APPROVED_BY")] AssignmentApprovedBy = 77,
    [pbr::OriginalName("EVENT_TYPE_ASSIGNMENT_REJECTED_BY")] AssignmentRejectedBy = 78,
    [pbr::OriginalName("EVENT_TYPE_STATE_TRANSITION_CREATED")] StateTransitionCreated = 79,
    [pbr::OriginalName("EVENT_TYPE_STATE_TRANSITION_CHANGED")] StateTransitionChanged = 80,
    [pbr::OriginalName("EVENT_TYPE_STATE_TRANSITION_DELETED")] StateTransitionDeleted = 81,
    /// <summary>
    /// Public link codes fill 82 to 86, but Deleted (84) sits between FileDownloaded (83) and
    /// Accessed (85), so numeric order is not lifecycle order.
    /// </summary>
    [pbr::OriginalName("EVENT_TYPE_PUBLIC_LINK_CREATED")] PublicLinkCreated = 82,
    [pbr::OriginalName("EVENT_TYPE_PUBLIC_LINK_FILE_DOWNLOADED")] PublicLinkFileDownloaded = 83,
    [pbr::OriginalName("EVENT_TYPE_PUBLIC_LINK_DELETED")] PublicLinkDeleted = 84,
    [pbr::OriginalName("EVENT_TYPE_PUBLIC_LINK_ACCESSED")] PublicLinkAccessed = 85,
    [pbr::OriginalName("EVENT_TYPE_PUBLIC_LINK_FILE_VIEWED")] PublicLinkFileViewed = 86,
    [pbr::OriginalName("EVENT_TYPE_APPLICATION_LICENSE_CHANGED")] ApplicationLicenseChanged = 87,
    [pbr::OriginalName("EVENT_TYPE_CUSTOM_EVENT")] CustomEvent = 88,
    [pbr::OriginalName("EVENT_TYPE_VAULT_SETTINGS_CHANGED")] VaultSettingsChanged = 89,
    [pbr::OriginalName("EVENT_TYPE_APPLICATION_ENABLED")] ApplicationEnabled = 90,
    [pbr::OriginalName("EVENT_TYPE_APPLICATION_DISABLED")] ApplicationDisabled = 91,
    [pbr::OriginalName("EVENT_TYPE_CONFLICT_RESOLVED_IN_FAVOR_OF_INCOMING_CHANGES")] ConflictResolvedInFavorOfIncomingChanges = 92,
    [pbr::OriginalName("EVENT_TYPE_USER_GROUP_MEMBER_ADDED")] UserGroupMemberAdded = 93,
    [pbr::OriginalName("EVENT_TYPE_USER_GROUP_MEMBER_REMOVED")] UserGroupMemberRemoved = 94,
    [pbr::OriginalName("EVENT_TYPE_CONFLICT_RESOLVED_IN_FAVOR_OF_LOCAL_CHANGES")] ConflictResolvedInFavorOfLocalChanges = 95,
    [pbr::OriginalName("EVENT_TYPE_DISCARDED_CONFLICT_CHANGES_RESTORED_AS_NEW_VERSION")] DiscardedConflictChangesRestoredAsNewVersion = 96,
    [pbr::OriginalName("EVENT_TYPE_USER_MENTIONED_IN_COMMENT")] UserMentionedInComment = 97,
    [pbr::OriginalName("EVENT_TYPE_VAULT_LOGIN_ACCOUNT_ADDED")] VaultLoginAccountAdded = 98,
    [pbr::OriginalName("EVENT_TYPE_VAULT_LOGIN_ACCOUNT_CHANGED")] VaultLoginAccountChanged = 99,
    [pbr::OriginalName("EVENT_TYPE_VAULT_LOGIN_ACCOUNT_DELETED")] VaultLoginAccountDeleted = 100,
    [pbr::OriginalName("EVENT_TYPE_MULTIPLE_USER_GROUPS_DELETED")] MultipleUserGroupsDeleted = 101,
    /// <summary>
    /// 102 is the highest member; C# still lets a larger number be held in an EventType variable,
    /// and that number then matches no name, so a switch over this enum needs a default branch for
    /// it.
    /// </summary>
    [pbr::OriginalName("EVENT_TYPE_APPLICATION_UPGRADED")] ApplicationUpgraded = 102,
  }

}

#endregion Designer generated code
