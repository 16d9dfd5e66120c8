/*
 * Defines two protobuf message classes built on Google.Protobuf: a request and a response. The
 * request holds an int32, a repeated list of PropertyValue messages, an AccessControlList, a
 * string, four Timestamp messages, a byte payload and an OBJECTOPFLAGS message. The response holds
 * an int32 and a repeated list of ObjectVersionEx messages. In each class, WriteTo and
 * CalculateSize must emit and count the same fields in the same order, and parsing runs through
 * MergeFrom into InternalMergeFrom. Fields that hold their default value are not written, and tags
 * the parser does not recognise are kept in _unknownFields so that re-serializing preserves them.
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
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed partial class AddSingleFileDocument_SingleStepRequest : pb::IMessage<AddSingleFileDocument_SingleStepRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser; its factory builds a fresh empty request, and the library then fills it
    /// through the IBufferMessage parse path below.
    /// </summary>
    private static readonly pb::MessageParser<AddSingleFileDocument_SingleStepRequest> _parser = new pb::MessageParser<AddSingleFileDocument_SingleStepRequest>(() => new AddSingleFileDocument_SingleStepRequest());
    /// <summary>
    /// Holds any fields read from the wire whose tags this class does not handle; stays null until
    /// the first such field arrives, and is written back after the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<AddSingleFileDocument_SingleStepRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The index must match this message's position in the reflection descriptor's message list;
      // if the two disagree, reflection and JSON formatting describe the wrong type.
      get { return global::CyviRel.CyvirelInterfacesTypesGenerated1Reflection.Descriptor.MessageTypes[62]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AddSingleFileDocument_SingleStepRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AddSingleFileDocument_SingleStepRequest(AddSingleFileDocument_SingleStepRequest other) : this() {
      // Nested messages and the repeated list are cloned so the copy shares no mutable state with
      // the source. An absent (null) message stays null in the copy.
      objType_ = other.objType_;
      properties_ = other.properties_.Clone();
      acl_ = other.acl_ != null ? other.acl_.Clone() : null;
      fileExtension_ = other.fileExtension_;
      creationTime_ = other.creationTime_ != null ? other.creationTime_.Clone() : null;
      lastAccessTime_ = other.lastAccessTime_ != null ? other.lastAccessTime_.Clone() : null;
      lastWriteTime_ = other.lastWriteTime_ != null ? other.lastWriteTime_.Clone() : null;
      changeTime_ = other.changeTime_ != null ? other.changeTime_.Clone() : null;
      // Sharing the ByteString and strings is enough because both are immutable, so neither object
      // can change the other's data.
      fileData_ = other.fileData_;
      objectFlags_ = other.objectFlags_ != null ? other.objectFlags_.Clone() : null;
      // Unknown fields are deep-copied too, so re-serializing the clone reproduces bytes the
      // parser did not understand.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AddSingleFileDocument_SingleStepRequest Clone() {
      // Delegates to the copy constructor, so Clone and copying behave the same and both produce a
      // deep copy.
      return new AddSingleFileDocument_SingleStepRequest(this);
    }

    /// <summary>Field number for the "objType" field.</summary>
    public const int ObjTypeFieldNumber = 1;
    /// <summary>
    /// Proto3 scalar: 0 is both the default and the "not set" state, so a value of 0 is never
    /// written and cannot be told apart from absence after a round trip.
    /// </summary>
    private int objType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int ObjType {
      get { return objType_; }
      set {
        objType_ = value;
      }
    }

    /// <summary>Field number for the "properties" field.</summary>
    public const int PropertiesFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 shifted left by 3 with wire type 2 (length-delimited): 2&lt;&lt;3|2 = 18.
    /// Each list element is written as its own tag-18 record.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.PropertyValue> _repeated_properties_codec
        = pb::FieldCodec.ForMessage(18, global::CyviRel.PropertyValue.Parser);
    /// <summary>
    /// Readonly with a get-only property: callers change the list's contents but cannot replace it,
    /// so it is never null and an empty list writes nothing.
    /// </summary>
    private readonly pbc::RepeatedField<global::CyviRel.PropertyValue> properties_ = new pbc::RepeatedField<global::CyviRel.PropertyValue>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.PropertyValue> Properties {
      get { return properties_; }
    }

    /// <summary>Field number for the "acl" field.</summary>
    public const int AclFieldNumber = 3;
    /// <summary>
    /// Null means absent. Serialization, hashing and merging all test this field rather than the
    /// property, so setting Acl to null removes the field.
    /// </summary>
    private global::CyviRel.AccessControlList acl_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::CyviRel.AccessControlList Acl {
      get { return acl_; }
      set {
        acl_ = value;
      }
    }

    /// <summary>Field number for the "fileExtension" field.</summary>
    public const int FileExtensionFieldNumber = 4;
    /// <summary>
    /// Defaults to empty, and any zero-length value is skipped on write, so an empty string and an
    /// unset field serialize identically.
    /// </summary>
    private string fileExtension_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string FileExtension {
      get { return fileExtension_; }
      set {
        // Null is rejected with ArgumentNullException, which keeps the Length checks in write,
        // size and hash code free of null handling.
        fileExtension_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "creationTime" field.</summary>
    public const int CreationTimeFieldNumber = 5;
    /// <summary>
    /// All four Timestamp fields follow the same rule: null means absent, and a non-null Timestamp
    /// is written even if its own fields are all zero.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp creationTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp CreationTime {
      get { return creationTime_; }
      set {
        creationTime_ = value;
      }
    }

    /// <summary>Field number for the "lastAccessTime" field.</summary>
    public const int LastAccessTimeFieldNumber = 6;
    private global::Google.Protobuf.WellKnownTypes.Timestamp lastAccessTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp LastAccessTime {
      get { return lastAccessTime_; }
      set {
        lastAccessTime_ = value;
      }
    }

    /// <summary>Field number for the "lastWriteTime" field.</summary>
    public const int LastWriteTimeFieldNumber = 7;
    private global::Google.Protobuf.WellKnownTypes.Timestamp lastWriteTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp LastWriteTime {
      get { return lastWriteTime_; }
      set {
        lastWriteTime_ = value;
      }
    }

    /// <summary>Field number for the "changeTime" field.</summary>
    public const int ChangeTimeFieldNumber = 8;
    private global::Google.Protobuf.WellKnownTypes.Timestamp changeTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp ChangeTime {
      get { return changeTime_; }
      set {
        changeTime_ = value;
      }
    }

    /// <summary>Field number for the "fileData" field.</summary>
    public const int FileDataFieldNumber = 9;
    /// <summary>
    /// Starts as ByteString.Empty rather than null, so FileData.Length is always safe to read;
    /// zero-length data is not written.
    /// </summary>
    private pb::ByteString fileData_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pb::ByteString FileData {
      get { return fileData_; }
      set {
        fileData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "objectFlags" field.</summary>
    public const int ObjectFlagsFieldNumber = 10;
    /// <summary>
    /// This is a message field, not an enum: it is parsed with ReadMessage and merged field by
    /// field, so null means absent.
    /// </summary>
    private global::CyviRel.OBJECTOPFLAGS objectFlags_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::CyviRel.OBJECTOPFLAGS ObjectFlags {
      get { return objectFlags_; }
      set {
        objectFlags_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // A non-request argument becomes null through the "as" cast, and the typed overload then
      // returns false for it.
      return Equals(other as AddSingleFileDocument_SingleStepRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(AddSingleFileDocument_SingleStepRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field-number order, and the first difference returns false.
      // Repeated lists are equal only if they hold equal elements in the same order.
      if (ObjType != other.ObjType) return false;
      if(!properties_.Equals(other.properties_)) return false;
      if(!object.Equals(Acl, other.Acl)) return false;
      // String inequality in C# compares contents, so two separately built equal strings count as
      // equal.
      if (FileExtension != other.FileExtension) return false;
      if(!object.Equals(CreationTime, other.CreationTime)) return false;
      if(!object.Equals(LastAccessTime, other.LastAccessTime)) return false;
      if(!object.Equals(LastWriteTime, other.LastWriteTime)) return false;
      if(!object.Equals(ChangeTime, other.ChangeTime)) return false;
      // ByteString overloads != to compare the bytes, not the references, so equal payloads from
      // different buffers match.
      if (FileData != other.FileData) return false;
      if(!object.Equals(ObjectFlags, other.ObjectFlags)) return false;
      // Unknown fields take part in equality, so two messages with the same known fields but
      // different unrecognised data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Defaults are skipped so that a message whose fields are all at default hashes the same as
      // a new one. This keeps the hash consistent with Equals, which also treats them as equal.
      // The XOR combination lets equal fields in different slots cancel, which is acceptable for
      // hashing.
      int hash = 1;
      if (ObjType != 0) hash ^= ObjType.GetHashCode();
      hash ^= properties_.GetHashCode();
      if (acl_ != null) hash ^= Acl.GetHashCode();
      if (FileExtension.Length != 0) hash ^= FileExtension.GetHashCode();
      if (creationTime_ != null) hash ^= CreationTime.GetHashCode();
      if (lastAccessTime_ != null) hash ^= LastAccessTime.GetHashCode();
      if (lastWriteTime_ != null) hash ^= LastWriteTime.GetHashCode();
      if (changeTime_ != null) hash ^= ChangeTime.GetHashCode();
      if (FileData.Length != 0) hash ^= FileData.GetHashCode();
      if (objectFlags_ != null) hash ^= ObjectFlags.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces JSON for debugging only; the string is not meant to be parsed back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The library's WriteRawMessage calls InternalWriteTo below through the IBufferMessage
      // interface.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 = field 1 with wire type 0 (varint): 1<<3|0. For example, ObjType 5 writes the bytes
      // 08 05. A negative int32 is written as a 10-byte varint.
      if (ObjType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ObjType);
      }
      // The codec writes a tag-18 record with a length prefix for each element, and nothing for an
      // empty list.
      properties_.WriteTo(ref output, _repeated_properties_codec);
      if (acl_ != null) {
        // Tag 26 = 3<<3|2: the ACL is written as a length-delimited nested message. The later
        // message fields use 42, 50, 58, 66 and 82 in the same way (fields 5 to 8 and 10).
        output.WriteRawTag(26);
        output.WriteMessage(Acl);
      }
      if (FileExtension.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(FileExtension);
      }
      if (creationTime_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(CreationTime);
      }
      if (lastAccessTime_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(LastAccessTime);
      }
      if (lastWriteTime_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(LastWriteTime);
      }
      if (changeTime_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(ChangeTime);
      }
      // Tag 74 = 9<<3|2; the bytes are preceded by their varint length.
      if (FileData.Length != 0) {
        output.WriteRawTag(74);
        output.WriteBytes(FileData);
      }
      if (objectFlags_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(ObjectFlags);
      }
      // Unrecognised fields captured while parsing are appended after all known fields, so they
      // survive a parse and write round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must count exactly what InternalWriteTo writes, using the same presence checks. Each "1 +"
      // is the one-byte tag, which is enough because every field number here is at most 15.
      int size = 0;
      if (ObjType != 0) {
        // For example, ObjType 5 gives 1 + 1 = 2 bytes, and ObjType -1 gives 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ObjType);
      }
      // This counts one tag byte, a length varint and the body for each element, and is 0 for an
      // empty list.
      size += properties_.CalculateSize(_repeated_properties_codec);
      if (acl_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Acl);
      }
      if (FileExtension.Length != 0) {
        // For example, "txt" gives 1 tag byte + 1 length byte + 3 UTF-8 bytes = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FileExtension);
      }
      if (creationTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreationTime);
      }
      if (lastAccessTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LastAccessTime);
      }
      if (lastWriteTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LastWriteTime);
      }
      if (changeTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChangeTime);
      }
      if (FileData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(FileData);
      }
      if (objectFlags_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectFlags);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(AddSingleFileDocument_SingleStepRequest other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // A scalar is copied only if it is non-default in the source, so merging cannot reset
      // ObjType back to 0.
      if (other.ObjType != 0) {
        ObjType = other.ObjType;
      }
      // Repeated fields are appended, not replaced. Merging two requests that each have 2
      // properties leaves 4.
      properties_.Add(other.properties_);
      if (other.acl_ != null) {
        // Message fields merge recursively: the target is created if it is missing, and then only
        // the source's set subfields overwrite it. The four Timestamps and ObjectFlags follow the
        // same pattern.
        if (acl_ == null) {
          Acl = new global::CyviRel.AccessControlList();
        }
        Acl.MergeFrom(other.Acl);
      }
      if (other.FileExtension.Length != 0) {
        FileExtension = other.FileExtension;
      }
      if (other.creationTime_ != null) {
        if (creationTime_ == null) {
          CreationTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        CreationTime.MergeFrom(other.CreationTime);
      }
      if (other.lastAccessTime_ != null) {
        if (lastAccessTime_ == null) {
          LastAccessTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        LastAccessTime.MergeFrom(other.LastAccessTime);
      }
      if (other.lastWriteTime_ != null) {
        if (lastWriteTime_ == null) {
          LastWriteTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        LastWriteTime.MergeFrom(other.LastWriteTime);
      }
      if (other.changeTime_ != null) {
        if (changeTime_ == null) {
          ChangeTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        ChangeTime.MergeFrom(other.ChangeTime);
      }
      if (other.FileData.Length != 0) {
        FileData = other.FileData;
      }
      if (other.objectFlags_ != null) {
        if (objectFlags_ == null) {
          ObjectFlags = new global::CyviRel.OBJECTOPFLAGS();
        }
        ObjectFlags.MergeFrom(other.ObjectFlags);
      }
      // Unknown fields from both messages are combined instead of being discarded.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Routes to InternalMergeFrom. Fields already set on this instance are kept unless the input
      // overrides them.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Each case label is the
      // full tag value (field number and wire type), so a known field number that arrives with an
      // unexpected wire type falls to default.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group. Stopping here hands control back to an enclosing
        // group reader instead of treating the marker as a field.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // An unmatched tag is read and stored together with its value, so later fields still
            // parse correctly and the data is written back on output.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // If field 1 appears more than once, the last value read wins.
          case 8: {
            ObjType = input.ReadInt32();
            break;
          }
          case 18: {
            // Each tag-18 record adds one PropertyValue, so elements accumulate across records and
            // across repeated MergeFrom calls.
            properties_.AddEntriesFrom(ref input, _repeated_properties_codec);
            break;
          }
          case 26: {
            // An existing ACL is reused, so repeated tag-26 records merge into one object instead
            // of the last one replacing it, as protobuf requires for message fields.
            if (acl_ == null) {
              Acl = new global::CyviRel.AccessControlList();
            }
            input.ReadMessage(Acl);
            break;
          }
          case 34: {
            FileExtension = input.ReadString();
            break;
          }
          case 42: {
            if (creationTime_ == null) {
              CreationTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(CreationTime);
            break;
          }
          case 50: {
            if (lastAccessTime_ == null) {
              LastAccessTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(LastAccessTime);
            break;
          }
          case 58: {
            if (lastWriteTime_ == null) {
              LastWriteTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(LastWriteTime);
            break;
          }
          case 66: {
            if (changeTime_ == null) {
              ChangeTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(ChangeTime);
            break;
          }
          case 74: {
            // Bytes replace the previous value instead of appending to it; with duplicate tag-74
            // records the last one wins.
            FileData = input.ReadBytes();
            break;
          }
          case 82: {
            if (objectFlags_ == null) {
              ObjectFlags = new global::CyviRel.OBJECTOPFLAGS();
            }
            input.ReadMessage(ObjectFlags);
            break;
          }
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed partial class AddSingleFileDocument_SingleStepResponse : pb::IMessage<AddSingleFileDocument_SingleStepResponse>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<AddSingleFileDocument_SingleStepResponse> _parser = new pb::MessageParser<AddSingleFileDocument_SingleStepResponse>(() => new AddSingleFileDocument_SingleStepResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<AddSingleFileDocument_SingleStepResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::CyviRel.CyvirelInterfacesTypesGenerated1Reflection.Descriptor.MessageTypes[63]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AddSingleFileDocument_SingleStepResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AddSingleFileDocument_SingleStepResponse(AddSingleFileDocument_SingleStepResponse other) : this() {
      // The int is copied by value and the list is deep-cloned, so changing one response's
      // UpdatedObjects does not affect the other.
      documentId_ = other.documentId_;
      updatedObjects_ = other.updatedObjects_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AddSingleFileDocument_SingleStepResponse Clone() {
      return new AddSingleFileDocument_SingleStepResponse(this);
    }

    /// <summary>Field number for the "documentId" field.</summary>
    public const int DocumentIdFieldNumber = 1;
    /// <summary>
    /// Proto3 int32: 0 means unset and is never written, so a value of 0 reads back the same as no
    /// value.
    /// </summary>
    private int documentId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int DocumentId {
      get { return documentId_; }
      set {
        documentId_ = value;
      }
    }

    /// <summary>Field number for the "updatedObjects" field.</summary>
    public const int UpdatedObjectsFieldNumber = 2;
    /// <summary>
    /// Tag 18 = 2&lt;&lt;3|2, the same field-2 length-delimited encoding the request uses for its
    /// list.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.ObjectVersionEx> _repeated_updatedObjects_codec
        = pb::FieldCodec.ForMessage(18, global::CyviRel.ObjectVersionEx.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.ObjectVersionEx> updatedObjects_ = new pbc::RepeatedField<global::CyviRel.ObjectVersionEx>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.ObjectVersionEx> UpdatedObjects {
      get { return updatedObjects_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as AddSingleFileDocument_SingleStepResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(AddSingleFileDocument_SingleStepResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the id first, then the list element by element in order, then the unknown fields.
      if (DocumentId != other.DocumentId) return false;
      if(!updatedObjects_.Equals(other.updatedObjects_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Skipping the 0 id keeps a default response's hash equal to that of a new instance,
      // matching Equals.
      if (DocumentId != 0) hash ^= DocumentId.GetHashCode();
      hash ^= updatedObjects_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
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
      // Tag 8 followed by the id varint; for example, DocumentId 300 writes 08 AC 02, which is 1 +
      // 2 = 3 bytes in CalculateSize.
      if (DocumentId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(DocumentId);
      }
      updatedObjects_.WriteTo(ref output, _repeated_updatedObjects_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (DocumentId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DocumentId);
      }
      // Must stay in step with the WriteTo call for the same list; an empty list adds 0.
      size += updatedObjects_.CalculateSize(_repeated_updatedObjects_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(AddSingleFileDocument_SingleStepResponse other) {
      if (other == null) {
        return;
      }
      // A source id of 0 is treated as unset and leaves this response's id unchanged.
      if (other.DocumentId != 0) {
        DocumentId = other.DocumentId;
      }
      // The source list is appended, so merging never removes existing entries.
      updatedObjects_.Add(other.updatedObjects_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // This uses the same tag loop as the request: 0 ends the input, end-group tags stop the
      // loop, and unmatched tags go to _unknownFields.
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
            DocumentId = input.ReadInt32();
            break;
          }
          case 18: {
            // Each tag-18 record parses one ObjectVersionEx and appends it to the list.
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
