/*
 * Defines three protobuf message classes for a check-out exchange: a request that carries one
 * ObjID, a response for one object, and a response for several objects that holds lists. Each
 * class serializes through the IBufferMessage path. WriteTo and MergeFrom(CodedInputStream) pass
 * the stream on, and the stream calls back into InternalWriteTo and InternalMergeFrom.
 * CalculateSize must count exactly the bytes that InternalWriteTo emits, because
 * ComputeMessageSize uses it for length prefixes. Tags that are not recognized while parsing are
 * kept in _unknownFields and written out after the known fields, so a round trip keeps them.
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
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed class CheckOutMultipleResponse : pb::IMessage<CheckOutMultipleResponse>
    , pb::IBufferMessage
{
  /// <summary>
  /// One shared parser serves the class. Its factory creates an empty message, and parsing then
  /// fills that message through InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<CheckOutMultipleResponse> _parser = new pb::MessageParser<CheckOutMultipleResponse>(() => new CheckOutMultipleResponse());
  /// <summary>
  /// Holds wire fields whose tags this class does not handle. It stays null until such a field is
  /// read, which is why every use checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<CheckOutMultipleResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 151 selects this message's descriptor from the message list of the reflection class.
    // It must match the message's position there, or reflection and JSON output would describe a
    // different type.
    get { return global::CyviRel.CyvirelInterfacesTypesGenerated1Reflection.Descriptor.MessageTypes[151]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CheckOutMultipleResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CheckOutMultipleResponse(CheckOutMultipleResponse other) : this() {
    // Each list is cloned so the new message shares no RepeatedField with the source. Later Add or
    // Clear calls on one message then leave the other unchanged.
    checkedOutVersions_ = other.checkedOutVersions_.Clone();
    previousVersions_ = other.previousVersions_.Clone();
    updatedObjects_ = other.updatedObjects_.Clone();
    // UnknownFieldSet.Clone returns null for a null set, so a copy of a message that had no
    // unknown fields also has none.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CheckOutMultipleResponse Clone() {
    return new CheckOutMultipleResponse(this);
  }

  /// <summary>Field number for the "CheckedOutVersions" field.</summary>
  public const int CheckedOutVersionsFieldNumber = 1;
  /// <summary>
  /// The codec tag is field number 1 shifted left three bits with wire type 2 (length-delimited):
  /// (1 &lt;&lt; 3) | 2 = 10. The codec writes this tag before each element, and the parser's case
  /// 10 expects the same value.
  /// </summary>
  private static readonly pb::FieldCodec<global::CyviRel.ObjectVersionExWP> _repeated_checkedOutVersions_codec
      = pb::FieldCodec.ForMessage(10, global::CyviRel.ObjectVersionExWP.Parser);
  /// <summary>
  /// The field is readonly and never null. Callers change the list through the getter but cannot
  /// replace it, and an absent field reads as an empty list.
  /// </summary>
  private readonly pbc::RepeatedField<global::CyviRel.ObjectVersionExWP> checkedOutVersions_ = new pbc::RepeatedField<global::CyviRel.ObjectVersionExWP>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.ObjectVersionExWP> CheckedOutVersions {
    get { return checkedOutVersions_; }
  }

  /// <summary>Field number for the "PreviousVersions" field.</summary>
  public const int PreviousVersionsFieldNumber = 2;
  /// <summary>
  /// Field 2 with length-delimited wire type gives the tag (2 &lt;&lt; 3) | 2 = 18, which matches
  /// case 18 in InternalMergeFrom.
  /// </summary>
  private static readonly pb::FieldCodec<global::CyviRel.ObjectVersionEx> _repeated_previousVersions_codec
      = pb::FieldCodec.ForMessage(18, global::CyviRel.ObjectVersionEx.Parser);
  private readonly pbc::RepeatedField<global::CyviRel.ObjectVersionEx> previousVersions_ = new pbc::RepeatedField<global::CyviRel.ObjectVersionEx>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.ObjectVersionEx> PreviousVersions {
    get { return previousVersions_; }
  }

  /// <summary>Field number for the "UpdatedObjects" field.</summary>
  public const int UpdatedObjectsFieldNumber = 3;
  /// <summary>
  /// Field 3 gives the tag (3 &lt;&lt; 3) | 2 = 26. The single-object response uses the same tag
  /// and element type for its list.
  /// </summary>
  private static readonly pb::FieldCodec<global::CyviRel.ObjectVersionEx> _repeated_updatedObjects_codec
      = pb::FieldCodec.ForMessage(26, global::CyviRel.ObjectVersionEx.Parser);
  private readonly pbc::RepeatedField<global::CyviRel.ObjectVersionEx> updatedObjects_ = new pbc::RepeatedField<global::CyviRel.ObjectVersionEx>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.ObjectVersionEx> UpdatedObjects {
    get { return updatedObjects_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // When the argument is null or of another type, 'as' yields null, and the typed overload
    // returns false for null.
    return Equals(other as CheckOutMultipleResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(CheckOutMultipleResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Lists compare element by element in order. The same items in a different order make the
    // messages unequal.
    if(!checkedOutVersions_.Equals(other.checkedOutVersions_)) return false;
    if(!previousVersions_.Equals(other.previousVersions_)) return false;
    if(!updatedObjects_.Equals(other.updatedObjects_)) return false;
    // Unknown fields count toward equality, so two messages that differ only in unrecognized data
    // are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in each part. Every part hashed here is also compared in
    // Equals, so equal messages give equal hashes.
    int hash = 1;
    hash ^= checkedOutVersions_.GetHashCode();
    hash ^= previousVersions_.GetHashCode();
    hash ^= updatedObjects_.GetHashCode();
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
    // WriteRawMessage calls back into InternalWriteTo below.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in field-number order 1, 2, 3, and unknown fields come last. An empty
    // list writes no bytes at all.
    checkedOutVersions_.WriteTo(ref output, _repeated_checkedOutVersions_codec);
    previousVersions_.WriteTo(ref output, _repeated_previousVersions_codec);
    updatedObjects_.WriteTo(ref output, _repeated_updatedObjects_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    // For each element a list adds one tag byte, a length prefix and the element's size. For
    // example, one element of 5 bytes adds 1 + 1 + 5 = 7. The total must match what
    // InternalWriteTo emits.
    size += checkedOutVersions_.CalculateSize(_repeated_checkedOutVersions_codec);
    size += previousVersions_.CalculateSize(_repeated_previousVersions_codec);
    size += updatedObjects_.CalculateSize(_repeated_updatedObjects_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(CheckOutMultipleResponse other) {
    if (other == null) {
      return;
    }
    // Merging appends rather than replaces. Lists of 2 and 3 entries give 5, and duplicate entries
    // are kept.
    checkedOutVersions_.Add(other.checkedOutVersions_);
    previousVersions_.Add(other.previousVersions_);
    updatedObjects_.Add(other.updatedObjects_);
    // The two unknown-field sets are combined, and the result is null only if both sets were null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage calls back into InternalMergeFrom, so fields already set are merged with the
    // input rather than cleared.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length-limited message, and that
    // ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag hold the wire type. For example, tag 12 is field 1 with wire
      // type 4.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
        default:
          // The switch matches the whole tag, so a known field number sent with another wire type
          // also lands here. Such a field is kept rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each occurrence of tag 26 adds its entry to the list, so entries spread over several
          // occurrences accumulate.
          checkedOutVersions_.AddEntriesFrom(ref input, _repeated_checkedOutVersions_codec);
          break;
        }
        case 18: {
          previousVersions_.AddEntriesFrom(ref input, _repeated_previousVersions_codec);
          break;
        }
        case 26: {
          updatedObjects_.AddEntriesFrom(ref input, _repeated_updatedObjects_codec);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Carries one optional ObjID, and field presence is tracked by null.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed class CheckOutRequest : pb::IMessage<CheckOutRequest>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<CheckOutRequest> _parser = new pb::MessageParser<CheckOutRequest>(() => new CheckOutRequest());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<CheckOutRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 152 must match this message's position in the descriptor's message list.
    get { return global::CyviRel.CyvirelInterfacesTypesGenerated1Reflection.Descriptor.MessageTypes[152]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CheckOutRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CheckOutRequest(CheckOutRequest other) : this() {
    // The clone is null-checked, so a missing ObjId stays null instead of becoming an empty
    // message. Field presence therefore survives the copy.
    objId_ = other.objId_ != null ? other.objId_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CheckOutRequest Clone() {
    return new CheckOutRequest(this);
  }

  /// <summary>Field number for the "ObjId" field.</summary>
  public const int ObjIdFieldNumber = 1;
  /// <summary>
  /// Null means the field is absent. The setter accepts null without checks, and a null value is
  /// then left out when the message is written.
  /// </summary>
  private global::CyviRel.ObjID objId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.ObjID ObjId {
    get { return objId_; }
    set {
      objId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as CheckOutRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(CheckOutRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals handles null on either side. Two absent ObjIds are equal, while one absent and
    // one present are not.
    if (!object.Equals(ObjId, other.ObjId)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // An absent ObjId adds nothing to the hash, which stays consistent with Equals treating two
    // nulls as equal.
    if (objId_ != null) hash ^= ObjId.GetHashCode();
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
    // Only a present ObjId is written, as tag 10 followed by its length-prefixed bytes.
    if (objId_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ObjId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (objId_ != null) {
      // The count is one byte for tag 10 plus ComputeMessageSize, which includes the length
      // prefix. For example, a 4-byte ObjID adds 1 + 1 + 4 = 6.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(CheckOutRequest other) {
    if (other == null) {
      return;
    }
    // A singular message field merges recursively rather than being replaced. A null target is
    // first created empty, and then the source's fields merge into it. A null source leaves the
    // current ObjId untouched.
    if (other.objId_ != null) {
      if (objId_ == null) {
        ObjId = new global::CyviRel.ObjID();
      }
      ObjId.MergeFrom(other.ObjId);
    }
    // Unknown fields from the other message are appended to this message's set.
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
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If tag 10 appears more than once in the input, later occurrences merge into the
          // existing ObjID rather than replacing it, the same as MergeFrom(CheckOutRequest).
          if (objId_ == null) {
            ObjId = new global::CyviRel.ObjID();
          }
          input.ReadMessage(ObjId);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Pairs one optional ObjectVersionExWP and one optional ObjectVersionEx with a list of
/// ObjectVersionEx entries.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed class CheckOutResponse : pb::IMessage<CheckOutResponse>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<CheckOutResponse> _parser = new pb::MessageParser<CheckOutResponse>(() => new CheckOutResponse());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<CheckOutResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 153 must match this message's position in the descriptor's message list.
    get { return global::CyviRel.CyvirelInterfacesTypesGenerated1Reflection.Descriptor.MessageTypes[153]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CheckOutResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CheckOutResponse(CheckOutResponse other) : this() {
    // The two singular fields are cloned only when present and the list is always cloned, so the
    // copy keeps which fields are absent.
    objectInfo_ = other.objectInfo_ != null ? other.objectInfo_.Clone() : null;
    previousVersion_ = other.previousVersion_ != null ? other.previousVersion_.Clone() : null;
    updatedObjects_ = other.updatedObjects_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CheckOutResponse Clone() {
    return new CheckOutResponse(this);
  }

  /// <summary>Field number for the "ObjectInfo" field.</summary>
  public const int ObjectInfoFieldNumber = 1;
  /// <summary>
  /// Null means the field is absent. It is written under tag 10, computed as (1 &lt;&lt; 3) | 2.
  /// </summary>
  private global::CyviRel.ObjectVersionExWP objectInfo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.ObjectVersionExWP ObjectInfo {
    get { return objectInfo_; }
    set {
      objectInfo_ = value;
    }
  }

  /// <summary>Field number for the "PreviousVersion" field.</summary>
  public const int PreviousVersionFieldNumber = 2;
  /// <summary>
  /// Null means the field is absent. It is written under tag 18, computed as (2 &lt;&lt; 3) | 2.
  /// </summary>
  private global::CyviRel.ObjectVersionEx previousVersion_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.ObjectVersionEx PreviousVersion {
    get { return previousVersion_; }
    set {
      previousVersion_ = value;
    }
  }

  /// <summary>Field number for the "UpdatedObjects" field.</summary>
  public const int UpdatedObjectsFieldNumber = 3;
  private static readonly pb::FieldCodec<global::CyviRel.ObjectVersionEx> _repeated_updatedObjects_codec
      = pb::FieldCodec.ForMessage(26, global::CyviRel.ObjectVersionEx.Parser);
  private readonly pbc::RepeatedField<global::CyviRel.ObjectVersionEx> updatedObjects_ = new pbc::RepeatedField<global::CyviRel.ObjectVersionEx>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.ObjectVersionEx> UpdatedObjects {
    get { return updatedObjects_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as CheckOutResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(CheckOutResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Each singular field compares through object.Equals, so both absent is equal, while one
    // absent and one present is not.
    if (!object.Equals(ObjectInfo, other.ObjectInfo)) return false;
    if (!object.Equals(PreviousVersion, other.PreviousVersion)) return false;
    if(!updatedObjects_.Equals(other.updatedObjects_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Absent singular fields are skipped, but the list is always hashed, even when empty.
    if (objectInfo_ != null) hash ^= ObjectInfo.GetHashCode();
    if (previousVersion_ != null) hash ^= PreviousVersion.GetHashCode();
    hash ^= updatedObjects_.GetHashCode();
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
    // The writing order is ObjectInfo, then PreviousVersion, then the list, then unknown fields.
    // CalculateSize must count the same pieces.
    if (objectInfo_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ObjectInfo);
    }
    if (previousVersion_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(PreviousVersion);
    }
    updatedObjects_.WriteTo(ref output, _repeated_updatedObjects_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (objectInfo_ != null) {
      // Each present singular field costs one tag byte plus its length-prefixed size. For example,
      // a 10-byte ObjectInfo adds 1 + 1 + 10 = 12.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectInfo);
    }
    if (previousVersion_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PreviousVersion);
    }
    size += updatedObjects_.CalculateSize(_repeated_updatedObjects_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(CheckOutResponse other) {
    if (other == null) {
      return;
    }
    // Both singular fields merge into existing or newly created instances instead of being
    // overwritten. A field that is absent in the other message leaves this one's value as it is.
    if (other.objectInfo_ != null) {
      if (objectInfo_ == null) {
        ObjectInfo = new global::CyviRel.ObjectVersionExWP();
      }
      ObjectInfo.MergeFrom(other.ObjectInfo);
    }
    if (other.previousVersion_ != null) {
      if (previousVersion_ == null) {
        PreviousVersion = new global::CyviRel.ObjectVersionEx();
      }
      PreviousVersion.MergeFrom(other.PreviousVersion);
    }
    // Entries from the other message's list are appended after the existing ones.
    updatedObjects_.Add(other.updatedObjects_);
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
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // A repeated tag 10 merges into the existing ObjectInfo, and the same holds for tag 18 and
        // PreviousVersion.
        case 10: {
          if (objectInfo_ == null) {
            ObjectInfo = new global::CyviRel.ObjectVersionExWP();
          }
          input.ReadMessage(ObjectInfo);
          break;
        }
        case 18: {
          if (previousVersion_ == null) {
            PreviousVersion = new global::CyviRel.ObjectVersionEx();
          }
          input.ReadMessage(PreviousVersion);
          break;
        }
        case 26: {
          updatedObjects_.AddEntriesFrom(ref input, _repeated_updatedObjects_codec);
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
