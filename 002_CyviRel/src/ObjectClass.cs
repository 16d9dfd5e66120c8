/*
 * Defines ObjectClass, a protobuf message whose fields are a base item, a repeated list of
 * associated property definitions, several integer and boolean settings, an access control list,
 * per-user permissions and type-specific content. Bytes come in through Parser or
 * MergeFrom(CodedInputStream), which hand off to InternalMergeFrom; output goes through WriteTo to
 * InternalWriteTo, with CalculateSize giving the matching byte count. Scalars at 0 or false and
 * null sub-messages count as unset: they are skipped when writing, sizing and hashing, and never
 * overwrite a value when merging. Tags that are not recognised are kept in _unknownFields and
 * written back out, so they survive a read-write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace CyviRel {

  /// <summary>
  /// DebuggerDisplay shows the ToString JSON text in the debugger instead of the type name.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ObjectClass : pb::IMessage<ObjectClass>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory builds a fresh empty ObjectClass for each parse before merging
    /// the input bytes into it.
    /// </summary>
    private static readonly pb::MessageParser<ObjectClass> _parser = new pb::MessageParser<ObjectClass>(() => new ObjectClass());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ObjectClass> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is picked by its position in the file-level MessageTypes list, so that
      // index has to match the message's place in that list.
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[426]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Holds fields whose tags InternalMergeFrom did not recognise; stays null until the first such
    /// field is read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Readonly and never null; there is no setter, so callers change the list in place and an
    /// empty list stands for the unset field.
    /// </summary>
    private readonly pbc::RepeatedField<global::CyviRel.AssociatedPropertyDef> associatedPropertyDefs_ = new pbc::RepeatedField<global::CyviRel.AssociatedPropertyDef>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ObjectClass() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ObjectClass(ObjectClass other) : this() {
      // Sub-messages and the list are cloned rather than shared, so later edits to the copy leave
      // the source unchanged; the ints and bools are value copies.
      baseInfo_ = other.baseInfo_ != null ? other.baseInfo_.Clone() : null;
      associatedPropertyDefs_ = other.associatedPropertyDefs_.Clone();
      defaultWorkflow_ = other.defaultWorkflow_;
      objectType_ = other.objectType_;
      namePropertyDef_ = other.namePropertyDef_;
      forceWorkflow_ = other.forceWorkflow_;
      acl_ = other.acl_ != null ? other.acl_.Clone() : null;
      currentUserPermissions_ = other.currentUserPermissions_ != null ? other.currentUserPermissions_.Clone() : null;
      objectTypeClassContent_ = other.objectTypeClassContent_ != null ? other.objectTypeClassContent_.Clone() : null;
      isObjectTypeDefaultClass_ = other.isObjectTypeDefaultClass_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ObjectClass Clone() {
      return new ObjectClass(this);
    }

    /// <summary>Field number for the "BaseInfo" field.</summary>
    public const int BaseInfoFieldNumber = 1;
    /// <summary>
    /// Null means field 1 is absent; the write, size and hash code all test the backing field for
    /// null before touching it.
    /// </summary>
    private global::CyviRel.ValueListItem baseInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ValueListItem BaseInfo {
      get { return baseInfo_; }
      set {
        baseInfo_ = value;
      }
    }

    /// <summary>Field number for the "AssociatedPropertyDefs" field.</summary>
    public const int AssociatedPropertyDefsFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.AssociatedPropertyDef> AssociatedPropertyDefs {
      get { return associatedPropertyDefs_; }
    }

    /// <summary>Field number for the "DefaultWorkflow" field.</summary>
    public const int DefaultWorkflowFieldNumber = 3;
    /// <summary>
    /// Zero is the unset value: a DefaultWorkflow of 0 is never written, so after a round trip it
    /// cannot be told apart from a field that was never set.
    /// </summary>
    private int defaultWorkflow_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int DefaultWorkflow {
      get { return defaultWorkflow_; }
      set {
        defaultWorkflow_ = value;
      }
    }

    /// <summary>Field number for the "ObjectType" field.</summary>
    public const int ObjectTypeFieldNumber = 4;
    private int objectType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ObjectType {
      get { return objectType_; }
      set {
        objectType_ = value;
      }
    }

    /// <summary>Field number for the "NamePropertyDef" field.</summary>
    public const int NamePropertyDefFieldNumber = 5;
    private int namePropertyDef_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int NamePropertyDef {
      get { return namePropertyDef_; }
      set {
        namePropertyDef_ = value;
      }
    }

    /// <summary>Field number for the "ForceWorkflow" field.</summary>
    public const int ForceWorkflowFieldNumber = 6;
    private bool forceWorkflow_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ForceWorkflow {
      get { return forceWorkflow_; }
      set {
        forceWorkflow_ = value;
      }
    }

    /// <summary>Field number for the "Acl" field.</summary>
    public const int AclFieldNumber = 7;
    private global::CyviRel.AccessControlList acl_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.AccessControlList Acl {
      get { return acl_; }
      set {
        acl_ = value;
      }
    }

    /// <summary>Field number for the "CurrentUserPermissions" field.</summary>
    public const int CurrentUserPermissionsFieldNumber = 11;
    /// <summary>
    /// Declared here with field number 11, but written after field 10, because InternalWriteTo
    /// emits fields in ascending number order.
    /// </summary>
    private global::CyviRel.ClassPermissionsForClient currentUserPermissions_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ClassPermissionsForClient CurrentUserPermissions {
      get { return currentUserPermissions_; }
      set {
        currentUserPermissions_ = value;
      }
    }

    /// <summary>Field number for the "ObjectTypeClassContent" field.</summary>
    public const int ObjectTypeClassContentFieldNumber = 8;
    private global::CyviRel.ObjectTypeSpecificClassContentUnion objectTypeClassContent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ObjectTypeSpecificClassContentUnion ObjectTypeClassContent {
      get { return objectTypeClassContent_; }
      set {
        objectTypeClassContent_ = value;
      }
    }

    /// <summary>Field number for the "IsObjectTypeDefaultClass" field.</summary>
    public const int IsObjectTypeDefaultClassFieldNumber = 10;
    private bool isObjectTypeDefaultClass_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsObjectTypeDefaultClass {
      get { return isObjectTypeDefaultClass_; }
      set {
        isObjectTypeDefaultClass_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ObjectClass);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ObjectClass other) {
      // A null argument is never equal, and the same instance is equal without checking any field.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null sub-messages as equal and a null against a non-null one as
      // different, then defers to the sub-message's own Equals.
      if (!object.Equals(BaseInfo, other.BaseInfo)) return false;
      // Compares the lists element by element in order, so the same definitions in a different
      // order make the messages unequal.
      if(!associatedPropertyDefs_.Equals(other.associatedPropertyDefs_)) return false;
      if (DefaultWorkflow != other.DefaultWorkflow) return false;
      if (ObjectType != other.ObjectType) return false;
      if (NamePropertyDef != other.NamePropertyDef) return false;
      if (ForceWorkflow != other.ForceWorkflow) return false;
      if (!object.Equals(Acl, other.Acl)) return false;
      if (!object.Equals(CurrentUserPermissions, other.CurrentUserPermissions)) return false;
      if (!object.Equals(ObjectTypeClassContent, other.ObjectTypeClassContent)) return false;
      if (IsObjectTypeDefaultClass != other.IsObjectTypeDefaultClass) return false;
      // Unknown fields take part in equality, so two messages that differ only in unrecognised
      // data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Fields at their unset value leave the XOR hash alone, so unset fields add nothing to it.
      int hash = 1;
      if (baseInfo_ != null) hash ^= BaseInfo.GetHashCode();
      hash ^= associatedPropertyDefs_.GetHashCode();
      if (DefaultWorkflow != 0) hash ^= DefaultWorkflow.GetHashCode();
      if (ObjectType != 0) hash ^= ObjectType.GetHashCode();
      if (NamePropertyDef != 0) hash ^= NamePropertyDef.GetHashCode();
      if (ForceWorkflow != false) hash ^= ForceWorkflow.GetHashCode();
      if (acl_ != null) hash ^= Acl.GetHashCode();
      if (currentUserPermissions_ != null) hash ^= CurrentUserPermissions.GetHashCode();
      if (objectTypeClassContent_ != null) hash ^= ObjectTypeClassContent.GetHashCode();
      if (IsObjectTypeDefaultClass != false) hash ^= IsObjectTypeDefaultClass.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON for diagnostics.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage hands off to InternalWriteTo below, which does the actual encoding.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (baseInfo_ != null) {
        // Tag 10 is field 1 shifted left three bits with wire type 2 (length-delimited): (1 << 3)
        // | 2 = 10.
        output.WriteRawTag(10);
        output.WriteMessage(BaseInfo);
      }
      // The codec writes each list entry with its own tag 18 and length prefix; an empty list
      // writes nothing.
      associatedPropertyDefs_.WriteTo(ref output, _repeated_associatedPropertyDefs_codec);
      if (DefaultWorkflow != 0) {
        // Tag 24 is (3 << 3) | 0, field 3 as a varint; fields 4, 5 and 6 follow the same rule,
        // giving 32, 40 and 48.
        output.WriteRawTag(24);
        output.WriteInt32(DefaultWorkflow);
      }
      if (ObjectType != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ObjectType);
      }
      if (NamePropertyDef != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(NamePropertyDef);
      }
      if (ForceWorkflow != false) {
        output.WriteRawTag(48);
        output.WriteBool(ForceWorkflow);
      }
      if (acl_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(Acl);
      }
      // Field 8 is written before 10 and 11, keeping the output in ascending field-number order
      // whatever the property declaration order.
      if (objectTypeClassContent_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(ObjectTypeClassContent);
      }
      if (IsObjectTypeDefaultClass != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsObjectTypeDefaultClass);
      }
      if (currentUserPermissions_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(CurrentUserPermissions);
      }
      // Unrecognised fields read earlier are appended after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (baseInfo_ != null) {
        // All field numbers here are 15 or less, so each tag takes one byte; for example
        // DefaultWorkflow = 5 costs 1 tag byte plus 1 varint byte, which is 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseInfo);
      }
      size += associatedPropertyDefs_.CalculateSize(_repeated_associatedPropertyDefs_codec);
      if (DefaultWorkflow != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DefaultWorkflow);
      }
      if (ObjectType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ObjectType);
      }
      if (NamePropertyDef != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NamePropertyDef);
      }
      if (ForceWorkflow != false) {
        // A true bool is one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (acl_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Acl);
      }
      if (currentUserPermissions_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CurrentUserPermissions);
      }
      if (objectTypeClassContent_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectTypeClassContent);
      }
      if (IsObjectTypeDefaultClass != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ObjectClass other) {
      // Merging from null does nothing rather than throwing.
      if (other == null) {
        return;
      }
      // A sub-message set in the source is merged into ours field by field; ours is first created
      // empty if missing, so existing values not set in the source are kept.
      if (other.baseInfo_ != null) {
        if (baseInfo_ == null) {
          BaseInfo = new global::CyviRel.ValueListItem();
        }
        BaseInfo.MergeFrom(other.BaseInfo);
      }
      // Appends the source entries after ours without removing duplicates, so merging the same
      // message twice doubles the list.
      associatedPropertyDefs_.Add(other.associatedPropertyDefs_);
      // Only a nonzero source value overwrites; a 0 in the source cannot clear a value already set
      // here, and the bool fields below follow the same rule with false.
      if (other.DefaultWorkflow != 0) {
        DefaultWorkflow = other.DefaultWorkflow;
      }
      if (other.ObjectType != 0) {
        ObjectType = other.ObjectType;
      }
      if (other.NamePropertyDef != 0) {
        NamePropertyDef = other.NamePropertyDef;
      }
      if (other.ForceWorkflow != false) {
        ForceWorkflow = other.ForceWorkflow;
      }
      if (other.acl_ != null) {
        if (acl_ == null) {
          Acl = new global::CyviRel.AccessControlList();
        }
        Acl.MergeFrom(other.Acl);
      }
      if (other.currentUserPermissions_ != null) {
        if (currentUserPermissions_ == null) {
          CurrentUserPermissions = new global::CyviRel.ClassPermissionsForClient();
        }
        CurrentUserPermissions.MergeFrom(other.CurrentUserPermissions);
      }
      if (other.objectTypeClassContent_ != null) {
        if (objectTypeClassContent_ == null) {
          ObjectTypeClassContent = new global::CyviRel.ObjectTypeSpecificClassContentUnion();
        }
        ObjectTypeClassContent.MergeFrom(other.ObjectTypeClassContent);
      }
      if (other.IsObjectTypeDefaultClass != false) {
        IsObjectTypeDefaultClass = other.IsObjectTypeDefaultClass;
      }
      // Unknown fields from both messages are combined instead of being replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom below; fields already set are merged into, not
      // cleared first.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group; seeing it means this message's data is over, so
        // parsing stops and hands control back to the caller.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Unrecognised tags, including known field numbers arriving with an unexpected wire
            // type, are stored rather than dropped, so they are written back out later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (baseInfo_ == null) {
              BaseInfo = new global::CyviRel.ValueListItem();
            }
            // ReadMessage merges into the existing object, so if field 1 appears twice in the
            // input both occurrences are combined.
            input.ReadMessage(BaseInfo);
            break;
          }
          case 18: {
            // Tag 18 is (2 << 3) | 2; each occurrence adds entries to the list rather than
            // replacing it.
            associatedPropertyDefs_.AddEntriesFrom(ref input, _repeated_associatedPropertyDefs_codec);
            break;
          }
          case 24: {
            // Scalars are simply assigned, so if a field repeats in the input the last value read
            // wins.
            DefaultWorkflow = input.ReadInt32();
            break;
          }
          case 32: {
            ObjectType = input.ReadInt32();
            break;
          }
          case 40: {
            NamePropertyDef = input.ReadInt32();
            break;
          }
          case 48: {
            ForceWorkflow = input.ReadBool();
            break;
          }
          case 58: {
            if (acl_ == null) {
              Acl = new global::CyviRel.AccessControlList();
            }
            input.ReadMessage(Acl);
            break;
          }
          case 66: {
            if (objectTypeClassContent_ == null) {
              ObjectTypeClassContent = new global::CyviRel.ObjectTypeSpecificClassContentUnion();
            }
            input.ReadMessage(ObjectTypeClassContent);
            break;
          }
          case 80: {
            // Tag 80 is (10 << 3) | 0, field 10 as a varint bool.
            IsObjectTypeDefaultClass = input.ReadBool();
            break;
          }
          case 90: {
            // Tag 90 is (11 << 3) | 2; the permissions sub-message is created on first sight and
            // merged into afterwards.
            if (currentUserPermissions_ == null) {
              CurrentUserPermissions = new global::CyviRel.ClassPermissionsForClient();
            }
            input.ReadMessage(CurrentUserPermissions);
            break;
          }
        }
      }
    }
    /// <summary>
    /// Codec for list entries, bound to tag 18 and the entry type's parser; it is used by writing,
    /// sizing and reading alike, so all three share one encoding.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.AssociatedPropertyDef> _repeated_associatedPropertyDefs_codec
        = pb::FieldCodec.ForMessage(18, global::CyviRel.AssociatedPropertyDef.Parser);
  }

}

#endregion Designer generated code
