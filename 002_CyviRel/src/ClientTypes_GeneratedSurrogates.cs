/*
 * Defines four protocol buffer message types, two with Request in the name and two with Response,
 * holding an int Id, a bool and Timestamp messages. Each type reads from the wire in
 * InternalMergeFrom, writes in InternalWriteTo and measures itself in CalculateSize. Those three
 * must agree on the same tags and skip rules, so that a written message parses back to an equal
 * one. A field holding its default value is left off the wire. Any tag a type does not know is
 * kept in _unknownFields, so it survives a parse, merge, clone and rewrite unchanged.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace CyviRel
{
  /// <summary>
  /// A message with no declared fields: every tag it reads is kept as an unknown field, so its wire
  /// form is only the unknown data it has taken in.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetDataSetExportingReferenceTimestampRequest : pb::IMessage<GetDataSetExportingReferenceTimestampRequest>
      , pb::IMessage
      , global::System.IEquatable<GetDataSetExportingReferenceTimestampRequest>
      , pb::IDeepCloneable<GetDataSetExportingReferenceTimestampRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser per type; the factory lambda hands each parse a fresh empty instance, so
    /// parsing never changes a message returned earlier.
    /// </summary>
    private static readonly pb::MessageParser<GetDataSetExportingReferenceTimestampRequest> _parser = new pb::MessageParser<GetDataSetExportingReferenceTimestampRequest>(() => new GetDataSetExportingReferenceTimestampRequest());
    /// <summary>
    /// Holds fields whose tags this type does not recognise; it stays null until the first such
    /// field is read or merged, and every method below checks for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]public static pb::MessageParser<GetDataSetExportingReferenceTimestampRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]public static pbr::MessageDescriptor Descriptor {
      // Picks this message's descriptor by its position in the reflection descriptor's message
      // list, so the index must match that list's order or reflection and JSON output would
      // describe the wrong type.
      get { return global::CyviRel.CyvirelInterfacesTypesGenerated2Reflection.Descriptor.MessageTypes[123]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetDataSetExportingReferenceTimestampRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetDataSetExportingReferenceTimestampRequest(GetDataSetExportingReferenceTimestampRequest other) : this() {
      // Deep-copies the unknown fields, so merging more data into the clone later does not change
      // the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetDataSetExportingReferenceTimestampRequest Clone() {
      return new GetDataSetExportingReferenceTimestampRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GetDataSetExportingReferenceTimestampRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(GetDataSetExportingReferenceTimestampRequest other) {
      // Null never equals and the same reference always does; otherwise only unknown fields are
      // compared, so two instances that carried different unrecognised data are unequal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // The hash starts at 1 and mixes in unknown fields only when present, so every empty
      // instance hashes to 1, which fits Equals treating them as equal.
      int hash = 1;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text; the DebuggerDisplay attribute on the class shows this
      // same string in the debugger.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo through IBufferMessage, so the encoding
      // rules live in one method.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // With no known fields, the output is exactly the saved unknown fields, and an instance that
      // never saw unknown data writes zero bytes.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // The result must equal the byte count InternalWriteTo emits; an empty instance gives 0.
      int size = 0;
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(GetDataSetExportingReferenceTimestampRequest other) {
      // Merging null is a no-op, not an error.
      if (other == null) {
        return;
      }
      // Adds other's unknown fields to this instance's set, creating the set if it was null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom, so reading into an existing instance adds to it
      // rather than resetting it first.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited message, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag are the wire type, and type 4 closes a group, so the loop
      // returns and leaves that marker to the enclosing reader.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // No tag is known to this type, so each field is stored together with its value bytes rather
      // than dropped.
      _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
      }
    }
  }

  /// <summary>
  /// A message with one optional Timestamp in field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetDataSetExportingReferenceTimestampResponse : pb::IMessage<GetDataSetExportingReferenceTimestampResponse>
      , pb::IMessage
      , global::System.IEquatable<GetDataSetExportingReferenceTimestampResponse>
      , pb::IDeepCloneable<GetDataSetExportingReferenceTimestampResponse>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<GetDataSetExportingReferenceTimestampResponse> _parser = new pb::MessageParser<GetDataSetExportingReferenceTimestampResponse>(() => new GetDataSetExportingReferenceTimestampResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]public static pb::MessageParser<GetDataSetExportingReferenceTimestampResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]public static pbr::MessageDescriptor Descriptor {
      get { return global::CyviRel.CyvirelInterfacesTypesGenerated2Reflection.Descriptor.MessageTypes[124]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetDataSetExportingReferenceTimestampResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetDataSetExportingReferenceTimestampResponse(GetDataSetExportingReferenceTimestampResponse other) : this() {
      // The Timestamp is cloned rather than shared, so changing the copy's Current leaves the
      // source untouched.
      current_ = other.current_ != null ? other.current_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetDataSetExportingReferenceTimestampResponse Clone() {
      return new GetDataSetExportingReferenceTimestampResponse(this);
    }

    /// <summary>Field number for the "current" field.</summary>
    public const int CurrentFieldNumber = 1;
    /// <summary>
    /// Null means absent. A Timestamp whose seconds and nanos are both zero is still written,
    /// because presence is decided by null and not by value.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp current_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp Current {
      get { return current_; }
      // The setter stores the reference as given, so the caller and this message hold the same
      // Timestamp object afterwards.
      set {
        current_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GetDataSetExportingReferenceTimestampResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(GetDataSetExportingReferenceTimestampResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals copes with null on either side and otherwise uses Timestamp's own equality,
      // so two distinct objects with equal seconds and nanos compare equal.
      if (!object.Equals(Current, other.Current)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Skipped when null, so a message without Current hashes like an empty one.
      if (current_ != null) hash ^= Current.GetHashCode();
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
      // Tag 10 is field 1 with wire type 2, length-delimited: (1 << 3) | 2 = 10. WriteMessage then
      // writes the Timestamp's length before its bytes.
      if (current_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Current);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (current_ != null) {
        // Adds one byte for tag 10 plus ComputeMessageSize, which counts the length prefix and the
        // body. A Timestamp with a 6-byte body adds 1 + 1 + 6 = 8.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Current);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(GetDataSetExportingReferenceTimestampResponse other) {
      if (other == null) {
        return;
      }
      // An absent Current in other leaves ours untouched. A present one is merged into ours,
      // creating an empty Timestamp first if needed, so other's nonzero seconds or nanos overwrite
      // ours while its zero values do not.
      if (other.current_ != null) {
        if (current_ == null) {
          Current = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        Current.MergeFrom(other.Current);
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
      // Any tag other than 10 goes to unknown fields, including field 1 arriving with a different
      // wire type.
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Reuses an existing Timestamp, so a repeated field 1 merges into one value instead of
            // replacing the earlier one.
            if (current_ == null) {
              Current = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(Current);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A message with one int32 Id in field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetDataSetExportingStatusBasicRequest : pb::IMessage<GetDataSetExportingStatusBasicRequest>
      , pb::IMessage
      , global::System.IEquatable<GetDataSetExportingStatusBasicRequest>
      , pb::IDeepCloneable<GetDataSetExportingStatusBasicRequest>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<GetDataSetExportingStatusBasicRequest> _parser = new pb::MessageParser<GetDataSetExportingStatusBasicRequest>(() => new GetDataSetExportingStatusBasicRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]public static pb::MessageParser<GetDataSetExportingStatusBasicRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]public static pbr::MessageDescriptor Descriptor {
      get { return global::CyviRel.CyvirelInterfacesTypesGenerated2Reflection.Descriptor.MessageTypes[125]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetDataSetExportingStatusBasicRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetDataSetExportingStatusBasicRequest(GetDataSetExportingStatusBasicRequest other) : this() {
      id_ = other.id_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetDataSetExportingStatusBasicRequest Clone() {
      return new GetDataSetExportingStatusBasicRequest(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Zero is the default and also stands for "not set": a zero Id is never written, so after a
    /// round trip it cannot be told apart from an absent one.
    /// </summary>
    private int id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GetDataSetExportingStatusBasicRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(GetDataSetExportingStatusBasicRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Known fields are compared before unknown fields, and the first mismatch returns false.
      if (Id != other.Id) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Skipping zero keeps the hash equal to that of an instance that never had Id set, which
      // Equals also treats as equal.
      if (Id != 0) hash ^= Id.GetHashCode();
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
      if (Id != 0) {
        // Tag 8 is field 1 with wire type 0, varint: (1 << 3) | 0 = 8.
        output.WriteRawTag(8);
        // WriteInt32 sign-extends negative values to 64 bits, so any negative Id takes ten bytes
        // on the wire.
        output.WriteInt32(Id);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        // Adds one tag byte plus the varint length. Id 5 gives 1 + 1 = 2, Id 300 gives 1 + 2 = 3,
        // and Id -1 gives 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(GetDataSetExportingStatusBasicRequest other) {
      if (other == null) {
        return;
      }
      // A zero Id in other looks the same as an unset one, so it never overwrites ours: merging
      // {Id = 0} into {Id = 7} keeps 7.
      if (other.Id != 0) {
        Id = other.Id;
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
          case 8: {
            // If field 1 appears more than once, each read overwrites the last, so the final
            // occurrence wins.
            Id = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A message with a bool in field 1 and two optional Timestamps in fields 2 and 3.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetDataSetExportingStatusBasicResponse : pb::IMessage<GetDataSetExportingStatusBasicResponse>
      , pb::IMessage
      , global::System.IEquatable<GetDataSetExportingStatusBasicResponse>
      , pb::IDeepCloneable<GetDataSetExportingStatusBasicResponse>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<GetDataSetExportingStatusBasicResponse> _parser = new pb::MessageParser<GetDataSetExportingStatusBasicResponse>(() => new GetDataSetExportingStatusBasicResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]public static pb::MessageParser<GetDataSetExportingStatusBasicResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]public static pbr::MessageDescriptor Descriptor {
      get { return global::CyviRel.CyvirelInterfacesTypesGenerated2Reflection.Descriptor.MessageTypes[126]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetDataSetExportingStatusBasicResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetDataSetExportingStatusBasicResponse(GetDataSetExportingStatusBasicResponse other) : this() {
      // The bool is copied by value, and both Timestamps are cloned so the copy owns its own
      // objects.
      exporting_ = other.exporting_;
      current_ = other.current_ != null ? other.current_.Clone() : null;
      latestActivity_ = other.latestActivity_ != null ? other.latestActivity_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetDataSetExportingStatusBasicResponse Clone() {
      return new GetDataSetExportingStatusBasicResponse(this);
    }

    /// <summary>Field number for the "exporting" field.</summary>
    public const int ExportingFieldNumber = 1;
    /// <summary>
    /// False is the default and is never written, so a parsed message without field 1 reads as
    /// false.
    /// </summary>
    private bool exporting_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Exporting {
      get { return exporting_; }
      set {
        exporting_ = value;
      }
    }

    /// <summary>Field number for the "current" field.</summary>
    public const int CurrentFieldNumber = 2;
    private global::Google.Protobuf.WellKnownTypes.Timestamp current_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp Current {
      get { return current_; }
      set {
        current_ = value;
      }
    }

    /// <summary>Field number for the "latestActivity" field.</summary>
    public const int LatestActivityFieldNumber = 3;
    private global::Google.Protobuf.WellKnownTypes.Timestamp latestActivity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp LatestActivity {
      get { return latestActivity_; }
      set {
        latestActivity_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GetDataSetExportingStatusBasicResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(GetDataSetExportingStatusBasicResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares fields in number order and returns false at the first mismatch; Timestamps are
      // compared by value through object.Equals.
      if (Exporting != other.Exporting) return false;
      if (!object.Equals(Current, other.Current)) return false;
      if (!object.Equals(LatestActivity, other.LatestActivity)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only true contributes to the hash, so false and absent hash alike, as Equals requires.
      if (Exporting != false) hash ^= Exporting.GetHashCode();
      if (current_ != null) hash ^= Current.GetHashCode();
      if (latestActivity_ != null) hash ^= LatestActivity.GetHashCode();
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
      // Fields are written in field-number order, 1, 2 and then 3, with unknown fields last.
      if (Exporting != false) {
        output.WriteRawTag(8);
        output.WriteBool(Exporting);
      }
      if (current_ != null) {
        // 18 = (2 << 3) | 2: field 2, length-delimited.
        output.WriteRawTag(18);
        output.WriteMessage(Current);
      }
      if (latestActivity_ != null) {
        // 26 = (3 << 3) | 2: field 3, length-delimited.
        output.WriteRawTag(26);
        output.WriteMessage(LatestActivity);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Exporting != false) {
        // One tag byte plus one byte for the varint 1 that encodes true; false adds nothing.
        size += 1 + 1;
      }
      // Example: Exporting true, Current with a 6-byte body and LatestActivity absent gives 2 + 8
      // = 10.
      if (current_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Current);
      }
      if (latestActivity_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LatestActivity);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(GetDataSetExportingStatusBasicResponse other) {
      if (other == null) {
        return;
      }
      // Only true is copied over, so a merge can set Exporting but never clear it: false merged
      // into true stays true.
      if (other.Exporting != false) {
        Exporting = other.Exporting;
      }
      // Each Timestamp is merged on its own, so other can fill in Current while ours keeps its
      // LatestActivity.
      if (other.current_ != null) {
        if (current_ == null) {
          Current = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        Current.MergeFrom(other.Current);
      }
      if (other.latestActivity_ != null) {
        if (latestActivity_ == null) {
          LatestActivity = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        LatestActivity.MergeFrom(other.LatestActivity);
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
      // Unrecognised tags, and known field numbers sent with an unexpected wire type, are saved as
      // unknown fields.
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // ReadBool treats any nonzero varint as true.
            Exporting = input.ReadBool();
            break;
          }
          // Reads into the existing Timestamp when one is present, so a repeated field 2 merges
          // with earlier data rather than replacing it.
          case 18: {
            if (current_ == null) {
              Current = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(Current);
            break;
          }
          // Field 3 follows the same merge-into-existing rule as field 2.
          case 26: {
            if (latestActivity_ == null) {
              LatestActivity = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(LatestActivity);
            break;
          }
        }
      }
    }
  }
}
#endregion Designer generated code
