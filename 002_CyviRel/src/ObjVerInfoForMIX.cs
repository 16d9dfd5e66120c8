/*
 * Holds one object-version entry as a protocol buffers message mixing sub-messages, a bool, an
 * enum, a string and two repeated lists. Input is parsed through Parser or
 * MergeFrom(CodedInputStream) into InternalMergeFrom, and output goes through WriteTo into
 * InternalWriteTo, with CalculateSize matching it byte for byte. Scalars are written only when
 * they differ from their defaults (false, 0, empty string), so a default value and a missing one
 * read back the same. Merging and parsing treat the kinds differently: sub-messages merge,
 * repeated fields append, scalars are overwritten. Tags with no matching case survive in
 * _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ObjVerInfoForMIX : pb::IMessage<ObjVerInfoForMIX>, pb::IBufferMessage {
    /// <summary>
    /// Shared by all callers; the factory lambda gives each parse a fresh, empty instance.
    /// </summary>
    private static readonly pb::MessageParser<ObjVerInfoForMIX> _parser = new pb::MessageParser<ObjVerInfoForMIX>(() => new ObjVerInfoForMIX());
    /// <summary>
    /// Null until an unmatched tag is read or unknown fields are merged in; every use checks for
    /// null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ObjVerInfoForMIX> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index into the shared reflection descriptor's message list; it must match that list's
      // order.
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[477]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ObjVerInfoForMIX() {
      // A partial method with no implementing declaration does nothing when called; otherwise it
      // runs for every instance, copies included.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ObjVerInfoForMIX(ObjVerInfoForMIX other) : this() {
      // Sub-messages are cloned so the copy and the source do not share them; null stays null.
      objVer_ = other.objVer_ != null ? other.objVer_.Clone() : null;
      // The bool, the enum and the string are copied by value; a string cannot be changed in
      // place, so sharing it cannot let one instance alter the other.
      isSkipped_ = other.isSkipped_;
      externalIdStatus_ = other.externalIdStatus_;
      externalId_ = other.externalId_;
      originalObjId_ = other.originalObjId_ != null ? other.originalObjId_.Clone() : null;
      // Both lists are never null and are cloned together with their message elements.
      files_ = other.files_.Clone();
      updatedFiles_ = other.updatedFiles_.Clone();
      acl_ = other.acl_ != null ? other.acl_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ObjVerInfoForMIX Clone() {
      return new ObjVerInfoForMIX(this);
    }

    /// <summary>Field number for the "ObjVer" field.</summary>
    public const int ObjVerFieldNumber = 1;
    private global::CyviRel.ObjVer objVer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ObjVer ObjVer {
      get { return objVer_; }
      set {
        objVer_ = value;
      }
    }

    /// <summary>Field number for the "IsSkipped" field.</summary>
    public const int IsSkippedFieldNumber = 2;
    /// <summary>
    /// Default false. A false value is never written, so after a round trip an unset flag and one
    /// set to false cannot be told apart.
    /// </summary>
    private bool isSkipped_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsSkipped {
      get { return isSkipped_; }
      set {
        isSkipped_ = value;
      }
    }

    /// <summary>Field number for the "ExternalIdStatus" field.</summary>
    public const int ExternalIdStatusFieldNumber = 3;
    /// <summary>
    /// Zero is the default and is not written. Values read from the wire are cast in as they are,
    /// so the field can hold numbers the enum does not name.
    /// </summary>
    private global::CyviRel.ExtIDStatus externalIdStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ExtIDStatus ExternalIdStatus {
      get { return externalIdStatus_; }
      set {
        externalIdStatus_ = value;
      }
    }

    /// <summary>Field number for the "ExternalId" field.</summary>
    public const int ExternalIdFieldNumber = 4;
    /// <summary>
    /// Starts as the empty string and the setter refuses null, so ExternalId is never null and the
    /// Length checks below cannot throw.
    /// </summary>
    private string externalId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ExternalId {
      get { return externalId_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, naming the parameter "value".
        externalId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "OriginalObjId" field.</summary>
    public const int OriginalObjIdFieldNumber = 5;
    private global::CyviRel.ObjID originalObjId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ObjID OriginalObjId {
      get { return originalObjId_; }
      set {
        originalObjId_ = value;
      }
    }

    /// <summary>Field number for the "Files" field.</summary>
    public const int FilesFieldNumber = 6;
    /// <summary>
    /// Tag 50 = (6 &lt;&lt; 3) | 2: field 6, length-delimited, written before each File.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.File> _repeated_files_codec
        = pb::FieldCodec.ForMessage(50, global::CyviRel.File.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.File> files_ = new pbc::RepeatedField<global::CyviRel.File>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.File> Files {
      get { return files_; }
    }

    /// <summary>Field number for the "UpdatedFiles" field.</summary>
    public const int UpdatedFilesFieldNumber = 7;
    /// <summary>
    /// Tag 58 = (7 &lt;&lt; 3) | 2: field 7, length-delimited, written before each FileID.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.FileID> _repeated_updatedFiles_codec
        = pb::FieldCodec.ForMessage(58, global::CyviRel.FileID.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.FileID> updatedFiles_ = new pbc::RepeatedField<global::CyviRel.FileID>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.FileID> UpdatedFiles {
      get { return updatedFiles_; }
    }

    /// <summary>Field number for the "Acl" field.</summary>
    public const int AclFieldNumber = 8;
    private global::CyviRel.AccessControlList acl_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.AccessControlList Acl {
      get { return acl_; }
      set {
        acl_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ObjVerInfoForMIX);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ObjVerInfoForMIX other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(ObjVer, other.ObjVer)) return false;
      if (IsSkipped != other.IsSkipped) return false;
      if (ExternalIdStatus != other.ExternalIdStatus) return false;
      // String == compares by value and ordinally, so letter case matters.
      if (ExternalId != other.ExternalId) return false;
      if (!object.Equals(OriginalObjId, other.OriginalObjId)) return false;
      // Both lists are compared element by element in order, so reordered files make the messages
      // unequal.
      if(!files_.Equals(other.files_)) return false;
      if(!updatedFiles_.Equals(other.updatedFiles_)) return false;
      if (!object.Equals(Acl, other.Acl)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (objVer_ != null) hash ^= ObjVer.GetHashCode();
      // Defaults are skipped here just as in writing, so an unset field and a default one hash
      // alike.
      if (IsSkipped != false) hash ^= IsSkipped.GetHashCode();
      if (ExternalIdStatus != 0) hash ^= ExternalIdStatus.GetHashCode();
      if (ExternalId.Length != 0) hash ^= ExternalId.GetHashCode();
      if (originalObjId_ != null) hash ^= OriginalObjId.GetHashCode();
      hash ^= files_.GetHashCode();
      hash ^= updatedFiles_.GetHashCode();
      if (acl_ != null) hash ^= Acl.GetHashCode();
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
      // Tags in field order: 10 for the ObjVer message, 16 = (2 << 3) | 0 for the bool as a
      // varint, 24 = (3 << 3) | 0 for the enum, 34 for the string, 42 for OriginalObjId, then 66 =
      // (8 << 3) | 2 for Acl.
      if (objVer_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ObjVer);
      }
      if (IsSkipped != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsSkipped);
      }
      if (ExternalIdStatus != 0) {
        output.WriteRawTag(24);
        // An enum goes on the wire as its int value.
        output.WriteEnum((int) ExternalIdStatus);
      }
      if (ExternalId.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(ExternalId);
      }
      if (originalObjId_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(OriginalObjId);
      }
      // Files come before UpdatedFiles, so every field-6 record precedes every field-7 record;
      // empty lists write nothing.
      files_.WriteTo(ref output, _repeated_files_codec);
      updatedFiles_.WriteTo(ref output, _repeated_updatedFiles_codec);
      if (acl_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(Acl);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (objVer_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjVer);
      }
      if (IsSkipped != false) {
        // One tag byte plus one byte for the bool, which true encodes as the varint 1.
        size += 1 + 1;
      }
      if (ExternalIdStatus != 0) {
        // ComputeEnumSize is the varint length of the int value: 1 byte for values 1 to 127, 2
        // bytes from 128.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ExternalIdStatus);
      }
      if (ExternalId.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExternalId);
      }
      if (originalObjId_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OriginalObjId);
      }
      size += files_.CalculateSize(_repeated_files_codec);
      size += updatedFiles_.CalculateSize(_repeated_updatedFiles_codec);
      if (acl_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Acl);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ObjVerInfoForMIX other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Present sub-messages are merged into ours, creating an empty one first if ours is absent.
      if (other.objVer_ != null) {
        if (objVer_ == null) {
          ObjVer = new global::CyviRel.ObjVer();
        }
        ObjVer.MergeFrom(other.ObjVer);
      }
      // Scalars are copied only when the source holds a non-default value, so a merge never resets
      // a field: if our IsSkipped is true and the source's is false, ours stays true.
      if (other.IsSkipped != false) {
        IsSkipped = other.IsSkipped;
      }
      if (other.ExternalIdStatus != 0) {
        ExternalIdStatus = other.ExternalIdStatus;
      }
      // An empty source string leaves ours unchanged, so a merge cannot clear ExternalId.
      if (other.ExternalId.Length != 0) {
        ExternalId = other.ExternalId;
      }
      if (other.originalObjId_ != null) {
        if (originalObjId_ == null) {
          OriginalObjId = new global::CyviRel.ObjID();
        }
        OriginalObjId.MergeFrom(other.OriginalObjId);
      }
      // Both lists are appended in order: 2 source files added to 1 existing leave 3.
      files_.Add(other.files_);
      updatedFiles_.Add(other.updatedFiles_);
      if (other.acl_ != null) {
        if (acl_ == null) {
          Acl = new global::CyviRel.AccessControlList();
        }
        Acl.MergeFrom(other.Acl);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parsing onto a message that already holds data merges into it rather than clearing it.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
      switch(tag) {
          default:
            // Unmatched tags are kept, including known fields sent with the wrong wire type; for
            // example field 2 sent length-delimited arrives as tag 18 and lands here.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (objVer_ == null) {
              ObjVer = new global::CyviRel.ObjVer();
            }
            // A repeated tag 10 merges into the existing ObjVer rather than replacing it.
            input.ReadMessage(ObjVer);
            break;
          }
          case 16: {
            // Unlike sub-messages, a scalar is overwritten: if tag 16 appears twice, the last
            // value read wins.
            IsSkipped = input.ReadBool();
            break;
          }
          case 24: {
            // ReadEnum yields the raw int; the cast keeps numbers the enum does not name.
            ExternalIdStatus = (global::CyviRel.ExtIDStatus) input.ReadEnum();
            break;
          }
          case 34: {
            // Assigned through the setter, which keeps the never-null rule.
            ExternalId = input.ReadString();
            break;
          }
          case 42: {
            if (originalObjId_ == null) {
              OriginalObjId = new global::CyviRel.ObjID();
            }
            input.ReadMessage(OriginalObjId);
            break;
          }
          case 50: {
            // Each tag-50 record is appended, so files accumulate in read order.
            files_.AddEntriesFrom(ref input, _repeated_files_codec);
            break;
          }
          case 58: {
            // Tag-58 records are appended the same way, into a separate list from Files.
            updatedFiles_.AddEntriesFrom(ref input, _repeated_updatedFiles_codec);
            break;
          }
          case 66: {
            // A repeated tag 66 merges into the existing Acl instead of replacing it.
            if (acl_ == null) {
              Acl = new global::CyviRel.AccessControlList();
            }
            input.ReadMessage(Acl);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
