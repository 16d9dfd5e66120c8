/*
 * Defines two protocol buffer messages: a storage-operation response with four strings and a flag,
 * and a relationship record with nine strings, an int and a nested ObjID. In each class, bytes
 * come in through Parser or MergeFrom(CodedInputStream), which hand off to InternalMergeFrom to
 * dispatch on wire tags. Output goes WriteTo, then InternalWriteTo, and CalculateSize must predict
 * exactly the bytes that method emits. A field at its default (empty string, false, zero or null)
 * counts as absent everywhere: it is not written, sized, hashed or merged. Tags that neither class
 * recognises are kept in _unknownFields and written back out, so unknown data survives a
 * read-write round trip.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace CyviRel {
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class RelayMasterStorageOperationsResponse : pb::IMessage<RelayMasterStorageOperationsResponse>, pb::IBufferMessage {
    /// <summary>
    /// A single shared parser; its factory lambda gives each parse a fresh, empty instance to fill,
    /// so parsed messages never share state through it.
    /// </summary>
    private static readonly pb::MessageParser<RelayMasterStorageOperationsResponse> _parser = new pb::MessageParser<RelayMasterStorageOperationsResponse>(() => new RelayMasterStorageOperationsResponse());
    /// <summary>
    /// Holds any fields whose tags this class does not recognise; it stays null until
    /// InternalMergeFrom meets such a tag or a merge or copy brings some in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<RelayMasterStorageOperationsResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index into the message list of the shared CyvirelStructsGeneratedReflection descriptor; it
      // must stay in step with the order of messages there, or reflection and JSON formatting
      // would describe the wrong type.
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[516]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RelayMasterStorageOperationsResponse() {
      // Both constructors run this hook, including the copy constructor through this(), so a
      // partial implementation sees every new instance.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RelayMasterStorageOperationsResponse(RelayMasterStorageOperationsResponse other) : this() {
      // Strings are immutable, so the copy can share the same references safely; only the unknown
      // field set is passed through Clone.
      externalType_ = other.externalType_;
      externalData_ = other.externalData_;
      externalPreviewData_ = other.externalPreviewData_;
      hasUnversionedChanges_ = other.hasUnversionedChanges_;
      lastModifiedOfLatestChange_ = other.lastModifiedOfLatestChange_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RelayMasterStorageOperationsResponse Clone() {
      // Changes made to the returned object do not reach this one's fields, because each field is
      // assigned separately by the copy constructor.
      return new RelayMasterStorageOperationsResponse(this);
    }

    /// <summary>Field number for the "ExternalType" field.</summary>
    public const int ExternalTypeFieldNumber = 1;
    /// <summary>
    /// Defaults to empty rather than null; the Length checks in the write, size, hash and merge
    /// paths depend on that, since they call Length with no null guard.
    /// </summary>
    private string externalType_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ExternalType {
      get { return externalType_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the never-null rule that
        // the Length checks elsewhere rely on; to clear the field, assign an empty string.
        externalType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ExternalData" field.</summary>
    public const int ExternalDataFieldNumber = 2;
    private string externalData_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ExternalData {
      get { return externalData_; }
      set {
        externalData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ExternalPreviewData" field.</summary>
    public const int ExternalPreviewDataFieldNumber = 3;
    private string externalPreviewData_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ExternalPreviewData {
      get { return externalPreviewData_; }
      set {
        externalPreviewData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "HasUnversionedChanges" field.</summary>
    public const int HasUnversionedChangesFieldNumber = 4;
    /// <summary>
    /// Unlike the strings, a bool needs no null check; false is its default and counts as unset.
    /// </summary>
    private bool hasUnversionedChanges_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasUnversionedChanges {
      get { return hasUnversionedChanges_; }
      set {
        hasUnversionedChanges_ = value;
      }
    }

    /// <summary>Field number for the "LastModifiedOfLatestChange" field.</summary>
    public const int LastModifiedOfLatestChangeFieldNumber = 5;
    private string lastModifiedOfLatestChange_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string LastModifiedOfLatestChange {
      get { return lastModifiedOfLatestChange_; }
      set {
        lastModifiedOfLatestChange_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The cast yields null for any other type, and the typed overload then returns false.
      return Equals(other as RelayMasterStorageOperationsResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(RelayMasterStorageOperationsResponse other) {
      // Equality compares every field, including unknown ones, so two messages that differ only in
      // unrecognised data are not equal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ExternalType != other.ExternalType) return false;
      if (ExternalData != other.ExternalData) return false;
      if (ExternalPreviewData != other.ExternalPreviewData) return false;
      if (HasUnversionedChanges != other.HasUnversionedChanges) return false;
      if (LastModifiedOfLatestChange != other.LastModifiedOfLatestChange) return false;
      // The unknown-field sets are compared with object.Equals, so two null sets count as equal,
      // and a null set never equals a non-null one.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // XOR of the hashes of non-default fields, seeded with 1; defaults are skipped so a message
      // that is equal to another still hashes the same.
      int hash = 1;
      if (ExternalType.Length != 0) hash ^= ExternalType.GetHashCode();
      if (ExternalData.Length != 0) hash ^= ExternalData.GetHashCode();
      if (ExternalPreviewData.Length != 0) hash ^= ExternalPreviewData.GetHashCode();
      // For example, a message with only this flag set hashes to 1 ^ true.GetHashCode(), which is
      // 1 ^ 1 = 0.
      if (HasUnversionedChanges != false) hash ^= HasUnversionedChanges.GetHashCode();
      if (LastModifiedOfLatestChange.Length != 0) hash ^= LastModifiedOfLatestChange.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Uses the library's JSON formatter, so the debugger display set on the class shows the
      // fields in JSON form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The stream calls back into InternalWriteTo through IBufferMessage; keep both that method
      // and CalculateSize in step with any change here.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is (field number << 3) | wire type; for field 1 as a length-delimited string this
      // gives (1 << 3) | 2 = 10.
      if (ExternalType.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ExternalType);
      }
      if (ExternalData.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ExternalData);
      }
      if (ExternalPreviewData.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(ExternalPreviewData);
      }
      // Field 4 uses varint wire type 0, so its tag is 4 << 3 = 32; false is skipped, so a reader
      // sees false only because the field is missing.
      if (HasUnversionedChanges != false) {
        output.WriteRawTag(32);
        output.WriteBool(HasUnversionedChanges);
      }
      if (LastModifiedOfLatestChange.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(LastModifiedOfLatestChange);
      }
      // Unknown fields are written last, after all known fields, in the form they were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must equal the number of bytes InternalWriteTo emits; a mismatch would corrupt the output
      // when the size is used to frame an embedded message.
      int size = 0;
      if (ExternalType.Length != 0) {
        // One tag byte, since all tags here are below 128, plus the length prefix and UTF-8 bytes;
        // "abc" costs 1 + (1 + 3) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExternalType);
      }
      if (ExternalData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExternalData);
      }
      if (ExternalPreviewData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExternalPreviewData);
      }
      if (HasUnversionedChanges != false) {
        // One byte of tag plus one byte for the encoded true value.
        size += 1 + 1;
      }
      if (LastModifiedOfLatestChange.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LastModifiedOfLatestChange);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(RelayMasterStorageOperationsResponse other) {
      // A null source merges nothing and leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging cannot clear a field: if this holds "a" and
      // other holds "", the result keeps "a".
      if (other.ExternalType.Length != 0) {
        ExternalType = other.ExternalType;
      }
      if (other.ExternalData.Length != 0) {
        ExternalData = other.ExternalData;
      }
      if (other.ExternalPreviewData.Length != 0) {
        ExternalPreviewData = other.ExternalPreviewData;
      }
      // A true value is copied over, but a false one cannot reset a true flag here.
      if (other.HasUnversionedChanges != false) {
        HasUnversionedChanges = other.HasUnversionedChanges;
      }
      if (other.LastModifiedOfLatestChange.Length != 0) {
        LastModifiedOfLatestChange = other.LastModifiedOfLatestChange;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parsed values merge into the current state under the same last-wins rule as
      // InternalMergeFrom, so call it on a fresh instance to get exactly what the stream holds.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      // Reads tags until ReadTag returns 0, which marks the end of the current input or embedded
      // message.
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits hold the wire type, and 4 is end-group; returning leaves the reader to
      // deal with the group close.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // An unrecognised tag, including a known field number sent with an unexpected wire
            // type, goes to the unknown set rather than failing the parse.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // If a field appears more than once in the input, each later value replaces the earlier
          // one, so the last one wins.
          case 10: {
            ExternalType = input.ReadString();
            break;
          }
          case 18: {
            ExternalData = input.ReadString();
            break;
          }
          case 26: {
            ExternalPreviewData = input.ReadString();
            break;
          }
          case 32: {
            // Setting through the property keeps the same rules as a caller's assignment.
            HasUnversionedChanges = input.ReadBool();
            break;
          }
          case 42: {
            LastModifiedOfLatestChange = input.ReadString();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class RemoteRelationshipInfo : pb::IMessage<RemoteRelationshipInfo>, pb::IBufferMessage {
    /// <summary>
    /// Same shared-parser pattern as the class above: each parse starts from a new empty instance.
    /// </summary>
    private static readonly pb::MessageParser<RemoteRelationshipInfo> _parser = new pb::MessageParser<RemoteRelationshipInfo>(() => new RemoteRelationshipInfo());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<RemoteRelationshipInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Points at the entry just after the one used for RelayMasterStorageOperationsResponse in
      // the same descriptor list; this position must also match the descriptor's order.
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[517]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RemoteRelationshipInfo() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RemoteRelationshipInfo(RemoteRelationshipInfo other) : this() {
      // Strings and the int can be shared or copied by value, while the nested message below needs
      // different handling.
      objectGuid_ = other.objectGuid_;
      vaultGuid_ = other.vaultGuid_;
      // The nested message goes through Clone instead of sharing the reference, so the copy's
      // ObjId can change without touching the source; null stays null.
      objId_ = other.objId_ != null ? other.objId_.Clone() : null;
      objectTypeName_ = other.objectTypeName_;
      objectAliases_ = other.objectAliases_;
      objectClassId_ = other.objectClassId_;
      objectClassName_ = other.objectClassName_;
      objectClassAliases_ = other.objectClassAliases_;
      objectExternalId_ = other.objectExternalId_;
      objectTypeGuid_ = other.objectTypeGuid_;
      objectClassGuid_ = other.objectClassGuid_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RemoteRelationshipInfo Clone() {
      return new RemoteRelationshipInfo(this);
    }

    /// <summary>Field number for the "ObjectGuid" field.</summary>
    public const int ObjectGuidFieldNumber = 1;
    private string objectGuid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ObjectGuid {
      get { return objectGuid_; }
      set {
        objectGuid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "VaultGuid" field.</summary>
    public const int VaultGuidFieldNumber = 2;
    private string vaultGuid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string VaultGuid {
      get { return vaultGuid_; }
      set {
        vaultGuid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ObjId" field.</summary>
    public const int ObjIdFieldNumber = 3;
    /// <summary>
    /// Null means the field is absent: it is skipped when writing, sizing and hashing, and compared
    /// with object.Equals.
    /// </summary>
    private global::CyviRel.ObjID objId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ObjID ObjId {
      get { return objId_; }
      set {
        // No null check here, unlike the string setters; assigning null is how this field is
        // cleared.
        objId_ = value;
      }
    }

    /// <summary>Field number for the "ObjectTypeName" field.</summary>
    public const int ObjectTypeNameFieldNumber = 4;
    private string objectTypeName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ObjectTypeName {
      get { return objectTypeName_; }
      set {
        objectTypeName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ObjectAliases" field.</summary>
    public const int ObjectAliasesFieldNumber = 5;
    private string objectAliases_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ObjectAliases {
      get { return objectAliases_; }
      set {
        objectAliases_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ObjectClassId" field.</summary>
    public const int ObjectClassIdFieldNumber = 6;
    /// <summary>
    /// Zero is the default and counts as unset, so an explicit 0 is never written and cannot be
    /// told apart from a missing value.
    /// </summary>
    private int objectClassId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ObjectClassId {
      get { return objectClassId_; }
      set {
        objectClassId_ = value;
      }
    }

    /// <summary>Field number for the "ObjectClassName" field.</summary>
    public const int ObjectClassNameFieldNumber = 7;
    private string objectClassName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ObjectClassName {
      get { return objectClassName_; }
      set {
        objectClassName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ObjectClassAliases" field.</summary>
    public const int ObjectClassAliasesFieldNumber = 8;
    private string objectClassAliases_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ObjectClassAliases {
      get { return objectClassAliases_; }
      set {
        objectClassAliases_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ObjectExternalId" field.</summary>
    public const int ObjectExternalIdFieldNumber = 9;
    private string objectExternalId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ObjectExternalId {
      get { return objectExternalId_; }
      set {
        objectExternalId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ObjectTypeGuid" field.</summary>
    public const int ObjectTypeGuidFieldNumber = 10;
    private string objectTypeGuid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ObjectTypeGuid {
      get { return objectTypeGuid_; }
      set {
        objectTypeGuid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ObjectClassGuid" field.</summary>
    public const int ObjectClassGuidFieldNumber = 11;
    private string objectClassGuid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ObjectClassGuid {
      get { return objectClassGuid_; }
      set {
        objectClassGuid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as RemoteRelationshipInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(RemoteRelationshipInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ObjectGuid != other.ObjectGuid) return false;
      if (VaultGuid != other.VaultGuid) return false;
      // object.Equals treats two nulls as equal and a null as unequal to any instance, then defers
      // to ObjID's own Equals.
      if (!object.Equals(ObjId, other.ObjId)) return false;
      if (ObjectTypeName != other.ObjectTypeName) return false;
      if (ObjectAliases != other.ObjectAliases) return false;
      if (ObjectClassId != other.ObjectClassId) return false;
      if (ObjectClassName != other.ObjectClassName) return false;
      if (ObjectClassAliases != other.ObjectClassAliases) return false;
      if (ObjectExternalId != other.ObjectExternalId) return false;
      if (ObjectTypeGuid != other.ObjectTypeGuid) return false;
      if (ObjectClassGuid != other.ObjectClassGuid) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (ObjectGuid.Length != 0) hash ^= ObjectGuid.GetHashCode();
      if (VaultGuid.Length != 0) hash ^= VaultGuid.GetHashCode();
      // Checks the backing field rather than the property for null, since the getter would hand
      // back null itself.
      if (objId_ != null) hash ^= ObjId.GetHashCode();
      if (ObjectTypeName.Length != 0) hash ^= ObjectTypeName.GetHashCode();
      if (ObjectAliases.Length != 0) hash ^= ObjectAliases.GetHashCode();
      // Zero is skipped so that an explicit 0 and a missing field give the same hash.
      if (ObjectClassId != 0) hash ^= ObjectClassId.GetHashCode();
      if (ObjectClassName.Length != 0) hash ^= ObjectClassName.GetHashCode();
      if (ObjectClassAliases.Length != 0) hash ^= ObjectClassAliases.GetHashCode();
      if (ObjectExternalId.Length != 0) hash ^= ObjectExternalId.GetHashCode();
      if (ObjectTypeGuid.Length != 0) hash ^= ObjectTypeGuid.GetHashCode();
      if (ObjectClassGuid.Length != 0) hash ^= ObjectClassGuid.GetHashCode();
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
      if (ObjectGuid.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ObjectGuid);
      }
      if (VaultGuid.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(VaultGuid);
      }
      // Field 3 is length-delimited, so its tag is (3 << 3) | 2 = 26; an ObjID that is present but
      // empty still gets written, as a zero-length message.
      if (objId_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ObjId);
      }
      if (ObjectTypeName.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(ObjectTypeName);
      }
      if (ObjectAliases.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(ObjectAliases);
      }
      // Field 6 as a varint gives (6 << 3) | 0 = 48.
      if (ObjectClassId != 0) {
        // A negative int32 is sign-extended to ten varint bytes, which ComputeInt32Size counts the
        // same way below.
        output.WriteRawTag(48);
        output.WriteInt32(ObjectClassId);
      }
      if (ObjectClassName.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(ObjectClassName);
      }
      if (ObjectClassAliases.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(ObjectClassAliases);
      }
      if (ObjectExternalId.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(ObjectExternalId);
      }
      if (ObjectTypeGuid.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(ObjectTypeGuid);
      }
      if (ObjectClassGuid.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(ObjectClassGuid);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (ObjectGuid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ObjectGuid);
      }
      if (VaultGuid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(VaultGuid);
      }
      if (objId_ != null) {
        // Tag byte plus the embedded message's length prefix and body; an empty ObjID costs 1 + 1
        // = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjId);
      }
      if (ObjectTypeName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ObjectTypeName);
      }
      if (ObjectAliases.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ObjectAliases);
      }
      if (ObjectClassId != 0) {
        // ComputeInt32Size gives the varint length; for 300 the field costs 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ObjectClassId);
      }
      if (ObjectClassName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ObjectClassName);
      }
      if (ObjectClassAliases.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ObjectClassAliases);
      }
      if (ObjectExternalId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ObjectExternalId);
      }
      if (ObjectTypeGuid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ObjectTypeGuid);
      }
      if (ObjectClassGuid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ObjectClassGuid);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(RemoteRelationshipInfo other) {
      if (other == null) {
        return;
      }
      if (other.ObjectGuid.Length != 0) {
        ObjectGuid = other.ObjectGuid;
      }
      if (other.VaultGuid.Length != 0) {
        VaultGuid = other.VaultGuid;
      }
      // The nested message is merged field by field rather than replaced, so values already in
      // this ObjId that other leaves unset stay as they are.
      if (other.objId_ != null) {
        // Creates a target first so the merge has an instance to write into.
        if (objId_ == null) {
          ObjId = new global::CyviRel.ObjID();
        }
        ObjId.MergeFrom(other.ObjId);
      }
      if (other.ObjectTypeName.Length != 0) {
        ObjectTypeName = other.ObjectTypeName;
      }
      if (other.ObjectAliases.Length != 0) {
        ObjectAliases = other.ObjectAliases;
      }
      // A zero in other cannot overwrite a non-zero class id here.
      if (other.ObjectClassId != 0) {
        ObjectClassId = other.ObjectClassId;
      }
      if (other.ObjectClassName.Length != 0) {
        ObjectClassName = other.ObjectClassName;
      }
      if (other.ObjectClassAliases.Length != 0) {
        ObjectClassAliases = other.ObjectClassAliases;
      }
      if (other.ObjectExternalId.Length != 0) {
        ObjectExternalId = other.ObjectExternalId;
      }
      if (other.ObjectTypeGuid.Length != 0) {
        ObjectTypeGuid = other.ObjectTypeGuid;
      }
      if (other.ObjectClassGuid.Length != 0) {
        ObjectClassGuid = other.ObjectClassGuid;
      }
      // Unknown fields from both sides are combined, the same as in the first class.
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
      // The same end-group check as above; wire type 4 stops the loop early.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            ObjectGuid = input.ReadString();
            break;
          }
          case 18: {
            VaultGuid = input.ReadString();
            break;
          }
          case 26: {
            // A repeated ObjId field merges into the instance already built instead of replacing
            // it, as the protobuf encoding expects for embedded messages.
            if (objId_ == null) {
              ObjId = new global::CyviRel.ObjID();
            }
            // ReadMessage reads the length prefix and parses just that many bytes into ObjId.
            input.ReadMessage(ObjId);
            break;
          }
          case 34: {
            ObjectTypeName = input.ReadString();
            break;
          }
          case 42: {
            ObjectAliases = input.ReadString();
            break;
          }
          case 48: {
            // Read as a varint, so the ten-byte form of a negative value decodes back to the same
            // int.
            ObjectClassId = input.ReadInt32();
            break;
          }
          case 58: {
            ObjectClassName = input.ReadString();
            break;
          }
          case 66: {
            ObjectClassAliases = input.ReadString();
            break;
          }
          case 74: {
            ObjectExternalId = input.ReadString();
            break;
          }
          case 82: {
            ObjectTypeGuid = input.ReadString();
            break;
          }
          // Field 11 is the highest number here: (11 << 3) | 2 = 90, still one tag byte, which the
          // "1 +" in CalculateSize assumes.
          case 90: {
            ObjectClassGuid = input.ReadString();
            break;
          }
        }
      }
    }

  }
}
