/*
 * Holds one event payload out of many possible kinds as a Protobuf oneof: the object field data_
 * stores the payload and dataCase_ records which member it belongs to. Each typed property reads
 * data_ only when dataCase_ names that member, and each setter writes both fields together, so
 * setting one member replaces whichever member was set before. The copy constructor, which Clone
 * uses, deep-copies only the active payload by switching on the source's case, then copies the
 * unknown fields. The field-number constants give each member its wire tag, and Descriptor ties
 * the type to entry 154 of the reflection descriptor's message list.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

#region Messages
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class EventTypeSpecificDataUnion : pb::IMessage<EventTypeSpecificDataUnion>
    , global::System.IEquatable<EventTypeSpecificDataUnion>
    , pb::IDeepCloneable<EventTypeSpecificDataUnion>
    , pb::IBufferMessage
    {
  /// <summary>
  /// Holds fields found in encoded input that match no member of this message. The copy constructor
  /// clones this set, so a copy writes out the same extra fields as its source when it is encoded
  /// again.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Returns the static _parser field. This is the MessageParser that callers and the Protobuf
  /// runtime use to read this message type from encoded bytes or streams.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<EventTypeSpecificDataUnion> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // The index 154 is a zero-based position in the file descriptor's top-level message list. If
    // messages in that list are reordered, this index must be changed to match, or reflection will
    // describe a different message.
    get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[154]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // The explicit IMessage implementation forwards to the static Descriptor. Code that holds the
    // message only through the IMessage interface therefore sees the same descriptor as code that
    // uses the concrete type.
    get { return Descriptor; }
  }

  /// <summary>
  /// Leaves data_ null. Every typed getter then returns null, because either its case check fails
  /// or it casts a null reference.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public EventTypeSpecificDataUnion() {
  }

  /// <summary>
  /// Builds an independent copy of other. It chains to this() first, then sets at most one member
  /// through that member's setter, so data_ and dataCase_ stay paired in the copy exactly as they
  /// do after any single assignment.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public EventTypeSpecificDataUnion(EventTypeSpecificDataUnion other) : this() {
    // Only the active member is copied. If other.DataCase matches none of the listed cases, for
    // example when no member was ever set, no branch runs and the copy carries no payload. Each
    // setter pairs a non-null value with its case, so in every branch the getter for the active
    // case returns the stored payload rather than null.
    switch (other.DataCase) {
      // Example: if other holds a FileAccessedData, the FileAccessed getter returns it, Clone
      // makes a deep copy, and the setter stores that copy and sets the case to FileAccessed.
      // Changing the copy's payload afterwards leaves other's payload untouched.
      case DataOneofCase.FileAccessed:
        FileAccessed = other.FileAccessed.Clone();
        break;
      // Every branch follows the same pattern as the FileAccessed branch. Several branches differ
      // only in their case label, because the members they copy share a payload type such as
      // BasicDocVerInfo, so the case label alone decides which member the copy ends up with.
      case DataOneofCase.ObjectChanged:
        ObjectChanged = other.ObjectChanged.Clone();
        break;
      case DataOneofCase.ObjectCreated:
        ObjectCreated = other.ObjectCreated.Clone();
        break;
      case DataOneofCase.RolledBack:
        RolledBack = other.RolledBack.Clone();
        break;
      case DataOneofCase.CheckedOut:
        CheckedOut = other.CheckedOut.Clone();
        break;
      case DataOneofCase.CheckedIn:
        CheckedIn = other.CheckedIn.Clone();
        break;
      case DataOneofCase.CheckoutUndone:
        CheckoutUndone = other.CheckoutUndone.Clone();
        break;
      case DataOneofCase.ObjectDeleted:
        ObjectDeleted = other.ObjectDeleted.Clone();
        break;
      case DataOneofCase.ObjectVersionDestroyed:
        ObjectVersionDestroyed = other.ObjectVersionDestroyed.Clone();
        break;
      case DataOneofCase.ObjectDestroyed:
        ObjectDestroyed = other.ObjectDestroyed.Clone();
        break;
      case DataOneofCase.LoggedIn:
        LoggedIn = other.LoggedIn.Clone();
        break;
      case DataOneofCase.LoggedOut:
        LoggedOut = other.LoggedOut.Clone();
        break;
      case DataOneofCase.BackupStarted:
        BackupStarted = other.BackupStarted.Clone();
        break;
      case DataOneofCase.BackupCompleted:
        BackupCompleted = other.BackupCompleted.Clone();
        break;
      case DataOneofCase.CheckInRequested:
        CheckInRequested = other.CheckInRequested.Clone();
        break;
      case DataOneofCase.Assigned:
        Assigned = other.Assigned.Clone();
        break;
      case DataOneofCase.FreeRequest:
        FreeRequest = other.FreeRequest.Clone();
        break;
      case DataOneofCase.AssignedTo:
        AssignedTo = other.AssignedTo.Clone();
        break;
      case DataOneofCase.CompletedBy:
        CompletedBy = other.CompletedBy.Clone();
        break;
      case DataOneofCase.AssignmentApprovedBy:
        AssignmentApprovedBy = other.AssignmentApprovedBy.Clone();
        break;
      case DataOneofCase.AssignmentRejectedBy:
        AssignmentRejectedBy = other.AssignmentRejectedBy.Clone();
        break;
      case DataOneofCase.StateChanged:
        StateChanged = other.StateChanged.Clone();
        break;
      case DataOneofCase.ObjectNotification:
        ObjectNotification = other.ObjectNotification.Clone();
        break;
      case DataOneofCase.ObjectUndeleted:
        ObjectUndeleted = other.ObjectUndeleted.Clone();
        break;
      case DataOneofCase.UserAdded:
        UserAdded = other.UserAdded.Clone();
        break;
      case DataOneofCase.UserChanged:
        UserChanged = other.UserChanged.Clone();
        break;
      case DataOneofCase.UserDeleted:
        UserDeleted = other.UserDeleted.Clone();
        break;
      case DataOneofCase.UserGroupAdded:
        UserGroupAdded = other.UserGroupAdded.Clone();
        break;
      case DataOneofCase.UserGroupChanged:
        UserGroupChanged = other.UserGroupChanged.Clone();
        break;
      case DataOneofCase.UserGroupDeleted:
        UserGroupDeleted = other.UserGroupDeleted.Clone();
        break;
      case DataOneofCase.EventLogExported:
        EventLogExported = other.EventLogExported.Clone();
        break;
      case DataOneofCase.EventLogCleared:
        EventLogCleared = other.EventLogCleared.Clone();
        break;
      case DataOneofCase.VaultRestored:
        VaultRestored = other.VaultRestored.Clone();
        break;
      case DataOneofCase.VaultCreated:
        VaultCreated = other.VaultCreated.Clone();
        break;
      case DataOneofCase.StateTransitionSignatureSettingsAdded:
        StateTransitionSignatureSettingsAdded = other.StateTransitionSignatureSettingsAdded.Clone();
        break;
      case DataOneofCase.StateTransitionSignatureSettingsChanged:
        StateTransitionSignatureSettingsChanged = other.StateTransitionSignatureSettingsChanged.Clone();
        break;
      case DataOneofCase.StateTransitionSignatureSettingsRemoved:
        StateTransitionSignatureSettingsRemoved = other.StateTransitionSignatureSettingsRemoved.Clone();
        break;
      case DataOneofCase.VaultVariableChanged:
        VaultVariableChanged = other.VaultVariableChanged.Clone();
        break;
      case DataOneofCase.VaultCopied:
        VaultCopied = other.VaultCopied.Clone();
        break;
      case DataOneofCase.LicensePreventedAdvancedEventLog:
        LicensePreventedAdvancedEventLog = other.LicensePreventedAdvancedEventLog.Clone();
        break;
      case DataOneofCase.PublicLinkCreated:
        PublicLinkCreated = other.PublicLinkCreated.Clone();
        break;
      case DataOneofCase.PublicLinkFileDownloaded:
        PublicLinkFileDownloaded = other.PublicLinkFileDownloaded.Clone();
        break;
      case DataOneofCase.PublicLinkDeleted:
        PublicLinkDeleted = other.PublicLinkDeleted.Clone();
        break;
      case DataOneofCase.PublicLinkAccessed:
        PublicLinkAccessed = other.PublicLinkAccessed.Clone();
        break;
      case DataOneofCase.ConflictResolvedInFavorOfIncomingChanges:
        ConflictResolvedInFavorOfIncomingChanges = other.ConflictResolvedInFavorOfIncomingChanges.Clone();
        break;
      case DataOneofCase.ConflictResolvedInFavorOfLocalChanges:
        ConflictResolvedInFavorOfLocalChanges = other.ConflictResolvedInFavorOfLocalChanges.Clone();
        break;
      case DataOneofCase.DiscardedConflictChangesRestoredAsNewVersion:
        DiscardedConflictChangesRestoredAsNewVersion = other.DiscardedConflictChangesRestoredAsNewVersion.Clone();
        break;
      case DataOneofCase.UserMentionedInComment:
        UserMentionedInComment = other.UserMentionedInComment.Clone();
        break;
      case DataOneofCase.VaultLoginAccountAdded:
        VaultLoginAccountAdded = other.VaultLoginAccountAdded.Clone();
        break;
      case DataOneofCase.VaultLoginAccountChanged:
        VaultLoginAccountChanged = other.VaultLoginAccountChanged.Clone();
        break;
      case DataOneofCase.VaultLoginAccountDeleted:
        VaultLoginAccountDeleted = other.VaultLoginAccountDeleted.Clone();
        break;
    }

    // This runs after the switch and copies the unknown fields whichever case was active. A copy
    // of a message with no payload still keeps the extra fields that were read into its source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public EventTypeSpecificDataUnion Clone() {
    // Delegates to the copy constructor. The returned message shares no payload object with this
    // one, which is what IDeepCloneable requires.
    return new EventTypeSpecificDataUnion(this);
  }

  /// <summary>Field number for the "FileAccessed" field.</summary>
  public const int FileAccessedFieldNumber = 1;
  /// <summary>
  /// Wire tag 1. Reading this property while another member is active returns null, not an
  /// exception.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.EventTypeSpecificDataUnion.Types.FileAccessedData FileAccessed {
    // The case check guards the cast. Without it, reading FileAccessed while data_ held another
    // payload type would throw InvalidCastException; for members that share a type, it would
    // return a payload that was stored under a different member.
    get { return dataCase_ == DataOneofCase.FileAccessed ? (global::CyviRel.EventTypeSpecificDataUnion.Types.FileAccessedData) data_ : null; }
    // data_ is written before dataCase_, and nothing in between can read them. Both assignments
    // together keep the rule that dataCase_ always describes what data_ holds.
    set {
      data_ = value;
      // Assigning null clears the whole union, not just this member. For example, when
      // ObjectChanged is active, the statement FileAccessed = null sets data_ to null and the case
      // to None, which removes the ObjectChanged payload as well.
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.FileAccessed;
    }
  }

  /// <summary>Field number for the "ObjectChanged" field.</summary>
  public const int ObjectChangedFieldNumber = 2;
  /// <summary>
  /// Wire tag 2. Setting this property discards any FileAccessed payload, because both members
  /// share data_.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.EventTypeSpecificDataUnion.Types.ObjectChangedData ObjectChanged {
    get { return dataCase_ == DataOneofCase.ObjectChanged ? (global::CyviRel.EventTypeSpecificDataUnion.Types.ObjectChangedData) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.ObjectChanged;
    }
  }

  /// <summary>Field number for the "ObjectCreated" field.</summary>
  public const int ObjectCreatedFieldNumber = 3;
  /// <summary>
  /// BasicDocVerInfo is also the payload type of CheckedOut, CheckedIn, CheckoutUndone,
  /// ObjectVersionDestroyed, AssignedTo, CompletedBy, AssignmentApprovedBy, AssignmentRejectedBy
  /// and StateChanged. Only dataCase_ tells these members apart. For example, an object stored
  /// through CheckedIn reads back as null through CheckedOut, even though data_ holds a
  /// BasicDocVerInfo.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicDocVerInfo ObjectCreated {
    get { return dataCase_ == DataOneofCase.ObjectCreated ? (global::CyviRel.BasicDocVerInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.ObjectCreated;
    }
  }

  /// <summary>Field number for the "RolledBack" field.</summary>
  public const int RolledBackFieldNumber = 4;
  /// <summary>
  /// Wire tag 4, with its own nested payload type. Its getter returns null unless RolledBack was
  /// the last member set with a non-null value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.EventTypeSpecificDataUnion.Types.RolledBackData RolledBack {
    get { return dataCase_ == DataOneofCase.RolledBack ? (global::CyviRel.EventTypeSpecificDataUnion.Types.RolledBackData) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.RolledBack;
    }
  }

  /// <summary>Field number for the "CheckedOut" field.</summary>
  public const int CheckedOutFieldNumber = 5;
  /// <summary>
  /// Wire tag 5. It has the same payload type as ObjectCreated, so assigning the same object here
  /// instead of there changes only the recorded case and the wire tag used.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicDocVerInfo CheckedOut {
    get { return dataCase_ == DataOneofCase.CheckedOut ? (global::CyviRel.BasicDocVerInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.CheckedOut;
    }
  }

  /// <summary>Field number for the "CheckedIn" field.</summary>
  public const int CheckedInFieldNumber = 6;
  /// <summary>
  /// Wire tag 6. If a BasicDocVerInfo is assigned here and then to CheckedOut, data_ keeps the
  /// object but the case moves to CheckedOut, so CheckedIn reads null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicDocVerInfo CheckedIn {
    get { return dataCase_ == DataOneofCase.CheckedIn ? (global::CyviRel.BasicDocVerInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.CheckedIn;
    }
  }

  /// <summary>Field number for the "CheckoutUndone" field.</summary>
  public const int CheckoutUndoneFieldNumber = 7;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicDocVerInfo CheckoutUndone {
    get { return dataCase_ == DataOneofCase.CheckoutUndone ? (global::CyviRel.BasicDocVerInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.CheckoutUndone;
    }
  }

  /// <summary>Field number for the "ObjectDeleted" field.</summary>
  public const int ObjectDeletedFieldNumber = 8;
  /// <summary>
  /// BasicDocInfo is also the payload type of ObjectDestroyed, CheckInRequested and
  /// ObjectUndeleted. These members hold document information without the version type used by the
  /// BasicDocVerInfo members.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicDocInfo ObjectDeleted {
    get { return dataCase_ == DataOneofCase.ObjectDeleted ? (global::CyviRel.BasicDocInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.ObjectDeleted;
    }
  }

  /// <summary>Field number for the "ObjectVersionDestroyed" field.</summary>
  public const int ObjectVersionDestroyedFieldNumber = 9;
  /// <summary>
  /// The payload type here is BasicDocVerInfo, whereas ObjectDestroyed below uses BasicDocInfo.
  /// Moving a payload between these two members therefore needs a different object, not just a
  /// different property.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicDocVerInfo ObjectVersionDestroyed {
    get { return dataCase_ == DataOneofCase.ObjectVersionDestroyed ? (global::CyviRel.BasicDocVerInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.ObjectVersionDestroyed;
    }
  }

  /// <summary>Field number for the "ObjectDestroyed" field.</summary>
  public const int ObjectDestroyedFieldNumber = 10;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicDocInfo ObjectDestroyed {
    get { return dataCase_ == DataOneofCase.ObjectDestroyed ? (global::CyviRel.BasicDocInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.ObjectDestroyed;
    }
  }

  /// <summary>Field number for the "LoggedIn" field.</summary>
  public const int LoggedInFieldNumber = 11;
  /// <summary>
  /// Wire tag 11, with a payload type nested under EventTypeSpecificDataUnion.Types. LoggedOut at
  /// tag 12 uses its own separate nested type.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.EventTypeSpecificDataUnion.Types.LoggedInData LoggedIn {
    get { return dataCase_ == DataOneofCase.LoggedIn ? (global::CyviRel.EventTypeSpecificDataUnion.Types.LoggedInData) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.LoggedIn;
    }
  }

  /// <summary>Field number for the "LoggedOut" field.</summary>
  public const int LoggedOutFieldNumber = 12;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.EventTypeSpecificDataUnion.Types.LoggedOutData LoggedOut {
    get { return dataCase_ == DataOneofCase.LoggedOut ? (global::CyviRel.EventTypeSpecificDataUnion.Types.LoggedOutData) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.LoggedOut;
    }
  }

  /// <summary>Field number for the "BackupStarted" field.</summary>
  public const int BackupStartedFieldNumber = 13;
  /// <summary>
  /// Wire tags 13 and 14 each have their own nested payload type. BackupStarted and BackupCompleted
  /// can never be set at the same time on one message.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.EventTypeSpecificDataUnion.Types.BackupStartedData BackupStarted {
    get { return dataCase_ == DataOneofCase.BackupStarted ? (global::CyviRel.EventTypeSpecificDataUnion.Types.BackupStartedData) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.BackupStarted;
    }
  }

  /// <summary>Field number for the "BackupCompleted" field.</summary>
  public const int BackupCompletedFieldNumber = 14;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.EventTypeSpecificDataUnion.Types.BackupCompletedData BackupCompleted {
    get { return dataCase_ == DataOneofCase.BackupCompleted ? (global::CyviRel.EventTypeSpecificDataUnion.Types.BackupCompletedData) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.BackupCompleted;
    }
  }

  /// <summary>Field number for the "CheckInRequested" field.</summary>
  public const int CheckInRequestedFieldNumber = 15;
  /// <summary>
  /// Wire tag 15, with the same BasicDocInfo payload type as ObjectDeleted. The active case is the
  /// only record of which of these events the payload describes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicDocInfo CheckInRequested {
    get { return dataCase_ == DataOneofCase.CheckInRequested ? (global::CyviRel.BasicDocInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.CheckInRequested;
    }
  }

  /// <summary>Field number for the "Assigned" field.</summary>
  public const int AssignedFieldNumber = 16;
  /// <summary>
  /// Wire tags 16 and 17 use nested payload types, while AssignedTo and CompletedBy after them use
  /// BasicDocVerInfo. Only one of these four members can be held at a time.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.EventTypeSpecificDataUnion.Types.AssignedData Assigned {
    get { return dataCase_ == DataOneofCase.Assigned ? (global::CyviRel.EventTypeSpecificDataUnion.Types.AssignedData) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.Assigned;
    }
  }

  /// <summary>Field number for the "FreeRequest" field.</summary>
  public const int FreeRequestFieldNumber = 17;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.EventTypeSpecificDataUnion.Types.FreeRequestData FreeRequest {
    get { return dataCase_ == DataOneofCase.FreeRequest ? (global::CyviRel.EventTypeSpecificDataUnion.Types.FreeRequestData) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.FreeRequest;
    }
  }

  /// <summary>Field number for the "AssignedTo" field.</summary>
  public const int AssignedToFieldNumber = 18;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicDocVerInfo AssignedTo {
    get { return dataCase_ == DataOneofCase.AssignedTo ? (global::CyviRel.BasicDocVerInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.AssignedTo;
    }
  }

  /// <summary>Field number for the "CompletedBy" field.</summary>
  public const int CompletedByFieldNumber = 19;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicDocVerInfo CompletedBy {
    get { return dataCase_ == DataOneofCase.CompletedBy ? (global::CyviRel.BasicDocVerInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.CompletedBy;
    }
  }

  /// <summary>Field number for the "AssignmentApprovedBy" field.</summary>
  public const int AssignmentApprovedByFieldNumber = 77;
  /// <summary>
  /// Wire tag 77 is declared between tags 19 and 20. The order of declaration does not need to
  /// follow numeric order, but each number must stay unique and unchanged, because it is the tag
  /// stored in already-encoded data.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicDocVerInfo AssignmentApprovedBy {
    get { return dataCase_ == DataOneofCase.AssignmentApprovedBy ? (global::CyviRel.BasicDocVerInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.AssignmentApprovedBy;
    }
  }

  /// <summary>Field number for the "AssignmentRejectedBy" field.</summary>
  public const int AssignmentRejectedByFieldNumber = 78;
  /// <summary>
  /// Wire tag 78 follows AssignmentApprovedBy at 77. Both have the same BasicDocVerInfo payload
  /// type, so approval and rejection are told apart only by the case.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicDocVerInfo AssignmentRejectedBy {
    get { return dataCase_ == DataOneofCase.AssignmentRejectedBy ? (global::CyviRel.BasicDocVerInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.AssignmentRejectedBy;
    }
  }

  /// <summary>Field number for the "StateChanged" field.</summary>
  public const int StateChangedFieldNumber = 20;
  /// <summary>
  /// Wire tag 20. This is another BasicDocVerInfo member; its getter returns null while any of the
  /// other members of that type is active.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicDocVerInfo StateChanged {
    get { return dataCase_ == DataOneofCase.StateChanged ? (global::CyviRel.BasicDocVerInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.StateChanged;
    }
  }

  /// <summary>Field number for the "ObjectNotification" field.</summary>
  public const int ObjectNotificationFieldNumber = 21;
  /// <summary>
  /// Wire tag 21, with its own nested payload type. This member comes before ObjectUndeleted, which
  /// goes back to the shared BasicDocInfo type.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.EventTypeSpecificDataUnion.Types.ObjectNotificationData ObjectNotification {
    get { return dataCase_ == DataOneofCase.ObjectNotification ? (global::CyviRel.EventTypeSpecificDataUnion.Types.ObjectNotificationData) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.ObjectNotification;
    }
  }

  /// <summary>Field number for the "ObjectUndeleted" field.</summary>
  public const int ObjectUndeletedFieldNumber = 22;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicDocInfo ObjectUndeleted {
    get { return dataCase_ == DataOneofCase.ObjectUndeleted ? (global::CyviRel.BasicDocInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.ObjectUndeleted;
    }
  }

  /// <summary>Field number for the "UserAdded" field.</summary>
  public const int UserAddedFieldNumber = 23;
  /// <summary>
  /// BasicUserAccountInfo is shared by UserAdded, UserChanged and UserDeleted at tags 23 to 25. The
  /// active case records which of these actions the account payload describes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicUserAccountInfo UserAdded {
    get { return dataCase_ == DataOneofCase.UserAdded ? (global::CyviRel.BasicUserAccountInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.UserAdded;
    }
  }

  /// <summary>Field number for the "UserChanged" field.</summary>
  public const int UserChangedFieldNumber = 24;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicUserAccountInfo UserChanged {
    get { return dataCase_ == DataOneofCase.UserChanged ? (global::CyviRel.BasicUserAccountInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.UserChanged;
    }
  }

  /// <summary>Field number for the "UserDeleted" field.</summary>
  public const int UserDeletedFieldNumber = 25;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicUserAccountInfo UserDeleted {
    get { return dataCase_ == DataOneofCase.UserDeleted ? (global::CyviRel.BasicUserAccountInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.UserDeleted;
    }
  }

  /// <summary>Field number for the "UserGroupAdded" field.</summary>
  public const int UserGroupAddedFieldNumber = 26;
  /// <summary>
  /// BasicUserGroupInfo is shared by UserGroupAdded, UserGroupChanged and UserGroupDeleted at tags
  /// 26 to 28. These follow the same pattern as the user-account members.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicUserGroupInfo UserGroupAdded {
    get { return dataCase_ == DataOneofCase.UserGroupAdded ? (global::CyviRel.BasicUserGroupInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.UserGroupAdded;
    }
  }

  /// <summary>Field number for the "UserGroupChanged" field.</summary>
  public const int UserGroupChangedFieldNumber = 27;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicUserGroupInfo UserGroupChanged {
    get { return dataCase_ == DataOneofCase.UserGroupChanged ? (global::CyviRel.BasicUserGroupInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.UserGroupChanged;
    }
  }

  /// <summary>Field number for the "UserGroupDeleted" field.</summary>
  public const int UserGroupDeletedFieldNumber = 28;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.BasicUserGroupInfo UserGroupDeleted {
    get { return dataCase_ == DataOneofCase.UserGroupDeleted ? (global::CyviRel.BasicUserGroupInfo) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.UserGroupDeleted;
    }
  }

  /// <summary>Field number for the "EventLogExported" field.</summary>
  public const int EventLogExportedFieldNumber = 30;
  /// <summary>
  /// Wire tag 30 follows UserGroupDeleted at 28, and no member here uses 29. In the constants
  /// below, the numbers jump from 39 to 82, from 85 to 92, and from 92 to 95, so a tag cannot be
  /// worked out from a member's position in this list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.EventTypeSpecificDataUnion.Types.EventLogExportedData EventLogExported {
    get { return dataCase_ == DataOneofCase.EventLogExported ? (global::CyviRel.EventTypeSpecificDataUnion.Types.EventLogExportedData) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.EventLogExported;
    }
  }

  /// <summary>Field number for the "EventLogCleared" field.</summary>
  public const int EventLogClearedFieldNumber = 31;
  /// <summary>Field number for the "VaultRestored" field.</summary>
  public const int VaultRestoredFieldNumber = 32;
  /// <summary>Field number for the "VaultCreated" field.</summary>
  public const int VaultCreatedFieldNumber = 33;
  /// <summary>Field number for the "StateTransitionSignatureSettingsAdded" field.</summary>
  public const int StateTransitionSignatureSettingsAddedFieldNumber = 34;
  /// <summary>Field number for the "StateTransitionSignatureSettingsChanged" field.</summary>
  public const int StateTransitionSignatureSettingsChangedFieldNumber = 35;
  /// <summary>Field number for the "StateTransitionSignatureSettingsRemoved" field.</summary>
  public const int StateTransitionSignatureSettingsRemovedFieldNumber = 36;
  /// <summary>Field number for the "VaultVariableChanged" field.</summary>
  public const int VaultVariableChangedFieldNumber = 37;
  /// <summary>Field number for the "VaultCopied" field.</summary>
  public const int VaultCopiedFieldNumber = 38;
  /// <summary>Field number for the "LicensePreventedAdvancedEventLog" field.</summary>
  public const int LicensePreventedAdvancedEventLogFieldNumber = 39;
  /// <summary>Field number for the "PublicLinkCreated" field.</summary>
  public const int PublicLinkCreatedFieldNumber = 82;
  /// <summary>Field number for the "PublicLinkFileDownloaded" field.</summary>
  public const int PublicLinkFileDownloadedFieldNumber = 83;
  /// <summary>Field number for the "PublicLinkDeleted" field.</summary>
  public const int PublicLinkDeletedFieldNumber = 84;
  /// <summary>Field number for the "PublicLinkAccessed" field.</summary>
  public const int PublicLinkAccessedFieldNumber = 85;
  /// <summary>Field number for the "ConflictResolvedInFavorOfIncomingChanges" field.</summary>
  public const int ConflictResolvedInFavorOfIncomingChangesFieldNumber = 92;
  /// <summary>Field number for the "ConflictResolvedInFavorOfLocalChanges" field.</summary>
  public const int ConflictResolvedInFavorOfLocalChangesFieldNumber = 95;
  /// <summary>Field number for the "DiscardedConflictChangesRestoredAsNewVersion" field.</summary>
  public const int DiscardedConflictChangesRestoredAsNewVersionFieldNumber = 96;
  /// <summary>Field number for the "UserMentionedInComment" field.</summary>
  public const int UserMentionedInCommentFieldNumber = 97;
  /// <summary>Field number for the "VaultLoginAccountAdded" field.</summary>
  public const int VaultLoginAccountAddedFieldNumber = 98;
  /// <summary>Field number for the "VaultLoginAccountChanged" field.</summary>
  public const int VaultLoginAccountChangedFieldNumber = 99;
  /// <summary>Field number for the "VaultLoginAccountDeleted" field.</summary>
  public const int VaultLoginAccountDeletedFieldNumber = 100;

  /// <summary>
  /// The object type is needed because the members have unrelated payload types. The value means
  /// nothing without dataCase_, and the typed getters cast it only after checking that case.
  /// </summary>
  private object data_;
  /// <summary>
  /// Records which member data_ belongs to. Every setter writes it in the same step as data_, and
  /// it falls back to None whenever a null value is assigned to any member.
  /// </summary>
  private DataOneofCase dataCase_;
}

#endregion

}

#endregion Designer generated code
