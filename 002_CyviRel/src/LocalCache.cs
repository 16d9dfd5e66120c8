/*
 * Defines four Protocol Buffers messages for asking for and returning object-class data. The first
 * response carries a version number plus lists of ObjectClass and ClassGroup entries; the second
 * request is empty; the third response holds a list of DocClass values; the last request names one
 * class ID and a flag for deleted classes. Every type reads and writes the same way: the static
 * Parser makes an empty instance, MergeFrom(CodedInputStream) hands off to ReadRawMessage, which
 * calls back into InternalMergeFrom to consume tags one by one, and WriteTo calls back into
 * InternalWriteTo in the same manner. CalculateSize has to predict exactly the bytes
 * InternalWriteTo emits. Scalars equal to their default are neither written nor merged, and
 * unrecognised fields are kept in _unknownFields so they survive a read-write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Messages
  /// <summary>
  /// Contains class, class groups, and some versioning information.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetObjectClassesAndGroupsResponse : pb::IMessage<GetObjectClassesAndGroupsResponse>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser for this message; its factory lambda builds a fresh empty instance for every
    /// parse, so parsed messages never share field state with one another.
    /// </summary>
    private static readonly pb::MessageParser<GetObjectClassesAndGroupsResponse> _parser = new pb::MessageParser<GetObjectClassesAndGroupsResponse>(() => new GetObjectClassesAndGroupsResponse());
    /// <summary>
    /// Holds any field whose tag matches no case in InternalMergeFrom. It stays null until such a
    /// field is read, which is why every method here checks it for null before use.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<GetObjectClassesAndGroupsResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Finds this message's descriptor by its position in the MessageTypes list of the reflection
      // descriptor; the index has to match where this message sits in that list, or reflection and
      // JSON formatting would describe a different type.
      get { return global::CyviRel.CyvirelInterfacesTypesGenerated3Reflection.Descriptor.MessageTypes[57]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member so code holding only an IMessage reference reaches the same
      // static descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetObjectClassesAndGroupsResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetObjectClassesAndGroupsResponse(GetObjectClassesAndGroupsResponse other) : this() {
      // Copy constructor: the scalar is copied by value, while both repeated fields are cloned
      // rather than shared, because the list fields are readonly and the copy must own lists that
      // can be changed without touching the source.
      currentVersion_ = other.currentVersion_;
      classes_ = other.classes_.Clone();
      classGroups_ = other.classGroups_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetObjectClassesAndGroupsResponse Clone() {
      // Clone goes through the copy constructor, so any field added to the message must also be
      // copied there to appear in clones.
      return new GetObjectClassesAndGroupsResponse(this);
    }

    /// <summary>Field number for the "CurrentVersion" field.</summary>
    public const int CurrentVersionFieldNumber = 1;
    /// <summary>
    /// Zero is both the default and the "not present" value: no presence is tracked, so a version
    /// of 0 is never written and cannot be told apart from an absent one.
    /// </summary>
    private long currentVersion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long CurrentVersion {
      get { return currentVersion_; }
      set {
        currentVersion_ = value;
      }
    }

    /// <summary>Field number for the "Classes" field.</summary>
    public const int ClassesFieldNumber = 2;
    /// <summary>
    /// Codec for Classes; its tag is the field number shifted left three bits with wire type 2
    /// (length-delimited) in the low bits: (2 &lt;&lt; 3) | 2 = 18, matching the case in
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.ObjectClass> _repeated_classes_codec
        = pb::FieldCodec.ForMessage(18, global::CyviRel.ObjectClass.Parser);
    /// <summary>
    /// Readonly and never null; there is no setter, so callers change the list in place through the
    /// Classes getter.
    /// </summary>
    private readonly pbc::RepeatedField<global::CyviRel.ObjectClass> classes_ = new pbc::RepeatedField<global::CyviRel.ObjectClass>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.ObjectClass> Classes {
      get { return classes_; }
    }

    /// <summary>Field number for the "ClassGroups" field.</summary>
    public const int ClassGroupsFieldNumber = 3;
    /// <summary>
    /// Tag for ClassGroups follows the same rule as the Classes codec: (3 &lt;&lt; 3) | 2 = 26.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.ClassGroup> _repeated_classGroups_codec
        = pb::FieldCodec.ForMessage(26, global::CyviRel.ClassGroup.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.ClassGroup> classGroups_ = new pbc::RepeatedField<global::CyviRel.ClassGroup>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.ClassGroup> ClassGroups {
      get { return classGroups_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GetObjectClassesAndGroupsResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(GetObjectClassesAndGroupsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in declaration order and the method returns false at the first
      // mismatch; each repeated field is compared element by element through its own Equals.
      if (CurrentVersion != other.CurrentVersion) return false;
      if(!classes_.Equals(other.classes_)) return false;
      if(!classGroups_.Equals(other.classGroups_)) return false;
      // The static object.Equals is used so that two null unknown-field sets count as equal
      // without a null dereference.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each field's hash; a zero CurrentVersion is skipped, which keeps
      // the hash consistent with Equals because 0 and absent are the same value.
      int hash = 1;
      if (CurrentVersion != 0L) hash ^= CurrentVersion.GetHashCode();
      hash ^= classes_.GetHashCode();
      hash ^= classGroups_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for debugging; the DebuggerDisplay attribute on the class
      // shows this same string in the debugger.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below, so the field order seen on the wire
      // is the order written there.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0 = 8. The field is skipped when
      // zero, matching the check in CalculateSize.
      if (CurrentVersion != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(CurrentVersion);
      }
      // Writes one tag plus a length-prefixed record for each element; an empty list writes
      // nothing at all.
      classes_.WriteTo(ref output, _repeated_classes_codec);
      classGroups_.WriteTo(ref output, _repeated_classGroups_codec);
      // Unknown fields go out last, after all known fields, so a round trip keeps fields this type
      // does not recognise.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (CurrentVersion != 0L) {
        // One byte for tag 8 plus the varint length of the value: for CurrentVersion = 300 (nine
        // significant bits) the varint needs two bytes, giving 3; any negative long needs ten
        // varint bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CurrentVersion);
      }
      // The codec's size includes each element's tag byte and length prefix, not just the
      // payloads.
      size += classes_.CalculateSize(_repeated_classes_codec);
      size += classGroups_.CalculateSize(_repeated_classGroups_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(GetObjectClassesAndGroupsResponse other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // A zero in the source never overwrites a version already set here, since zero means "not
      // present".
      if (other.CurrentVersion != 0L) {
        CurrentVersion = other.CurrentVersion;
      }
      // Lists are appended, not replaced: merging the same source twice leaves each of its entries
      // in this list twice.
      classes_.Add(other.classes_);
      classGroups_.Add(other.classGroups_);
      // UnknownFieldSet.MergeFrom returns the resulting set, which may be a new object when this
      // side was null, so its result must be stored back.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage sets up a parse context and calls InternalMergeFrom; fields read are merged
      // into whatever this instance already holds.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag yields 0 at the end of the input or of the enclosing message's length limit, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag hold the wire type; 4 marks the end of a group, so returning
      // hands control back to the caller that is reading that group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised tags are read fully into the unknown-field set, which also keeps the
            // stream positioned at the next tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // If field 1 appears more than once in the input, the last value read wins.
            CurrentVersion = input.ReadInt64();
            break;
          }
          case 18: {
            // Each tag-18 record adds one element, so entries may be spread across the input and
            // interleaved with other fields.
            classes_.AddEntriesFrom(ref input, _repeated_classes_codec);
            break;
          }
          case 26: {
            classGroups_.AddEntriesFrom(ref input, _repeated_classGroups_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// No arguments for this.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetObjectClassesRequest : pb::IMessage<GetObjectClassesRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser; this message declares no fields, so parsing only ever fills the unknown-field
    /// set.
    /// </summary>
    private static readonly pb::MessageParser<GetObjectClassesRequest> _parser = new pb::MessageParser<GetObjectClassesRequest>(() => new GetObjectClassesRequest());
    /// <summary>
    /// The only state this type holds; it stays null when nothing was read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<GetObjectClassesRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Descriptor lookup by position in the same MessageTypes list, one place after the previous
      // message.
      get { return global::CyviRel.CyvirelInterfacesTypesGenerated3Reflection.Descriptor.MessageTypes[58]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetObjectClassesRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetObjectClassesRequest(GetObjectClassesRequest other) : this() {
      // Only unknown fields exist to copy.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetObjectClassesRequest Clone() {
      return new GetObjectClassesRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GetObjectClassesRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(GetObjectClassesRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality reduces to the unknown fields, so two freshly built requests are equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // With no unknown fields the hash is always 1.
      int hash = 1;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // A request with no unknown fields writes zero bytes, and CalculateSize returns 0 to match.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must stay in step with InternalWriteTo: only the unknown fields contribute bytes.
      int size = 0;
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(GetObjectClassesRequest other) {
      if (other == null) {
        return;
      }
      // Null is ignored; otherwise any unknown fields of the source are added to this instance's
      // own.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // With no named cases every tag falls to default, so any field present in the input is kept
      // and written back out unchanged.
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
        }
      }
    }

  }

  /// <summary>
  /// A list of all classes in response.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetObjectClassesResponse : pb::IMessage<GetObjectClassesResponse>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser producing empty responses for DocClass lists.
    /// </summary>
    private static readonly pb::MessageParser<GetObjectClassesResponse> _parser = new pb::MessageParser<GetObjectClassesResponse>(() => new GetObjectClassesResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<GetObjectClassesResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Descriptor lookup by position in the same MessageTypes list.
      get { return global::CyviRel.CyvirelInterfacesTypesGenerated3Reflection.Descriptor.MessageTypes[59]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetObjectClassesResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetObjectClassesResponse(GetObjectClassesResponse other) : this() {
      // The list is cloned so the copy owns its own readonly list.
      values_ = other.values_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetObjectClassesResponse Clone() {
      return new GetObjectClassesResponse(this);
    }

    /// <summary>Field number for the "Values" field.</summary>
    public const int ValuesFieldNumber = 1;
    /// <summary>
    /// Codec for Values: field 1, length-delimited, so the tag is (1 &lt;&lt; 3) | 2 = 10.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.DocClass> _repeated_values_codec
        = pb::FieldCodec.ForMessage(10, global::CyviRel.DocClass.Parser);
    /// <summary>
    /// Readonly and never null; an empty list is the default and writes nothing.
    /// </summary>
    private readonly pbc::RepeatedField<global::CyviRel.DocClass> values_ = new pbc::RepeatedField<global::CyviRel.DocClass>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.DocClass> Values {
      get { return values_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GetObjectClassesResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(GetObjectClassesResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists are compared element by element; a response with no values equals another empty one
      // if their unknown fields also match.
      if(!values_.Equals(other.values_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Unlike scalars, the list's hash is XORed in even when the list is empty.
      hash ^= values_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // One tag-10 record per DocClass, in list order.
      values_.WriteTo(ref output, _repeated_values_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Includes the tag and length prefix of every element, as InternalWriteTo writes them.
      size += values_.CalculateSize(_repeated_values_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(GetObjectClassesResponse other) {
      if (other == null) {
        return;
      }
      // Appends the source's values after the existing ones; nothing is deduplicated.
      values_.Add(other.values_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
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
          // Each tag-10 record adds one DocClass; repeated records accumulate instead of replacing
          // earlier ones.
          case 10: {
            values_.AddEntriesFrom(ref input, _repeated_values_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Sent on behalf of a class, this object carries the ID of the class requested and whether deleted classes are allowed.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetObjectClassRequest : pb::IMessage<GetObjectClassRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser for single-class requests.
    /// </summary>
    private static readonly pb::MessageParser<GetObjectClassRequest> _parser = new pb::MessageParser<GetObjectClassRequest>(() => new GetObjectClassRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<GetObjectClassRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Descriptor lookup by position in the same MessageTypes list.
      get { return global::CyviRel.CyvirelInterfacesTypesGenerated3Reflection.Descriptor.MessageTypes[60]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetObjectClassRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetObjectClassRequest(GetObjectClassRequest other) : this() {
      // Both fields are value types, so plain assignment gives the copy its own values.
      classId_ = other.classId_;
      allowDeleted_ = other.allowDeleted_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetObjectClassRequest Clone() {
      return new GetObjectClassRequest(this);
    }

    /// <summary>Field number for the "ClassID" field.</summary>
    public const int ClassIdFieldNumber = 1;
    /// <summary>
    /// An ID of 0 is treated as absent: it is never written, and a merge never copies it.
    /// </summary>
    private int classId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int ClassId {
      get { return classId_; }
      set {
        classId_ = value;
      }
    }

    /// <summary>Field number for the "AllowDeleted" field.</summary>
    public const int AllowDeletedFieldNumber = 2;
    /// <summary>
    /// False is the default and is never written, so an explicit false and an omitted field look
    /// the same on the wire.
    /// </summary>
    private bool allowDeleted_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool AllowDeleted {
      get { return allowDeleted_; }
      set {
        allowDeleted_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GetObjectClassRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(GetObjectClassRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Both fields and then the unknown fields must match for two requests to be equal.
      if (ClassId != other.ClassId) return false;
      if (AllowDeleted != other.AllowDeleted) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Default values are left out of the hash, consistent with their being left out of the
      // encoding.
      if (ClassId != 0) hash ^= ClassId.GetHashCode();
      if (AllowDeleted != false) hash ^= AllowDeleted.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is field 1 as a varint. A negative ClassId is sign-extended to 64 bits, so ClassId =
      // -1 takes ten varint bytes while ClassId = 5 takes one.
      if (ClassId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ClassId);
      }
      if (AllowDeleted != false) {
        // Tag 16 is field 2 as a varint: (2 << 3) | 0 = 16; only true is ever written.
        output.WriteRawTag(16);
        output.WriteBool(AllowDeleted);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (ClassId != 0) {
        // Tag byte plus varint length: ClassId = 5 gives 1 + 1 = 2 bytes, ClassId = -1 gives 1 +
        // 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClassId);
      }
      if (AllowDeleted != false) {
        // One tag byte plus one byte for the encoded true value.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(GetObjectClassRequest other) {
      if (other == null) {
        return;
      }
      // A zero ID in the source leaves this request's ID unchanged.
      if (other.ClassId != 0) {
        ClassId = other.ClassId;
      }
      // Merging cannot clear the flag: if this side is true and the source is false, the result
      // stays true.
      if (other.AllowDeleted != false) {
        AllowDeleted = other.AllowDeleted;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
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
            // Later occurrences of field 1 overwrite earlier ones.
            ClassId = input.ReadInt32();
            break;
          }
          case 16: {
            // ReadBool reads a varint and treats any non-zero value as true.
            AllowDeleted = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
