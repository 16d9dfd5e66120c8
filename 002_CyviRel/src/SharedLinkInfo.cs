/*
 * Defines two protocol buffer message classes: SharedLinkInfo, a flat record of thirteen fields
 * (strings, timestamps, nested version messages, user ids, enums and a flag), and
 * SharedLinkInfoArray, which wraps a list of those records. Each class fills itself from the wire
 * in InternalMergeFrom by switching on tags and writes itself in InternalWriteTo, and
 * CalculateSize must give the exact byte count that InternalWriteTo produces. Fields at their
 * default value (empty string, zero, false, null message, or the enum values ReadOnly and
 * Uninitialized) are skipped when writing, sizing, hashing and merging, so a default value and an
 * absent field look the same. Fields the parser does not recognize go into _unknownFields and are
 * written back out, so they survive a parse-and-write round trip. The array encodes each element
 * through a tag 10 codec, so its encoding depends on SharedLinkInfo's own parse and write paths.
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
public sealed partial class SharedLinkInfo : pb::IMessage<SharedLinkInfo>
    , pb::IBufferMessage
{
  /// <summary>
  /// One parser instance is shared by all callers; its factory builds an empty message, and parsing
  /// then fills that message through MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<SharedLinkInfo> _parser = new pb::MessageParser<SharedLinkInfo>(() => new SharedLinkInfo());
  /// <summary>
  /// Holds fields read from input whose tags this class does not handle. It stays null until the
  /// first such field arrives, which is why each method that uses it checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public static pb::MessageParser<SharedLinkInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public static pbr::MessageDescriptor Descriptor {
    // Finds this message's descriptor by its position in the reflection descriptor's message list,
    // so the index has to match that list's order for reflection and JSON formatting to describe
    // the right type.
    get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[602]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // The interface member returns the same static descriptor, so an instance and the class report
    // the same type.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public SharedLinkInfo() {
    // This is a partial hook that compiles away when no other part implements it. The copy
    // constructor also reaches it through this().
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public SharedLinkInfo(SharedLinkInfo other) : this() {
    // Strings and scalars are immutable, so plain assignment shares nothing mutable with the
    // source.
    accessKey_ = other.accessKey_;
    description_ = other.description_;
    // Nested messages are cloned when they are present and stay null when they are absent, so
    // edits to the copy never reach the source's nested objects.
    createdAtUtc_ = other.createdAtUtc_ != null ? other.createdAtUtc_.Clone() : null;
    expiresAtUtc_ = other.expiresAtUtc_ != null ? other.expiresAtUtc_.Clone() : null;
    objVer_ = other.objVer_ != null ? other.objVer_.Clone() : null;
    createdByUser_ = other.createdByUser_;
    fileVer_ = other.fileVer_ != null ? other.fileVer_.Clone() : null;
    sharedLinkType_ = other.sharedLinkType_;
    isAnyoneAccessGranted_ = other.isAnyoneAccessGranted_;
    anyoneAccessGrantedByUser_ = other.anyoneAccessGrantedByUser_;
    externalSharedLinkAccessType_ = other.externalSharedLinkAccessType_;
    createdByUserName_ = other.createdByUserName_;
    anyoneAccessGrantedByUserName_ = other.anyoneAccessGrantedByUserName_;
    // Unknown fields are cloned as well, so the copy writes the same unrecognized data as the
    // source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public SharedLinkInfo Clone() {
    // Gives a deep copy through the copy constructor above.
    return new SharedLinkInfo(this);
  }

  /// <summary>Field number for the "AccessKey" field.</summary>
  public const int AccessKeyFieldNumber = 1;
  private string accessKey_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public string AccessKey {
    get { return accessKey_; }
    set {
      // A null value throws ArgumentNullException. The empty string is what counts as unset, so
      // assign "" to clear the field.
      accessKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Description" field.</summary>
  public const int DescriptionFieldNumber = 2;
  private string description_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public string Description {
    get { return description_; }
    set {
      description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "CreatedAtUtc" field.</summary>
  public const int CreatedAtUtcFieldNumber = 3;
  /// <summary>
  /// A null reference means the field is absent, and writing, sizing, hashing and merging all skip
  /// it.
  /// </summary>
  private global::Google.Protobuf.WellKnownTypes.Timestamp createdAtUtc_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public global::Google.Protobuf.WellKnownTypes.Timestamp CreatedAtUtc {
    get { return createdAtUtc_; }
    set {
      // The setter stores the given reference without copying it, so later changes to that
      // Timestamp object show through this message.
      createdAtUtc_ = value;
    }
  }

  /// <summary>Field number for the "ExpiresAtUtc" field.</summary>
  public const int ExpiresAtUtcFieldNumber = 4;
  private global::Google.Protobuf.WellKnownTypes.Timestamp expiresAtUtc_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public global::Google.Protobuf.WellKnownTypes.Timestamp ExpiresAtUtc {
    get { return expiresAtUtc_; }
    set {
      expiresAtUtc_ = value;
    }
  }

  /// <summary>Field number for the "ObjVer" field.</summary>
  public const int ObjVerFieldNumber = 5;
  /// <summary>
  /// As with the timestamps, null means absent, and the assigned instance is held by reference.
  /// </summary>
  private global::CyviRel.ObjVer objVer_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public global::CyviRel.ObjVer ObjVer {
    get { return objVer_; }
    set {
      objVer_ = value;
    }
  }

  /// <summary>Field number for the "CreatedByUser" field.</summary>
  public const int CreatedByUserFieldNumber = 6;
  /// <summary>
  /// Zero counts as unset: it is never written, and MergeFrom never copies it over a nonzero
  /// target.
  /// </summary>
  private int createdByUser_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public int CreatedByUser {
    get { return createdByUser_; }
    set {
      createdByUser_ = value;
    }
  }

  /// <summary>Field number for the "FileVer" field.</summary>
  public const int FileVerFieldNumber = 7;
  private global::CyviRel.FileVer fileVer_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public global::CyviRel.FileVer FileVer {
    get { return fileVer_; }
    set {
      fileVer_ = value;
    }
  }

  /// <summary>Field number for the "SharedLinkType" field.</summary>
  public const int SharedLinkTypeFieldNumber = 8;
  /// <summary>
  /// ReadOnly is the value this class treats as the default. It is left out when writing, and
  /// MergeFrom never copies it, so a merge cannot change a target back to ReadOnly.
  /// </summary>
  private global::CyviRel.SharedLinkType sharedLinkType_ = global::CyviRel.SharedLinkType.ReadOnly;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public global::CyviRel.SharedLinkType SharedLinkType {
    get { return sharedLinkType_; }
    set {
      sharedLinkType_ = value;
    }
  }

  /// <summary>Field number for the "IsAnyoneAccessGranted" field.</summary>
  public const int IsAnyoneAccessGrantedFieldNumber = 9;
  /// <summary>
  /// False counts as unset, so merging a source whose flag is false into a target whose flag is
  /// true leaves the target true.
  /// </summary>
  private bool isAnyoneAccessGranted_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public bool IsAnyoneAccessGranted {
    get { return isAnyoneAccessGranted_; }
    set {
      isAnyoneAccessGranted_ = value;
    }
  }

  /// <summary>Field number for the "AnyoneAccessGrantedByUser" field.</summary>
  public const int AnyoneAccessGrantedByUserFieldNumber = 10;
  private int anyoneAccessGrantedByUser_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public int AnyoneAccessGrantedByUser {
    get { return anyoneAccessGrantedByUser_; }
    set {
      anyoneAccessGrantedByUser_ = value;
    }
  }

  /// <summary>Field number for the "ExternalSharedLinkAccessType" field.</summary>
  public const int ExternalSharedLinkAccessTypeFieldNumber = 11;
  /// <summary>
  /// Uninitialized is the default for this field in the same way that ReadOnly is for
  /// SharedLinkType: it is omitted on write and ignored when merging.
  /// </summary>
  private global::CyviRel.ExternalSharedLinkAccessType externalSharedLinkAccessType_ = global::CyviRel.ExternalSharedLinkAccessType.Uninitialized;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public global::CyviRel.ExternalSharedLinkAccessType ExternalSharedLinkAccessType {
    get { return externalSharedLinkAccessType_; }
    set {
      externalSharedLinkAccessType_ = value;
    }
  }

  /// <summary>Field number for the "CreatedByUserName" field.</summary>
  public const int CreatedByUserNameFieldNumber = 12;
  private string createdByUserName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public string CreatedByUserName {
    get { return createdByUserName_; }
    set {
      createdByUserName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "AnyoneAccessGrantedByUserName" field.</summary>
  public const int AnyoneAccessGrantedByUserNameFieldNumber = 13;
  private string anyoneAccessGrantedByUserName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public string AnyoneAccessGrantedByUserName {
    get { return anyoneAccessGrantedByUserName_; }
    set {
      anyoneAccessGrantedByUserName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public override bool Equals(object other) {
    // The as cast makes any argument that is not a SharedLinkInfo, including null, compare
    // unequal.
    return Equals(other as SharedLinkInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public bool Equals(SharedLinkInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Strings use ordinal value equality here, so "" and an unset field compare equal, since unset
    // is "".
    if (AccessKey != other.AccessKey) return false;
    if (Description != other.Description) return false;
    // object.Equals treats two null messages as equal and one null as unequal, and otherwise uses
    // the nested type's own Equals.
    if (!object.Equals(CreatedAtUtc, other.CreatedAtUtc)) return false;
    if (!object.Equals(ExpiresAtUtc, other.ExpiresAtUtc)) return false;
    if (!object.Equals(ObjVer, other.ObjVer)) return false;
    if (CreatedByUser != other.CreatedByUser) return false;
    if (!object.Equals(FileVer, other.FileVer)) return false;
    if (SharedLinkType != other.SharedLinkType) return false;
    if (IsAnyoneAccessGranted != other.IsAnyoneAccessGranted) return false;
    if (AnyoneAccessGrantedByUser != other.AnyoneAccessGrantedByUser) return false;
    if (ExternalSharedLinkAccessType != other.ExternalSharedLinkAccessType) return false;
    if (CreatedByUserName != other.CreatedByUserName) return false;
    if (AnyoneAccessGrantedByUserName != other.AnyoneAccessGrantedByUserName) return false;
    // Unknown fields count toward equality, so two messages with the same known fields but
    // different unrecognized data are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in each field that is not at its default. Because Equals
    // compares every field, equal messages always hash the same. Example: an instance whose only
    // set field is CreatedByUser = 5 hashes to 1 ^ 5 = 4, since int.GetHashCode returns the value
    // itself.
    int hash = 1;
    if (AccessKey.Length != 0) hash ^= AccessKey.GetHashCode();
    if (Description.Length != 0) hash ^= Description.GetHashCode();
    if (createdAtUtc_ != null) hash ^= CreatedAtUtc.GetHashCode();
    if (expiresAtUtc_ != null) hash ^= ExpiresAtUtc.GetHashCode();
    if (objVer_ != null) hash ^= ObjVer.GetHashCode();
    if (CreatedByUser != 0) hash ^= CreatedByUser.GetHashCode();
    if (fileVer_ != null) hash ^= FileVer.GetHashCode();
    if (SharedLinkType != global::CyviRel.SharedLinkType.ReadOnly) hash ^= SharedLinkType.GetHashCode();
    if (IsAnyoneAccessGranted != false) hash ^= IsAnyoneAccessGranted.GetHashCode();
    if (AnyoneAccessGrantedByUser != 0) hash ^= AnyoneAccessGrantedByUser.GetHashCode();
    if (ExternalSharedLinkAccessType != global::CyviRel.ExternalSharedLinkAccessType.Uninitialized) hash ^= ExternalSharedLinkAccessType.GetHashCode();
    if (CreatedByUserName.Length != 0) hash ^= CreatedByUserName.GetHashCode();
    if (AnyoneAccessGrantedByUserName.Length != 0) hash ^= AnyoneAccessGrantedByUserName.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public override string ToString() {
    // Renders the message as JSON for debugging, and the DebuggerDisplay attribute on the class
    // shows this text.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands off to the buffer-based write path, which ends in InternalWriteTo below.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields go out in ascending field-number order, each preceded by its tag, which is the field
    // number shifted left three bits OR the wire type. AccessKey is field 1 with the
    // length-delimited type 2, so its tag is (1 << 3) | 2 = 10.
    if (AccessKey.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(AccessKey);
    }
    if (Description.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Description);
    }
    // Nested messages also use wire type 2 and are written with a length prefix. CreatedAtUtc is
    // field 3, so its tag is (3 << 3) | 2 = 26.
    if (createdAtUtc_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(CreatedAtUtc);
    }
    if (expiresAtUtc_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(ExpiresAtUtc);
    }
    if (objVer_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(ObjVer);
    }
    // Integers use the varint wire type 0. CreatedByUser is field 6, so its tag is 6 << 3 = 48.
    if (CreatedByUser != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(CreatedByUser);
    }
    if (fileVer_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(FileVer);
    }
    // Enums are written as their integer value under the varint tag 8 << 3 = 64.
    if (SharedLinkType != global::CyviRel.SharedLinkType.ReadOnly) {
      output.WriteRawTag(64);
      output.WriteEnum((int) SharedLinkType);
    }
    if (IsAnyoneAccessGranted != false) {
      output.WriteRawTag(72);
      // A bool is written as a varint, and it is only written when true, so it always takes a
      // single byte here.
      output.WriteBool(IsAnyoneAccessGranted);
    }
    if (AnyoneAccessGrantedByUser != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(AnyoneAccessGrantedByUser);
    }
    if (ExternalSharedLinkAccessType != global::CyviRel.ExternalSharedLinkAccessType.Uninitialized) {
      output.WriteRawTag(88);
      output.WriteEnum((int) ExternalSharedLinkAccessType);
    }
    if (CreatedByUserName.Length != 0) {
      output.WriteRawTag(98);
      output.WriteString(CreatedByUserName);
    }
    if (AnyoneAccessGrantedByUserName.Length != 0) {
      output.WriteRawTag(106);
      output.WriteString(AnyoneAccessGrantedByUserName);
    }
    // Unknown fields follow all known ones, in the order they were read.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public int CalculateSize() {
    // The total must equal what InternalWriteTo emits, because it is used as the length prefix
    // when this message is nested in another. Every tag here is below 128, so each one takes one
    // varint byte, which is the leading 1 in each term.
    int size = 0;
    if (AccessKey.Length != 0) {
      // Example: an AccessKey of "abc" costs 1 tag byte, 1 length byte and 3 UTF-8 bytes, for 5
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(AccessKey);
    }
    if (Description.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
    }
    if (createdAtUtc_ != null) {
      // ComputeMessageSize includes the nested message's length prefix as well as its body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreatedAtUtc);
    }
    if (expiresAtUtc_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExpiresAtUtc);
    }
    if (objVer_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjVer);
    }
    if (CreatedByUser != 0) {
      // Negative int32 values are sign-extended to 64 bits on the wire and take 10 bytes, so a
      // negative id costs 11 bytes with its tag.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CreatedByUser);
    }
    if (fileVer_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(FileVer);
    }
    if (SharedLinkType != global::CyviRel.SharedLinkType.ReadOnly) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SharedLinkType);
    }
    if (IsAnyoneAccessGranted != false) {
      // This is one tag byte plus one byte for the true value.
      size += 1 + 1;
    }
    if (AnyoneAccessGrantedByUser != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(AnyoneAccessGrantedByUser);
    }
    if (ExternalSharedLinkAccessType != global::CyviRel.ExternalSharedLinkAccessType.Uninitialized) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ExternalSharedLinkAccessType);
    }
    if (CreatedByUserName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CreatedByUserName);
    }
    if (AnyoneAccessGrantedByUserName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(AnyoneAccessGrantedByUserName);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public void MergeFrom(SharedLinkInfo other) {
    // A null source does nothing rather than throwing.
    if (other == null) {
      return;
    }
    // A string or scalar from the source overwrites this instance only when it is not at its
    // default, so the source can never clear a value that is already set here.
    if (other.AccessKey.Length != 0) {
      AccessKey = other.AccessKey;
    }
    if (other.Description.Length != 0) {
      Description = other.Description;
    }
    // Nested messages are merged field by field instead of being replaced. A missing target is
    // created first, so this instance never takes over the source's nested object.
    if (other.createdAtUtc_ != null) {
      if (createdAtUtc_ == null) {
        CreatedAtUtc = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      // This follows the same non-default rules one level down, so unset parts of the source
      // timestamp leave this timestamp's values in place.
      CreatedAtUtc.MergeFrom(other.CreatedAtUtc);
    }
    if (other.expiresAtUtc_ != null) {
      if (expiresAtUtc_ == null) {
        ExpiresAtUtc = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      ExpiresAtUtc.MergeFrom(other.ExpiresAtUtc);
    }
    if (other.objVer_ != null) {
      if (objVer_ == null) {
        ObjVer = new global::CyviRel.ObjVer();
      }
      ObjVer.MergeFrom(other.ObjVer);
    }
    if (other.CreatedByUser != 0) {
      CreatedByUser = other.CreatedByUser;
    }
    if (other.fileVer_ != null) {
      if (fileVer_ == null) {
        FileVer = new global::CyviRel.FileVer();
      }
      FileVer.MergeFrom(other.FileVer);
    }
    if (other.SharedLinkType != global::CyviRel.SharedLinkType.ReadOnly) {
      SharedLinkType = other.SharedLinkType;
    }
    if (other.IsAnyoneAccessGranted != false) {
      IsAnyoneAccessGranted = other.IsAnyoneAccessGranted;
    }
    if (other.AnyoneAccessGrantedByUser != 0) {
      AnyoneAccessGrantedByUser = other.AnyoneAccessGrantedByUser;
    }
    if (other.ExternalSharedLinkAccessType != global::CyviRel.ExternalSharedLinkAccessType.Uninitialized) {
      ExternalSharedLinkAccessType = other.ExternalSharedLinkAccessType;
    }
    if (other.CreatedByUserName.Length != 0) {
      CreatedByUserName = other.CreatedByUserName;
    }
    if (other.AnyoneAccessGrantedByUserName.Length != 0) {
      AnyoneAccessGrantedByUserName = other.AnyoneAccessGrantedByUserName;
    }
    // Unknown fields from both sides are combined instead of being replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public void MergeFrom(pb::CodedInputStream input) {
    // Parses into this instance on top of whatever is already set; nothing is cleared first.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or at the current length limit, which ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag are the wire type. Type 4 closes a group, so reading one means
      // this message's data inside that group has ended.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag not listed below is kept in _unknownFields instead of failing the parse.
            // That includes a known field number arriving with an unexpected wire type, for
            // example field 1 as a varint (tag 8).
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // When a string or scalar field appears more than once, the last occurrence wins.
            AccessKey = input.ReadString();
            break;
          }
          case 18: {
            Description = input.ReadString();
            break;
          }
          case 26: {
            // When a message field appears more than once, each occurrence merges into the
            // instance that already exists rather than replacing it.
            if (createdAtUtc_ == null) {
              CreatedAtUtc = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(CreatedAtUtc);
            break;
          }
          case 34: {
            if (expiresAtUtc_ == null) {
              ExpiresAtUtc = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(ExpiresAtUtc);
            break;
          }
          case 42: {
            if (objVer_ == null) {
              ObjVer = new global::CyviRel.ObjVer();
            }
            input.ReadMessage(ObjVer);
            break;
          }
          case 48: {
            CreatedByUser = input.ReadInt32();
            break;
          }
          case 58: {
            if (fileVer_ == null) {
              FileVer = new global::CyviRel.FileVer();
            }
            input.ReadMessage(FileVer);
            break;
          }
          case 64: {
            // The raw integer is cast without any range check, so a number with no named member is
            // kept as it is and written back out unchanged.
            SharedLinkType = (global::CyviRel.SharedLinkType) input.ReadEnum();
            break;
          }
          case 72: {
            IsAnyoneAccessGranted = input.ReadBool();
            break;
          }
          case 80: {
            AnyoneAccessGrantedByUser = input.ReadInt32();
            break;
          }
          case 88: {
            // This enum is cast without a range check, the same as SharedLinkType above.
            ExternalSharedLinkAccessType = (global::CyviRel.ExternalSharedLinkAccessType) input.ReadEnum();
            break;
          }
          case 98: {
            CreatedByUserName = input.ReadString();
            break;
          }
          case 106: {
            AnyoneAccessGrantedByUserName = input.ReadString();
            break;
          }
      }
    }
  }
}

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class SharedLinkInfoArray : pb::IMessage<SharedLinkInfoArray>
    , pb::IBufferMessage
{
  /// <summary>
  /// A shared parser whose factory creates empty arrays for parsing to fill.
  /// </summary>
  private static readonly pb::MessageParser<SharedLinkInfoArray> _parser = new pb::MessageParser<SharedLinkInfoArray>(() => new SharedLinkInfoArray());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public static pb::MessageParser<SharedLinkInfoArray> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public static pbr::MessageDescriptor Descriptor {
    // Uses the same positional descriptor lookup as SharedLinkInfo, one entry further along in the
    // message list.
    get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[603]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public SharedLinkInfoArray() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public SharedLinkInfoArray(SharedLinkInfoArray other) : this() {
    // RepeatedField.Clone deep-clones elements that can be deep-cloned, which messages can, so the
    // copy shares no SharedLinkInfo instances with the source.
    value_ = other.value_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public SharedLinkInfoArray Clone() {
    return new SharedLinkInfoArray(this);
  }

  /// <summary>Field number for the "value" field.</summary>
  public const int ValueFieldNumber = 1;
  /// <summary>
  /// Each element is written as its own record with tag 10 (field 1, length-delimited), and the
  /// record's body comes from SharedLinkInfo's write path.
  /// </summary>
  private static readonly pb::FieldCodec<global::CyviRel.SharedLinkInfo> _repeated_value_codec
      = pb::FieldCodec.ForMessage(10, global::CyviRel.SharedLinkInfo.Parser);
  /// <summary>
  /// The field is readonly and the property has only a getter, so callers change the contents of
  /// this one list but can never replace the list itself.
  /// </summary>
  private readonly pbc::RepeatedField<global::CyviRel.SharedLinkInfo> value_ = new pbc::RepeatedField<global::CyviRel.SharedLinkInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public pbc::RepeatedField<global::CyviRel.SharedLinkInfo> Value {
    get { return value_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public override bool Equals(object other) {
    return Equals(other as SharedLinkInfoArray);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public bool Equals(SharedLinkInfoArray other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares elements in order, so the same records in a different order
    // are unequal.
    if(!value_.Equals(other.value_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public override int GetHashCode() {
    int hash = 1;
    // The list's hash is always mixed in, with no default-value check, because an empty list is a
    // valid value of its own.
    hash ^= value_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Writes one tagged record per element in list order, so an empty list writes nothing at all.
    value_.WriteTo(ref output, _repeated_value_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public int CalculateSize() {
    int size = 0;
    // For each element this adds one tag byte, a length prefix and that element's CalculateSize.
    // Example: two elements of 5 bytes each give 2 × (1 + 1 + 5) = 14.
    size += value_.CalculateSize(_repeated_value_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public void MergeFrom(SharedLinkInfoArray other) {
    if (other == null) {
      return;
    }
    // Appends the source's elements after the existing ones with no deduplication, so merging the
    // same array twice doubles its entries.
    value_.Add(other.value_);
    // Unknown fields are combined in the same way as in SharedLinkInfo.MergeFrom.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", "")]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // The loop ends when ReadTag returns 0 at the end of the input or at the current limit.
    while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Tags other than 10 are kept in _unknownFields and written back after the list.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each tag 10 record is parsed into a new SharedLinkInfo and appended to the list, so
            // element order follows the order of records on the wire.
            value_.AddEntriesFrom(ref input, _repeated_value_codec);
            break;
          }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
