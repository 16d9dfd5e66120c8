/*
 * Defines three protocol buffer messages: a conflict-resolution request (a target object ID, three
 * flags and a list of intended object infos), its response (object infos, a resolved flag and
 * updated object versions), and a request holding a single object ID. Each type reads and writes
 * the protobuf binary wire format through the Google.Protobuf buffer interfaces. WriteTo and
 * MergeFrom(CodedInputStream) pass control to InternalWriteTo and InternalMergeFrom, and
 * CalculateSize has to count exactly the bytes InternalWriteTo emits. Fields holding their default
 * (null message, false bool, empty list) are skipped on write. Fields with unrecognized tags are
 * kept in _unknownFields and written back after the known ones.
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
  /// Request containing parameters for ResolveConflict.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ResolveConflictRequest : pb::IMessage<ResolveConflictRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared, stateless parser whose factory yields an empty instance; parsing then fills that
    /// instance through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ResolveConflictRequest> _parser = new pb::MessageParser<ResolveConflictRequest>(() => new ResolveConflictRequest());
    /// <summary>
    /// Stays null until a field with an unrecognized tag is read; it takes part in Equals,
    /// GetHashCode, size and writing.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ResolveConflictRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Positional lookup in the shared descriptor's message list, so the index has to match this
      // message's place in that list.
      get { return global::CyviRel.CyvirelInterfacesTypesGenerated5Reflection.Descriptor.MessageTypes[34]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Codec for field 5: tag 42 is (5 &lt;&lt; 3) | 2, the length-delimited wire type, so each
    /// ExtObjectInfo is written under its own tag and length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.ExtObjectInfo> _repeated_extObjectInfosIntended_codec
        = pb::FieldCodec.ForMessage(42, global::CyviRel.ExtObjectInfo.Parser);
    /// <summary>
    /// Readonly and never null; callers change the contents through the ExtObjectInfosIntended
    /// getter rather than by assigning a new list.
    /// </summary>
    private readonly pbc::RepeatedField<global::CyviRel.ExtObjectInfo> extObjectInfosIntended_ = new pbc::RepeatedField<global::CyviRel.ExtObjectInfo>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResolveConflictRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResolveConflictRequest(ResolveConflictRequest other) : this() {
      // The nested target is cloned rather than shared, so later changes to the copy's ObjID do
      // not reach the source message.
      objIdtarget_ = other.objIdtarget_ != null ? other.objIdtarget_.Clone() : null;
      keepThis_ = other.keepThis_;
      preview_ = other.preview_;
      requireIntendedObjects_ = other.requireIntendedObjects_;
      // The copy gets its own list, so adding to or removing from it leaves the source's list
      // untouched.
      extObjectInfosIntended_ = other.extObjectInfosIntended_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResolveConflictRequest Clone() {
      return new ResolveConflictRequest(this);
    }

    /// <summary>Field number for the "objIDtarget" field.</summary>
    public const int ObjIdtargetFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent; an absent target is neither written nor counted by
    /// CalculateSize.
    /// </summary>
    private global::CyviRel.ObjID objIdtarget_;
    /// <summary>
    /// Object ID of the target object for the request.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ObjID ObjIdtarget {
      get { return objIdtarget_; }
      set {
        // No null check: assigning null clears the field, and the message then omits field 1 on
        // write.
        objIdtarget_ = value;
      }
    }

    /// <summary>Field number for the "keepThis" field.</summary>
    public const int KeepThisFieldNumber = 2;
    /// <summary>
    /// Plain proto3 bool: false is both the default and the unset state, so false is never written
    /// and cannot be told apart from absence after parsing.
    /// </summary>
    private bool keepThis_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool KeepThis {
      get { return keepThis_; }
      set {
        keepThis_ = value;
      }
    }

    /// <summary>Field number for the "preview" field.</summary>
    public const int PreviewFieldNumber = 3;
    private bool preview_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Preview {
      get { return preview_; }
      set {
        preview_ = value;
      }
    }

    /// <summary>Field number for the "requireIntendedObjects" field.</summary>
    public const int RequireIntendedObjectsFieldNumber = 4;
    /// <summary>
    /// Same presence rule as the other flags: only true reaches the wire.
    /// </summary>
    private bool requireIntendedObjects_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool RequireIntendedObjects {
      get { return requireIntendedObjects_; }
      set {
        requireIntendedObjects_ = value;
      }
    }

    /// <summary>Field number for the "extObjectInfosIntended" field.</summary>
    public const int ExtObjectInfosIntendedFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.ExtObjectInfo> ExtObjectInfosIntended {
      // Getter only; to replace the contents, clear the list and add new entries.
      get { return extObjectInfosIntended_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast yields null for other types, which the typed overload reports as unequal.
      return Equals(other as ResolveConflictRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ResolveConflictRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null targets as equal and one null target as unequal, before
      // comparing the ObjID values themselves.
      if (!object.Equals(ObjIdtarget, other.ObjIdtarget)) return false;
      if (KeepThis != other.KeepThis) return false;
      if (Preview != other.Preview) return false;
      if (RequireIntendedObjects != other.RequireIntendedObjects) return false;
      // List equality compares element by element in order, so the same infos in a different order
      // make the messages unequal.
      if(!extObjectInfosIntended_.Equals(other.extObjectInfosIntended_)) return false;
      // Unknown fields count too: two messages with equal known fields but different unrecognized
      // data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default scalars, matching Equals, where default and unset
      // are the same value.
      int hash = 1;
      if (objIdtarget_ != null) hash ^= ObjIdtarget.GetHashCode();
      if (KeepThis != false) hash ^= KeepThis.GetHashCode();
      if (Preview != false) hash ^= Preview.GetHashCode();
      if (RequireIntendedObjects != false) hash ^= RequireIntendedObjects.GetHashCode();
      hash ^= extObjectInfosIntended_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Also backs the debugger display, which calls ToString.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 is (1 << 3) | 2: field 1, length-delimited; WriteMessage writes the nested size as
      // a varint and then the nested bytes.
      if (objIdtarget_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ObjIdtarget);
      }
      // Tag 16 is (2 << 3) | 0: field 2 as a varint, so true takes a single value byte.
      if (KeepThis != false) {
        output.WriteRawTag(16);
        output.WriteBool(KeepThis);
      }
      if (Preview != false) {
        // Tag 24 is (3 << 3) | 0 for field 3.
        output.WriteRawTag(24);
        output.WriteBool(Preview);
      }
      if (RequireIntendedObjects != false) {
        // Tag 32 is (4 << 3) | 0 for field 4.
        output.WriteRawTag(32);
        output.WriteBool(RequireIntendedObjects);
      }
      // Emits tag 42, a length and the body for each element; an empty list writes nothing.
      extObjectInfosIntended_.WriteTo(ref output, _repeated_extObjectInfosIntended_codec);
      // Unrecognized fields go last, after all known fields, in the order they were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (objIdtarget_ != null) {
        // One byte for tag 10 plus ComputeMessageSize, which covers the length prefix and the
        // nested body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjIdtarget);
      }
      if (KeepThis != false) {
        // One tag byte plus one value byte; a request with only KeepThis and Preview true
        // therefore measures 4 bytes: 16, 1, 24, 1.
        size += 1 + 1;
      }
      if (Preview != false) {
        size += 1 + 1;
      }
      if (RequireIntendedObjects != false) {
        size += 1 + 1;
      }
      // Sums the tag, length prefix and body of every element using the same codec that writes
      // them.
      size += extObjectInfosIntended_.CalculateSize(_repeated_extObjectInfosIntended_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ResolveConflictRequest other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Merges the nested target field by field into the existing one, creating an empty ObjID
      // first when this side has none, so fields set only on this side survive.
      if (other.objIdtarget_ != null) {
        if (objIdtarget_ == null) {
          ObjIdtarget = new global::CyviRel.ObjID();
        }
        ObjIdtarget.MergeFrom(other.ObjIdtarget);
      }
      // Only a true value is copied; a false in other cannot reset a true here, since false means
      // unset.
      if (other.KeepThis != false) {
        KeepThis = other.KeepThis;
      }
      if (other.Preview != false) {
        Preview = other.Preview;
      }
      if (other.RequireIntendedObjects != false) {
        RequireIntendedObjects = other.RequireIntendedObjects;
      }
      // Lists append rather than replace: merging a message with two intended infos into one
      // holding one leaves three.
      extObjectInfosIntended_.Add(other.extObjectInfosIntended_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Repeated calls on the same instance accumulate, following the same rules as
      // MergeFrom(other).
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input or at the end of the current nested message's length
      // limit, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits are the wire type; 4 is end-group, which closes a group owned by an
      // enclosing reader, so control goes back to it.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag not matched below lands here, including a known field number with an
            // unexpected wire type; field 2 sent length-delimited arrives as tag 18, not 16, and
            // is kept as unknown.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // An existing ObjID is reused, so a second occurrence of field 1 merges into the first
            // instead of replacing it.
            if (objIdtarget_ == null) {
              ObjIdtarget = new global::CyviRel.ObjID();
            }
            input.ReadMessage(ObjIdtarget);
            break;
          }
          case 16: {
            // For scalars the last occurrence read wins.
            KeepThis = input.ReadBool();
            break;
          }
          case 24: {
            Preview = input.ReadBool();
            break;
          }
          case 32: {
            RequireIntendedObjects = input.ReadBool();
            break;
          }
          case 42: {
            // Each occurrence of tag 42 appends one parsed ExtObjectInfo.
            extObjectInfosIntended_.AddEntriesFrom(ref input, _repeated_extObjectInfosIntended_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Response containing parameters and the conflict resolution result for ResolveConflict.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ResolveConflictResponse : pb::IMessage<ResolveConflictResponse>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser; parsing builds a fresh empty response and fills it.
    /// </summary>
    private static readonly pb::MessageParser<ResolveConflictResponse> _parser = new pb::MessageParser<ResolveConflictResponse>(() => new ResolveConflictResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ResolveConflictResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Positional lookup, one place after the request's entry in the same descriptor list.
      get { return global::CyviRel.CyvirelInterfacesTypesGenerated5Reflection.Descriptor.MessageTypes[35]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Field 1 list: tag 10 is (1 &lt;&lt; 3) | 2, length-delimited.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.ExtObjectInfo> _repeated_extObjectInfos_codec
        = pb::FieldCodec.ForMessage(10, global::CyviRel.ExtObjectInfo.Parser);
    /// <summary>
    /// Field 3 list: tag 26 is (3 &lt;&lt; 3) | 2, length-delimited.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.ObjectVersionEx> _repeated_updatedObjects_codec
        = pb::FieldCodec.ForMessage(26, global::CyviRel.ObjectVersionEx.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.ExtObjectInfo> extObjectInfos_ = new pbc::RepeatedField<global::CyviRel.ExtObjectInfo>();
    /// <summary>
    /// Both lists are readonly and never null, so callers fill them through their getters.
    /// </summary>
    private readonly pbc::RepeatedField<global::CyviRel.ObjectVersionEx> updatedObjects_ = new pbc::RepeatedField<global::CyviRel.ObjectVersionEx>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResolveConflictResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResolveConflictResponse(ResolveConflictResponse other) : this() {
      // Lists are cloned and Resolved is copied by value, so the copy shares no list with the
      // source.
      extObjectInfos_ = other.extObjectInfos_.Clone();
      resolved_ = other.resolved_;
      updatedObjects_ = other.updatedObjects_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResolveConflictResponse Clone() {
      return new ResolveConflictResponse(this);
    }

    /// <summary>Field number for the "extObjectInfos" field.</summary>
    public const int ExtObjectInfosFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.ExtObjectInfo> ExtObjectInfos {
      get { return extObjectInfos_; }
    }

    /// <summary>Field number for the "resolved" field.</summary>
    public const int ResolvedFieldNumber = 2;
    /// <summary>
    /// False is both default and unset, so an unresolved response writes nothing for field 2.
    /// </summary>
    private bool resolved_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Resolved {
      get { return resolved_; }
      set {
        resolved_ = value;
      }
    }

    /// <summary>Field number for the "updatedObjects" field.</summary>
    public const int UpdatedObjectsFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.ObjectVersionEx> UpdatedObjects {
      get { return updatedObjects_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ResolveConflictResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ResolveConflictResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists are compared in element order, so reordered but otherwise equal lists make the
      // responses unequal.
      if(!extObjectInfos_.Equals(other.extObjectInfos_)) return false;
      if (Resolved != other.Resolved) return false;
      if(!updatedObjects_.Equals(other.updatedObjects_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // List hashes are always XORed in, even when empty; only the bool is skipped at its default.
      hash ^= extObjectInfos_.GetHashCode();
      if (Resolved != false) hash ^= Resolved.GetHashCode();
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
      // Writes in field-number order: infos (field 1), Resolved (field 2), updated objects (field
      // 3), then unknown fields.
      extObjectInfos_.WriteTo(ref output, _repeated_extObjectInfos_codec);
      if (Resolved != false) {
        output.WriteRawTag(16);
        output.WriteBool(Resolved);
      }
      updatedObjects_.WriteTo(ref output, _repeated_updatedObjects_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      size += extObjectInfos_.CalculateSize(_repeated_extObjectInfos_codec);
      if (Resolved != false) {
        // Example: Resolved true with both lists empty and no unknown fields measures 2 bytes, tag
        // 16 and value 1.
        size += 1 + 1;
      }
      size += updatedObjects_.CalculateSize(_repeated_updatedObjects_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ResolveConflictResponse other) {
      if (other == null) {
        return;
      }
      // Appends the other response's infos after this one's.
      extObjectInfos_.Add(other.extObjectInfos_);
      // Once true, Resolved stays true through merges, since a false source is skipped.
      if (other.Resolved != false) {
        Resolved = other.Resolved;
      }
      // Updated objects also append, keeping this side's entries first.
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
      // Ends at end of input or at the nested message's length limit.
      while ((tag = input.ReadTag()) != 0) {
      // An end-group wire type hands control back to the enclosing reader.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Here tag 10 is a repeated field, so every occurrence adds an element instead of
            // merging into one value as in the request above.
            extObjectInfos_.AddEntriesFrom(ref input, _repeated_extObjectInfos_codec);
            break;
          }
          case 16: {
            // Last occurrence wins.
            Resolved = input.ReadBool();
            break;
          }
          case 26: {
            // Each occurrence of tag 26 appends one ObjectVersionEx.
            updatedObjects_.AddEntriesFrom(ref input, _repeated_updatedObjects_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Request containing parameters for ResolveManagedIDOfPromotedObject.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ResolveManagedIDOfPromotedObjectRequest : pb::IMessage<ResolveManagedIDOfPromotedObjectRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser; each parse starts from a fresh empty request.
    /// </summary>
    private static readonly pb::MessageParser<ResolveManagedIDOfPromotedObjectRequest> _parser = new pb::MessageParser<ResolveManagedIDOfPromotedObjectRequest>(() => new ResolveManagedIDOfPromotedObjectRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ResolveManagedIDOfPromotedObjectRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Positional lookup, the entry after the conflict response in the same descriptor list.
      get { return global::CyviRel.CyvirelInterfacesTypesGenerated5Reflection.Descriptor.MessageTypes[36]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResolveManagedIDOfPromotedObjectRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResolveManagedIDOfPromotedObjectRequest(ResolveManagedIDOfPromotedObjectRequest other) : this() {
      // The nested ObjID is cloned, so the copy and the source do not share it.
      objId_ = other.objId_ != null ? other.objId_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResolveManagedIDOfPromotedObjectRequest Clone() {
      return new ResolveManagedIDOfPromotedObjectRequest(this);
    }

    /// <summary>Field number for the "objID" field.</summary>
    public const int ObjIdFieldNumber = 1;
    /// <summary>
    /// Null means absent; setting a present but empty ObjID still writes field 1.
    /// </summary>
    private global::CyviRel.ObjID objId_;
    /// <summary>
    /// The object id of the object that we want to get the new managed ID for.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ObjID ObjId {
      get { return objId_; }
      set {
        objId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ResolveManagedIDOfPromotedObjectRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ResolveManagedIDOfPromotedObjectRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Two null IDs are equal; otherwise the ObjID values are compared.
      if (!object.Equals(ObjId, other.ObjId)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // A null ID adds nothing, so the hash starts from 1 plus any unknown-field hash.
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
      if (objId_ != null) {
        // Tag 10 is field 1, length-delimited, followed by the size-prefixed ObjID bytes.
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
        // Example: an ObjID with no fields set has body size 0, so ComputeMessageSize gives 1 for
        // the zero length byte and the total is 2 bytes, which separates an empty ID from a null
        // one.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ResolveManagedIDOfPromotedObjectRequest other) {
      if (other == null) {
        return;
      }
      // Merges into any existing ID rather than replacing it, creating an empty one first when
      // absent.
      if (other.objId_ != null) {
        if (objId_ == null) {
          ObjId = new global::CyviRel.ObjID();
        }
        ObjId.MergeFrom(other.ObjId);
      }
      // Unknown fields from both sides are combined.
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
      // An end-group wire type hands control back to the enclosing reader.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Reuses the existing ID so a repeated field 1 merges into it.
            if (objId_ == null) {
              ObjId = new global::CyviRel.ObjID();
            }
            // ReadMessage reads the length prefix and limits nested parsing to that many bytes.
            input.ReadMessage(ObjId);
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
