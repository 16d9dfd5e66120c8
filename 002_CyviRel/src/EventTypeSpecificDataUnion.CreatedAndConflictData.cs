/*
 * Defines protobuf message classes nested under EventTypeSpecificDataUnion.Types that carry event
 * payloads: a created object's version info, and the base and conflict version and account data of
 * conflict events, some with boolean flags. ConflictResolvedInFavorOfLocalChangesData and
 * DiscardedConflictChangesRestoredAsNewVersionData are compared by value, sized, written in
 * ascending tag order, merged from another instance, and parsed by a tag loop. That loop keeps
 * unrecognized tags in an unknown-field set so they are written back out later. CalculateSize and
 * InternalWriteTo test the same presence conditions, so the computed length always matches the
 * bytes written.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  public sealed partial class EventTypeSpecificDataUnion : pb::IMessage<EventTypeSpecificDataUnion>
      , pb::IBufferMessage
      {

    #region Nested types
    public static partial class Types {
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed partial class ObjectCreatedData : pb::IMessage<ObjectCreatedData>
          , pb::IBufferMessage
          {

        /// <summary>
        /// Static entry point for parsing ObjectCreatedData from bytes or streams; it returns one
        /// parser instance shared by all callers rather than creating one per call.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<ObjectCreatedData> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Finds this message's descriptor by its position in the parent union's nested-type
          // list. The index has to match where this message sits in that list, otherwise
          // reflection and ToString would describe a different message.
          get { return global::CyviRel.EventTypeSpecificDataUnion.Descriptor.NestedTypes[24]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          // The explicit IMessage implementation forwards to the static property, so code reaching
          // the descriptor through the interface sees the same object as code going through the
          // type.
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public ObjectCreatedData() {
        }

        /// <summary>
        /// Deep copy: the nested version-info message is cloned rather than shared, so editing the
        /// copy leaves the source unchanged. Null stays null, which keeps the field absent in the
        /// copy.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public ObjectCreatedData(ObjectCreatedData other) : this() {
          objectVersionInfo_ = other.objectVersionInfo_ != null ? other.objectVersionInfo_.Clone() : null;
          // Unknown fields are copied as well, so bytes this type could not interpret survive a
          // clone and are written again on serialization.
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public ObjectCreatedData Clone() {
          // Clone goes through the copy constructor, so it gets the same deep-copy behaviour for
          // nested messages and unknown fields.
          return new ObjectCreatedData(this);
        }

        /// <summary>Field number for the "ObjectVersionInfo" field.</summary>
        public const int ObjectVersionInfoFieldNumber = 1;
        /// <summary>
        /// Collects wire fields with no matching case in the parse loop; it stays null until the
        /// first such field arrives.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        /// <summary>
        /// Nested message holding the created object's version info; null means the field is
        /// absent.
        /// </summary>
        private global::CyviRel.BasicDocVerInfo objectVersionInfo_;

      }

      /// <summary>
      /// Event payload for a conflict resolved in favour of local changes: the base version, the
      /// base account, and an Automatic flag. Fields 1 and 2 are nested messages and field 3 is a
      /// bool.
      /// </summary>
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed class ConflictResolvedInFavorOfLocalChangesData : pb::IMessage<ConflictResolvedInFavorOfLocalChangesData>
          , pb::IBufferMessage
          {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<ConflictResolvedInFavorOfLocalChangesData> Parser { get { return _parser; } }

        /// <summary>
        /// Static descriptor lookup; reflection-based tools such as the JSON formatter used by
        /// ToString depend on it returning this message's own descriptor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::CyviRel.EventTypeSpecificDataUnion.Descriptor.NestedTypes[ObjectUndeletedFieldNumber]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public ConflictResolvedInFavorOfLocalChangesData() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public ConflictResolvedInFavorOfLocalChangesData(ConflictResolvedInFavorOfLocalChangesData other) : this() {
          // Nested messages are cloned so the two instances share no mutable state; a null source
          // field stays null in the copy.
          baseObjectVersionInfo_ = other.baseObjectVersionInfo_ != null ? other.baseObjectVersionInfo_.Clone() : null;
          baseUserAccount_ = other.baseUserAccount_ != null ? other.baseUserAccount_.Clone() : null;
          // A bool is a value type, so plain assignment is already an independent copy.
          automatic_ = other.automatic_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public ConflictResolvedInFavorOfLocalChangesData Clone() {
          return new ConflictResolvedInFavorOfLocalChangesData(this);
        }

        /// <summary>
        /// The setter keeps the reference it is given without copying or checking it. The caller
        /// and this message then share one object, and assigning null makes the field absent on the
        /// next write.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::CyviRel.BasicDocVerInfo BaseObjectVersionInfo {
          get { return baseObjectVersionInfo_; }
          set {
            baseObjectVersionInfo_ = value;
          }
        }

        /// <summary>
        /// Same sharing rule as BaseObjectVersionInfo: the stored reference is the caller's object,
        /// and null removes the field from the output.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::CyviRel.BasicUserAccountInfo BaseUserAccount {
          get { return baseUserAccount_; }
          set {
            baseUserAccount_ = value;
          }
        }

        /// <summary>
        /// False is the proto3 default and is never written to the wire, so false cannot be told
        /// apart from an absent value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Automatic {
          get { return automatic_; }
          set {
            automatic_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
          // The as-cast turns any other type, or null, into null, which the typed overload rejects
          // with false.
          return Equals(other as ConflictResolvedInFavorOfLocalChangesData);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(ConflictResolvedInFavorOfLocalChangesData other) {
          // Checks run in order: null, then the same reference (a fast path), then each field,
          // then unknown fields.
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // object.Equals treats two nulls as equal but null against an empty nested message as
          // unequal, so presence matters as well as content.
          if (!object.Equals(BaseObjectVersionInfo, other.BaseObjectVersionInfo)) return false;
          if (!object.Equals(BaseUserAccount, other.BaseUserAccount)) return false;
          if (Automatic != other.Automatic) return false;
          // Unknown fields take part in equality, so two messages that differ only in unrecognized
          // data are not equal.
          return object.Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
          // Starts at 1 and XORs in the hash of each present field. Automatic is mixed in only
          // when true, so an empty message and one with Automatic set to false both hash to 1,
          // which agrees with Equals.
          int hash = 1;
          if (baseObjectVersionInfo_ != null) hash ^= BaseObjectVersionInfo.GetHashCode();
          if (baseUserAccount_ != null) hash ^= BaseUserAccount.GetHashCode();
          if (Automatic != false) hash ^= Automatic.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override string ToString() {
          // Produces the JSON diagnostic form; the DebuggerDisplay attribute on the class calls
          // this to show the message in the debugger.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          // Hands off to the buffer-based writer, which calls InternalWriteTo below.
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Tag 10 is field 1 with wire type 2 (length-delimited), because (1 << 3) | 2 = 10. The
          // nested message is written with a length prefix.
          if (baseObjectVersionInfo_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(BaseObjectVersionInfo);
          }
          if (baseUserAccount_ != null) {
            // Tag 18 is (2 << 3) | 2: field 2, length-delimited.
            output.WriteRawTag(18);
            output.WriteMessage(BaseUserAccount);
          }
          // Tag 24 is (3 << 3) | 0: field 3 as a varint. It is written only when true, which
          // matches the single-byte size in CalculateSize.
          if (Automatic != false) {
            output.WriteRawTag(24);
            output.WriteBool(Automatic);
          }
          // Unknown fields are written after the known ones, so unrecognized input is kept on
          // round trip.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
          // Every field number here is below 16, so each tag takes one byte. ComputeMessageSize
          // adds the length prefix to the nested body. Example: with only Automatic set to true
          // the result is 1 + 1 = 2, matching the tag 24 and the value 1 written above.
          int size = 0;
          if (baseObjectVersionInfo_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseObjectVersionInfo);
          }
          if (baseUserAccount_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseUserAccount);
          }
          if (Automatic != false) {
            size += 1 + 1;
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(ConflictResolvedInFavorOfLocalChangesData other) {
          // Merging from null does nothing.
          if (other == null) {
            return;
          }
          // A nested message present in other is merged field by field into this one rather than
          // replacing it. An empty instance is created first when this side has none.
          if (other.baseObjectVersionInfo_ != null) {
            if (baseObjectVersionInfo_ == null) {
              BaseObjectVersionInfo = new global::CyviRel.BasicDocVerInfo();
            }
            BaseObjectVersionInfo.MergeFrom(other.BaseObjectVersionInfo);
          }
          if (other.baseUserAccount_ != null) {
            if (baseUserAccount_ == null) {
              BaseUserAccount = new global::CyviRel.BasicUserAccountInfo();
            }
            BaseUserAccount.MergeFrom(other.BaseUserAccount);
          }
          // Automatic is copied only when other holds true, so merging cannot turn true back into
          // false. Example: this true, other false, result true.
          if (other.Automatic != false) {
            Automatic = other.Automatic;
          }
          // Unknown fields from both sides are combined rather than replaced.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // Parses from the stream into this instance through InternalMergeFrom. Existing values
          // are merged into, not cleared, so parse into a new instance for a clean result.
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // ReadTag returns 0 at the end of the input, which ends the loop.
          while ((tag = input.ReadTag()) != 0) {
            // The low three bits of a tag are the wire type. Type 4 (end-group) hands control back
            // to the enclosing reader instead of being treated as a field.
            if ((tag & 7) == 4) {
              return;
            }
            switch(tag) {
              default:
                // Any tag without a case goes here, including a known field number sent with a
                // different wire type. For example, field 1 sent as a varint has tag 8 and is kept
                // as an unknown field rather than read into BaseObjectVersionInfo.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                // If field 1 appears more than once, later occurrences merge into the object
                // already read instead of replacing it.
                if (baseObjectVersionInfo_ == null) {
                  BaseObjectVersionInfo = new global::CyviRel.BasicDocVerInfo();
                }
                input.ReadMessage(BaseObjectVersionInfo);
                break;
              }
              case 18: {
                if (baseUserAccount_ == null) {
                  BaseUserAccount = new global::CyviRel.BasicUserAccountInfo();
                }
                input.ReadMessage(BaseUserAccount);
                break;
              }
              case 24: {
                // For the scalar flag the last occurrence in the input wins.
                Automatic = input.ReadBool();
                break;
              }
            }
          }
        }

        /// <summary>Field number for the "BaseObjectVersionInfo" field.</summary>
        public const int BaseObjectVersionInfoFieldNumber = 1;
        /// <summary>Field number for the "BaseUserAccount" field.</summary>
        public const int BaseUserAccountFieldNumber = 2;
        /// <summary>Field number for the "Automatic" field.</summary>
        public const int AutomaticFieldNumber = 3;
        /// <summary>
        /// The factory creates empty instances for the shared parser to fill.
        /// </summary>
        private static readonly pb::MessageParser<ConflictResolvedInFavorOfLocalChangesData> _parser = new pb::MessageParser<ConflictResolvedInFavorOfLocalChangesData>(() => new ConflictResolvedInFavorOfLocalChangesData());
        private pb::UnknownFieldSet _unknownFields;

        /// <summary>
        /// Backing fields; null or false means the value is absent and is skipped on write, on size
        /// and when merging from another message.
        /// </summary>
        private global::CyviRel.BasicDocVerInfo baseObjectVersionInfo_;
        private global::CyviRel.BasicUserAccountInfo baseUserAccount_;
        private bool automatic_;

      }

      /// <summary>
      /// Event payload that holds two version/account pairs, one for the base side and one for the
      /// conflicting side. All four fields are nested messages with no scalar flags.
      /// </summary>
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed class DiscardedConflictChangesRestoredAsNewVersionData : pb::IMessage<DiscardedConflictChangesRestoredAsNewVersionData>
          , pb::IBufferMessage
          {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<DiscardedConflictChangesRestoredAsNewVersionData> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Finds this message's descriptor by the index given by the constant in brackets, which
          // has to equal this message's position in the parent's nested-type list.
          get { return global::CyviRel.EventTypeSpecificDataUnion.Descriptor.NestedTypes[UserAddedFieldNumber]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public DiscardedConflictChangesRestoredAsNewVersionData() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public DiscardedConflictChangesRestoredAsNewVersionData(DiscardedConflictChangesRestoredAsNewVersionData other) : this() {
          // Each of the four nested messages is cloned on its own, and a null field stays null in
          // the copy.
          baseObjectVersionInfo_ = other.baseObjectVersionInfo_ != null ? other.baseObjectVersionInfo_.Clone() : null;
          baseUserAccount_ = other.baseUserAccount_ != null ? other.baseUserAccount_.Clone() : null;
          conflictObjectVersionInfo_ = other.conflictObjectVersionInfo_ != null ? other.conflictObjectVersionInfo_.Clone() : null;
          conflictUserAccount_ = other.conflictUserAccount_ != null ? other.conflictUserAccount_.Clone() : null;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public DiscardedConflictChangesRestoredAsNewVersionData Clone() {
          return new DiscardedConflictChangesRestoredAsNewVersionData(this);
        }

        /// <summary>
        /// The property setters below store the given reference as is, so the caller and the
        /// message share the object; null clears the field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::CyviRel.BasicDocVerInfo BaseObjectVersionInfo {
          get { return baseObjectVersionInfo_; }
          set {
            baseObjectVersionInfo_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::CyviRel.BasicUserAccountInfo BaseUserAccount {
          get { return baseUserAccount_; }
          set {
            baseUserAccount_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::CyviRel.BasicDocVerInfo ConflictObjectVersionInfo {
          get { return conflictObjectVersionInfo_; }
          set {
            conflictObjectVersionInfo_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::CyviRel.BasicUserAccountInfo ConflictUserAccount {
          get { return conflictUserAccount_; }
          set {
            conflictUserAccount_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as DiscardedConflictChangesRestoredAsNewVersionData);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(DiscardedConflictChangesRestoredAsNewVersionData other) {
          // Same order as the other Equals: null, then the same reference, then the four nested
          // fields, then unknown fields.
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // object.Equals treats null and an empty nested message as different, so presence
          // counts.
          if (!object.Equals(BaseObjectVersionInfo, other.BaseObjectVersionInfo)) return false;
          if (!object.Equals(BaseUserAccount, other.BaseUserAccount)) return false;
          if (!object.Equals(ConflictObjectVersionInfo, other.ConflictObjectVersionInfo)) return false;
          if (!object.Equals(ConflictUserAccount, other.ConflictUserAccount)) return false;
          return object.Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
          // XOR of the hashes of present fields, starting at 1; a message with no fields set
          // hashes to 1.
          int hash = 1;
          if (baseObjectVersionInfo_ != null) hash ^= BaseObjectVersionInfo.GetHashCode();
          if (baseUserAccount_ != null) hash ^= BaseUserAccount.GetHashCode();
          if (conflictObjectVersionInfo_ != null) hash ^= ConflictObjectVersionInfo.GetHashCode();
          if (conflictUserAccount_ != null) hash ^= ConflictUserAccount.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override string ToString() {
          // The JSON diagnostic text is also what the debugger shows through DebuggerDisplay.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Tags 10, 18, 26 and 34 are fields 1 to 4, each with wire type 2, because (n << 3) | 2
          // gives those values. They are written in field order.
          if (baseObjectVersionInfo_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(BaseObjectVersionInfo);
          }
          if (baseUserAccount_ != null) {
            output.WriteRawTag(18);
            output.WriteMessage(BaseUserAccount);
          }
          if (conflictObjectVersionInfo_ != null) {
            output.WriteRawTag(26);
            output.WriteMessage(ConflictObjectVersionInfo);
          }
          if (conflictUserAccount_ != null) {
            output.WriteRawTag(34);
            output.WriteMessage(ConflictUserAccount);
          }
          // Unknown fields are written last so unrecognized input survives a round trip.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
          // Each present field costs one tag byte plus its length-prefixed size. Any change to the
          // presence tests in InternalWriteTo must be made here too.
          int size = 0;
          if (baseObjectVersionInfo_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseObjectVersionInfo);
          }
          if (baseUserAccount_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseUserAccount);
          }
          if (conflictObjectVersionInfo_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConflictObjectVersionInfo);
          }
          if (conflictUserAccount_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConflictUserAccount);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(DiscardedConflictChangesRestoredAsNewVersionData other) {
          // A null source leaves this message unchanged.
          if (other == null) {
            return;
          }
          // Each nested field from other is merged recursively; a target is created first when
          // this side lacks it, so present values are combined rather than overwritten.
          if (other.baseObjectVersionInfo_ != null) {
            if (baseObjectVersionInfo_ == null) {
              BaseObjectVersionInfo = new global::CyviRel.BasicDocVerInfo();
            }
            BaseObjectVersionInfo.MergeFrom(other.BaseObjectVersionInfo);
          }
          if (other.baseUserAccount_ != null) {
            if (baseUserAccount_ == null) {
              BaseUserAccount = new global::CyviRel.BasicUserAccountInfo();
            }
            BaseUserAccount.MergeFrom(other.BaseUserAccount);
          }
          if (other.conflictObjectVersionInfo_ != null) {
            if (conflictObjectVersionInfo_ == null) {
              ConflictObjectVersionInfo = new global::CyviRel.BasicDocVerInfo();
            }
            ConflictObjectVersionInfo.MergeFrom(other.ConflictObjectVersionInfo);
          }
          if (other.conflictUserAccount_ != null) {
            if (conflictUserAccount_ == null) {
              ConflictUserAccount = new global::CyviRel.BasicUserAccountInfo();
            }
            ConflictUserAccount.MergeFrom(other.ConflictUserAccount);
          }
          // Unknown fields from both sides are combined.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // Fills this instance from the stream by calling InternalMergeFrom; fields already set
          // are merged into.
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // Reads tags until ReadTag returns 0 at the end of the input.
          while ((tag = input.ReadTag()) != 0) {
            // An end-group tag (wire type 4) ends this message and leaves the rest of the input to
            // the caller.
            if ((tag & 7) == 4) {
              return;
            }
            switch(tag) {
              default:
                // Unmatched tags, including a known field number with the wrong wire type, are
                // kept so they can be written back unchanged.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                if (baseObjectVersionInfo_ == null) {
                  BaseObjectVersionInfo = new global::CyviRel.BasicDocVerInfo();
                }
                input.ReadMessage(BaseObjectVersionInfo);
                break;
              }
              case 18: {
                if (baseUserAccount_ == null) {
                  BaseUserAccount = new global::CyviRel.BasicUserAccountInfo();
                }
                input.ReadMessage(BaseUserAccount);
                break;
              }
              // Tag 26 is field 3, the conflict version info; repeated occurrences merge into the
              // same object.
              case 26: {
                if (conflictObjectVersionInfo_ == null) {
                  ConflictObjectVersionInfo = new global::CyviRel.BasicDocVerInfo();
                }
                input.ReadMessage(ConflictObjectVersionInfo);
                break;
              }
              // Tag 34 is field 4, the conflict account, read into an instance that is created
              // here if absent.
              case 34: {
                if (conflictUserAccount_ == null) {
                  ConflictUserAccount = new global::CyviRel.BasicUserAccountInfo();
                }
                input.ReadMessage(ConflictUserAccount);
                break;
              }
            }
          }
        }

        /// <summary>Field number for the "BaseObjectVersionInfo" field.</summary>
        public const int BaseObjectVersionInfoFieldNumber = 1;
        /// <summary>Field number for the "BaseUserAccount" field.</summary>
        public const int BaseUserAccountFieldNumber = 2;
        /// <summary>Field number for the "ConflictObjectVersionInfo" field.</summary>
        public const int ConflictObjectVersionInfoFieldNumber = 3;
        /// <summary>Field number for the "ConflictUserAccount" field.</summary>
        public const int ConflictUserAccountFieldNumber = 4;
        private static readonly pb::MessageParser<DiscardedConflictChangesRestoredAsNewVersionData> _parser = new pb::MessageParser<DiscardedConflictChangesRestoredAsNewVersionData>(() => new DiscardedConflictChangesRestoredAsNewVersionData());
        private pb::UnknownFieldSet _unknownFields;

        private global::CyviRel.BasicDocVerInfo baseObjectVersionInfo_;
        private global::CyviRel.BasicUserAccountInfo baseUserAccount_;
        private global::CyviRel.BasicDocVerInfo conflictObjectVersionInfo_;
        private global::CyviRel.BasicUserAccountInfo conflictUserAccount_;

      }

      public sealed partial class ConflictResolvedInFavorOfIncomingChangesData : pb::IMessage<ConflictResolvedInFavorOfIncomingChangesData>
          , pb::IBufferMessage
          {

        /// <summary>
        /// Parse loop for the incoming-changes payload. Besides the four nested fields shared with
        /// the discarded-changes message, it reads two bool flags as fields 5 and 6.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) {
              return;
            }
            switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              // Tags 10 to 34 are handled as in the discarded-changes message: a nested instance
              // is created lazily, then merged from the input.
              case 10: {
                if (baseObjectVersionInfo_ == null) {
                  BaseObjectVersionInfo = new global::CyviRel.BasicDocVerInfo();
                }
                input.ReadMessage(BaseObjectVersionInfo);
                break;
              }
              case 18: {
                if (baseUserAccount_ == null) {
                  BaseUserAccount = new global::CyviRel.BasicUserAccountInfo();
                }
                input.ReadMessage(BaseUserAccount);
                break;
              }
              case 26: {
                if (conflictObjectVersionInfo_ == null) {
                  ConflictObjectVersionInfo = new global::CyviRel.BasicDocVerInfo();
                }
                input.ReadMessage(ConflictObjectVersionInfo);
                break;
              }
              case 34: {
                if (conflictUserAccount_ == null) {
                  ConflictUserAccount = new global::CyviRel.BasicUserAccountInfo();
                }
                input.ReadMessage(ConflictUserAccount);
                break;
              }
              // Tag 40 is (5 << 3) | 0, field 5 as a varint, read as BaseWins; the last occurrence
              // wins.
              case 40: {
                BaseWins = input.ReadBool();
                break;
              }
              // Tag 48 is (6 << 3) | 0, field 6 as a varint, read as Automatic.
              case 48: {
                Automatic = input.ReadBool();
                break;
              }
            }
          }
        }

        /// <summary>
        /// The shared parser builds each result from an empty instance created by this factory.
        /// </summary>
        private static readonly pb::MessageParser<ConflictResolvedInFavorOfIncomingChangesData> _parser = new pb::MessageParser<ConflictResolvedInFavorOfIncomingChangesData>(() => new ConflictResolvedInFavorOfIncomingChangesData());

      }

    }
    #endregion

  }

}

#endregion Designer generated code
