/*
 * Holds one object version as a protobuf message: a version sub-message, display version and title
 * strings, four boolean flags, a last-modified timestamp, a list of files, a flags sub-message, a
 * class id, a version GUID string, a list of base property values and a primary file id. Values
 * arrive through the property setters, through MergeFrom from another instance, or through
 * MergeFrom from a coded stream, which reads tags in a loop and routes each one to its field.
 * Writing, size calculation, hashing and merging all use the same presence test: a field counts
 * only when it is non-null, non-empty, true or non-zero. Tags this class does not recognise are
 * kept in _unknownFields and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class ObjectVersion : pb::IMessage<ObjectVersion>
    , pb::IMessage
    , global::System.IEquatable<ObjectVersion>
    , pb::IDeepCloneable<ObjectVersion>
    , pb::IBufferMessage
{
  /// <summary>
  /// Each parse starts from a new empty instance made by this factory, and the static Parser
  /// property returns this same parser.
  /// </summary>
  private static readonly pb::MessageParser<ObjectVersion> _parser = new pb::MessageParser<ObjectVersion>(() => new ObjectVersion());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged in, which is why hashing, writing and
  /// size calculation each check it for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ObjectVersion> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is found by its position in the shared reflection descriptor's message type
    // list, so this index must match where this message sits in that list.
    get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[448]; }
  }
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // The interface member returns the same static descriptor, so callers that hold only IMessage
    // see the same metadata as callers that use the class.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ObjectVersion() {
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ObjectVersion(ObjectVersion other) : this() {
    // Sub-messages are deep-cloned and a null stays null, so changes to a nested message in the
    // copy never reach the source. Strings are assigned directly because they are immutable.
    version_ = other.version_ != null ? other.version_.Clone() : null;
    displayVersion_ = other.displayVersion_;
    title_ = other.title_;
    isSingleFileObject_ = other.isSingleFileObject_;
    hasRelationshipsFromThis_ = other.hasRelationshipsFromThis_;
    hasRelationshipsToThis_ = other.hasRelationshipsToThis_;
    hasAssignments_ = other.hasAssignments_;
    lastModifiedAtUtc_ = other.lastModifiedAtUtc_ != null ? other.lastModifiedAtUtc_.Clone() : null;
    // Cloning the repeated field also clones each message element, so the copy's file list and the
    // source's file list are independent.
    files_ = other.files_.Clone();
    objectVersionFlags_ = other.objectVersionFlags_ != null ? other.objectVersionFlags_.Clone() : null;
    classId_ = other.classId_;
    versionGuid_ = other.versionGuid_;
    baseProperties_ = other.baseProperties_.Clone();
    primaryFile_ = other.primaryFile_ != null ? other.primaryFile_.Clone() : null;
    // The library's clone accepts a null set and returns null, so a source with no unknown fields
    // needs no special case here.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ObjectVersion Clone() {
    // Returns a deep copy made by the copy constructor, so the clone can be changed freely without
    // touching this instance.
    return new ObjectVersion(this);
  }

  /// <summary>Field number for the "Version" field.</summary>
  public const int VersionFieldNumber = 1;
  /// <summary>
  /// Null means the field is absent. The setter accepts null, which clears the field, and a cleared
  /// field is then left out of writing, size, hashing and merging.
  /// </summary>
  private global::CyviRel.ObjVerVersion version_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.ObjVerVersion Version {
    get { return version_; }
    set {
      version_ = value;
    }
  }

  /// <summary>Field number for the "DisplayVersion" field.</summary>
  public const int DisplayVersionFieldNumber = 2;
  /// <summary>
  /// Defaults to the empty string, never null. Null passed to the setter throws through
  /// CheckNotNull. An empty value counts as absent and is not written.
  /// </summary>
  private string displayVersion_ = "";
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string DisplayVersion {
    get { return displayVersion_; }
    set {
      displayVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Title" field.</summary>
  public const int TitleFieldNumber = 3;
  private string title_ = "";
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Title {
    get { return title_; }
    set {
      title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "IsSingleFileObject" field.</summary>
  public const int IsSingleFileObjectFieldNumber = 4;
  /// <summary>
  /// False is the default and counts as absent, so on the wire a flag set to false looks the same
  /// as a flag that was never set.
  /// </summary>
  private bool isSingleFileObject_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool IsSingleFileObject {
    get { return isSingleFileObject_; }
    set {
      isSingleFileObject_ = value;
    }
  }

  /// <summary>Field number for the "HasRelationshipsFromThis" field.</summary>
  public const int HasRelationshipsFromThisFieldNumber = 5;
  private bool hasRelationshipsFromThis_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasRelationshipsFromThis {
    get { return hasRelationshipsFromThis_; }
    set {
      hasRelationshipsFromThis_ = value;
    }
  }

  /// <summary>Field number for the "HasRelationshipsToThis" field.</summary>
  public const int HasRelationshipsToThisFieldNumber = 6;
  private bool hasRelationshipsToThis_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasRelationshipsToThis {
    get { return hasRelationshipsToThis_; }
    set {
      hasRelationshipsToThis_ = value;
    }
  }

  /// <summary>Field number for the "HasAssignments" field.</summary>
  public const int HasAssignmentsFieldNumber = 7;
  private bool hasAssignments_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasAssignments {
    get { return hasAssignments_; }
    set {
      hasAssignments_ = value;
    }
  }

  /// <summary>Field number for the "LastModifiedAtUtc" field.</summary>
  public const int LastModifiedAtUtcFieldNumber = 8;
  /// <summary>
  /// Uses the well-known protobuf Timestamp message. Null means absent, and it is read and merged
  /// in place like the other sub-messages.
  /// </summary>
  private global::Google.Protobuf.WellKnownTypes.Timestamp lastModifiedAtUtc_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Google.Protobuf.WellKnownTypes.Timestamp LastModifiedAtUtc {
    get { return lastModifiedAtUtc_; }
    set {
      lastModifiedAtUtc_ = value;
    }
  }

  /// <summary>Field number for the "Files" field.</summary>
  public const int FilesFieldNumber = 9;
  /// <summary>
  /// The codec's tag 74 is field 9 shifted left by 3, ORed with wire type 2 (length-delimited):
  /// 9×8+2 = 74. It must match case 74 in InternalMergeFrom.
  /// </summary>
  private static readonly pb::FieldCodec<global::CyviRel.File> _repeated_files_codec
      = pb::FieldCodec.ForMessage(74, global::CyviRel.File.Parser);
  /// <summary>
  /// The list is readonly and has no setter, so callers change it in place; copying and merging go
  /// through Clone and Add.
  /// </summary>
  private readonly pbc::RepeatedField<global::CyviRel.File> files_ = new pbc::RepeatedField<global::CyviRel.File>();
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.File> Files {
    get { return files_; }
  }

  /// <summary>Field number for the "ObjectVersionFlags" field.</summary>
  public const int ObjectVersionFlagsFieldNumber = 10;
  /// <summary>
  /// A nested flags message. Null means absent, and incoming data is merged into it rather than
  /// replacing it.
  /// </summary>
  private global::CyviRel.OBJVERFLAGS objectVersionFlags_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.OBJVERFLAGS ObjectVersionFlags {
    get { return objectVersionFlags_; }
    set {
      objectVersionFlags_ = value;
    }
  }

  /// <summary>Field number for the "ClassId" field.</summary>
  public const int ClassIdFieldNumber = 11;
  /// <summary>
  /// Zero is the default and is treated as absent, so a class id of 0 is never written and never
  /// overrides another value during a merge.
  /// </summary>
  private int classId_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int ClassId {
    get { return classId_; }
    set {
      classId_ = value;
    }
  }

  /// <summary>Field number for the "VersionGuid" field.</summary>
  public const int VersionGuidFieldNumber = 12;
  /// <summary>
  /// Held as a plain string, not a Guid, with the same not-null setter rule and empty-means-absent
  /// rule as the other strings.
  /// </summary>
  private string versionGuid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string VersionGuid {
    get { return versionGuid_; }
    set {
      versionGuid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "BaseProperties" field.</summary>
  public const int BasePropertiesFieldNumber = 13;
  /// <summary>
  /// Tag 106 is field 13 with wire type 2: 13×8+2 = 106. Each property value is written as its own
  /// length-delimited entry under this tag.
  /// </summary>
  private static readonly pb::FieldCodec<global::CyviRel.PropertyValue> _repeated_baseProperties_codec
      = pb::FieldCodec.ForMessage(106, global::CyviRel.PropertyValue.Parser);
  private readonly pbc::RepeatedField<global::CyviRel.PropertyValue> baseProperties_ = new pbc::RepeatedField<global::CyviRel.PropertyValue>();
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.PropertyValue> BaseProperties {
    get { return baseProperties_; }
  }

  /// <summary>Field number for the "PrimaryFile" field.</summary>
  public const int PrimaryFileFieldNumber = 14;
  /// <summary>
  /// Held as a sub-message rather than an index into Files; null means no primary file is recorded.
  /// </summary>
  private global::CyviRel.FileID primaryFile_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.FileID PrimaryFile {
    get { return primaryFile_; }
    set {
      primaryFile_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // The `as` cast yields null for any object that is not an ObjectVersion, and the typed
    // overload then returns false.
    return Equals(other as ObjectVersion);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ObjectVersion other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The static object.Equals treats two nulls as equal and one null as unequal before it calls
    // the sub-message's own Equals.
    if (!object.Equals(Version, other.Version)) return false;
    if (DisplayVersion != other.DisplayVersion) return false;
    if (Title != other.Title) return false;
    if (IsSingleFileObject != other.IsSingleFileObject) return false;
    if (HasRelationshipsFromThis != other.HasRelationshipsFromThis) return false;
    if (HasRelationshipsToThis != other.HasRelationshipsToThis) return false;
    if (HasAssignments != other.HasAssignments) return false;
    if (!object.Equals(LastModifiedAtUtc, other.LastModifiedAtUtc)) return false;
    // Repeated fields are equal only when they have the same count and equal elements in the same
    // order.
    if(!files_.Equals(other.files_)) return false;
    if (!object.Equals(ObjectVersionFlags, other.ObjectVersionFlags)) return false;
    if (ClassId != other.ClassId) return false;
    if (VersionGuid != other.VersionGuid) return false;
    if(!baseProperties_.Equals(other.baseProperties_)) return false;
    if (!object.Equals(PrimaryFile, other.PrimaryFile)) return false;
    // Unknown fields take part in equality, so two messages that differ only in unrecognised data
    // are not equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in each field only when that field is present, which follows
    // the same presence rules used for writing.
    int hash = 1;
    if (version_ != null) hash ^= Version.GetHashCode();
    if (DisplayVersion.Length != 0) hash ^= DisplayVersion.GetHashCode();
    if (Title.Length != 0) hash ^= Title.GetHashCode();
    if (IsSingleFileObject != false) hash ^= IsSingleFileObject.GetHashCode();
    if (HasRelationshipsFromThis != false) hash ^= HasRelationshipsFromThis.GetHashCode();
    if (HasRelationshipsToThis != false) hash ^= HasRelationshipsToThis.GetHashCode();
    if (HasAssignments != false) hash ^= HasAssignments.GetHashCode();
    if (lastModifiedAtUtc_ != null) hash ^= LastModifiedAtUtc.GetHashCode();
    // The repeated fields are mixed in even when they are empty, unlike the scalar fields, which
    // are skipped at their default value.
    hash ^= files_.GetHashCode();
    if (objectVersionFlags_ != null) hash ^= ObjectVersionFlags.GetHashCode();
    if (ClassId != 0) hash ^= ClassId.GetHashCode();
    if (VersionGuid.Length != 0) hash ^= VersionGuid.GetHashCode();
    hash ^= baseProperties_.GetHashCode();
    if (primaryFile_ != null) hash ^= PrimaryFile.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Produces the library's diagnostic JSON form, which the DebuggerDisplay attribute on the
    // class uses to show the message.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage passes control to InternalWriteTo through the IBufferMessage interface, so
    // this method holds no field logic of its own.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in ascending field-number order. Each tag is the field number times 8
    // plus the wire type: 10 = 1×8+2 for a message, 32 = 4×8+0 for a varint bool, 88 = 11×8+0 for
    // a varint int.
    if (version_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Version);
    }
    if (DisplayVersion.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(DisplayVersion);
    }
    if (Title.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Title);
    }
    if (IsSingleFileObject != false) {
      output.WriteRawTag(32);
      output.WriteBool(IsSingleFileObject);
    }
    if (HasRelationshipsFromThis != false) {
      output.WriteRawTag(40);
      output.WriteBool(HasRelationshipsFromThis);
    }
    if (HasRelationshipsToThis != false) {
      output.WriteRawTag(48);
      output.WriteBool(HasRelationshipsToThis);
    }
    if (HasAssignments != false) {
      output.WriteRawTag(56);
      output.WriteBool(HasAssignments);
    }
    if (lastModifiedAtUtc_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(LastModifiedAtUtc);
    }
    // Writes one tag and one message for each element and writes nothing for an empty list.
    files_.WriteTo(ref output, _repeated_files_codec);
    if (objectVersionFlags_ != null) {
      output.WriteRawTag(82);
      output.WriteMessage(ObjectVersionFlags);
    }
    if (ClassId != 0) {
      output.WriteRawTag(88);
      output.WriteInt32(ClassId);
    }
    if (VersionGuid.Length != 0) {
      output.WriteRawTag(98);
      output.WriteString(VersionGuid);
    }
    baseProperties_.WriteTo(ref output, _repeated_baseProperties_codec);
    if (primaryFile_ != null) {
      output.WriteRawTag(114);
      output.WriteMessage(PrimaryFile);
    }
    // Unknown fields are written last, so data that was read but not recognised survives a
    // read-and-write round trip.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // The result must equal the number of bytes InternalWriteTo emits under the same presence
    // rules. Every tag here is below 128, so each tag costs 1 byte.
    int size = 0;
    if (version_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Version);
    }
    if (DisplayVersion.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DisplayVersion);
    }
    if (Title.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
    }
    if (IsSingleFileObject != false) {
      // One byte for tag 32 plus one byte for the varint-encoded true value, giving 2.
      size += 1 + 1;
    }
    if (HasRelationshipsFromThis != false) {
      size += 1 + 1;
    }
    if (HasRelationshipsToThis != false) {
      size += 1 + 1;
    }
    if (HasAssignments != false) {
      size += 1 + 1;
    }
    if (lastModifiedAtUtc_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(LastModifiedAtUtc);
    }
    size += files_.CalculateSize(_repeated_files_codec);
    if (objectVersionFlags_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectVersionFlags);
    }
    if (ClassId != 0) {
      // A negative class id is encoded as a sign-extended 10-byte varint, so -1 adds 1 + 10 = 11
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClassId);
    }
    if (VersionGuid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(VersionGuid);
    }
    size += baseProperties_.CalculateSize(_repeated_baseProperties_codec);
    if (primaryFile_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PrimaryFile);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ObjectVersion other) {
    // Merging from null does nothing, so callers do not need to check for it.
    if (other == null) {
      return;
    }
    // Sub-messages are merged field by field, not replaced. An empty instance is created first
    // when this side has none, so the other side's set fields are laid over it.
    if (other.version_ != null) {
      if (version_ == null) {
        Version = new global::CyviRel.ObjVerVersion();
      }
      Version.MergeFrom(other.Version);
    }
    // A scalar from the other message overwrites this one only when it is non-default. For
    // example, Title "A" stays "A" if the other Title is "", and becomes "B" if the other Title is
    // "B". A merge cannot reset a flag to false.
    if (other.DisplayVersion.Length != 0) {
      DisplayVersion = other.DisplayVersion;
    }
    if (other.Title.Length != 0) {
      Title = other.Title;
    }
    if (other.IsSingleFileObject != false) {
      IsSingleFileObject = other.IsSingleFileObject;
    }
    if (other.HasRelationshipsFromThis != false) {
      HasRelationshipsFromThis = other.HasRelationshipsFromThis;
    }
    if (other.HasRelationshipsToThis != false) {
      HasRelationshipsToThis = other.HasRelationshipsToThis;
    }
    if (other.HasAssignments != false) {
      HasAssignments = other.HasAssignments;
    }
    if (other.lastModifiedAtUtc_ != null) {
      if (lastModifiedAtUtc_ == null) {
        LastModifiedAtUtc = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      LastModifiedAtUtc.MergeFrom(other.LastModifiedAtUtc);
    }
    // Lists are appended, not replaced: 2 files here plus 3 in the other message gives 5.
    files_.Add(other.files_);
    if (other.objectVersionFlags_ != null) {
      if (objectVersionFlags_ == null) {
        ObjectVersionFlags = new global::CyviRel.OBJVERFLAGS();
      }
      ObjectVersionFlags.MergeFrom(other.ObjectVersionFlags);
    }
    if (other.ClassId != 0) {
      ClassId = other.ClassId;
    }
    if (other.VersionGuid.Length != 0) {
      VersionGuid = other.VersionGuid;
    }
    baseProperties_.Add(other.baseProperties_);
    if (other.primaryFile_ != null) {
      if (primaryFile_ == null) {
        PrimaryFile = new global::CyviRel.FileID();
      }
      PrimaryFile.MergeFrom(other.PrimaryFile);
    }
    // The other message's unknown fields are combined with this message's set, which may still be
    // null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage passes control to InternalMergeFrom. Reading into an instance that already
    // holds data merges into that data rather than resetting it.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      // The low three bits give the wire type. A value of 4 marks the end of a group, and parsing
      // of this message stops there.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
        default:
          // Any tag not listed below goes to the unknown fields, including a known field number
          // with an unexpected wire type. For example, field 4 sent length-delimited arrives as
          // tag 4×8+2 = 34, not 32, and lands here.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If the same message field appears more than once in the input, each later occurrence
          // merges into the same instance.
          if (version_ == null) {
            Version = new global::CyviRel.ObjVerVersion();
          }
          input.ReadMessage(Version);
          break;
        }
        case 18: {
          // For repeated occurrences of a string field, the last value read wins.
          DisplayVersion = input.ReadString();
          break;
        }
        case 26: {
          Title = input.ReadString();
          break;
        }
        case 32: {
          IsSingleFileObject = input.ReadBool();
          break;
        }
        case 40: {
          HasRelationshipsFromThis = input.ReadBool();
          break;
        }
        case 48: {
          HasRelationshipsToThis = input.ReadBool();
          break;
        }
        case 56: {
          HasAssignments = input.ReadBool();
          break;
        }
        case 66: {
          if (lastModifiedAtUtc_ == null) {
            LastModifiedAtUtc = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(LastModifiedAtUtc);
          break;
        }
        case 74: {
          // Each occurrence of tag 74 appends to the list, so entries from every occurrence are
          // kept in input order.
          files_.AddEntriesFrom(ref input, _repeated_files_codec);
          break;
        }
        case 82: {
          if (objectVersionFlags_ == null) {
            ObjectVersionFlags = new global::CyviRel.OBJVERFLAGS();
          }
          input.ReadMessage(ObjectVersionFlags);
          break;
        }
        case 88: {
          // The value is read as a varint. This matches the varint written under tag 88 and the
          // 10-byte negative form counted in CalculateSize.
          ClassId = input.ReadInt32();
          break;
        }
        case 98: {
          VersionGuid = input.ReadString();
          break;
        }
        case 106: {
          // Appends each property value read under tag 106 and keeps any entries already in the
          // list.
          baseProperties_.AddEntriesFrom(ref input, _repeated_baseProperties_codec);
          break;
        }
        case 114: {
          // Like the other sub-messages, the primary file id is created only when absent, and
          // repeated occurrences then merge into it.
          if (primaryFile_ == null) {
            PrimaryFile = new global::CyviRel.FileID();
          }
          input.ReadMessage(PrimaryFile);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
