/*
 * Merges one event payload message into another, where the payload is a protobuf oneof that holds
 * at most one of many event-specific submessages at a time. The in-memory merge looks at which
 * case the source has set. It then makes sure this instance holds a submessage of that same case
 * and merges the source's submessage into it field by field. Fields the schema does not describe
 * are combined afterwards. The stream overload does not walk the cases itself; it hands this
 * instance to the protobuf parser, which fills it in from encoded bytes.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

#region Messages
public sealed partial class EventTypeSpecificDataUnion : pb::IMessage<EventTypeSpecificDataUnion>
    , pb::IBufferMessage
{
  /// <summary>
  /// Combines another payload into this one in place, following protobuf merge rules for a oneof.
  /// If both sides hold the same case, the existing submessage is kept and merged, so its fields
  /// are updated and not replaced wholesale. If the cases differ, this instance moves to the
  /// source's case and the old payload is dropped.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(EventTypeSpecificDataUnion other) {
    // A null source leaves the message unchanged, unknown fields included, so a merge from null
    // never throws.
    if (other == null) {
      return;
    }
    // The switch has no default branch. When the source's case is None, nothing in the oneof is
    // touched and any case already held here stays as it was.
    switch (other.DataCase) {
    case DataOneofCase.FileAccessed:
      // In protobuf's generated oneof accessors, a case's getter returns null unless that case is
      // the active one. So this check builds a fresh submessage both when the oneof is empty and
      // when it holds a different case. For example, if this instance holds LoggedIn and the
      // source holds FileAccessed, the FileAccessed getter yields null, a new FileAccessedData is
      // assigned, and the LoggedIn data is gone.
      if (FileAccessed == null) {
        FileAccessed = new global::CyviRel.EventTypeSpecificDataUnion.Types.FileAccessedData();
      }
      // The merge runs on the local submessage, not on the source's object. The source's
      // submessage is therefore not shared with this instance, and later changes to one do not
      // show up in the other through this path.
      FileAccessed.MergeFrom(other.FileAccessed);
      break;
    case DataOneofCase.ObjectChanged:
      if (ObjectChanged == null) {
        ObjectChanged = new global::CyviRel.EventTypeSpecificDataUnion.Types.ObjectChangedData();
      }
      ObjectChanged.MergeFrom(other.ObjectChanged);
      break;
    // Several cases use the same payload type, such as BasicDocVerInfo here and for CheckedOut,
    // CheckedIn, AssignedTo and StateChanged. Which event occurred is therefore told by DataCase
    // and not by the runtime type of the payload. Any new case needs its own branch even when it
    // reuses an existing type.
    case DataOneofCase.ObjectCreated:
      if (ObjectCreated == null) {
        ObjectCreated = new global::CyviRel.BasicDocVerInfo();
      }
      ObjectCreated.MergeFrom(other.ObjectCreated);
      break;
    case DataOneofCase.RolledBack:
      if (RolledBack == null) {
        RolledBack = new global::CyviRel.EventTypeSpecificDataUnion.Types.RolledBackData();
      }
      RolledBack.MergeFrom(other.RolledBack);
      break;
    case DataOneofCase.CheckedOut:
      if (CheckedOut == null) {
        CheckedOut = new global::CyviRel.BasicDocVerInfo();
      }
      CheckedOut.MergeFrom(other.CheckedOut);
      break;
    case DataOneofCase.CheckedIn:
      if (CheckedIn == null) {
        CheckedIn = new global::CyviRel.BasicDocVerInfo();
      }
      CheckedIn.MergeFrom(other.CheckedIn);
      break;
    case DataOneofCase.CheckoutUndone:
      if (CheckoutUndone == null) {
        CheckoutUndone = new global::CyviRel.BasicDocVerInfo();
      }
      CheckoutUndone.MergeFrom(other.CheckoutUndone);
      break;
    // Deletion, destruction, undeletion and check-in requests carry BasicDocInfo, while the
    // version-specific cases above carry BasicDocVerInfo. A merge never converts between the two,
    // because each branch creates and merges only the type its own case declares.
    case DataOneofCase.ObjectDeleted:
      if (ObjectDeleted == null) {
        ObjectDeleted = new global::CyviRel.BasicDocInfo();
      }
      ObjectDeleted.MergeFrom(other.ObjectDeleted);
      break;
    case DataOneofCase.ObjectVersionDestroyed:
      if (ObjectVersionDestroyed == null) {
        ObjectVersionDestroyed = new global::CyviRel.BasicDocVerInfo();
      }
      ObjectVersionDestroyed.MergeFrom(other.ObjectVersionDestroyed);
      break;
    case DataOneofCase.ObjectDestroyed:
      if (ObjectDestroyed == null) {
        ObjectDestroyed = new global::CyviRel.BasicDocInfo();
      }
      ObjectDestroyed.MergeFrom(other.ObjectDestroyed);
      break;
    // Login, logout, backup and assignment events carry their own nested types under
    // EventTypeSpecificDataUnion.Types, unlike the shared document info types used by the cases
    // above.
    case DataOneofCase.LoggedIn:
      if (LoggedIn == null) {
        LoggedIn = new global::CyviRel.EventTypeSpecificDataUnion.Types.LoggedInData();
      }
      LoggedIn.MergeFrom(other.LoggedIn);
      break;
    case DataOneofCase.LoggedOut:
      if (LoggedOut == null) {
        LoggedOut = new global::CyviRel.EventTypeSpecificDataUnion.Types.LoggedOutData();
      }
      LoggedOut.MergeFrom(other.LoggedOut);
      break;
    case DataOneofCase.BackupStarted:
      if (BackupStarted == null) {
        BackupStarted = new global::CyviRel.EventTypeSpecificDataUnion.Types.BackupStartedData();
      }
      BackupStarted.MergeFrom(other.BackupStarted);
      break;
    case DataOneofCase.BackupCompleted:
      if (BackupCompleted == null) {
        BackupCompleted = new global::CyviRel.EventTypeSpecificDataUnion.Types.BackupCompletedData();
      }
      BackupCompleted.MergeFrom(other.BackupCompleted);
      break;
    case DataOneofCase.CheckInRequested:
      if (CheckInRequested == null) {
        CheckInRequested = new global::CyviRel.BasicDocInfo();
      }
      CheckInRequested.MergeFrom(other.CheckInRequested);
      break;
    case DataOneofCase.Assigned:
      if (Assigned == null) {
        Assigned = new global::CyviRel.EventTypeSpecificDataUnion.Types.AssignedData();
      }
      Assigned.MergeFrom(other.Assigned);
      break;
    case DataOneofCase.FreeRequest:
      if (FreeRequest == null) {
        FreeRequest = new global::CyviRel.EventTypeSpecificDataUnion.Types.FreeRequestData();
      }
      FreeRequest.MergeFrom(other.FreeRequest);
      break;
    case DataOneofCase.AssignedTo:
      if (AssignedTo == null) {
        AssignedTo = new global::CyviRel.BasicDocVerInfo();
      }
      AssignedTo.MergeFrom(other.AssignedTo);
      break;
    case DataOneofCase.CompletedBy:
      if (CompletedBy == null) {
        CompletedBy = new global::CyviRel.BasicDocVerInfo();
      }
      CompletedBy.MergeFrom(other.CompletedBy);
      break;
    case DataOneofCase.AssignmentApprovedBy:
      if (AssignmentApprovedBy == null) {
        AssignmentApprovedBy = new global::CyviRel.BasicDocVerInfo();
      }
      AssignmentApprovedBy.MergeFrom(other.AssignmentApprovedBy);
      break;
    case DataOneofCase.AssignmentRejectedBy:
      if (AssignmentRejectedBy == null) {
        AssignmentRejectedBy = new global::CyviRel.BasicDocVerInfo();
      }
      AssignmentRejectedBy.MergeFrom(other.AssignmentRejectedBy);
      break;
    case DataOneofCase.StateChanged:
      if (StateChanged == null) {
        StateChanged = new global::CyviRel.BasicDocVerInfo();
      }
      StateChanged.MergeFrom(other.StateChanged);
      break;
    case DataOneofCase.ObjectNotification:
      if (ObjectNotification == null) {
        ObjectNotification = new global::CyviRel.EventTypeSpecificDataUnion.Types.ObjectNotificationData();
      }
      ObjectNotification.MergeFrom(other.ObjectNotification);
      break;
    case DataOneofCase.ObjectUndeleted:
      if (ObjectUndeleted == null) {
        ObjectUndeleted = new global::CyviRel.BasicDocInfo();
      }
      ObjectUndeleted.MergeFrom(other.ObjectUndeleted);
      break;
    // The user cases use BasicUserAccountInfo and the group cases below use BasicUserGroupInfo.
    // When both sides hold UserChanged, the target's existing account info is merged with the
    // source's, so fields the source leaves at default keep their current values.
    case DataOneofCase.UserAdded:
      if (UserAdded == null) {
        UserAdded = new global::CyviRel.BasicUserAccountInfo();
      }
      UserAdded.MergeFrom(other.UserAdded);
      break;
    case DataOneofCase.UserChanged:
      if (UserChanged == null) {
        UserChanged = new global::CyviRel.BasicUserAccountInfo();
      }
      UserChanged.MergeFrom(other.UserChanged);
      break;
    case DataOneofCase.UserDeleted:
      if (UserDeleted == null) {
        UserDeleted = new global::CyviRel.BasicUserAccountInfo();
      }
      UserDeleted.MergeFrom(other.UserDeleted);
      break;
    case DataOneofCase.UserGroupAdded:
      if (UserGroupAdded == null) {
        UserGroupAdded = new global::CyviRel.BasicUserGroupInfo();
      }
      UserGroupAdded.MergeFrom(other.UserGroupAdded);
      break;
    case DataOneofCase.UserGroupChanged:
      if (UserGroupChanged == null) {
        UserGroupChanged = new global::CyviRel.BasicUserGroupInfo();
      }
      UserGroupChanged.MergeFrom(other.UserGroupChanged);
      break;
    case DataOneofCase.UserGroupDeleted:
      if (UserGroupDeleted == null) {
        UserGroupDeleted = new global::CyviRel.BasicUserGroupInfo();
      }
      UserGroupDeleted.MergeFrom(other.UserGroupDeleted);
      break;
    case DataOneofCase.EventLogExported:
      if (EventLogExported == null) {
        EventLogExported = new global::CyviRel.EventTypeSpecificDataUnion.Types.EventLogExportedData();
      }
      EventLogExported.MergeFrom(other.EventLogExported);
      break;
    case DataOneofCase.EventLogCleared:
      if (EventLogCleared == null) {
        EventLogCleared = new global::CyviRel.EventTypeSpecificDataUnion.Types.EventLogClearedData();
      }
      EventLogCleared.MergeFrom(other.EventLogCleared);
      break;
    // VaultRestored and VaultCreated both use VaultBasic. As elsewhere, only the branch matching
    // the source's case runs, so a restored payload is never merged into a created one.
    case DataOneofCase.VaultRestored:
      if (VaultRestored == null) {
        VaultRestored = new global::CyviRel.VaultBasic();
      }
      VaultRestored.MergeFrom(other.VaultRestored);
      break;
    case DataOneofCase.VaultCreated:
      if (VaultCreated == null) {
        VaultCreated = new global::CyviRel.VaultBasic();
      }
      VaultCreated.MergeFrom(other.VaultCreated);
      break;
    // The three signature-settings cases share StateTransitionSignatureSettingsForEvents. Added,
    // Changed and Removed differ only in the case that is set.
    case DataOneofCase.StateTransitionSignatureSettingsAdded:
      if (StateTransitionSignatureSettingsAdded == null) {
        StateTransitionSignatureSettingsAdded = new global::CyviRel.StateTransitionSignatureSettingsForEvents();
      }
      StateTransitionSignatureSettingsAdded.MergeFrom(other.StateTransitionSignatureSettingsAdded);
      break;
    case DataOneofCase.StateTransitionSignatureSettingsChanged:
      if (StateTransitionSignatureSettingsChanged == null) {
        StateTransitionSignatureSettingsChanged = new global::CyviRel.StateTransitionSignatureSettingsForEvents();
      }
      StateTransitionSignatureSettingsChanged.MergeFrom(other.StateTransitionSignatureSettingsChanged);
      break;
    case DataOneofCase.StateTransitionSignatureSettingsRemoved:
      if (StateTransitionSignatureSettingsRemoved == null) {
        StateTransitionSignatureSettingsRemoved = new global::CyviRel.StateTransitionSignatureSettingsForEvents();
      }
      StateTransitionSignatureSettingsRemoved.MergeFrom(other.StateTransitionSignatureSettingsRemoved);
      break;
    case DataOneofCase.VaultVariableChanged:
      if (VaultVariableChanged == null) {
        VaultVariableChanged = new global::CyviRel.EventTypeSpecificDataUnion.Types.VaultVariableChangedData();
      }
      VaultVariableChanged.MergeFrom(other.VaultVariableChanged);
      break;
    case DataOneofCase.VaultCopied:
      if (VaultCopied == null) {
        VaultCopied = new global::CyviRel.EventTypeSpecificDataUnion.Types.VaultCopiedData();
      }
      VaultCopied.MergeFrom(other.VaultCopied);
      break;
    case DataOneofCase.LicensePreventedAdvancedEventLog:
      if (LicensePreventedAdvancedEventLog == null) {
        LicensePreventedAdvancedEventLog = new global::CyviRel.EventTypeSpecificDataUnion.Types.LicensePreventedAdvancedEventLogData();
      }
      LicensePreventedAdvancedEventLog.MergeFrom(other.LicensePreventedAdvancedEventLog);
      break;
    case DataOneofCase.PublicLinkCreated:
      if (PublicLinkCreated == null) {
        PublicLinkCreated = new global::CyviRel.EventTypeSpecificDataUnion.Types.PublicLinkCreatedData();
      }
      PublicLinkCreated.MergeFrom(other.PublicLinkCreated);
      break;
    case DataOneofCase.PublicLinkFileDownloaded:
      if (PublicLinkFileDownloaded == null) {
        PublicLinkFileDownloaded = new global::CyviRel.EventTypeSpecificDataUnion.Types.PublicLinkFileDownloadedData();
      }
      PublicLinkFileDownloaded.MergeFrom(other.PublicLinkFileDownloaded);
      break;
    case DataOneofCase.PublicLinkDeleted:
      if (PublicLinkDeleted == null) {
        PublicLinkDeleted = new global::CyviRel.EventTypeSpecificDataUnion.Types.PublicLinkDeletedData();
      }
      PublicLinkDeleted.MergeFrom(other.PublicLinkDeleted);
      break;
    case DataOneofCase.PublicLinkAccessed:
      if (PublicLinkAccessed == null) {
        PublicLinkAccessed = new global::CyviRel.EventTypeSpecificDataUnion.Types.PublicLinkAccessedData();
      }
      PublicLinkAccessed.MergeFrom(other.PublicLinkAccessed);
      break;
    // The conflict-resolution cases each have a distinct nested data type. A merge between, say,
    // the incoming-changes case and the local-changes case replaces the payload and does not
    // combine them.
    case DataOneofCase.ConflictResolvedInFavorOfIncomingChanges:
      if (ConflictResolvedInFavorOfIncomingChanges == null) {
        ConflictResolvedInFavorOfIncomingChanges = new global::CyviRel.EventTypeSpecificDataUnion.Types.ConflictResolvedInFavorOfIncomingChangesData();
      }
      ConflictResolvedInFavorOfIncomingChanges.MergeFrom(other.ConflictResolvedInFavorOfIncomingChanges);
      break;
    case DataOneofCase.ConflictResolvedInFavorOfLocalChanges:
      if (ConflictResolvedInFavorOfLocalChanges == null) {
        ConflictResolvedInFavorOfLocalChanges = new global::CyviRel.EventTypeSpecificDataUnion.Types.ConflictResolvedInFavorOfLocalChangesData();
      }
      ConflictResolvedInFavorOfLocalChanges.MergeFrom(other.ConflictResolvedInFavorOfLocalChanges);
      break;
    case DataOneofCase.DiscardedConflictChangesRestoredAsNewVersion:
      if (DiscardedConflictChangesRestoredAsNewVersion == null) {
        DiscardedConflictChangesRestoredAsNewVersion = new global::CyviRel.EventTypeSpecificDataUnion.Types.DiscardedConflictChangesRestoredAsNewVersionData();
      }
      DiscardedConflictChangesRestoredAsNewVersion.MergeFrom(other.DiscardedConflictChangesRestoredAsNewVersion);
      break;
    case DataOneofCase.UserMentionedInComment:
      if (UserMentionedInComment == null) {
        UserMentionedInComment = new global::CyviRel.BasicDocVerInfo();
      }
      UserMentionedInComment.MergeFrom(other.UserMentionedInComment);
      break;
    // The last group covers vault login accounts with BasicVaultLoginAccountInfo. A new case added
    // to the oneof must also get a branch in this switch, or merging a source with that case would
    // skip its payload and copy only unknown fields.
    case DataOneofCase.VaultLoginAccountAdded:
      if (VaultLoginAccountAdded == null) {
        VaultLoginAccountAdded = new global::CyviRel.BasicVaultLoginAccountInfo();
      }
      VaultLoginAccountAdded.MergeFrom(other.VaultLoginAccountAdded);
      break;
    case DataOneofCase.VaultLoginAccountChanged:
      if (VaultLoginAccountChanged == null) {
        VaultLoginAccountChanged = new global::CyviRel.BasicVaultLoginAccountInfo();
      }
      VaultLoginAccountChanged.MergeFrom(other.VaultLoginAccountChanged);
      break;
    case DataOneofCase.VaultLoginAccountDeleted:
      if (VaultLoginAccountDeleted == null) {
        VaultLoginAccountDeleted = new global::CyviRel.BasicVaultLoginAccountInfo();
      }
      VaultLoginAccountDeleted.MergeFrom(other.VaultLoginAccountDeleted);
      break;
    }

    // Runs after the switch and for every non-null source, including one whose case is None. This
    // way data for fields the schema does not know is carried forward and combined with what this
    // instance already held. The library returns a combined set, which may be null when neither
    // side has any unknown fields.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Merges encoded protobuf data from a stream into this instance instead of from another object.
  /// Values read from the stream are applied on top of the current state under the same oneof rules
  /// as the object merge.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Hands parsing to the library's buffer-based reader, which calls back into this type's
    // IBufferMessage implementation to read each field. Malformed input surfaces as an exception
    // from the library, and this method adds no handling of its own.
    input.ReadRawMessage(this);
  }
}

#endregion

}

#endregion Designer generated code
