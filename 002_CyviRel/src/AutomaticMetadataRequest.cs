/*
 * Holds a request message with a list of upload ids, an object type number, an optional ObjVer
 * sub-message, lists of PropertyValue messages and service strings, and a custom data string, and
 * converts it to and from the protocol buffer wire format. WriteTo and MergeFrom(CodedInputStream)
 * hand off to the library, which calls back into InternalWriteTo and InternalMergeFrom through the
 * IBufferMessage interface. CalculateSize must agree byte for byte with what InternalWriteTo
 * emits. Fields at their default value (zero, empty string, null, empty list) are left off the
 * wire. Tags the parser does not recognise are kept in _unknownFields so they are written back out
 * unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #pragma warning disable 1591, 0612, 3021
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class AutomaticMetadataRequest : pb::IMessage<AutomaticMetadataRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory creates an empty instance for each parse, which parsing then
    /// fills through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<AutomaticMetadataRequest> _parser = new pb::MessageParser<AutomaticMetadataRequest>(() => new AutomaticMetadataRequest());
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not handle; it stays null until
    /// the first such field arrives, so every use either checks for null or goes through library
    /// helpers that accept it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<AutomaticMetadataRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Finds this message's descriptor by its position in the message type list of the shared
      // reflection descriptor; reflection and JSON formatting take the field layout from that
      // entry.
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[74]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member, so code holding only an IMessage reaches the same static
      // descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AutomaticMetadataRequest() {
      // The fields already hold their defaults from their initialisers, so the constructor only
      // runs the partial hook.
      OnConstruction();
    }

    /// <summary>
    /// Partial method hook; if no part of the class gives it a body, the call in the constructor
    /// compiles to nothing.
    /// </summary>
    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AutomaticMetadataRequest(AutomaticMetadataRequest other) : this() {
      // Deep copy: the repeated fields are cloned so the two messages never share a list, and
      // ObjVer is cloned when present. The custom data string is shared because strings are
      // immutable.
      uploadIds_ = other.uploadIds_.Clone();
      objectTypeId_ = other.objectTypeId_;
      objVer_ = other.objVer_ != null ? other.objVer_.Clone() : null;
      properties_ = other.properties_.Clone();
      services_ = other.services_.Clone();
      customData_ = other.customData_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AutomaticMetadataRequest Clone() {
      return new AutomaticMetadataRequest(this);
    }

    /// <summary>Field number for the "uploadIds" field.</summary>
    public const int UploadIdsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, so the integers are written packed as one
    /// length-delimited block. For UploadIds {1, 2, 3} that is the tag byte, a length byte of 3 and
    /// three value bytes, five bytes in all; an empty list writes nothing.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_uploadIds_codec
        = pb::FieldCodec.ForInt32(10);
    /// <summary>
    /// The field is readonly, so callers change the list's contents through UploadIds but can never
    /// replace it or set it to null; Equals and the copy constructor rely on it being non-null.
    /// </summary>
    private readonly pbc::RepeatedField<int> uploadIds_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<int> UploadIds {
      get { return uploadIds_; }
    }

    /// <summary>Field number for the "objectTypeId" field.</summary>
    public const int ObjectTypeIdFieldNumber = 2;
    private int objectTypeId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int ObjectTypeId {
      get { return objectTypeId_; }
      set {
        objectTypeId_ = value;
      }
    }

    /// <summary>Field number for the "objVer" field.</summary>
    public const int ObjVerFieldNumber = 3;
    /// <summary>
    /// Null means the sub-message is absent. Nothing is written for it then, and MergeFrom and
    /// parsing create it on demand.
    /// </summary>
    private global::CyviRel.ObjVer objVer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::CyviRel.ObjVer ObjVer {
      get { return objVer_; }
      set {
        objVer_ = value;
      }
    }

    /// <summary>Field number for the "properties" field.</summary>
    public const int PropertiesFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 with wire type 2. Unlike the packed integers, each PropertyValue is
    /// written as its own tag, length and message bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.PropertyValue> _repeated_properties_codec
        = pb::FieldCodec.ForMessage(34, global::CyviRel.PropertyValue.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.PropertyValue> properties_ = new pbc::RepeatedField<global::CyviRel.PropertyValue>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.PropertyValue> Properties {
      get { return properties_; }
    }

    /// <summary>Field number for the "services" field.</summary>
    public const int ServicesFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5, length-delimited. Every string in the list becomes a separate record, so
    /// an empty string still costs a tag byte and a zero length.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_services_codec
        = pb::FieldCodec.ForString(42);
    private readonly pbc::RepeatedField<string> services_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<string> Services {
      get { return services_; }
    }

    /// <summary>Field number for the "customData" field.</summary>
    public const int CustomDataFieldNumber = 6;
    /// <summary>
    /// Starts as an empty string rather than null, so the Length checks elsewhere never meet null.
    /// </summary>
    private string customData_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string CustomData {
      get { return customData_; }
      set {
        // Rejects null with an ArgumentNullException. This keeps the non-null rule that
        // GetHashCode, InternalWriteTo and CalculateSize rely on when they read CustomData.Length.
        customData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The as cast turns an object of any other type into null, and the typed overload answers
      // null with false.
      return Equals(other as AutomaticMetadataRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(AutomaticMetadataRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists compare element by element in order. object.Equals on ObjVer treats two nulls as
      // equal and a null against a set message as unequal. Unknown fields are compared last, so
      // messages that differ only in an unrecognised field are not equal.
      if(!uploadIds_.Equals(other.uploadIds_)) return false;
      if (ObjectTypeId != other.ObjectTypeId) return false;
      if (!object.Equals(ObjVer, other.ObjVer)) return false;
      if(!properties_.Equals(other.properties_)) return false;
      if(!services_.Equals(other.services_)) return false;
      if (CustomData != other.CustomData) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Each field's hash is folded in with XOR. Scalar and optional fields are skipped when at
      // their default, the same rule that leaves them off the wire, while the lists are always
      // folded in.
      int hash = 1;
      hash ^= uploadIds_.GetHashCode();
      if (ObjectTypeId != 0) hash ^= ObjectTypeId.GetHashCode();
      if (objVer_ != null) hash ^= ObjVer.GetHashCode();
      hash ^= properties_.GetHashCode();
      hash ^= services_.GetHashCode();
      if (CustomData.Length != 0) hash ^= CustomData.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON for debugging; the DebuggerDisplay attribute on the class
      // shows this text in the debugger.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Delegates to the library, which calls back into InternalWriteTo with a write context over
      // the stream.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in field number order, and each tag byte is the field number times 8 plus
      // the wire type: 16 is field 2 as a varint, and 26 and 50 are fields 3 and 6,
      // length-delimited. An ObjectTypeId of 0 is not written and still reads back as 0.
      uploadIds_.WriteTo(ref output, _repeated_uploadIds_codec);
      if (ObjectTypeId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ObjectTypeId);
      }
      if (objVer_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ObjVer);
      }
      properties_.WriteTo(ref output, _repeated_properties_codec);
      services_.WriteTo(ref output, _repeated_services_codec);
      if (CustomData.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(CustomData);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after the known ones, so data this class could not interpret
        // round-trips.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Mirrors InternalWriteTo, and the totals feed the length prefixes of enclosing messages. A
      // scalar adds one tag byte plus its encoding: an ObjectTypeId of 300 needs a two-byte
      // varint, 3 bytes in all, while any negative value takes the full ten-byte varint, 11 bytes
      // in all.
      int size = 0;
      size += uploadIds_.CalculateSize(_repeated_uploadIds_codec);
      if (ObjectTypeId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ObjectTypeId);
      }
      if (objVer_ != null) {
        // ComputeMessageSize already counts the sub-message's length prefix as well as its bytes,
        // so only the tag byte is added here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjVer);
      }
      size += properties_.CalculateSize(_repeated_properties_codec);
      size += services_.CalculateSize(_repeated_services_codec);
      if (CustomData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CustomData);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(AutomaticMetadataRequest other) {
      if (other == null) {
        return;
      }
      // Lists are appended, never replaced or deduplicated: merging UploadIds {1, 2} into {2}
      // yields {2, 1, 2}.
      uploadIds_.Add(other.uploadIds_);
      // A scalar is copied only when the other side's value is non-default, so a merge can set
      // ObjectTypeId but never reset it to 0; CustomData works the same way with the empty string.
      if (other.ObjectTypeId != 0) {
        ObjectTypeId = other.ObjectTypeId;
      }
      // A present ObjVer is merged field by field into the existing one, which is created empty
      // first if needed. An absent ObjVer on the other side leaves this one untouched.
      if (other.objVer_ != null) {
        if (objVer_ == null) {
          ObjVer = new global::CyviRel.ObjVer();
        }
        ObjVer.MergeFrom(other.ObjVer);
      }
      properties_.Add(other.properties_);
      services_.Add(other.services_);
      if (other.CustomData.Length != 0) {
        CustomData = other.CustomData;
      }
      // The library helper handles either side being null and combines both sets of unknown
      // fields.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Values read from the stream are merged into the current contents rather than replacing
      // them, with InternalMergeFrom doing the work via the library.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the enclosing length-limited message,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // The low three bits of a tag are its wire type, and wire type 4 marks the end of a group.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
      switch(tag) {
          default:
            // Unrecognised tags are stored rather than dropped, so WriteTo can emit them again.
            // This includes a known field number sent with an unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Field 1 is accepted both packed (tag 10) and as single unpacked varints (tag 8), so
          // either encoding from a sender reads correctly; entries are appended to whatever the
          // list already holds.
          case 10:
          case 8: {
            uploadIds_.AddEntriesFrom(ref input, _repeated_uploadIds_codec);
            break;
          }
          case 16: {
            // A repeated occurrence of this tag overwrites the earlier value, so the last one in
            // the input wins.
            ObjectTypeId = input.ReadInt32();
            break;
          }
          case 26: {
            // Repeated ObjVer records merge into one sub-message instead of replacing it.
            if (objVer_ == null) {
              ObjVer = new global::CyviRel.ObjVer();
            }
            input.ReadMessage(ObjVer);
            break;
          }
          case 34: {
            properties_.AddEntriesFrom(ref input, _repeated_properties_codec);
            break;
          }
          case 42: {
            services_.AddEntriesFrom(ref input, _repeated_services_codec);
            break;
          }
          case 50: {
            // ReadString decodes the length-delimited bytes as UTF-8.
            CustomData = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
