/*
 * Defines two protocol buffer messages: a request and a response. The request carries two int32
 * values, a repeated PropertyValue list, an AccessControlList sub-message, an OBJECTOPFLAGS
 * sub-message, a bool and a string. The response carries a bool, an ObjectVersionExWP sub-message
 * and a repeated ObjectVersionEx list. In each class, WriteTo hands off to InternalWriteTo, and
 * MergeFrom(CodedInputStream) and the static Parser hand off to InternalMergeFrom. CalculateSize
 * must report exactly the bytes InternalWriteTo produces. Tags a class does not recognize are kept
 * in its unknown-field set and written back out, so they survive a parse-and-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {
#region Messages
/// <summary>
/// Request message with fields numbered 1 to 7. Scalars holding their defaults (0, false, empty
/// string) are omitted on the wire. A null sub-message field means the field is absent, not that it
/// holds an empty message.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class AddStubObjectRequest : pb::IMessage<AddStubObjectRequest>
    , pb::IBufferMessage
{
    /// <summary>
    /// Shared parser whose factory yields an empty instance, which the library then fills through
    /// InternalMergeFrom; being static, every use of Parser reuses this one object.
    /// </summary>
    private static readonly pb::MessageParser<AddStubObjectRequest> _parser = new pb::MessageParser<AddStubObjectRequest>(() => new AddStubObjectRequest());
    /// <summary>
    /// Holds wire data whose tag matched no case in InternalMergeFrom. It stays null until such
    /// data is read or merged in, which is why the writer and CalculateSize only touch it when
    /// non-null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<AddStubObjectRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor
    {
        // Index 64 picks this message's descriptor from the shared file descriptor's message list;
        // it must match this message's position there, or reflection and JSON formatting would
        // describe a different type.
        get { return global::CyviRel.CyvirelInterfacesTypesGenerated1Reflection.Descriptor.MessageTypes[64]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor
    {
        get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AddStubObjectRequest()
    {
    }

    /// <summary>
    /// Deep copy. Scalars and the immutable string are copied directly, the repeated list is
    /// cloned, and each sub-message is cloned only when set, so null stays null. Edits to the
    /// copy's list or sub-messages never reach the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AddStubObjectRequest(AddStubObjectRequest other) : this()
    {
        objType_ = other.objType_;
        explicitObjectId_ = other.explicitObjectId_;
        propVals_ = other.propVals_.Clone();
        utf8Szacl_ = other.utf8Szacl_ != null ? other.utf8Szacl_.Clone() : null;
        objopflags_ = other.objopflags_ != null ? other.objopflags_.Clone() : null;
        checkIn_ = other.checkIn_;
        guid_ = other.guid_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AddStubObjectRequest Clone()
    {
        return new AddStubObjectRequest(this);
    }

    /// <summary>Field number for the "objType" field.</summary>
    public const int ObjTypeFieldNumber = 1;
    private int objType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ObjType
    {
        get { return objType_; }
        set
        {
            objType_ = value;
        }
    }

    /// <summary>Field number for the "explicitObjectId" field.</summary>
    public const int ExplicitObjectIdFieldNumber = 2;
    private int explicitObjectId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ExplicitObjectId
    {
        get { return explicitObjectId_; }
        set
        {
            explicitObjectId_ = value;
        }
    }

    /// <summary>Field number for the "propVals" field.</summary>
    public const int PropValsFieldNumber = 3;
    /// <summary>
    /// Codec for field 3 entries. The value 26 is the tag written before each PropertyValue: 3
    /// &lt;&lt; 3 | 2, meaning field 3 with the length-delimited wire type. The same codec sizes,
    /// writes and reads the list.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.PropertyValue> _repeated_propVals_codec
        = pb::FieldCodec.ForMessage(26, global::CyviRel.PropertyValue.Parser);
    /// <summary>
    /// Readonly and never null: callers add to or clear the list returned by PropVals but cannot
    /// replace it, and an empty list writes no bytes.
    /// </summary>
    private readonly pbc::RepeatedField<global::CyviRel.PropertyValue> propVals_ = new pbc::RepeatedField<global::CyviRel.PropertyValue>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.PropertyValue> PropVals
    {
        get { return propVals_; }
    }

    /// <summary>Field number for the "utf8Szacl" field.</summary>
    public const int Utf8SzaclFieldNumber = 4;
    /// <summary>
    /// Null means field 4 is absent; merging and parsing create an instance only when the incoming
    /// data carries this field.
    /// </summary>
    private global::CyviRel.AccessControlList utf8Szacl_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.AccessControlList Utf8Szacl
    {
        get { return utf8Szacl_; }
        set
        {
            utf8Szacl_ = value;
        }
    }

    /// <summary>Field number for the "objopflags" field.</summary>
    public const int ObjopflagsFieldNumber = 5;
    private global::CyviRel.OBJECTOPFLAGS objopflags_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.OBJECTOPFLAGS Objopflags
    {
        get { return objopflags_; }
        set
        {
            objopflags_ = value;
        }
    }

    /// <summary>Field number for the "checkIn" field.</summary>
    public const int CheckInFieldNumber = 6;
    private bool checkIn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool CheckIn
    {
        get { return checkIn_; }
        set
        {
            checkIn_ = value;
        }
    }

    /// <summary>Field number for the "guid" field.</summary>
    public const int GuidFieldNumber = 7;
    /// <summary>
    /// Starts as an empty string rather than null, so the Guid.Length checks in the writer, sizer
    /// and merge never throw; the setter keeps that rule by refusing null.
    /// </summary>
    private string guid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Guid
    {
        get { return guid_; }
        set
        {
            // Assigning null throws instead of storing it; assign an empty string to clear the
            // field.
            guid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other)
    {
        return Equals(other as AddStubObjectRequest);
    }

    /// <summary>
    /// Compares field by field and returns at the first difference. Sub-messages go through
    /// object.Equals, so two nulls match but null against an empty instance does not. Unknown
    /// fields must also match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(AddStubObjectRequest other)
    {
        if (ReferenceEquals(other, null))
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        if (ObjType != other.ObjType) return false;
        if (ExplicitObjectId != other.ExplicitObjectId) return false;
        if(!propVals_.Equals(other.propVals_)) return false;
        if (!object.Equals(Utf8Szacl, other.Utf8Szacl)) return false;
        if (!object.Equals(Objopflags, other.Objopflags)) return false;
        if (CheckIn != other.CheckIn) return false;
        if (Guid != other.Guid) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        // Starts from 1 and XORs in only fields that differ from their defaults, plus the list's
        // hash and any unknown fields. Messages that Equals reports as equal therefore produce
        // equal hashes.
        int hash = 1;
        if (ObjType != 0) hash ^= ObjType.GetHashCode();
        if (ExplicitObjectId != 0) hash ^= ExplicitObjectId.GetHashCode();
        hash ^= propVals_.GetHashCode();
        if (utf8Szacl_ != null) hash ^= Utf8Szacl.GetHashCode();
        if (objopflags_ != null) hash ^= Objopflags.GetHashCode();
        if (CheckIn != false) hash ^= CheckIn.GetHashCode();
        if (Guid.Length != 0) hash ^= Guid.GetHashCode();
        if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString()
    {
        // Renders the message as JSON text for debugging; the DebuggerDisplay attribute on the
        // class shows the same text.
        return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output)
    {
        // Goes through the buffer-based writer, which ends up calling InternalWriteTo below.
        output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
    {
      // Each tag byte is the field number shifted left by 3, ORed with the wire type. Here 8 and
      // 16 are fields 1 and 2 as varints; 34, 42 and 58 are fields 4, 5 and 7 as length-delimited;
      // 48 is field 6 as a varint. A zero ObjType writes nothing, and a reader reads it back as 0
      // anyway.
      if (ObjType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ObjType);
      }
      if (ExplicitObjectId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ExplicitObjectId);
      }
      // Writes one tag-26 record per element, in list order, and nothing when the list is empty.
      propVals_.WriteTo(ref output, _repeated_propVals_codec);
      if (utf8Szacl_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Utf8Szacl);
      }
      if (objopflags_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(Objopflags);
      }
      if (CheckIn != false) {
        output.WriteRawTag(48);
        output.WriteBool(CheckIn);
      }
      if (Guid.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Guid);
      }
      // Unrecognized fields go out last, after every known field, so data this class could not
      // interpret is passed along unchanged.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        // Must agree byte for byte with InternalWriteTo, because when this message is nested its
        // length prefix comes from here. Each leading 1 is the single tag byte, which holds
        // because every field number here is below 16. Example: ObjType = 300 encodes as a
        // two-byte varint and adds 1 + 2 = 3; a negative int32 is sign-extended to a ten-byte
        // varint and adds 11.
        int size = 0;
        if (ObjType != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ObjType);
        }
        if (ExplicitObjectId != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ExplicitObjectId);
        }
        size += propVals_.CalculateSize(_repeated_propVals_codec);
        if (utf8Szacl_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Utf8Szacl);
        }
        if (objopflags_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Objopflags);
        }
        if (CheckIn != false) {
          // One tag byte plus one byte for the value true; false is never written, so it never
          // counts.
          size += 1 + 1;
        }
        if (Guid.Length != 0) {
          // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so a 10-character
          // ASCII Guid adds 1 + 1 + 10 = 12.
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Guid);
        }
        if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    /// <summary>
    /// Overlays other onto this message; a null other does nothing. Scalars and the string are
    /// copied only when non-default, so a 0, false or empty value in other never clears a value
    /// here. The list is appended to, not replaced, and sub-messages merge recursively.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(AddStubObjectRequest other)
    {
        if (other == null)
        {
            return;
        }
        if (other.ObjType != 0) {
          ObjType = other.ObjType;
        }
        if (other.ExplicitObjectId != 0) {
          ExplicitObjectId = other.ExplicitObjectId;
        }
        // Appends, so merging a request holding two property values into one that already holds
        // two leaves four.
        propVals_.Add(other.propVals_);
        if (other.utf8Szacl_ != null) {
          // Creates an empty target first so the merge below has something to fill. An existing
          // target keeps any of its fields that other leaves unset.
          if (utf8Szacl_ == null) {
            Utf8Szacl = new global::CyviRel.AccessControlList();
          }
          Utf8Szacl.MergeFrom(other.Utf8Szacl);
        }
        if (other.objopflags_ != null) {
          if (objopflags_ == null) {
            Objopflags = new global::CyviRel.OBJECTOPFLAGS();
          }
          Objopflags.MergeFrom(other.Objopflags);
        }
        if (other.CheckIn != false) {
          CheckIn = other.CheckIn;
        }
        if (other.Guid.Length != 0) {
          Guid = other.Guid;
        }
        // Combines both unknown-field sets so neither side's unrecognized data is lost.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input)
    {
        // Runs InternalMergeFrom over the stream; fields already set stay unless the input carries
        // a new value for them.
        input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
    {
      // Reads tags until ReadTag returns 0 at the end of input. A scalar field takes the last
      // value seen. A repeated field appends. A sub-message field merges into any instance already
      // present.
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      if ((tag & 7) == 4)
      {
        // Abort on any end group tag.
        return;
      }
      else
      switch(tag)
      {
          default:
            // Any tag not listed is kept in _unknownFields rather than dropped. This includes a
            // known field number with an unexpected wire type, such as tag 10 (field 1,
            // length-delimited).
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            ObjType = input.ReadInt32();
            break;
          }
          case 16: {
            ExplicitObjectId = input.ReadInt32();
            break;
          }
          case 26: {
            // Each tag-26 record is parsed into one PropertyValue and appended.
            propVals_.AddEntriesFrom(ref input, _repeated_propVals_codec);
            break;
          }
          case 34: {
            // Reuses an existing instance so that two occurrences of field 4 in the stream merge,
            // rather than the second replacing the first.
            if (utf8Szacl_ == null) {
              Utf8Szacl = new global::CyviRel.AccessControlList();
            }
            input.ReadMessage(Utf8Szacl);
            break;
          }
          case 42: {
            // Same merge-into-existing rule for field 5.
            if (objopflags_ == null) {
              Objopflags = new global::CyviRel.OBJECTOPFLAGS();
            }
            input.ReadMessage(Objopflags);
            break;
          }
          case 48: {
            // A later occurrence of field 6 overwrites an earlier one.
            CheckIn = input.ReadBool();
            break;
          }
          case 58: {
            // ReadString decodes UTF-8; a later occurrence of field 7 overwrites an earlier one,
            // and the result is never null.
            Guid = input.ReadString();
            break;
          }
      }
    }
}

/// <summary>
/// Response message with a bool, an ObjectVersionExWP sub-message and a repeated ObjectVersionEx
/// list. It follows the same write, size, merge and parse rules as the request above.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class AddStubObjectResponse : pb::IMessage<AddStubObjectResponse>
    , pb::IBufferMessage
{
    private static readonly pb::MessageParser<AddStubObjectResponse> _parser = new pb::MessageParser<AddStubObjectResponse>(() => new AddStubObjectResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<AddStubObjectResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor
    {
        // Index 65 picks this message's descriptor from the same shared list the request indexes
        // with 64.
        get { return global::CyviRel.CyvirelInterfacesTypesGenerated1Reflection.Descriptor.MessageTypes[65]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor
    {
        get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AddStubObjectResponse()
    {
    }

    /// <summary>
    /// Copies LatestVisible by value, clones Latest only when set, and clones the list so that
    /// changes to the copy stay out of the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AddStubObjectResponse(AddStubObjectResponse other) : this()
    {
        latestVisible_ = other.latestVisible_;
        latest_ = other.latest_ != null ? other.latest_.Clone() : null;
        updatedObjects_ = other.updatedObjects_.Clone();
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AddStubObjectResponse Clone()
    {
        return new AddStubObjectResponse(this);
    }

    /// <summary>Field number for the "latestVisible" field.</summary>
    public const int LatestVisibleFieldNumber = 1;
    private bool latestVisible_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool LatestVisible
    {
        get { return latestVisible_; }
        set
        {
            latestVisible_ = value;
        }
    }

    /// <summary>Field number for the "latest" field.</summary>
    public const int LatestFieldNumber = 2;
    /// <summary>
    /// Null means no latest-version sub-message was sent; parsing and merging create it on demand.
    /// </summary>
    private global::CyviRel.ObjectVersionExWP latest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ObjectVersionExWP Latest
    {
        get { return latest_; }
        set
        {
            latest_ = value;
        }
    }

    /// <summary>Field number for the "updatedObjects" field.</summary>
    public const int UpdatedObjectsFieldNumber = 3;
    /// <summary>
    /// Tag 26 (field 3, length-delimited) precedes each ObjectVersionEx entry on the wire; this one
    /// codec is used for sizing, writing and reading.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.ObjectVersionEx> _repeated_updatedObjects_codec
        = pb::FieldCodec.ForMessage(26, global::CyviRel.ObjectVersionEx.Parser);
    /// <summary>
    /// Readonly and never null, like the request's list; an empty list contributes no bytes.
    /// </summary>
    private readonly pbc::RepeatedField<global::CyviRel.ObjectVersionEx> updatedObjects_ = new pbc::RepeatedField<global::CyviRel.ObjectVersionEx>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.ObjectVersionEx> UpdatedObjects
    {
        get { return updatedObjects_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other)
    {
        return Equals(other as AddStubObjectResponse);
    }

    /// <summary>
    /// Same pattern as the request: the first differing field ends the check, with Latest compared
    /// through object.Equals and unknown fields included.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(AddStubObjectResponse other)
    {
        if (ReferenceEquals(other, null))
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        if (LatestVisible != other.LatestVisible) return false;
        if (!object.Equals(Latest, other.Latest)) return false;
        if(!updatedObjects_.Equals(other.updatedObjects_)) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        // XORs only non-default fields into a seed of 1, so a response whose only field is
        // LatestVisible = false hashes the same as an empty one, matching Equals.
        int hash = 1;
        if (LatestVisible != false) hash ^= LatestVisible.GetHashCode();
        if (latest_ != null) hash ^= Latest.GetHashCode();
        hash ^= updatedObjects_.GetHashCode();
        if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString()
    {
        return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output)
    {
        output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
    {
      // Tag 8 is field 1 as a varint and 18 is field 2 as length-delimited. A false LatestVisible
      // and a null Latest are omitted.
      if (LatestVisible != false) {
        output.WriteRawTag(8);
        output.WriteBool(LatestVisible);
      }
      if (latest_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Latest);
      }
      updatedObjects_.WriteTo(ref output, _repeated_updatedObjects_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        // Mirrors InternalWriteTo. A true LatestVisible costs 2 bytes, and Latest costs its tag
        // byte plus length prefix plus body. Example: a response with only LatestVisible set and
        // an empty list is exactly 2 bytes.
        int size = 0;
        if (LatestVisible != false) {
          size += 1 + 1;
        }
        if (latest_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Latest);
        }
        size += updatedObjects_.CalculateSize(_repeated_updatedObjects_codec);
        if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    /// <summary>
    /// A false LatestVisible in other cannot reset a true one here. Latest merges recursively into
    /// the existing instance, and the list grows by other's element count.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(AddStubObjectResponse other)
    {
        if (other == null)
        {
            return;
        }
        if (other.LatestVisible != false) {
          LatestVisible = other.LatestVisible;
        }
        if (other.latest_ != null) {
          if (latest_ == null) {
            Latest = new global::CyviRel.ObjectVersionExWP();
          }
          Latest.MergeFrom(other.Latest);
        }
        updatedObjects_.Add(other.updatedObjects_);
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input)
    {
        input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
    {
      uint tag;
      // The loop ends when ReadTag returns 0 at the end of input.
      while ((tag = input.ReadTag()) != 0)
      if ((tag & 7) == 4)
      {
        // Abort on any end group tag.
        return;
      }
      else
      switch(tag)
      {
          default:
            // Unlisted tags, including tag 10 for field 1 with the wrong wire type, are kept
            // rather than discarded.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            LatestVisible = input.ReadBool();
            break;
          }
          case 18: {
            // Field 2 merges into an existing Latest, the same way MergeFrom(other) treats it.
            if (latest_ == null) {
              Latest = new global::CyviRel.ObjectVersionExWP();
            }
            input.ReadMessage(Latest);
            break;
          }
          case 26: {
            // Each tag-26 record is parsed into one ObjectVersionEx and appended, so the list
            // keeps wire order.
            updatedObjects_.AddEntriesFrom(ref input, _repeated_updatedObjects_codec);
            break;
          }
      }
    }
}
#endregion
}
#endregion Designer generated code
