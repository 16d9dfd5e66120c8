/*
 * Serializes the one payload that is set in a protobuf oneof union of event-specific data into the
 * protobuf wire format, and computes how many bytes that takes. Both methods read the shared
 * dataCase_ field, which names the single payload currently set. As a result, at most one union
 * field and any preserved unknown fields ever reach the output. InternalWriteTo emits the payload
 * as a length-delimited field: a tag varint, then the nested message behind its varint length
 * prefix. CalculateSize adds up the same tag and prefixed-message sizes. The two methods must
 * agree byte for byte, since length prefixes and output buffers are sized from CalculateSize
 * before anything is written.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using pb = global::Google.Protobuf;

namespace CyviRel
{
    /// <summary>
    /// Type specific data associated with certain type of event(s).
    /// </summary>
    public sealed partial class EventTypeSpecificDataUnion : pb::IMessage<EventTypeSpecificDataUnion>
        , pb::IMessage
        , global::System.IEquatable<EventTypeSpecificDataUnion>
        , pb::IDeepCloneable<EventTypeSpecificDataUnion>
        , pb::IBufferMessage
    {

        /// <summary>
        /// Writes the union through the span-based WriteContext path of IBufferMessage, and the
        /// debugger attribute makes the debugger step over it. Each branch tests dataCase_ against
        /// a different case, so at most one branch runs and their order has no effect on the
        /// output. If no case is set and there are no unknown fields, nothing is written and the
        /// union encodes to zero bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Tag 10 is (1 << 3) | 2: field number 1 shifted past the three wire-type bits, with
          // wire type 2 marking a length-delimited value. WriteMessage then writes the nested
          // message's byte length as a varint, followed by that message's own fields.
          if (dataCase_ == DataOneofCase.FileAccessed) {
            output.WriteRawTag(10);
            output.WriteMessage(FileAccessed);
          }
          if (dataCase_ == DataOneofCase.ObjectChanged) {
            output.WriteRawTag(18);
            output.WriteMessage(ObjectChanged);
          }
          // Same pattern for field 3: (3 << 3) | 2 = 26.
          if (dataCase_ == DataOneofCase.ObjectCreated) {
            output.WriteRawTag(26);
            output.WriteMessage(ObjectCreated);
          }
          if (dataCase_ == DataOneofCase.RolledBack) {
            output.WriteRawTag(34);
            output.WriteMessage(RolledBack);
          }
          if (dataCase_ == DataOneofCase.CheckedOut) {
            output.WriteRawTag(42);
            output.WriteMessage(CheckedOut);
          }
          if (dataCase_ == DataOneofCase.CheckedIn) {
            output.WriteRawTag(50);
            output.WriteMessage(CheckedIn);
          }
          if (dataCase_ == DataOneofCase.CheckoutUndone) {
            output.WriteRawTag(58);
            output.WriteMessage(CheckoutUndone);
          }
          if (dataCase_ == DataOneofCase.ObjectDeleted) {
            output.WriteRawTag(66);
            output.WriteMessage(ObjectDeleted);
          }
          // (9 << 3) | 2 = 74, so ObjectVersionDestroyed travels as field 9.
          if (dataCase_ == DataOneofCase.ObjectVersionDestroyed) {
            output.WriteRawTag(74);
            output.WriteMessage(ObjectVersionDestroyed);
          }
          if (dataCase_ == DataOneofCase.ObjectDestroyed) {
            output.WriteRawTag(82);
            output.WriteMessage(ObjectDestroyed);
          }
          if (dataCase_ == DataOneofCase.LoggedIn) {
            output.WriteRawTag(90);
            output.WriteMessage(LoggedIn);
          }
          if (dataCase_ == DataOneofCase.LoggedOut) {
            output.WriteRawTag(98);
            output.WriteMessage(LoggedOut);
          }
          if (dataCase_ == DataOneofCase.BackupStarted) {
            output.WriteRawTag(106);
            output.WriteMessage(BackupStarted);
          }
          if (dataCase_ == DataOneofCase.BackupCompleted) {
            output.WriteRawTag(114);
            output.WriteMessage(BackupCompleted);
          }
          // Tag 122 is (15 << 3) | 2, the last field whose tag still fits in one varint byte,
          // because a one-byte varint holds values only up to 127.
          if (dataCase_ == DataOneofCase.CheckInRequested) {
            output.WriteRawTag(122);
            output.WriteMessage(CheckInRequested);
          }
          // Field 16 gives tag (16 << 3) | 2 = 130, which no longer fits in seven bits. It is
          // written as the two varint bytes 130, 1. The first byte carries the low seven bits (2)
          // plus the continuation bit (128). The second byte counts whole 128s, so 2 + 1 × 128 =
          // 130.
          if (dataCase_ == DataOneofCase.Assigned) {
            output.WriteRawTag(130, 1);
            output.WriteMessage(Assigned);
          }
          if (dataCase_ == DataOneofCase.FreeRequest) {
            output.WriteRawTag(138, 1);
            output.WriteMessage(FreeRequest);
          }
          if (dataCase_ == DataOneofCase.AssignedTo) {
            output.WriteRawTag(146, 1);
            output.WriteMessage(AssignedTo);
          }
          if (dataCase_ == DataOneofCase.CompletedBy) {
            output.WriteRawTag(154, 1);
            output.WriteMessage(CompletedBy);
          }
          // 162, 1 decodes to 34 + 128 = 162 = (20 << 3) | 2, so StateChanged is field 20.
          if (dataCase_ == DataOneofCase.StateChanged) {
            output.WriteRawTag(162, 1);
            output.WriteMessage(StateChanged);
          }
          if (dataCase_ == DataOneofCase.ObjectNotification) {
            output.WriteRawTag(170, 1);
            output.WriteMessage(ObjectNotification);
          }
          if (dataCase_ == DataOneofCase.ObjectUndeleted) {
            output.WriteRawTag(178, 1);
            output.WriteMessage(ObjectUndeleted);
          }
          if (dataCase_ == DataOneofCase.UserAdded) {
            output.WriteRawTag(186, 1);
            output.WriteMessage(UserAdded);
          }
          if (dataCase_ == DataOneofCase.UserChanged) {
            output.WriteRawTag(194, 1);
            output.WriteMessage(UserChanged);
          }
          if (dataCase_ == DataOneofCase.UserDeleted) {
            output.WriteRawTag(202, 1);
            output.WriteMessage(UserDeleted);
          }
          if (dataCase_ == DataOneofCase.UserGroupAdded) {
            output.WriteRawTag(210, 1);
            output.WriteMessage(UserGroupAdded);
          }
          if (dataCase_ == DataOneofCase.UserGroupChanged) {
            output.WriteRawTag(218, 1);
            output.WriteMessage(UserGroupChanged);
          }
          if (dataCase_ == DataOneofCase.UserGroupDeleted) {
            output.WriteRawTag(226, 1);
            output.WriteMessage(UserGroupDeleted);
          }
          // 242, 1 decodes to 114 + 128 = 242 = (30 << 3) | 2, so this is field 30. Field number
          // 29 is never written by this method.
          if (dataCase_ == DataOneofCase.EventLogExported) {
            output.WriteRawTag(242, 1);
            output.WriteMessage(EventLogExported);
          }
          if (dataCase_ == DataOneofCase.EventLogCleared) {
            output.WriteRawTag(250, 1);
            output.WriteMessage(EventLogCleared);
          }
          // 130, 2 decodes to 2 + 2 × 128 = 258 = (32 << 3) | 2, so VaultRestored is field 32.
          if (dataCase_ == DataOneofCase.VaultRestored) {
            output.WriteRawTag(130, 2);
            output.WriteMessage(VaultRestored);
          }
          if (dataCase_ == DataOneofCase.VaultCreated) {
            output.WriteRawTag(138, 2);
            output.WriteMessage(VaultCreated);
          }
          if (dataCase_ == DataOneofCase.StateTransitionSignatureSettingsAdded) {
            output.WriteRawTag(146, 2);
            output.WriteMessage(StateTransitionSignatureSettingsAdded);
          }
          if (dataCase_ == DataOneofCase.StateTransitionSignatureSettingsChanged) {
            output.WriteRawTag(154, 2);
            output.WriteMessage(StateTransitionSignatureSettingsChanged);
          }
          if (dataCase_ == DataOneofCase.StateTransitionSignatureSettingsRemoved) {
            output.WriteRawTag(162, 2);
            output.WriteMessage(StateTransitionSignatureSettingsRemoved);
          }
          if (dataCase_ == DataOneofCase.VaultVariableChanged) {
            output.WriteRawTag(170, 2);
            output.WriteMessage(VaultVariableChanged);
          }
          if (dataCase_ == DataOneofCase.VaultCopied) {
            output.WriteRawTag(178, 2);
            output.WriteMessage(VaultCopied);
          }
          // 186, 2 decodes to 58 + 256 = 314 = (39 << 3) | 2, so this is field 39.
          if (dataCase_ == DataOneofCase.LicensePreventedAdvancedEventLog) {
            output.WriteRawTag(186, 2);
            output.WriteMessage(LicensePreventedAdvancedEventLog);
          }
          // 234, 4 decodes to 106 + 4 × 128 = 618 = (77 << 3) | 2. Field numbers jump here from 39
          // to 77. Readers match a payload by its field number, not by its position in the stream.
          if (dataCase_ == DataOneofCase.AssignmentApprovedBy) {
            output.WriteRawTag(234, 4);
            output.WriteMessage(AssignmentApprovedBy);
          }
          if (dataCase_ == DataOneofCase.AssignmentRejectedBy) {
            output.WriteRawTag(242, 4);
            output.WriteMessage(AssignmentRejectedBy);
          }
          // 146, 5 decodes to 18 + 640 = 658 = (82 << 3) | 2, so PublicLinkCreated is field 82.
          if (dataCase_ == DataOneofCase.PublicLinkCreated) {
            output.WriteRawTag(146, 5);
            output.WriteMessage(PublicLinkCreated);
          }
          if (dataCase_ == DataOneofCase.PublicLinkFileDownloaded) {
            output.WriteRawTag(154, 5);
            output.WriteMessage(PublicLinkFileDownloaded);
          }
          if (dataCase_ == DataOneofCase.PublicLinkDeleted) {
            output.WriteRawTag(162, 5);
            output.WriteMessage(PublicLinkDeleted);
          }
          if (dataCase_ == DataOneofCase.PublicLinkAccessed) {
            output.WriteRawTag(170, 5);
            output.WriteMessage(PublicLinkAccessed);
          }
          // 226, 5 decodes to 98 + 640 = 738 = (92 << 3) | 2, field 92. The next case, 250, 5,
          // gives 762, which is field 95.
          if (dataCase_ == DataOneofCase.ConflictResolvedInFavorOfIncomingChanges) {
            output.WriteRawTag(226, 5);
            output.WriteMessage(ConflictResolvedInFavorOfIncomingChanges);
          }
          if (dataCase_ == DataOneofCase.ConflictResolvedInFavorOfLocalChanges) {
            output.WriteRawTag(250, 5);
            output.WriteMessage(ConflictResolvedInFavorOfLocalChanges);
          }
          // 130, 6 decodes to 2 + 768 = 770 = (96 << 3) | 2, so this is field 96.
          if (dataCase_ == DataOneofCase.DiscardedConflictChangesRestoredAsNewVersion) {
            output.WriteRawTag(130, 6);
            output.WriteMessage(DiscardedConflictChangesRestoredAsNewVersion);
          }
          if (dataCase_ == DataOneofCase.UserMentionedInComment) {
            output.WriteRawTag(138, 6);
            output.WriteMessage(UserMentionedInComment);
          }
          if (dataCase_ == DataOneofCase.VaultLoginAccountAdded) {
            output.WriteRawTag(146, 6);
            output.WriteMessage(VaultLoginAccountAdded);
          }
          if (dataCase_ == DataOneofCase.VaultLoginAccountChanged) {
            output.WriteRawTag(154, 6);
            output.WriteMessage(VaultLoginAccountChanged);
          }
          // 162, 6 decodes to 34 + 768 = 802 = (100 << 3) | 2. Field 100 is the highest number
          // this method writes.
          if (dataCase_ == DataOneofCase.VaultLoginAccountDeleted) {
            output.WriteRawTag(162, 6);
            output.WriteMessage(VaultLoginAccountDeleted);
          }
          // _unknownFields holds fields kept from parsing that match no known case. Writing them
          // after the union lets a parsed message be re-serialized without losing them. When it is
          // null, nothing was kept and nothing more is written.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        /// <summary>
        /// Returns the byte count that InternalWriteTo produces. For the active case, it adds the
        /// tag length plus ComputeMessageSize, which already counts the nested message's varint
        /// length prefix. Example: a FileAccessed payload whose own fields take 5 bytes costs 1
        /// (tag 10) + 1 (length prefix holding 5) + 5 = 7 bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          // Starting from zero means an unset union with no unknown fields reports size 0,
          // matching the empty write.
          int size = 0;
          // Fields 1 through 15 have tags below 128 and so take one varint byte. That is why this
          // branch and the next fourteen add the constant 1.
          if (dataCase_ == DataOneofCase.FileAccessed) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(FileAccessed);
          }
          if (dataCase_ == DataOneofCase.ObjectChanged) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectChanged);
          }
          if (dataCase_ == DataOneofCase.ObjectCreated) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectCreated);
          }
          if (dataCase_ == DataOneofCase.RolledBack) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(RolledBack);
          }
          if (dataCase_ == DataOneofCase.CheckedOut) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(CheckedOut);
          }
          if (dataCase_ == DataOneofCase.CheckedIn) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(CheckedIn);
          }
          if (dataCase_ == DataOneofCase.CheckoutUndone) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(CheckoutUndone);
          }
          if (dataCase_ == DataOneofCase.ObjectDeleted) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectDeleted);
          }
          if (dataCase_ == DataOneofCase.ObjectVersionDestroyed) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectVersionDestroyed);
          }
          if (dataCase_ == DataOneofCase.ObjectDestroyed) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectDestroyed);
          }
          if (dataCase_ == DataOneofCase.LoggedIn) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(LoggedIn);
          }
          if (dataCase_ == DataOneofCase.LoggedOut) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(LoggedOut);
          }
          if (dataCase_ == DataOneofCase.BackupStarted) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(BackupStarted);
          }
          if (dataCase_ == DataOneofCase.BackupCompleted) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(BackupCompleted);
          }
          if (dataCase_ == DataOneofCase.CheckInRequested) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(CheckInRequested);
          }
          // From field 16 on, the tag needs two varint bytes, so the constant becomes 2. The
          // constant would stay 2 up to field 2047, since (2047 << 3) | 2 = 16378 is still below
          // 16384, the limit for two-byte varints.
          if (dataCase_ == DataOneofCase.Assigned) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Assigned);
          }
          if (dataCase_ == DataOneofCase.FreeRequest) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(FreeRequest);
          }
          if (dataCase_ == DataOneofCase.AssignedTo) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(AssignedTo);
          }
          if (dataCase_ == DataOneofCase.CompletedBy) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(CompletedBy);
          }
          // These two cases sit earlier here than in InternalWriteTo. Because dataCase_ matches at
          // most one branch, the total is the same in either order. The constant 2 matches their
          // two-byte tags 234, 4 and 242, 4.
          if (dataCase_ == DataOneofCase.AssignmentApprovedBy) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(AssignmentApprovedBy);
          }
          if (dataCase_ == DataOneofCase.AssignmentRejectedBy) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(AssignmentRejectedBy);
          }
          if (dataCase_ == DataOneofCase.StateChanged) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(StateChanged);
          }
          if (dataCase_ == DataOneofCase.ObjectNotification) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(ObjectNotification);
          }
          if (dataCase_ == DataOneofCase.ObjectUndeleted) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(ObjectUndeleted);
          }
          if (dataCase_ == DataOneofCase.UserAdded) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(UserAdded);
          }
          if (dataCase_ == DataOneofCase.UserChanged) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(UserChanged);
          }
          if (dataCase_ == DataOneofCase.UserDeleted) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(UserDeleted);
          }
          if (dataCase_ == DataOneofCase.UserGroupAdded) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(UserGroupAdded);
          }
          if (dataCase_ == DataOneofCase.UserGroupChanged) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(UserGroupChanged);
          }
          if (dataCase_ == DataOneofCase.UserGroupDeleted) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(UserGroupDeleted);
          }
          if (dataCase_ == DataOneofCase.EventLogExported) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(EventLogExported);
          }
          if (dataCase_ == DataOneofCase.EventLogCleared) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(EventLogCleared);
          }
          // Field 32 and upward still have two-byte tags (130, 2 and on), so the constant stays 2.
          if (dataCase_ == DataOneofCase.VaultRestored) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(VaultRestored);
          }
          if (dataCase_ == DataOneofCase.VaultCreated) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(VaultCreated);
          }
          if (dataCase_ == DataOneofCase.StateTransitionSignatureSettingsAdded) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(StateTransitionSignatureSettingsAdded);
          }
          if (dataCase_ == DataOneofCase.StateTransitionSignatureSettingsChanged) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(StateTransitionSignatureSettingsChanged);
          }
          if (dataCase_ == DataOneofCase.StateTransitionSignatureSettingsRemoved) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(StateTransitionSignatureSettingsRemoved);
          }
          if (dataCase_ == DataOneofCase.VaultVariableChanged) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(VaultVariableChanged);
          }
          if (dataCase_ == DataOneofCase.VaultCopied) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(VaultCopied);
          }
          if (dataCase_ == DataOneofCase.LicensePreventedAdvancedEventLog) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(LicensePreventedAdvancedEventLog);
          }
          // The PublicLink cases are fields 82 to 85. Their tags start with 146, 5, so each one
          // still adds two bytes.
          if (dataCase_ == DataOneofCase.PublicLinkCreated) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(PublicLinkCreated);
          }
          if (dataCase_ == DataOneofCase.PublicLinkFileDownloaded) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(PublicLinkFileDownloaded);
          }
          if (dataCase_ == DataOneofCase.PublicLinkDeleted) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(PublicLinkDeleted);
          }
          if (dataCase_ == DataOneofCase.PublicLinkAccessed) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(PublicLinkAccessed);
          }
          // Fields 92 and 95 have the tags 226, 5 and 250, 5, which are two bytes each.
          if (dataCase_ == DataOneofCase.ConflictResolvedInFavorOfIncomingChanges) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(ConflictResolvedInFavorOfIncomingChanges);
          }
          if (dataCase_ == DataOneofCase.ConflictResolvedInFavorOfLocalChanges) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(ConflictResolvedInFavorOfLocalChanges);
          }
          if (dataCase_ == DataOneofCase.DiscardedConflictChangesRestoredAsNewVersion) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(DiscardedConflictChangesRestoredAsNewVersion);
          }
          if (dataCase_ == DataOneofCase.UserMentionedInComment) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(UserMentionedInComment);
          }
          if (dataCase_ == DataOneofCase.VaultLoginAccountAdded) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(VaultLoginAccountAdded);
          }
          if (dataCase_ == DataOneofCase.VaultLoginAccountChanged) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(VaultLoginAccountChanged);
          }
          // Field 100, with tag bytes 162, 6, is the last case and likewise costs two tag bytes
          // plus the prefixed payload.
          if (dataCase_ == DataOneofCase.VaultLoginAccountDeleted) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(VaultLoginAccountDeleted);
          }
          // Adds the bytes the preserved unknown fields will write, including their own tags,
          // mirroring the last step of InternalWriteTo.
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          // No size is cached on this object. Each call sizes the active payload again, and
          // ComputeMessageSize sizes the nested message in turn. A payload changed after this call
          // therefore needs a new call before its count can be relied on.
          return size;
        }
    }
}
