/*
 * Holds one object-version record as a protocol buffers message with five fields: three
 * sub-messages, a repeated list of PropertyValue entries and a FolderArray. Data comes in through
 * Parser or MergeFrom(CodedInputStream), which hand off to InternalMergeFrom, where wire tags are
 * dispatched to fields. Data goes out through WriteTo, which hands off to InternalWriteTo, and
 * CalculateSize gives the matching byte count. Tags with no matching case are kept in
 * _unknownFields, so a parse followed by a write carries them through. Clone, Equals, GetHashCode,
 * the size count and both merge paths each walk the same fields, so a field added to one must be
 * added to all.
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
  public sealed partial class ObjVerDataForMIX : pb::IMessage<ObjVerDataForMIX>, pb::IBufferMessage {
    /// <summary>
    /// Shared by all callers; the factory lambda gives each parse a fresh, empty instance to fill.
    /// </summary>
    private static readonly pb::MessageParser<ObjVerDataForMIX> _parser = new pb::MessageParser<ObjVerDataForMIX>(() => new ObjVerDataForMIX());
    /// <summary>
    /// Stays null until an unmatched tag is read or another message's unknown fields are merged in,
    /// which is why every use checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ObjVerDataForMIX> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index into the message list of the shared reflection descriptor; it must agree with that
      // list's order or reflection and JSON formatting would describe a different message.
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[476]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ObjVerDataForMIX() {
      // OnConstruction is a partial method: with no implementing declaration the call does
      // nothing, otherwise it runs for every instance, copies included, since the copy constructor
      // chains here.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ObjVerDataForMIX(ObjVerDataForMIX other) : this() {
      // Deep copy: each non-null sub-message is cloned so later changes to the copy do not reach
      // the source, and null stays null.
      objectInfo_ = other.objectInfo_ != null ? other.objectInfo_.Clone() : null;
      objectVersion_ = other.objectVersion_ != null ? other.objectVersion_.Clone() : null;
      // The list is never null, so it is cloned without a check; its message elements are cloned
      // as well.
      properties_ = other.properties_.Clone();
      versionComment_ = other.versionComment_ != null ? other.versionComment_.Clone() : null;
      repositoryPath_ = other.repositoryPath_ != null ? other.repositoryPath_.Clone() : null;
      // Unknown fields are copied too, so a clone writes the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ObjVerDataForMIX Clone() {
      return new ObjVerDataForMIX(this);
    }

    /// <summary>Field number for the "ObjectInfo" field.</summary>
    public const int ObjectInfoFieldNumber = 1;
    /// <summary>
    /// Null means absent: InternalWriteTo skips it and CalculateSize adds nothing for it; the
    /// setter accepts null.
    /// </summary>
    private global::CyviRel.ObjVerInfoForMIX objectInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ObjVerInfoForMIX ObjectInfo {
      get { return objectInfo_; }
      set {
        objectInfo_ = value;
      }
    }

    /// <summary>Field number for the "ObjectVersion" field.</summary>
    public const int ObjectVersionFieldNumber = 2;
    private global::CyviRel.ObjectVersionEx objectVersion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ObjectVersionEx ObjectVersion {
      get { return objectVersion_; }
      set {
        objectVersion_ = value;
      }
    }

    /// <summary>Field number for the "Properties" field.</summary>
    public const int PropertiesFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2 (length-delimited): (3 &lt;&lt; 3) | 2 = 26. The codec
    /// writes this tag before each element.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.PropertyValue> _repeated_properties_codec
        = pb::FieldCodec.ForMessage(26, global::CyviRel.PropertyValue.Parser);
    /// <summary>
    /// Readonly and created once, so Properties is never null; callers change its contents rather
    /// than replace it.
    /// </summary>
    private readonly pbc::RepeatedField<global::CyviRel.PropertyValue> properties_ = new pbc::RepeatedField<global::CyviRel.PropertyValue>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.PropertyValue> Properties {
      get { return properties_; }
    }

    /// <summary>Field number for the "VersionComment" field.</summary>
    public const int VersionCommentFieldNumber = 4;
    private global::CyviRel.PropertyValue versionComment_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.PropertyValue VersionComment {
      get { return versionComment_; }
      set {
        versionComment_ = value;
      }
    }

    /// <summary>Field number for the "RepositoryPath" field.</summary>
    public const int RepositoryPathFieldNumber = 5;
    private global::CyviRel.FolderArray repositoryPath_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.FolderArray RepositoryPath {
      get { return repositoryPath_; }
      set {
        repositoryPath_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The 'as' cast gives null for any other type, and the typed Equals returns false for null.
      return Equals(other as ObjVerDataForMIX);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ObjVerDataForMIX other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and otherwise calls the sub-message's own Equals,
      // so sub-messages compare by value, not by reference.
      if (!object.Equals(ObjectInfo, other.ObjectInfo)) return false;
      if (!object.Equals(ObjectVersion, other.ObjectVersion)) return false;
      // Compared element by element in order: the same PropertyValue entries in a different order
      // are not equal.
      if(!properties_.Equals(other.properties_)) return false;
      if (!object.Equals(VersionComment, other.VersionComment)) return false;
      if (!object.Equals(RepositoryPath, other.RepositoryPath)) return false;
      // Unknown fields take part, so two messages that differ only in unrecognised data are
      // unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each present part; absent sub-messages add nothing, in line with
      // Equals treating two nulls as equal.
      int hash = 1;
      if (objectInfo_ != null) hash ^= ObjectInfo.GetHashCode();
      if (objectVersion_ != null) hash ^= ObjectVersion.GetHashCode();
      hash ^= properties_.GetHashCode();
      if (versionComment_ != null) hash ^= VersionComment.GetHashCode();
      if (repositoryPath_ != null) hash ^= RepositoryPath.GetHashCode();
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
      // WriteRawMessage passes control to InternalWriteTo below through the IBufferMessage
      // interface.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Raw tags combine field number and wire type: 10 = (1 << 3) | 2, then 18, 34 and 42 for
      // fields 2, 4 and 5, all length-delimited. Fields go out in field-number order.
      if (objectInfo_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ObjectInfo);
      }
      if (objectVersion_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(ObjectVersion);
      }
      // Writes one tag-26 record per element; an empty list writes nothing.
      properties_.WriteTo(ref output, _repeated_properties_codec);
      if (versionComment_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(VersionComment);
      }
      if (repositoryPath_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(RepositoryPath);
      }
      // Unknown fields are written last, after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (objectInfo_ != null) {
        // The 1 is the tag byte, since each tag here is below 128 and fits in a one-byte varint;
        // ComputeMessageSize adds the length prefix and the body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectInfo);
      }
      if (objectVersion_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectVersion);
      }
      size += properties_.CalculateSize(_repeated_properties_codec);
      if (versionComment_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VersionComment);
      }
      if (repositoryPath_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RepositoryPath);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ObjVerDataForMIX other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // A sub-message present in the source is merged field by field into ours, not swapped in; if
      // ours is absent, an empty one is created first to give the merge a target.
      if (other.objectInfo_ != null) {
        if (objectInfo_ == null) {
          ObjectInfo = new global::CyviRel.ObjVerInfoForMIX();
        }
        ObjectInfo.MergeFrom(other.ObjectInfo);
      }
      if (other.objectVersion_ != null) {
        if (objectVersion_ == null) {
          ObjectVersion = new global::CyviRel.ObjectVersionEx();
        }
        ObjectVersion.MergeFrom(other.ObjectVersion);
      }
      // Entries are appended after the existing ones: merging a source with 2 properties into a
      // message with 3 leaves 5.
      properties_.Add(other.properties_);
      if (other.versionComment_ != null) {
        if (versionComment_ == null) {
          VersionComment = new global::CyviRel.PropertyValue();
        }
        VersionComment.MergeFrom(other.VersionComment);
      }
      if (other.repositoryPath_ != null) {
        if (repositoryPath_ == null) {
          RepositoryPath = new global::CyviRel.FolderArray();
        }
        RepositoryPath.MergeFrom(other.RepositoryPath);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom; reading into a message that already holds data
      // merges onto it rather than clearing it.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 is the low three bits of an end-group tag.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
      switch(tag) {
          default:
            // Any tag not matched below is kept, including a known field with an unexpected wire
            // type: field 1 sent as a varint arrives as tag 8 and lands here.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated tag 10 merges into the existing ObjectInfo instead of replacing it.
            if (objectInfo_ == null) {
              ObjectInfo = new global::CyviRel.ObjVerInfoForMIX();
            }
            input.ReadMessage(ObjectInfo);
            break;
          }
          case 18: {
            if (objectVersion_ == null) {
              ObjectVersion = new global::CyviRel.ObjectVersionEx();
            }
            input.ReadMessage(ObjectVersion);
            break;
          }
          case 26: {
            // Each tag-26 record is appended, so entries accumulate in read order.
            properties_.AddEntriesFrom(ref input, _repeated_properties_codec);
            break;
          }
          case 34: {
            if (versionComment_ == null) {
              VersionComment = new global::CyviRel.PropertyValue();
            }
            input.ReadMessage(VersionComment);
            break;
          }
          case 42: {
            if (repositoryPath_ == null) {
              RepositoryPath = new global::CyviRel.FolderArray();
            }
            input.ReadMessage(RepositoryPath);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
