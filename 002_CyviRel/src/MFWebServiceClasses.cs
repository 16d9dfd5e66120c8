/*
 * Four protocol buffer message types, two request and response pairs, are serialized to and from
 * the protobuf wire format with Google.Protobuf. Each class keeps its declared values in private
 * fields. Any field it does not recognize goes into _unknownFields, so that field survives a
 * parse-then-write round trip. Writing runs from WriteTo through the library's buffer writer into
 * InternalWriteTo, and CalculateSize must match those bytes exactly; reading runs from the static
 * Parser or MergeFrom(CodedInputStream) into InternalMergeFrom, which dispatches on each raw tag.
 * Values at their default (null, zero, false, empty list) are neither written nor counted, and
 * merging appends lists but overwrites scalars only with non-default values.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace CyviRel {
    /// <summary>
    /// Makes the debugger show the JSON text from ToString without quotes. This message declares no
    /// fields, so all of its content is whatever unknown fields were parsed or merged into it.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed class GetWOPIDiscoveryDataRequest : pb::IMessage<GetWOPIDiscoveryDataRequest>, pb::IBufferMessage {
        /// <summary>
        /// Shared parser whose factory yields an empty instance; parsing creates one of these and
        /// then merges the input bytes into it.
        /// </summary>
        private static readonly pb::MessageParser<GetWOPIDiscoveryDataRequest> _parser = new pb::MessageParser<GetWOPIDiscoveryDataRequest>(() => new GetWOPIDiscoveryDataRequest());
        /// <summary>
        /// Holds input fields whose tags this class does not handle. It stays null until the first
        /// such field arrives, which is why every method checks it for null before use.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<GetWOPIDiscoveryDataRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Selects this message's descriptor by position from the reflection class's message
            // list. The JSON text from ToString is built from it, so the index must stay aligned
            // with that list.
            get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[302]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            // Explicit interface member that forwards to the static Descriptor, so library code
            // holding a plain IMessage reaches the same descriptor.
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public GetWOPIDiscoveryDataRequest() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public GetWOPIDiscoveryDataRequest(GetWOPIDiscoveryDataRequest other) : this() {
            // The unknown-field set is cloned rather than shared, so a later merge into either
            // instance leaves the other unchanged.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public GetWOPIDiscoveryDataRequest Clone() {
            // Delegates to the copy constructor, which is the single place that defines what a
            // copy contains.
            return new GetWOPIDiscoveryDataRequest(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
            // The as cast yields null for any other type, and the typed overload reports null as
            // unequal.
            return Equals(other as GetWOPIDiscoveryDataRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(GetWOPIDiscoveryDataRequest other) {
            // A null argument is unequal rather than an error.
            if (ReferenceEquals(other, null)) {
                return false;
            }
            // A shortcut for comparing an instance with itself that skips the field comparison.
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // With no declared fields, equality reduces to the unknown-field sets. object.Equals
            // treats two null sets as equal, so two fresh instances compare equal.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
            // Starts at 1 and XORs in each non-default part. An instance without unknown fields
            // hashes to 1, which agrees with Equals treating all such instances as equal.
            int hash = 1;
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override string ToString() {
            // Formats the message as diagnostic JSON by means of its descriptor. The result is
            // meant for display and logs, not for round-tripping.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
            // Hands this message to the output stream's buffer-based writer, which calls
            // InternalWriteTo below.
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            // Unknown fields are the only content to write; with none, the message encodes to zero
            // bytes.
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
            // The result must equal the number of bytes InternalWriteTo emits, because callers
            // size buffers and length prefixes from it. An empty instance returns 0.
            int size = 0;
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(GetWOPIDiscoveryDataRequest other) {
            // A null source is ignored instead of throwing.
            if (other == null) {
                return;
            }
            // Adds the source's unknown fields to this one's, creating the set when this side has
            // none yet.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
            // Reads through the buffer-based parser, which drives InternalMergeFrom. Existing
            // content is merged into, not cleared first.
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            // ReadTag returns 0 once the input or the current length limit is used up, which ends
            // the loop.
            while ((tag = input.ReadTag()) != 0) {
            // The low three bits of a tag hold the wire type, and type 4 closes a group, so
            // reading of this message stops at that point.
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            }
            // No tag is handled by this message, so every field read is kept as it was for later
            // re-serialization.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            }
        }
    }

    /// <summary>
    /// Carries a list of WOPIDiscovery messages in field 1. An empty list is the default and
    /// encodes to no bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed class GetWOPIDiscoveryDataResponse : pb::IMessage<GetWOPIDiscoveryDataResponse>, pb::IBufferMessage {
        /// <summary>
        /// Parser whose factory yields an instance with an empty Values list, into which parsed
        /// elements are appended.
        /// </summary>
        private static readonly pb::MessageParser<GetWOPIDiscoveryDataResponse> _parser = new pb::MessageParser<GetWOPIDiscoveryDataResponse>(() => new GetWOPIDiscoveryDataResponse());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<GetWOPIDiscoveryDataResponse> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // The position must match this message's place in the reflection class's list, just
            // after the request type's.
            get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[303]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public GetWOPIDiscoveryDataResponse() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public GetWOPIDiscoveryDataResponse(GetWOPIDiscoveryDataResponse other) : this() {
            // The list is cloned into a new RepeatedField, so adding to or removing from the
            // copy's Values leaves the original list as it was.
            values_ = other.values_.Clone();
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public GetWOPIDiscoveryDataResponse Clone() {
            // Goes through the copy constructor, so the clone owns its own list and its own
            // unknown-field set.
            return new GetWOPIDiscoveryDataResponse(this);
        }

        /// <summary>Field number for the "Values" field.</summary>
        public const int ValuesFieldNumber = 1;
        /// <summary>
        /// Codec for field 1. Tag 10 is (1 &lt;&lt; 3) | 2, meaning field number 1 with the
        /// length-delimited wire type, and each element is read with WOPIDiscovery.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::CyviRel.WOPIDiscovery> _repeated_values_codec
            = pb::FieldCodec.ForMessage(10, global::CyviRel.WOPIDiscovery.Parser);
        /// <summary>
        /// Readonly and created with the instance, so Values is never null. Callers change its
        /// contents through the list rather than by replacing it.
        /// </summary>
        private readonly pbc::RepeatedField<global::CyviRel.WOPIDiscovery> values_ = new pbc::RepeatedField<global::CyviRel.WOPIDiscovery>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public pbc::RepeatedField<global::CyviRel.WOPIDiscovery> Values {
            // There is no setter; to replace the contents, Clear the list and Add the new
            // elements.
            get { return values_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
            return Equals(other as GetWOPIDiscoveryDataResponse);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(GetWOPIDiscoveryDataResponse other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // RepeatedField equality compares counts and then elements in order, so the same
            // discoveries in a different order make two responses unequal.
            if(!values_.Equals(other.values_)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
            int hash = 1;
            // Always XORed in, even when the list is empty. The list's own hash follows its
            // elements, which keeps it consistent with the element-wise Equals above.
            hash ^= ((object)values_).GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override string ToString() {
            // Shows the Values list as a JSON array of nested objects.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            // Each element is written as its own tag-10 record with a length prefix. An empty list
            // writes nothing.
            values_.WriteTo(ref output, _repeated_values_codec);
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
            int size = 0;
            // Counts one tag byte, a length prefix and the body for each element, mirroring the
            // writes made by InternalWriteTo.
            size += values_.CalculateSize(_repeated_values_codec);
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(GetWOPIDiscoveryDataResponse other) {
            if (other == null) {
                return;
            }
            // Appends the source's elements after this list's without removing duplicates, so
            // merging the same source twice yields each entry twice.
            values_.Add(other.values_);
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
            // The input is appended to the existing list rather than replacing it, so parse into a
            // fresh instance when only the input's entries are wanted.
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            }
            // Dispatch is on the whole raw tag, so field 1 arriving with a wire type other than 2
            // falls to default and is kept among the unknown fields.
            switch(tag) {
                default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
                case 10: {
                // Each tag-10 occurrence adds one element, so elements spread across the input are
                // appended in arrival order.
                values_.AddEntriesFrom(ref input, _repeated_values_codec);
                break;
                }
            }
            }
        }

    }

    /// <summary>
    /// Carries an ObjVer message in field 1 and an unsigned count in field 2, either of which may
    /// be left at its default.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed class GetWorkflowStateHistoryRequest : pb::IMessage<GetWorkflowStateHistoryRequest>, pb::IBufferMessage {
        private static readonly pb::MessageParser<GetWorkflowStateHistoryRequest> _parser = new pb::MessageParser<GetWorkflowStateHistoryRequest>(() => new GetWorkflowStateHistoryRequest());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<GetWorkflowStateHistoryRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Index for this type within the same reflection list the other three classes read
            // from.
            get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[304]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public GetWorkflowStateHistoryRequest() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public GetWorkflowStateHistoryRequest(GetWorkflowStateHistoryRequest other) : this() {
            // ObjVer is copied through its own Clone when present, and null stays null; the uint
            // is copied by value.
            objVer_ = other.objVer_ != null ? other.objVer_.Clone() : null;
            maxHistoryStatesToReturn_ = other.maxHistoryStatesToReturn_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public GetWorkflowStateHistoryRequest Clone() {
            return new GetWorkflowStateHistoryRequest(this);
        }

        /// <summary>Field number for the "ObjVer" field.</summary>
        public const int ObjVerFieldNumber = 1;
        /// <summary>
        /// Null means the field is absent; it is written only when non-null.
        /// </summary>
        private global::CyviRel.ObjVer objVer_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::CyviRel.ObjVer ObjVer {
            get { return objVer_; }
            set {
                // Accepts null, which clears the field so that it is left out on write.
                objVer_ = value;
            }
        }

        /// <summary>Field number for the "MaxHistoryStatesToReturn" field.</summary>
        public const int MaxHistoryStatesToReturnFieldNumber = 2;
        /// <summary>
        /// Zero is the default and, because zero is never written, a receiver cannot tell it from
        /// an unset value.
        /// </summary>
        private uint maxHistoryStatesToReturn_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public uint MaxHistoryStatesToReturn {
            get { return maxHistoryStatesToReturn_; }
            set {
                maxHistoryStatesToReturn_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
            return Equals(other as GetWorkflowStateHistoryRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(GetWorkflowStateHistoryRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // object.Equals covers either side being null and otherwise defers to ObjVer's own
            // Equals.
            if (!object.Equals(ObjVer, other.ObjVer)) return false;
            // A plain value comparison; 0 on both sides counts as equal, just as if neither had
            // been set.
            if (MaxHistoryStatesToReturn != other.MaxHistoryStatesToReturn) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
            int hash = 1;
            // Null and zero are skipped so an instance with those fields unset hashes the same as
            // one built without them.
            if (objVer_ != null) hash ^= ObjVer.GetHashCode();
            if (MaxHistoryStatesToReturn != 0) hash ^= MaxHistoryStatesToReturn.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            // Tag 10 marks field 1 as length-delimited, and WriteMessage then writes ObjVer's
            // length followed by its bytes.
            if (objVer_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ObjVer);
            }
            // Tag 16 is (2 << 3) | 0, field 2 as a varint. For example, a value of 300 is written
            // as the bytes 0x10 0xAC 0x02.
            if (MaxHistoryStatesToReturn != 0) {
                output.WriteRawTag(16);
                output.WriteUInt32(MaxHistoryStatesToReturn);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
            int size = 0;
            if (objVer_ != null) {
                // One byte for tag 10 plus ComputeMessageSize, which covers ObjVer's length prefix
                // and its body.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjVer);
            }
            if (MaxHistoryStatesToReturn != 0) {
                // One tag byte plus the varint length; for the value 300 that gives 1 + 2 = 3
                // bytes.
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxHistoryStatesToReturn);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(GetWorkflowStateHistoryRequest other) {
            if (other == null) {
                return;
            }
            // ObjVer is merged field by field into an existing instance rather than replaced; an
            // empty one is created first when this side has none.
            if (other.objVer_ != null) {
                if (objVer_ == null) {
                    ObjVer = new global::CyviRel.ObjVer();
                }
                ObjVer.MergeFrom(other.ObjVer);
            }
            // A zero in the source cannot overwrite. Merging a source with 0 into a target with 5
            // leaves 5, while a source with 7 sets 7.
            if (other.MaxHistoryStatesToReturn != 0) {
                MaxHistoryStatesToReturn = other.MaxHistoryStatesToReturn;
            }
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            }
            switch(tag) {
                default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
                case 10: {
                // When ObjVer appears more than once in the input, later occurrences merge into
                // the instance built by earlier ones.
                if (objVer_ == null) {
                    ObjVer = new global::CyviRel.ObjVer();
                }
                input.ReadMessage(ObjVer);
                break;
                }
                case 16: {
                // A repeated tag 16 overwrites the earlier value, so the last one read wins.
                MaxHistoryStatesToReturn = input.ReadUInt32();
                break;
                }
            }
            }
        }

    }

    /// <summary>
    /// Carries a list of ObjVerWithProperties in field 1 and a flag in field 2. Both default to
    /// empty or false and are then left out of the encoding.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed class GetWorkflowStateHistoryResponse : pb::IMessage<GetWorkflowStateHistoryResponse>, pb::IBufferMessage {
        private static readonly pb::MessageParser<GetWorkflowStateHistoryResponse> _parser = new pb::MessageParser<GetWorkflowStateHistoryResponse>(() => new GetWorkflowStateHistoryResponse());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<GetWorkflowStateHistoryResponse> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Index for this type in the shared reflection list, directly after the request it
            // pairs with.
            get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[305]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public GetWorkflowStateHistoryResponse() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public GetWorkflowStateHistoryResponse(GetWorkflowStateHistoryResponse other) : this() {
            // The list is cloned into a new RepeatedField and the flag is copied by value, so
            // edits to the copy's list leave the original unchanged.
            historyStates_ = other.historyStates_.Clone();
            moreHistoryStatesAvailable_ = other.moreHistoryStatesAvailable_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public GetWorkflowStateHistoryResponse Clone() {
            return new GetWorkflowStateHistoryResponse(this);
        }

        /// <summary>Field number for the "HistoryStates" field.</summary>
        public const int HistoryStatesFieldNumber = 1;
        /// <summary>
        /// Codec for field 1 using tag 10, field 1 with the length-delimited wire type, reading
        /// each element with ObjVerWithProperties.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::CyviRel.ObjVerWithProperties> _repeated_historyStates_codec
            = pb::FieldCodec.ForMessage(10, global::CyviRel.ObjVerWithProperties.Parser);
        /// <summary>
        /// Readonly and never null; callers add or remove states through HistoryStates instead of
        /// assigning a new list.
        /// </summary>
        private readonly pbc::RepeatedField<global::CyviRel.ObjVerWithProperties> historyStates_ = new pbc::RepeatedField<global::CyviRel.ObjVerWithProperties>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public pbc::RepeatedField<global::CyviRel.ObjVerWithProperties> HistoryStates {
            get { return historyStates_; }
        }

        /// <summary>Field number for the "MoreHistoryStatesAvailable" field.</summary>
        public const int MoreHistoryStatesAvailableFieldNumber = 2;
        /// <summary>
        /// False is the default and is never written, so a receiver reads an absent flag as false.
        /// </summary>
        private bool moreHistoryStatesAvailable_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool MoreHistoryStatesAvailable {
            get { return moreHistoryStatesAvailable_; }
            set {
                moreHistoryStatesAvailable_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
            return Equals(other as GetWorkflowStateHistoryResponse);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(GetWorkflowStateHistoryResponse other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Element-wise and order-sensitive, so the same states in a different order make the
            // responses unequal.
            if(!historyStates_.Equals(other.historyStates_)) return false;
            if (MoreHistoryStatesAvailable != other.MoreHistoryStatesAvailable) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
            int hash = 1;
            hash ^= ((object)historyStates_).GetHashCode();
            // False is skipped so that an unset flag adds nothing to the hash, in line with
            // Equals.
            if (MoreHistoryStatesAvailable != false) hash ^= MoreHistoryStatesAvailable.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            // Writes each state as a separate tag-10 record with a length prefix, in list order.
            historyStates_.WriteTo(ref output, _repeated_historyStates_codec);
            // Tag 16 marks field 2 as a varint; true goes out as the single byte 1 after the tag,
            // and false is not written at all.
            if (MoreHistoryStatesAvailable != false) {
                output.WriteRawTag(16);
                output.WriteBool(MoreHistoryStatesAvailable);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
            int size = 0;
            size += historyStates_.CalculateSize(_repeated_historyStates_codec);
            if (MoreHistoryStatesAvailable != false) {
                // One byte for tag 16 and one for the value, since a bool varint always takes a
                // single byte.
                size += 1 + 1;
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(GetWorkflowStateHistoryResponse other) {
            if (other == null) {
                return;
            }
            // Appends the source's states after this list's, in order.
            historyStates_.Add(other.historyStates_);
            // Only true is copied, so a merge can set the flag but never clear it: true merged
            // into false gives true, and false merged into true leaves true.
            if (other.MoreHistoryStatesAvailable != false) {
                MoreHistoryStatesAvailable = other.MoreHistoryStatesAvailable;
            }
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            }
            switch(tag) {
                default:
                // Unrecognized tags, including field 2 sent with a wire type other than varint,
                // are kept verbatim so they can be written back.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
                case 10: {
                // Each tag-10 record appends one state, keeping the order in which they arrive.
                historyStates_.AddEntriesFrom(ref input, _repeated_historyStates_codec);
                break;
                }
                case 16: {
                // A repeated tag 16 overwrites the earlier value, so the last flag read wins.
                MoreHistoryStatesAvailable = input.ReadBool();
                break;
                }
            }
            }
        }

    }
}
