/*
 * Holds the remaining event-specific payload cases of a protobuf message whose payload is a oneof,
 * plus its equality, hashing, text and write logic. All the case properties share one pair of
 * fields: data_ holds the single payload object and dataCase_ records which case it belongs to.
 * Every setter writes both fields, and every getter returns data_ only when dataCase_ names its
 * own case. Equals and GetHashCode read the same pair, so they agree on which payload counts.
 * ToString and WriteTo hand the whole message to the Google.Protobuf library for JSON rendering
 * and binary output.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using pb = global::Google.Protobuf;
namespace CyviRel {

  public sealed partial class EventTypeSpecificDataUnion : pb::IMessage<EventTypeSpecificDataUnion>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Reads and writes the EventLogCleared case through the shared data_ and dataCase_ pair, like
    /// every other case property below. Assigning a value replaces whatever case was active before.
    /// For example, if VaultCopied held a payload and EventLogCleared is then set, VaultCopied
    /// returns null afterwards.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.EventTypeSpecificDataUnion.Types.EventLogClearedData EventLogCleared {
      // The cast runs only when dataCase_ matches, so it cannot fail on a payload stored under
      // another case. A mismatch gives null rather than an exception.
      get { return dataCase_ == DataOneofCase.EventLogCleared ? (global::CyviRel.EventTypeSpecificDataUnion.Types.EventLogClearedData) data_ : null; }
      set {
        // data_ is written before dataCase_, and no getter can run between the two writes on the
        // same thread. Callers sharing one instance across threads get no locking here.
        data_ = value;
        // Assigning null clears the whole oneof, not just this case. Setting EventLogCleared =
        // null while VaultCreated is active sets data_ to null and dataCase_ to None, so
        // VaultCreated is lost as well.
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.EventLogCleared;
      }
    }

    /// <summary>
    /// VaultRestored and VaultCreated both carry a VaultBasic payload. Only dataCase_ tells them
    /// apart, so the same object can stand for either event depending on which setter stored it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.VaultBasic VaultRestored {
      // A VaultBasic stored through VaultCreated is not visible here. This getter returns null
      // because dataCase_ is VaultCreated, not VaultRestored.
      get { return dataCase_ == DataOneofCase.VaultRestored ? (global::CyviRel.VaultBasic) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.VaultRestored;
      }
    }

    /// <summary>
    /// Second of the two VaultBasic cases; its behaviour matches VaultRestored except for the case
    /// value it checks and records.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.VaultBasic VaultCreated {
      // Returns the stored VaultBasic only under the VaultCreated case. Otherwise it returns null,
      // even if data_ holds a VaultBasic placed there by VaultRestored.
      get { return dataCase_ == DataOneofCase.VaultCreated ? (global::CyviRel.VaultBasic) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.VaultCreated;
      }
    }

    /// <summary>
    /// StateTransitionSignatureSettingsAdded, Changed and Removed all share the payload type
    /// StateTransitionSignatureSettingsForEvents. Callers must read DataCase, or probe each
    /// property, to learn which of the three events a message carries.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.StateTransitionSignatureSettingsForEvents StateTransitionSignatureSettingsAdded {
      get { return dataCase_ == DataOneofCase.StateTransitionSignatureSettingsAdded ? (global::CyviRel.StateTransitionSignatureSettingsForEvents) data_ : null; }
      set {
        data_ = value;
        // Setting this case to a non-null value records StateTransitionSignatureSettingsAdded. Any
        // of the other two signature-settings cases that was active is discarded along with its
        // payload.
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.StateTransitionSignatureSettingsAdded;
      }
    }

    /// <summary>
    /// Same payload type as the Added case. Only the recorded case value differs, so moving a
    /// payload between the two means assigning it to the other property.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.StateTransitionSignatureSettingsForEvents StateTransitionSignatureSettingsChanged {
      get { return dataCase_ == DataOneofCase.StateTransitionSignatureSettingsChanged ? (global::CyviRel.StateTransitionSignatureSettingsForEvents) data_ : null; }
      set {
        data_ = value;
        // A null assignment here resets the oneof to None whatever case was active, same as every
        // other setter in this class.
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.StateTransitionSignatureSettingsChanged;
      }
    }

    /// <summary>
    /// Third case with the StateTransitionSignatureSettingsForEvents payload. Its getter yields
    /// null unless dataCase_ is exactly StateTransitionSignatureSettingsRemoved.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.StateTransitionSignatureSettingsForEvents StateTransitionSignatureSettingsRemoved {
      get { return dataCase_ == DataOneofCase.StateTransitionSignatureSettingsRemoved ? (global::CyviRel.StateTransitionSignatureSettingsForEvents) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.StateTransitionSignatureSettingsRemoved;
      }
    }

    /// <summary>
    /// Payload type is the nested VaultVariableChangedData. The case check guards its cast like
    /// every other property.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.EventTypeSpecificDataUnion.Types.VaultVariableChangedData VaultVariableChanged {
      get { return dataCase_ == DataOneofCase.VaultVariableChanged ? (global::CyviRel.EventTypeSpecificDataUnion.Types.VaultVariableChangedData) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.VaultVariableChanged;
      }
    }

    /// <summary>
    /// Holds a nested VaultCopiedData payload under the VaultCopied case. Reading it when another
    /// case is active gives null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.EventTypeSpecificDataUnion.Types.VaultCopiedData VaultCopied {
      get { return dataCase_ == DataOneofCase.VaultCopied ? (global::CyviRel.EventTypeSpecificDataUnion.Types.VaultCopiedData) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.VaultCopied;
      }
    }

    /// <summary>
    /// Carries a LicensePreventedAdvancedEventLogData payload. It follows the same one-active-case
    /// rule, so setting it drops any earlier payload.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.EventTypeSpecificDataUnion.Types.LicensePreventedAdvancedEventLogData LicensePreventedAdvancedEventLog {
      get { return dataCase_ == DataOneofCase.LicensePreventedAdvancedEventLog ? (global::CyviRel.EventTypeSpecificDataUnion.Types.LicensePreventedAdvancedEventLogData) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.LicensePreventedAdvancedEventLog;
      }
    }

    /// <summary>
    /// PublicLinkCreated, PublicLinkFileDownloaded, PublicLinkDeleted and PublicLinkAccessed each
    /// use a distinct nested payload type. Unlike the shared-type cases above, the runtime type of
    /// data_ here matches the active case one to one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.EventTypeSpecificDataUnion.Types.PublicLinkCreatedData PublicLinkCreated {
      get { return dataCase_ == DataOneofCase.PublicLinkCreated ? (global::CyviRel.EventTypeSpecificDataUnion.Types.PublicLinkCreatedData) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.PublicLinkCreated;
      }
    }

    /// <summary>
    /// Returns the PublicLinkFileDownloadedData payload only while its case is active. Otherwise it
    /// returns null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.EventTypeSpecificDataUnion.Types.PublicLinkFileDownloadedData PublicLinkFileDownloaded {
      get { return dataCase_ == DataOneofCase.PublicLinkFileDownloaded ? (global::CyviRel.EventTypeSpecificDataUnion.Types.PublicLinkFileDownloadedData) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.PublicLinkFileDownloaded;
      }
    }

    /// <summary>
    /// Reads and writes the PublicLinkDeleted case. Assigning null clears whichever case was
    /// active, not only this one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.EventTypeSpecificDataUnion.Types.PublicLinkDeletedData PublicLinkDeleted {
      get { return dataCase_ == DataOneofCase.PublicLinkDeleted ? (global::CyviRel.EventTypeSpecificDataUnion.Types.PublicLinkDeletedData) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.PublicLinkDeleted;
      }
    }

    /// <summary>
    /// Last of the public-link cases. It shares data_ with the other three, so at most one of them
    /// is non-null at a time.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.EventTypeSpecificDataUnion.Types.PublicLinkAccessedData PublicLinkAccessed {
      get { return dataCase_ == DataOneofCase.PublicLinkAccessed ? (global::CyviRel.EventTypeSpecificDataUnion.Types.PublicLinkAccessedData) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.PublicLinkAccessed;
      }
    }

    /// <summary>
    /// The conflict-resolution cases each take their own nested data type. Which one is non-null
    /// shows how a conflict was settled, as recorded by the setter used.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.EventTypeSpecificDataUnion.Types.ConflictResolvedInFavorOfIncomingChangesData ConflictResolvedInFavorOfIncomingChanges {
      get { return dataCase_ == DataOneofCase.ConflictResolvedInFavorOfIncomingChanges ? (global::CyviRel.EventTypeSpecificDataUnion.Types.ConflictResolvedInFavorOfIncomingChangesData) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.ConflictResolvedInFavorOfIncomingChanges;
      }
    }

    /// <summary>
    /// Mirror of the incoming-changes case, with a separate payload type and case value. Setting
    /// one clears the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.EventTypeSpecificDataUnion.Types.ConflictResolvedInFavorOfLocalChangesData ConflictResolvedInFavorOfLocalChanges {
      get { return dataCase_ == DataOneofCase.ConflictResolvedInFavorOfLocalChanges ? (global::CyviRel.EventTypeSpecificDataUnion.Types.ConflictResolvedInFavorOfLocalChangesData) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.ConflictResolvedInFavorOfLocalChanges;
      }
    }

    /// <summary>
    /// Stores a DiscardedConflictChangesRestoredAsNewVersionData payload. Getter and setter follow
    /// the same guard-then-cast and null-clears-all rules.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.EventTypeSpecificDataUnion.Types.DiscardedConflictChangesRestoredAsNewVersionData DiscardedConflictChangesRestoredAsNewVersion {
      get { return dataCase_ == DataOneofCase.DiscardedConflictChangesRestoredAsNewVersion ? (global::CyviRel.EventTypeSpecificDataUnion.Types.DiscardedConflictChangesRestoredAsNewVersionData) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.DiscardedConflictChangesRestoredAsNewVersion;
      }
    }

    /// <summary>
    /// Payload type is BasicDocVerInfo under the UserMentionedInComment case. The getter returns
    /// null for every other case.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.BasicDocVerInfo UserMentionedInComment {
      get { return dataCase_ == DataOneofCase.UserMentionedInComment ? (global::CyviRel.BasicDocVerInfo) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.UserMentionedInComment;
      }
    }

    /// <summary>
    /// VaultLoginAccountAdded, Changed and Deleted share BasicVaultLoginAccountInfo, so the case
    /// value alone distinguishes them. This mirrors the VaultBasic and signature-settings groups.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.BasicVaultLoginAccountInfo VaultLoginAccountAdded {
      get { return dataCase_ == DataOneofCase.VaultLoginAccountAdded ? (global::CyviRel.BasicVaultLoginAccountInfo) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.VaultLoginAccountAdded;
      }
    }

    /// <summary>
    /// Returns the BasicVaultLoginAccountInfo only when the Changed case is recorded. A payload
    /// stored through Added or Deleted reads as null here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.BasicVaultLoginAccountInfo VaultLoginAccountChanged {
      get { return dataCase_ == DataOneofCase.VaultLoginAccountChanged ? (global::CyviRel.BasicVaultLoginAccountInfo) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.VaultLoginAccountChanged;
      }
    }

    /// <summary>
    /// Final account case. Its setter, like all others, overwrites data_ and dataCase_ together, so
    /// the pair stays consistent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.BasicVaultLoginAccountInfo VaultLoginAccountDeleted {
      get { return dataCase_ == DataOneofCase.VaultLoginAccountDeleted ? (global::CyviRel.BasicVaultLoginAccountInfo) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.VaultLoginAccountDeleted;
      }
    }

    /// <summary>
    /// Exposes which case is active without casting data_. It reads None after ClearData, after a
    /// null assignment to any case property, or when no case was ever set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DataOneofCase DataCase {
      get { return dataCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearData() {
      // Resets both halves of the oneof together. A null data_ with a non-None case would make the
      // active getter return null, and Equals and GetHashCode would then treat the message as
      // holding that case with an empty payload.
      dataCase_ = DataOneofCase.None;
      data_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast turns a non-matching type into null. The typed overload then returns false for
      // it, so comparing with an unrelated object never throws.
      return Equals(other as EventTypeSpecificDataUnion);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(EventTypeSpecificDataUnion other) {
      // A null argument is never equal, which also covers the result of the failed cast in the
      // object overload.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same reference short-circuits to true without walking every case.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals returns true when both sides are null, and otherwise defers to the payload's
      // own Equals. Because at most one property per instance is non-null, these checks pass only
      // when both messages hold equal payloads under the same case, or both hold none.
      if (!object.Equals(FileAccessed, other.FileAccessed)) return false;
      if (!object.Equals(ObjectChanged, other.ObjectChanged)) return false;
      if (!object.Equals(ObjectCreated, other.ObjectCreated)) return false;
      if (!object.Equals(RolledBack, other.RolledBack)) return false;
      if (!object.Equals(CheckedOut, other.CheckedOut)) return false;
      if (!object.Equals(CheckedIn, other.CheckedIn)) return false;
      if (!object.Equals(CheckoutUndone, other.CheckoutUndone)) return false;
      if (!object.Equals(ObjectDeleted, other.ObjectDeleted)) return false;
      if (!object.Equals(ObjectVersionDestroyed, other.ObjectVersionDestroyed)) return false;
      if (!object.Equals(ObjectDestroyed, other.ObjectDestroyed)) return false;
      if (!object.Equals(LoggedIn, other.LoggedIn)) return false;
      if (!object.Equals(LoggedOut, other.LoggedOut)) return false;
      if (!object.Equals(BackupStarted, other.BackupStarted)) return false;
      if (!object.Equals(BackupCompleted, other.BackupCompleted)) return false;
      if (!object.Equals(CheckInRequested, other.CheckInRequested)) return false;
      if (!object.Equals(Assigned, other.Assigned)) return false;
      if (!object.Equals(FreeRequest, other.FreeRequest)) return false;
      if (!object.Equals(AssignedTo, other.AssignedTo)) return false;
      if (!object.Equals(CompletedBy, other.CompletedBy)) return false;
      if (!object.Equals(AssignmentApprovedBy, other.AssignmentApprovedBy)) return false;
      if (!object.Equals(AssignmentRejectedBy, other.AssignmentRejectedBy)) return false;
      if (!object.Equals(StateChanged, other.StateChanged)) return false;
      if (!object.Equals(ObjectNotification, other.ObjectNotification)) return false;
      if (!object.Equals(ObjectUndeleted, other.ObjectUndeleted)) return false;
      if (!object.Equals(UserAdded, other.UserAdded)) return false;
      if (!object.Equals(UserChanged, other.UserChanged)) return false;
      if (!object.Equals(UserDeleted, other.UserDeleted)) return false;
      if (!object.Equals(UserGroupAdded, other.UserGroupAdded)) return false;
      if (!object.Equals(UserGroupChanged, other.UserGroupChanged)) return false;
      if (!object.Equals(UserGroupDeleted, other.UserGroupDeleted)) return false;
      if (!object.Equals(EventLogExported, other.EventLogExported)) return false;
      if (!object.Equals(EventLogCleared, other.EventLogCleared)) return false;
      // For the shared-type cases such as VaultRestored and VaultCreated, equal VaultBasic objects
      // under different cases still fail here. One side's getter returns null for the case the
      // other side holds.
      if (!object.Equals(VaultRestored, other.VaultRestored)) return false;
      if (!object.Equals(VaultCreated, other.VaultCreated)) return false;
      if (!object.Equals(StateTransitionSignatureSettingsAdded, other.StateTransitionSignatureSettingsAdded)) return false;
      if (!object.Equals(StateTransitionSignatureSettingsChanged, other.StateTransitionSignatureSettingsChanged)) return false;
      if (!object.Equals(StateTransitionSignatureSettingsRemoved, other.StateTransitionSignatureSettingsRemoved)) return false;
      if (!object.Equals(VaultVariableChanged, other.VaultVariableChanged)) return false;
      if (!object.Equals(VaultCopied, other.VaultCopied)) return false;
      if (!object.Equals(LicensePreventedAdvancedEventLog, other.LicensePreventedAdvancedEventLog)) return false;
      if (!object.Equals(PublicLinkCreated, other.PublicLinkCreated)) return false;
      if (!object.Equals(PublicLinkFileDownloaded, other.PublicLinkFileDownloaded)) return false;
      if (!object.Equals(PublicLinkDeleted, other.PublicLinkDeleted)) return false;
      if (!object.Equals(PublicLinkAccessed, other.PublicLinkAccessed)) return false;
      if (!object.Equals(ConflictResolvedInFavorOfIncomingChanges, other.ConflictResolvedInFavorOfIncomingChanges)) return false;
      if (!object.Equals(ConflictResolvedInFavorOfLocalChanges, other.ConflictResolvedInFavorOfLocalChanges)) return false;
      if (!object.Equals(DiscardedConflictChangesRestoredAsNewVersion, other.DiscardedConflictChangesRestoredAsNewVersion)) return false;
      if (!object.Equals(UserMentionedInComment, other.UserMentionedInComment)) return false;
      if (!object.Equals(VaultLoginAccountAdded, other.VaultLoginAccountAdded)) return false;
      if (!object.Equals(VaultLoginAccountChanged, other.VaultLoginAccountChanged)) return false;
      if (!object.Equals(VaultLoginAccountDeleted, other.VaultLoginAccountDeleted)) return false;
      // Checked after the payloads; equality also requires that both messages record the same
      // active case.
      if (DataCase != other.DataCase) return false;
      // Fields read from the wire but not known to this message also take part. The static Equals
      // treats two null sets as equal and a null against a non-null set as unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and folds in only the active case. Messages that Equals considers equal
      // therefore hash the same.
      int hash = 1;
      // Each line hashes a payload only when its case is active. The guard matters because every
      // other getter returns null, and calling GetHashCode on that would throw.
      if (dataCase_ == DataOneofCase.FileAccessed) hash ^= FileAccessed.GetHashCode();
      if (dataCase_ == DataOneofCase.ObjectChanged) hash ^= ObjectChanged.GetHashCode();
      if (dataCase_ == DataOneofCase.ObjectCreated) hash ^= ObjectCreated.GetHashCode();
      if (dataCase_ == DataOneofCase.RolledBack) hash ^= RolledBack.GetHashCode();
      if (dataCase_ == DataOneofCase.CheckedOut) hash ^= CheckedOut.GetHashCode();
      if (dataCase_ == DataOneofCase.CheckedIn) hash ^= CheckedIn.GetHashCode();
      if (dataCase_ == DataOneofCase.CheckoutUndone) hash ^= CheckoutUndone.GetHashCode();
      if (dataCase_ == DataOneofCase.ObjectDeleted) hash ^= ObjectDeleted.GetHashCode();
      if (dataCase_ == DataOneofCase.ObjectVersionDestroyed) hash ^= ObjectVersionDestroyed.GetHashCode();
      if (dataCase_ == DataOneofCase.ObjectDestroyed) hash ^= ObjectDestroyed.GetHashCode();
      if (dataCase_ == DataOneofCase.LoggedIn) hash ^= LoggedIn.GetHashCode();
      if (dataCase_ == DataOneofCase.LoggedOut) hash ^= LoggedOut.GetHashCode();
      if (dataCase_ == DataOneofCase.BackupStarted) hash ^= BackupStarted.GetHashCode();
      if (dataCase_ == DataOneofCase.BackupCompleted) hash ^= BackupCompleted.GetHashCode();
      if (dataCase_ == DataOneofCase.CheckInRequested) hash ^= CheckInRequested.GetHashCode();
      if (dataCase_ == DataOneofCase.Assigned) hash ^= Assigned.GetHashCode();
      if (dataCase_ == DataOneofCase.FreeRequest) hash ^= FreeRequest.GetHashCode();
      if (dataCase_ == DataOneofCase.AssignedTo) hash ^= AssignedTo.GetHashCode();
      if (dataCase_ == DataOneofCase.CompletedBy) hash ^= CompletedBy.GetHashCode();
      if (dataCase_ == DataOneofCase.AssignmentApprovedBy) hash ^= AssignmentApprovedBy.GetHashCode();
      if (dataCase_ == DataOneofCase.AssignmentRejectedBy) hash ^= AssignmentRejectedBy.GetHashCode();
      if (dataCase_ == DataOneofCase.StateChanged) hash ^= StateChanged.GetHashCode();
      if (dataCase_ == DataOneofCase.ObjectNotification) hash ^= ObjectNotification.GetHashCode();
      if (dataCase_ == DataOneofCase.ObjectUndeleted) hash ^= ObjectUndeleted.GetHashCode();
      if (dataCase_ == DataOneofCase.UserAdded) hash ^= UserAdded.GetHashCode();
      if (dataCase_ == DataOneofCase.UserChanged) hash ^= UserChanged.GetHashCode();
      if (dataCase_ == DataOneofCase.UserDeleted) hash ^= UserDeleted.GetHashCode();
      if (dataCase_ == DataOneofCase.UserGroupAdded) hash ^= UserGroupAdded.GetHashCode();
      if (dataCase_ == DataOneofCase.UserGroupChanged) hash ^= UserGroupChanged.GetHashCode();
      if (dataCase_ == DataOneofCase.UserGroupDeleted) hash ^= UserGroupDeleted.GetHashCode();
      if (dataCase_ == DataOneofCase.EventLogExported) hash ^= EventLogExported.GetHashCode();
      if (dataCase_ == DataOneofCase.EventLogCleared) hash ^= EventLogCleared.GetHashCode();
      // VaultRestored and VaultCreated may hold equal VaultBasic payloads with equal payload
      // hashes. The case value XORed in after this chain usually keeps their totals apart.
      if (dataCase_ == DataOneofCase.VaultRestored) hash ^= VaultRestored.GetHashCode();
      if (dataCase_ == DataOneofCase.VaultCreated) hash ^= VaultCreated.GetHashCode();
      if (dataCase_ == DataOneofCase.StateTransitionSignatureSettingsAdded) hash ^= StateTransitionSignatureSettingsAdded.GetHashCode();
      if (dataCase_ == DataOneofCase.StateTransitionSignatureSettingsChanged) hash ^= StateTransitionSignatureSettingsChanged.GetHashCode();
      if (dataCase_ == DataOneofCase.StateTransitionSignatureSettingsRemoved) hash ^= StateTransitionSignatureSettingsRemoved.GetHashCode();
      if (dataCase_ == DataOneofCase.VaultVariableChanged) hash ^= VaultVariableChanged.GetHashCode();
      if (dataCase_ == DataOneofCase.VaultCopied) hash ^= VaultCopied.GetHashCode();
      if (dataCase_ == DataOneofCase.LicensePreventedAdvancedEventLog) hash ^= LicensePreventedAdvancedEventLog.GetHashCode();
      if (dataCase_ == DataOneofCase.PublicLinkCreated) hash ^= PublicLinkCreated.GetHashCode();
      if (dataCase_ == DataOneofCase.PublicLinkFileDownloaded) hash ^= PublicLinkFileDownloaded.GetHashCode();
      if (dataCase_ == DataOneofCase.PublicLinkDeleted) hash ^= PublicLinkDeleted.GetHashCode();
      if (dataCase_ == DataOneofCase.PublicLinkAccessed) hash ^= PublicLinkAccessed.GetHashCode();
      if (dataCase_ == DataOneofCase.ConflictResolvedInFavorOfIncomingChanges) hash ^= ConflictResolvedInFavorOfIncomingChanges.GetHashCode();
      if (dataCase_ == DataOneofCase.ConflictResolvedInFavorOfLocalChanges) hash ^= ConflictResolvedInFavorOfLocalChanges.GetHashCode();
      if (dataCase_ == DataOneofCase.DiscardedConflictChangesRestoredAsNewVersion) hash ^= DiscardedConflictChangesRestoredAsNewVersion.GetHashCode();
      if (dataCase_ == DataOneofCase.UserMentionedInComment) hash ^= UserMentionedInComment.GetHashCode();
      if (dataCase_ == DataOneofCase.VaultLoginAccountAdded) hash ^= VaultLoginAccountAdded.GetHashCode();
      if (dataCase_ == DataOneofCase.VaultLoginAccountChanged) hash ^= VaultLoginAccountChanged.GetHashCode();
      if (dataCase_ == DataOneofCase.VaultLoginAccountDeleted) hash ^= VaultLoginAccountDeleted.GetHashCode();
      // Mixing in the case number separates cases and covers the empty oneof. Worked example: with
      // dataCase_ at None, which the setters treat as the empty value, and no unknown fields, hash
      // stays 1 ^ 0 = 1.
      hash ^= (int) dataCase_;
      // Unknown fields count only when present, matching Equals, where two null sets compare
      // equal.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Delegates to the library's JsonFormatter for a JSON rendering meant for logs and
      // debugging, so the output includes whichever single case is active.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes this message's fields to the stream without a length prefix. The library's
      // buffer-based path declared through IBufferMessage does the encoding, so the active case
      // and any unknown fields are serialized there.
      output.WriteRawMessage(this);
    }
  }
}
