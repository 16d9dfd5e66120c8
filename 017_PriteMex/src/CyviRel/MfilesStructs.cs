/*
 * Defines two protocol buffer message classes, NamedAclDecl and ObjectClassDecl, that hold
 * declaration data and convert it to and from the protobuf binary wire format. In each class the
 * public WriteTo and MergeFrom(CodedInputStream) hand off to the library, which calls back into
 * the explicit InternalWriteTo and InternalMergeFrom methods that emit or read one tagged field at
 * a time. CalculateSize mirrors InternalWriteTo field for field, so the two must be changed
 * together. Fields at their default (null, zero, false or empty string) are skipped when writing,
 * hashing and merging, and unrecognised tags are kept in _unknownFields and written back out.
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
  public sealed partial class NamedAclDecl : pb::IMessage<NamedAclDecl>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory builds an empty NamedAclDecl that the library then fills through
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<NamedAclDecl> _parser = new pb::MessageParser<NamedAclDecl>(() => new NamedAclDecl());
    /// <summary>
    /// Holds fields read with tags this class does not recognise; it stays null until the first
    /// such field appears, which is why every use checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<NamedAclDecl> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Resolved from the shared reflection descriptor by position in its message list, so this
      // index has to keep matching that list's order.
      get { return global::CyviRel.MfilesStructsGeneratedReflection.Descriptor.MessageTypes[279]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public NamedAclDecl() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public NamedAclDecl(NamedAclDecl other) : this() {
      // Sub-messages are cloned so the copy and the original do not share one mutable
      // NamedACLAdmin; a null stays null.
      naclAdmin_ = other.naclAdmin_ != null ? other.naclAdmin_.Clone() : null;
      // The list is cloned rather than assigned because translations_ is readonly and each
      // instance owns its own list.
      translations_ = other.translations_.Clone();
      // Strings are immutable, so sharing the reference still gives an independent copy.
      unknownJson_ = other.unknownJson_;
      // Unknown fields are copied too, so a clone serialises to the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public NamedAclDecl Clone() {
      return new NamedAclDecl(this);
    }

    /// <summary>Field number for the "nacl_admin" field.</summary>
    public const int NaclAdminFieldNumber = 1;
    private global::CyviRel.NamedACLAdmin naclAdmin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.NamedACLAdmin NaclAdmin {
      get { return naclAdmin_; }
      set {
        naclAdmin_ = value;
      }
    }

    /// <summary>Field number for the "translations" field.</summary>
    public const int TranslationsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 shifted left by three with wire type 2 (length-delimited): 2 &lt;&lt; 3 |
    /// 2 = 18. The codec writes that tag before each element and parses elements with
    /// ElementTranslationsDecl.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.ElementTranslationsDecl> _repeated_translations_codec
        = pb::FieldCodec.ForMessage(18, global::CyviRel.ElementTranslationsDecl.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers can change the list's contents but
    /// can never replace it or set it to null.
    /// </summary>
    private readonly pbc::RepeatedField<global::CyviRel.ElementTranslationsDecl> translations_ = new pbc::RepeatedField<global::CyviRel.ElementTranslationsDecl>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.ElementTranslationsDecl> Translations {
      get { return translations_; }
    }

    /// <summary>Field number for the "unknown_json" field.</summary>
    public const int UnknownJsonFieldNumber = 3;
    private string unknownJson_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string UnknownJson {
      get { return unknownJson_; }
      set {
        // The setter throws on null, keeping unknownJson_ non-null so the Length checks in the
        // other methods cannot hit a null reference.
        unknownJson_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Casting with 'as' turns any argument that is not a NamedAclDecl into null, which the typed
      // overload answers with false.
      return Equals(other as NamedAclDecl);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(NamedAclDecl other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null sub-messages as equal and a null against a non-null one as
      // unequal, otherwise it falls back to value equality of the sub-messages.
      if (!object.Equals(NaclAdmin, other.NaclAdmin)) return false;
      // RepeatedField equality compares element by element in order, so the same entries in a
      // different order count as unequal.
      if(!translations_.Equals(other.translations_)) return false;
      if (UnknownJson != other.UnknownJson) return false;
      // Unknown fields take part in equality, so two messages with identical known fields but
      // different unread data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-default field; a field left at its default adds nothing,
      // so an unset field and one explicitly set to its default hash alike, consistent with
      // Equals.
      int hash = 1;
      if (naclAdmin_ != null) hash ^= NaclAdmin.GetHashCode();
      hash ^= translations_.GetHashCode();
      if (UnknownJson.Length != 0) hash ^= UnknownJson.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces JSON text for diagnostics; the DebuggerDisplay attribute on the class shows this
      // string in the debugger.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the message to the library, which calls InternalWriteTo below with a WriteContext
      // over the stream.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each field is written only when it carries data; tag 10 is field 1 with wire type 2 (1 <<
      // 3 | 2), followed by the sub-message's length and bytes.
      if (naclAdmin_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(NaclAdmin);
      }
      // Writes nothing for an empty list; otherwise one tag-18 record per element, in list order.
      translations_.WriteTo(ref output, _repeated_translations_codec);
      if (UnknownJson.Length != 0) {
        // Tag 26 is field 3 with wire type 2 (3 << 3 | 2); an empty string is omitted because it
        // equals the default.
        output.WriteRawTag(26);
        output.WriteString(UnknownJson);
      }
      // Unknown fields go last, so bytes this class could not interpret survive a read-then-write
      // round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (naclAdmin_ != null) {
        // The leading 1 is the single tag byte, enough because field numbers up to 15 encode in
        // one byte; ComputeMessageSize adds the length prefix and the sub-message's own size. The
        // total must match what InternalWriteTo emits byte for byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NaclAdmin);
      }
      // Counts one tag byte plus a length prefix and body per element, and zero for an empty list.
      size += translations_.CalculateSize(_repeated_translations_codec);
      if (UnknownJson.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UnknownJson);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(NamedAclDecl other) {
      // A null source leaves this message untouched.
      if (other == null) {
        return;
      }
      // Sub-messages are merged recursively instead of replaced: an existing NaclAdmin keeps
      // fields the other one leaves at default, and a missing one is created first so there is
      // something to merge into.
      if (other.naclAdmin_ != null) {
        if (naclAdmin_ == null) {
          NaclAdmin = new global::CyviRel.NamedACLAdmin();
        }
        NaclAdmin.MergeFrom(other.NaclAdmin);
      }
      // Repeated entries are appended, not replaced: merging a message with 2 translations into
      // one with 3 leaves 5.
      translations_.Add(other.translations_);
      // Only a non-empty string overwrites, so a merge can never clear UnknownJson back to empty.
      if (other.UnknownJson.Length != 0) {
        UnknownJson = other.UnknownJson;
      }
      // Combines both unknown-field sets; the result may still be null when neither side had any.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to the library, which drives InternalMergeFrom; parsing into a non-empty
      // instance merges onto its current values instead of resetting them.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited sub-message,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 sits in the low three bits of the tag; returning here hands control back to
      // the caller that opened the group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // The switch matches the whole tag, field number and wire type together, so a known field
      // number arriving with an unexpected wire type falls to default and is kept as unknown.
      switch(tag) {
          default:
            // Unrecognised fields are stored in _unknownFields, creating the set on first use,
            // instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // A repeated occurrence of field 1 merges into the existing NaclAdmin rather than
          // replacing it, the usual protobuf rule for embedded messages.
          case 10: {
            if (naclAdmin_ == null) {
              NaclAdmin = new global::CyviRel.NamedACLAdmin();
            }
            input.ReadMessage(NaclAdmin);
            break;
          }
          case 18: {
            // Reads one element per occurrence of tag 18 and appends it, so elements spread across
            // the input accumulate in arrival order.
            translations_.AddEntriesFrom(ref input, _repeated_translations_codec);
            break;
          }
          case 26: {
            // For string and scalar fields the last occurrence in the input wins.
            UnknownJson = input.ReadString();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ObjectClassDecl : pb::IMessage<ObjectClassDecl>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Same parser pattern as NamedAclDecl: an empty ObjectClassDecl is created and filled through
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ObjectClassDecl> _parser = new pb::MessageParser<ObjectClassDecl>(() => new ObjectClassDecl());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ObjectClassDecl> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position in the same shared descriptor list that NamedAclDecl uses.
      get { return global::CyviRel.MfilesStructsGeneratedReflection.Descriptor.MessageTypes[287]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ObjectClassDecl() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ObjectClassDecl(ObjectClassDecl other) : this() {
      // Message-typed fields (BaseInfo, Acl, SignatureSettingsForNewObjects, AssignmentClassInfo)
      // are cloned; ints and bools are copied by value and strings share immutable references.
      baseInfo_ = other.baseInfo_ != null ? other.baseInfo_.Clone() : null;
      aliases_ = other.aliases_;
      objectType_ = other.objectType_;
      isPredefined_ = other.isPredefined_;
      // Cloned so the two instances own separate lists of associated property definitions.
      associatedPropertyDefs_ = other.associatedPropertyDefs_.Clone();
      namePropertyDef_ = other.namePropertyDef_;
      defaultWorkflow_ = other.defaultWorkflow_;
      forceWorkflow_ = other.forceWorkflow_;
      acl_ = other.acl_ != null ? other.acl_.Clone() : null;
      signatureSettingsForNewObjects_ = other.signatureSettingsForNewObjects_ != null ? other.signatureSettingsForNewObjects_.Clone() : null;
      assignmentClassInfo_ = other.assignmentClassInfo_ != null ? other.assignmentClassInfo_.Clone() : null;
      unknownJson_ = other.unknownJson_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ObjectClassDecl Clone() {
      return new ObjectClassDecl(this);
    }

    /// <summary>Field number for the "base_info" field.</summary>
    public const int BaseInfoFieldNumber = 1;
    private global::CyviRel.ValueListItemDecl baseInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ValueListItemDecl BaseInfo {
      get { return baseInfo_; }
      set {
        baseInfo_ = value;
      }
    }

    /// <summary>Field number for the "aliases" field.</summary>
    public const int AliasesFieldNumber = 2;
    private string aliases_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Aliases {
      get { return aliases_; }
      set {
        aliases_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "object_type" field.</summary>
    public const int ObjectTypeFieldNumber = 3;
    private int objectType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ObjectType {
      get { return objectType_; }
      set {
        objectType_ = value;
      }
    }

    /// <summary>Field number for the "is_predefined" field.</summary>
    public const int IsPredefinedFieldNumber = 4;
    private bool isPredefined_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsPredefined {
      get { return isPredefined_; }
      set {
        isPredefined_ = value;
      }
    }

    /// <summary>Field number for the "associated_property_defs" field.</summary>
    public const int AssociatedPropertyDefsFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 with wire type 2: 5 &lt;&lt; 3 | 2 = 42.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.AssociatedPropertyDef> _repeated_associatedPropertyDefs_codec
        = pb::FieldCodec.ForMessage(42, global::CyviRel.AssociatedPropertyDef.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.AssociatedPropertyDef> associatedPropertyDefs_ = new pbc::RepeatedField<global::CyviRel.AssociatedPropertyDef>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.AssociatedPropertyDef> AssociatedPropertyDefs {
      get { return associatedPropertyDefs_; }
    }

    /// <summary>Field number for the "name_property_def" field.</summary>
    public const int NamePropertyDefFieldNumber = 6;
    private int namePropertyDef_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int NamePropertyDef {
      get { return namePropertyDef_; }
      set {
        namePropertyDef_ = value;
      }
    }

    /// <summary>Field number for the "default_workflow" field.</summary>
    public const int DefaultWorkflowFieldNumber = 7;
    private int defaultWorkflow_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int DefaultWorkflow {
      get { return defaultWorkflow_; }
      set {
        defaultWorkflow_ = value;
      }
    }

    /// <summary>Field number for the "force_workflow" field.</summary>
    public const int ForceWorkflowFieldNumber = 8;
    private bool forceWorkflow_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ForceWorkflow {
      get { return forceWorkflow_; }
      set {
        forceWorkflow_ = value;
      }
    }

    /// <summary>Field number for the "acl" field.</summary>
    public const int AclFieldNumber = 9;
    private global::CyviRel.AccessControlList acl_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.AccessControlList Acl {
      get { return acl_; }
      set {
        acl_ = value;
      }
    }

    /// <summary>Field number for the "signature_settings_for_new_objects" field.</summary>
    public const int SignatureSettingsForNewObjectsFieldNumber = 10;
    private global::CyviRel.ElectronicSignatureSettings signatureSettingsForNewObjects_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ElectronicSignatureSettings SignatureSettingsForNewObjects {
      get { return signatureSettingsForNewObjects_; }
      set {
        signatureSettingsForNewObjects_ = value;
      }
    }

    /// <summary>Field number for the "assignment_class_info" field.</summary>
    public const int AssignmentClassInfoFieldNumber = 11;
    private global::CyviRel.AssignmentClassInfo assignmentClassInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.AssignmentClassInfo AssignmentClassInfo {
      get { return assignmentClassInfo_; }
      set {
        assignmentClassInfo_ = value;
      }
    }

    /// <summary>Field number for the "unknown_json" field.</summary>
    public const int UnknownJsonFieldNumber = 12;
    private string unknownJson_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string UnknownJson {
      get { return unknownJson_; }
      set {
        unknownJson_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ObjectClassDecl);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ObjectClassDecl other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field-number order and the first difference returns false; all
      // twelve known fields plus the unknown fields must match.
      if (!object.Equals(BaseInfo, other.BaseInfo)) return false;
      if (Aliases != other.Aliases) return false;
      if (ObjectType != other.ObjectType) return false;
      if (IsPredefined != other.IsPredefined) return false;
      if(!associatedPropertyDefs_.Equals(other.associatedPropertyDefs_)) return false;
      if (NamePropertyDef != other.NamePropertyDef) return false;
      if (DefaultWorkflow != other.DefaultWorkflow) return false;
      if (ForceWorkflow != other.ForceWorkflow) return false;
      if (!object.Equals(Acl, other.Acl)) return false;
      if (!object.Equals(SignatureSettingsForNewObjects, other.SignatureSettingsForNewObjects)) return false;
      if (!object.Equals(AssignmentClassInfo, other.AssignmentClassInfo)) return false;
      if (UnknownJson != other.UnknownJson) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (baseInfo_ != null) hash ^= BaseInfo.GetHashCode();
      if (Aliases.Length != 0) hash ^= Aliases.GetHashCode();
      // Zero and false are the defaults for the int and bool fields, so they are left out of the
      // hash just as they are left out of the output.
      if (ObjectType != 0) hash ^= ObjectType.GetHashCode();
      if (IsPredefined != false) hash ^= IsPredefined.GetHashCode();
      hash ^= associatedPropertyDefs_.GetHashCode();
      if (NamePropertyDef != 0) hash ^= NamePropertyDef.GetHashCode();
      if (DefaultWorkflow != 0) hash ^= DefaultWorkflow.GetHashCode();
      if (ForceWorkflow != false) hash ^= ForceWorkflow.GetHashCode();
      if (acl_ != null) hash ^= Acl.GetHashCode();
      if (signatureSettingsForNewObjects_ != null) hash ^= SignatureSettingsForNewObjects.GetHashCode();
      if (assignmentClassInfo_ != null) hash ^= AssignmentClassInfo.GetHashCode();
      if (UnknownJson.Length != 0) hash ^= UnknownJson.GetHashCode();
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
      if (baseInfo_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(BaseInfo);
      }
      if (Aliases.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Aliases);
      }
      // Tag 24 is field 3 with wire type 0 (varint): 3 << 3 | 0. An ObjectType of 0 cannot be told
      // apart on the wire from one that was never set.
      if (ObjectType != 0) {
        output.WriteRawTag(24);
        // WriteInt32 sign-extends negative values, so for example -1 takes ten bytes on the wire.
        output.WriteInt32(ObjectType);
      }
      // Only true is written; tag 32 is field 4 as a varint.
      if (IsPredefined != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsPredefined);
      }
      // Written between fields 4 and 6 so the output stays in ascending field-number order.
      associatedPropertyDefs_.WriteTo(ref output, _repeated_associatedPropertyDefs_codec);
      if (NamePropertyDef != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(NamePropertyDef);
      }
      if (DefaultWorkflow != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(DefaultWorkflow);
      }
      // Tag 64 is field 8 as a varint, following the same pattern as IsPredefined.
      if (ForceWorkflow != false) {
        output.WriteRawTag(64);
        output.WriteBool(ForceWorkflow);
      }
      // Tags 74, 82 and 90 are fields 9, 10 and 11, each length-delimited with wire type 2.
      if (acl_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(Acl);
      }
      if (signatureSettingsForNewObjects_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(SignatureSettingsForNewObjects);
      }
      if (assignmentClassInfo_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(AssignmentClassInfo);
      }
      // Tag 98 is field 12, 12 << 3 | 2; still a single byte because it is below 128.
      if (UnknownJson.Length != 0) {
        output.WriteRawTag(98);
        output.WriteString(UnknownJson);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (baseInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseInfo);
      }
      if (Aliases.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Aliases);
      }
      if (ObjectType != 0) {
        // ComputeInt32Size gives 1 byte for 0 to 127, more for larger values and 10 for any
        // negative value; for example ObjectType 300 costs 1 tag byte plus 2 value bytes, 3 in
        // all.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ObjectType);
      }
      if (IsPredefined != false) {
        // A bool always encodes as one tag byte plus one value byte.
        size += 1 + 1;
      }
      size += associatedPropertyDefs_.CalculateSize(_repeated_associatedPropertyDefs_codec);
      if (NamePropertyDef != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NamePropertyDef);
      }
      if (DefaultWorkflow != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DefaultWorkflow);
      }
      if (ForceWorkflow != false) {
        size += 1 + 1;
      }
      if (acl_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Acl);
      }
      if (signatureSettingsForNewObjects_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SignatureSettingsForNewObjects);
      }
      if (assignmentClassInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AssignmentClassInfo);
      }
      if (UnknownJson.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UnknownJson);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ObjectClassDecl other) {
      if (other == null) {
        return;
      }
      // Same merge rule as NamedAclDecl: a non-null sub-message is merged into this instance's,
      // which is created first when absent.
      if (other.baseInfo_ != null) {
        if (baseInfo_ == null) {
          BaseInfo = new global::CyviRel.ValueListItemDecl();
        }
        BaseInfo.MergeFrom(other.BaseInfo);
      }
      if (other.Aliases.Length != 0) {
        Aliases = other.Aliases;
      }
      // An int is copied only when non-zero: merging ObjectType 0 onto 7 leaves 7, while 4 onto 7
      // gives 4.
      if (other.ObjectType != 0) {
        ObjectType = other.ObjectType;
      }
      // A false IsPredefined never overwrites a true one; a merge can set these flags but cannot
      // clear them.
      if (other.IsPredefined != false) {
        IsPredefined = other.IsPredefined;
      }
      // Appends the other message's property definitions after this one's, keeping their order.
      associatedPropertyDefs_.Add(other.associatedPropertyDefs_);
      if (other.NamePropertyDef != 0) {
        NamePropertyDef = other.NamePropertyDef;
      }
      if (other.DefaultWorkflow != 0) {
        DefaultWorkflow = other.DefaultWorkflow;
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
      if (other.signatureSettingsForNewObjects_ != null) {
        if (signatureSettingsForNewObjects_ == null) {
          SignatureSettingsForNewObjects = new global::CyviRel.ElectronicSignatureSettings();
        }
        SignatureSettingsForNewObjects.MergeFrom(other.SignatureSettingsForNewObjects);
      }
      if (other.assignmentClassInfo_ != null) {
        if (assignmentClassInfo_ == null) {
          AssignmentClassInfo = new global::CyviRel.AssignmentClassInfo();
        }
        AssignmentClassInfo.MergeFrom(other.AssignmentClassInfo);
      }
      if (other.UnknownJson.Length != 0) {
        UnknownJson = other.UnknownJson;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads until the input or the enclosing message's length is used up; fields may arrive in
      // any order and each case handles exactly one tag.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // If BaseInfo already exists, after an earlier tag 10 or when parsing into a populated
          // instance, the new bytes are merged into it.
          case 10: {
            if (baseInfo_ == null) {
              BaseInfo = new global::CyviRel.ValueListItemDecl();
            }
            input.ReadMessage(BaseInfo);
            break;
          }
          case 18: {
            Aliases = input.ReadString();
            break;
          }
          case 24: {
            // Decodes a varint as int32; a later tag 24 overwrites this value.
            ObjectType = input.ReadInt32();
            break;
          }
          case 32: {
            IsPredefined = input.ReadBool();
            break;
          }
          // Each tag-42 occurrence appends one AssociatedPropertyDef parsed by the codec.
          case 42: {
            associatedPropertyDefs_.AddEntriesFrom(ref input, _repeated_associatedPropertyDefs_codec);
            break;
          }
          case 48: {
            NamePropertyDef = input.ReadInt32();
            break;
          }
          case 56: {
            DefaultWorkflow = input.ReadInt32();
            break;
          }
          case 64: {
            ForceWorkflow = input.ReadBool();
            break;
          }
          // Tags 74, 82 and 90 each create their sub-message on first sight and merge any further
          // occurrences into it.
          case 74: {
            if (acl_ == null) {
              Acl = new global::CyviRel.AccessControlList();
            }
            input.ReadMessage(Acl);
            break;
          }
          case 82: {
            if (signatureSettingsForNewObjects_ == null) {
              SignatureSettingsForNewObjects = new global::CyviRel.ElectronicSignatureSettings();
            }
            input.ReadMessage(SignatureSettingsForNewObjects);
            break;
          }
          case 90: {
            if (assignmentClassInfo_ == null) {
              AssignmentClassInfo = new global::CyviRel.AssignmentClassInfo();
            }
            input.ReadMessage(AssignmentClassInfo);
            break;
          }
          // Field 12; a tag with a field number outside 1 to 12, or with another wire type, goes
          // to the default branch above.
          case 98: {
            UnknownJson = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
