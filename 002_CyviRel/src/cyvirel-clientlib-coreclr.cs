#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {
    /// <summary>
    /// EXTLOCFLAGS
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed class EXTLOCFLAGS : pb::IMessage<EXTLOCFLAGS>, pb::IBufferMessage
        {
        /// <summary>
        /// One parser instance serves all callers, and its factory lambda gives each parse a fresh
        /// EXTLOCFLAGS. Parsing therefore starts from an empty message with every flag false.
        /// </summary>
        private static readonly pb::MessageParser<EXTLOCFLAGS> _parser = new pb::MessageParser<EXTLOCFLAGS>(() => new EXTLOCFLAGS());
        /// <summary>
        /// Stays null until an unrecognized tag is read or merged in. The null checks in
        /// GetHashCode, InternalWriteTo and CalculateSize depend on that, so a message with no
        /// unknown data needs no extra set object.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<EXTLOCFLAGS> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Picks this message's descriptor by position from the file descriptor held by
          // CyvirelEnumsGeneratedReflection. The index 8 must match where EXTLOCFLAGS sits in that
          // list, or descriptor-driven features such as JSON formatting would describe a different
          // message.
          get { return global::CyviRel.CyvirelEnumsGeneratedReflection.Descriptor.MessageTypes[8]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public EXTLOCFLAGS() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public EXTLOCFLAGS(EXTLOCFLAGS other) : this() {
          // The flags are plain bools, so assignment copies their values. The unknown-field set is
          // cloned rather than assigned, so the copy and the source do not hold the same set
          // object.
          all_ = other.all_;
          disabled_ = other.disabled_;
          monitor_ = other.monitor_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public EXTLOCFLAGS Clone() {
          return new EXTLOCFLAGS(this);
        }

        /// <summary>Field number for the "All" field.</summary>
        public const int AllFieldNumber = 1;
        /// <summary>
        /// Backing field for field number 1. False is the proto3 default, so a false value is never
        /// written to the wire and reads back as absent.
        /// </summary>
        private bool all_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool All {
          get { return all_; }
          set {
            all_ = value;
          }
        }

        /// <summary>Field number for the "Disabled" field.</summary>
        public const int DisabledFieldNumber = 2;
        private bool disabled_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Disabled {
          get { return disabled_; }
          set {
            disabled_ = value;
          }
        }

        /// <summary>Field number for the "Monitor" field.</summary>
        public const int MonitorFieldNumber = 3;
        private bool monitor_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Monitor {
          get { return monitor_; }
          set {
            monitor_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          // A non-EXTLOCFLAGS argument becomes null through the as cast, so the typed overload
          // returns false for it instead of throwing.
          return Equals(other as EXTLOCFLAGS);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(EXTLOCFLAGS other) {
          // Null compares unequal and a reference to itself compares equal before any flag is
          // checked. The flag checks after this return at the first difference.
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (All != other.All) return false;
          if (Disabled != other.Disabled) return false;
          if (Monitor != other.Monitor) return false;
          // Unknown fields take part in equality, so two messages with the same flags are unequal
          // if only one carries extra unrecognized fields. Object.Equals treats two null sets as
          // equal.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          // Starts from 1 and XORs in the hash of each flag that is true. Boolean.GetHashCode
          // gives 1 for true, so with only All set the result is 1 ^ 1 = 0. False flags are
          // skipped, so messages that Equals calls equal hash alike.
          int hash = 1;
          if (All != false) hash ^= All.GetHashCode();
          if (Disabled != false) hash ^= Disabled.GetHashCode();
          if (Monitor != false) hash ^= Monitor.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          // JsonFormatter.ToDiagnosticString renders the message as JSON text, and the
          // DebuggerDisplay attribute on the class shows that text in the debugger.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          // WriteRawMessage routes into IBufferMessage.InternalWriteTo below, which does the
          // actual encoding.
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Flags that are false are skipped entirely, so a message with all flags false and no
          // unknown fields encodes to zero bytes.
          if (All != false) {
            // Tag 8 is field number 1 shifted left three bits with wire type 0 (varint). The tags
            // 16 and 24 below are fields 2 and 3, built the same way.
            output.WriteRawTag(8);
            output.WriteBool(All);
          }
          if (Disabled != false) {
            output.WriteRawTag(16);
            output.WriteBool(Disabled);
          }
          if (Monitor != false) {
            output.WriteRawTag(24);
            output.WriteBool(Monitor);
          }
          // Unknown fields are written after the known ones, so data this class could not
          // interpret is carried along when the message is encoded again.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (All != false) {
            // One byte for the tag, since field numbers up to 15 fit in a single tag byte, and one
            // byte for the bool varint. This must agree with InternalWriteTo; for example, all
            // three flags true gives 6 bytes.
            size += 1 + 1;
          }
          if (Disabled != false) {
            size += 1 + 1;
          }
          if (Monitor != false) {
            size += 1 + 1;
          }
          if (_unknownFields != null) {
            // Adds the encoded length of the kept unknown fields so the total matches what
            // InternalWriteTo emits.
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(EXTLOCFLAGS other) {
          // Merging null is a no-op rather than an error.
          if (other == null) {
            return;
          }
          // Only true flags are copied, so a merge can turn a flag on but not off. If this message
          // has Disabled true and other has Disabled false, Disabled stays true.
          if (other.All != false) {
            All = other.All;
          }
          if (other.Disabled != false) {
            Disabled = other.Disabled;
          }
          if (other.Monitor != false) {
            Monitor = other.Monitor;
          }
          // The unknown fields of other are added to this message's set, which is created if it
          // was null.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // ReadRawMessage drives InternalMergeFrom below. Existing flag values are kept unless
          // the input carries those fields.
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // ReadTag returns 0 at the end of the input, which ends the loop. Values read are merged
          // into the current state rather than resetting the message first.
          while ((tag = input.ReadTag()) != 0) {
          // Wire type 4 marks the end of a group. Returning here hands control back to whatever is
          // parsing the enclosing group instead of treating the marker as a field.
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                // Any tag not matched below is kept in _unknownFields instead of being dropped.
                // This includes a known field number sent with another wire type, such as field 1
                // as tag 10.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 8: {
                // If the same field appears more than once, each read overwrites the previous one,
                // so the last occurrence in the input wins.
                All = input.ReadBool();
                break;
              }
              case 16: {
                Disabled = input.ReadBool();
                break;
              }
              case 24: {
                Monitor = input.ReadBool();
                break;
              }
            }
          }
        }

      }

    /// <summary>
    /// FACETSEARCHFLAGS
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed class FACETSEARCHFLAGS : pb::IMessage<FACETSEARCHFLAGS>, pb::IBufferMessage
        {
        /// <summary>
        /// As with the other messages, the static parser builds each parsed FACETSEARCHFLAGS from a
        /// fresh instance with all seven flags false.
        /// </summary>
        private static readonly pb::MessageParser<FACETSEARCHFLAGS> _parser = new pb::MessageParser<FACETSEARCHFLAGS>(() => new FACETSEARCHFLAGS());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<FACETSEARCHFLAGS> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Index 9 selects this message's descriptor in the CyvirelEnumsGeneratedReflection list,
          // the slot after EXTLOCFLAGS at 8.
          get { return global::CyviRel.CyvirelEnumsGeneratedReflection.Descriptor.MessageTypes[9]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public FACETSEARCHFLAGS() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public FACETSEARCHFLAGS(FACETSEARCHFLAGS other) : this() {
          // Copies all seven flags by value and clones the unknown-field set, so Clone does not
          // leave the two messages holding the same set object.
          all_ = other.all_;
          enabled_ = other.enabled_;
          ignoreSearchPermissions_ = other.ignoreSearchPermissions_;
          ignoreGroupPermissions_ = other.ignoreGroupPermissions_;
          ignoreValuePermissions_ = other.ignoreValuePermissions_;
          sortFacets_ = other.sortFacets_;
          ascendingOrder_ = other.ascendingOrder_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public FACETSEARCHFLAGS Clone() {
          return new FACETSEARCHFLAGS(this);
        }

        /// <summary>Field number for the "All" field.</summary>
        public const int AllFieldNumber = 1;
        private bool all_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool All {
          get { return all_; }
          set {
            all_ = value;
          }
        }

        /// <summary>Field number for the "Enabled" field.</summary>
        public const int EnabledFieldNumber = 2;
        private bool enabled_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Enabled {
          get { return enabled_; }
          set {
            enabled_ = value;
          }
        }

        /// <summary>Field number for the "IgnoreSearchPermissions" field.</summary>
        public const int IgnoreSearchPermissionsFieldNumber = 3;
        private bool ignoreSearchPermissions_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool IgnoreSearchPermissions {
          get { return ignoreSearchPermissions_; }
          set {
            ignoreSearchPermissions_ = value;
          }
        }

        /// <summary>Field number for the "IgnoreGroupPermissions" field.</summary>
        public const int IgnoreGroupPermissionsFieldNumber = 4;
        private bool ignoreGroupPermissions_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool IgnoreGroupPermissions {
          get { return ignoreGroupPermissions_; }
          set {
            ignoreGroupPermissions_ = value;
          }
        }

        /// <summary>Field number for the "IgnoreValuePermissions" field.</summary>
        public const int IgnoreValuePermissionsFieldNumber = 5;
        private bool ignoreValuePermissions_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool IgnoreValuePermissions {
          get { return ignoreValuePermissions_; }
          set {
            ignoreValuePermissions_ = value;
          }
        }

        /// <summary>Field number for the "SortFacets" field.</summary>
        public const int SortFacetsFieldNumber = 6;
        private bool sortFacets_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool SortFacets {
          get { return sortFacets_; }
          set {
            sortFacets_ = value;
          }
        }

        /// <summary>Field number for the "AscendingOrder" field.</summary>
        public const int AscendingOrderFieldNumber = 7;
        private bool ascendingOrder_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool AscendingOrder {
          get { return ascendingOrder_; }
          set {
            ascendingOrder_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as FACETSEARCHFLAGS);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(FACETSEARCHFLAGS other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Flags are compared in field-number order and the first mismatch returns false. Unknown
          // fields are compared last.
          if (All != other.All) return false;
          if (Enabled != other.Enabled) return false;
          if (IgnoreSearchPermissions != other.IgnoreSearchPermissions) return false;
          if (IgnoreGroupPermissions != other.IgnoreGroupPermissions) return false;
          if (IgnoreValuePermissions != other.IgnoreValuePermissions) return false;
          if (SortFacets != other.SortFacets) return false;
          if (AscendingOrder != other.AscendingOrder) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          // Same XOR scheme as the other messages. Each true flag contributes 1, so before unknown
          // fields are mixed in, an even count of true flags yields 1 and an odd count yields 0.
          // For example, All and SortFacets true gives 1 ^ 1 ^ 1 = 1.
          int hash = 1;
          if (All != false) hash ^= All.GetHashCode();
          if (Enabled != false) hash ^= Enabled.GetHashCode();
          if (IgnoreSearchPermissions != false) hash ^= IgnoreSearchPermissions.GetHashCode();
          if (IgnoreGroupPermissions != false) hash ^= IgnoreGroupPermissions.GetHashCode();
          if (IgnoreValuePermissions != false) hash ^= IgnoreValuePermissions.GetHashCode();
          if (SortFacets != false) hash ^= SortFacets.GetHashCode();
          if (AscendingOrder != false) hash ^= AscendingOrder.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Each true flag is written in field-number order, tag first and then the one-byte bool.
          // False flags emit nothing.
          if (All != false) {
            output.WriteRawTag(8);
            output.WriteBool(All);
          }
          if (Enabled != false) {
            output.WriteRawTag(16);
            output.WriteBool(Enabled);
          }
          if (IgnoreSearchPermissions != false) {
            output.WriteRawTag(24);
            output.WriteBool(IgnoreSearchPermissions);
          }
          if (IgnoreGroupPermissions != false) {
            // Tags grow by 8 per field number, each with varint wire type 0: 32 is field 4, 40 is
            // field 5, 48 is field 6 and 56 is field 7.
            output.WriteRawTag(32);
            output.WriteBool(IgnoreGroupPermissions);
          }
          if (IgnoreValuePermissions != false) {
            output.WriteRawTag(40);
            output.WriteBool(IgnoreValuePermissions);
          }
          if (SortFacets != false) {
            output.WriteRawTag(48);
            output.WriteBool(SortFacets);
          }
          if (AscendingOrder != false) {
            output.WriteRawTag(56);
            output.WriteBool(AscendingOrder);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          // Each true flag costs two bytes, so with all seven set the result is 14 plus the
          // unknown-field length. With none set and no unknown fields it is 0.
          int size = 0;
          if (All != false) {
            size += 1 + 1;
          }
          if (Enabled != false) {
            size += 1 + 1;
          }
          if (IgnoreSearchPermissions != false) {
            size += 1 + 1;
          }
          if (IgnoreGroupPermissions != false) {
            size += 1 + 1;
          }
          if (IgnoreValuePermissions != false) {
            size += 1 + 1;
          }
          if (SortFacets != false) {
            size += 1 + 1;
          }
          if (AscendingOrder != false) {
            size += 1 + 1;
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(FACETSEARCHFLAGS other) {
          if (other == null) {
            return;
          }
          // A true flag in other turns the same flag on here, and a false one leaves the current
          // value untouched. Merging a message with SortFacets false into one with SortFacets true
          // keeps it true.
          if (other.All != false) {
            All = other.All;
          }
          if (other.Enabled != false) {
            Enabled = other.Enabled;
          }
          if (other.IgnoreSearchPermissions != false) {
            IgnoreSearchPermissions = other.IgnoreSearchPermissions;
          }
          if (other.IgnoreGroupPermissions != false) {
            IgnoreGroupPermissions = other.IgnoreGroupPermissions;
          }
          if (other.IgnoreValuePermissions != false) {
            IgnoreValuePermissions = other.IgnoreValuePermissions;
          }
          if (other.SortFacets != false) {
            SortFacets = other.SortFacets;
          }
          if (other.AscendingOrder != false) {
            AscendingOrder = other.AscendingOrder;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          // An end-group marker stops the read and returns control to the enclosing parser,
          // leaving fields read so far in place.
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                // Unmatched tags, such as field numbers above 7, are kept in _unknownFields so
                // that encoding the message again reproduces them.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 8: {
                All = input.ReadBool();
                break;
              }
              case 16: {
                Enabled = input.ReadBool();
                break;
              }
              case 24: {
                IgnoreSearchPermissions = input.ReadBool();
                break;
              }
              case 32: {
                IgnoreGroupPermissions = input.ReadBool();
                break;
              }
              case 40: {
                IgnoreValuePermissions = input.ReadBool();
                break;
              }
              case 48: {
                SortFacets = input.ReadBool();
                break;
              }
              case 56: {
                // Tag 56 is field 7. As in the other cases, if the input repeats the field, the
                // last value read is the one kept.
                AscendingOrder = input.ReadBool();
                break;
              }
            }
          }
        }

      }

    /// <summary>
    /// FOLDERCAPABILITYFLAGS
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed class FOLDERCAPABILITYFLAGS : pb::IMessage<FOLDERCAPABILITYFLAGS>, pb::IBufferMessage
        {
        /// <summary>
        /// The static parser's factory hands each parse a fresh FOLDERCAPABILITYFLAGS with both
        /// flags false.
        /// </summary>
        private static readonly pb::MessageParser<FOLDERCAPABILITYFLAGS> _parser = new pb::MessageParser<FOLDERCAPABILITYFLAGS>(() => new FOLDERCAPABILITYFLAGS());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<FOLDERCAPABILITYFLAGS> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Index 10 picks this message's descriptor, the slot after FACETSEARCHFLAGS at 9 in the
          // same reflection list.
          get { return global::CyviRel.CyvirelEnumsGeneratedReflection.Descriptor.MessageTypes[10]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public FOLDERCAPABILITYFLAGS() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public FOLDERCAPABILITYFLAGS(FOLDERCAPABILITYFLAGS other) : this() {
          // Copies the two flags by value and clones the unknown-field set rather than sharing the
          // reference.
          all_ = other.all_;
          canSearchWithinThisFolder_ = other.canSearchWithinThisFolder_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public FOLDERCAPABILITYFLAGS Clone() {
          return new FOLDERCAPABILITYFLAGS(this);
        }

        /// <summary>Field number for the "All" field.</summary>
        public const int AllFieldNumber = 1;
        private bool all_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool All {
          get { return all_; }
          set {
            all_ = value;
          }
        }

        /// <summary>Field number for the "CanSearchWithinThisFolder" field.</summary>
        public const int CanSearchWithinThisFolderFieldNumber = 2;
        private bool canSearchWithinThisFolder_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool CanSearchWithinThisFolder {
          get { return canSearchWithinThisFolder_; }
          set {
            canSearchWithinThisFolder_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as FOLDERCAPABILITYFLAGS);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(FOLDERCAPABILITYFLAGS other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Checks All, then CanSearchWithinThisFolder, then the unknown fields, returning false
          // at the first difference.
          if (All != other.All) return false;
          if (CanSearchWithinThisFolder != other.CanSearchWithinThisFolder) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          // With both flags true the hash before unknown fields is 1 ^ 1 ^ 1 = 1, the same as with
          // neither true. Equals still tells the two apart, so this affects only bucket spread.
          int hash = 1;
          if (All != false) hash ^= All.GetHashCode();
          if (CanSearchWithinThisFolder != false) hash ^= CanSearchWithinThisFolder.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (All != false) {
            output.WriteRawTag(8);
            output.WriteBool(All);
          }
          if (CanSearchWithinThisFolder != false) {
            // Tag 16 is field 2 with varint wire type. The flag is omitted from the output when
            // false, just as All is.
            output.WriteRawTag(16);
            output.WriteBool(CanSearchWithinThisFolder);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          // The two flags add at most 4 bytes. For example, with only CanSearchWithinThisFolder
          // set and no unknown fields, the result is 2.
          int size = 0;
          if (All != false) {
            size += 1 + 1;
          }
          if (CanSearchWithinThisFolder != false) {
            size += 1 + 1;
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(FOLDERCAPABILITYFLAGS other) {
          if (other == null) {
            return;
          }
          // Only true flags are copied, so merging can set All or CanSearchWithinThisFolder but
          // cannot clear either.
          if (other.All != false) {
            All = other.All;
          }
          if (other.CanSearchWithinThisFolder != false) {
            CanSearchWithinThisFolder = other.CanSearchWithinThisFolder;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          // Same end-group handling as the other messages: the read stops and returns to the
          // caller parsing the enclosing group.
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                // Tags other than 8 and 16 go into _unknownFields, so they are counted by
                // CalculateSize and written back by InternalWriteTo.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 8: {
                All = input.ReadBool();
                break;
              }
              case 16: {
                // Tag 16 reads field 2. A second occurrence in the input overwrites the first.
                CanSearchWithinThisFolder = input.ReadBool();
                break;
              }
            }
          }
        }

      }

    }

#endregion Designer generated code
