/*
 * Holds two protocol buffer messages for the Google.Protobuf runtime: one with nine independent
 * repeated lists of StructureAlias messages, and one with a single repeated list of
 * MetadataStructureItem enum values. Parsing goes through the static Parser or
 * MergeFrom(CodedInputStream), and the runtime calls back into InternalMergeFrom to route each tag
 * to its list. Writing goes through WriteTo into InternalWriteTo, which emits lists in
 * field-number order and then any unknown fields. Codecs are static and shared, while each
 * instance owns its lists and its lazily created unknown-field set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {
  #region Messages

  /// <summary>
  /// Container to pass metadata structure aliases from server to client.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class MetadataStructureAliases : pb::IMessage<MetadataStructureAliases>, pb::IBufferMessage {
    /// <summary>
    /// The parser is shared by all callers, but each parse starts from a fresh empty instance built
    /// by the lambda, so parsed data never lands in a shared object.
    /// </summary>
    private static readonly pb::MessageParser<MetadataStructureAliases> _parser = new pb::MessageParser<MetadataStructureAliases>(() => new MetadataStructureAliases());
    /// <summary>
    /// This set stays null until the parser meets a tag that no case claims, or until a merge
    /// brings unknown fields in. Every method below checks for null before using it. Keeping these
    /// fields lets unrecognized data survive a parse-and-write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MetadataStructureAliases> Parser { get { return _parser; } }

    /// <summary>
    /// Looks up the message description by its position in the file-level descriptor's message
    /// list. The index must match where this message sits there, or reflection and JSON output
    /// would describe the wrong message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[380]; }
    }

    /// <summary>
    /// The explicit interface member gives callers holding an IMessage the same static descriptor
    /// as the public property.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MetadataStructureAliases() {
    }

    /// <summary>
    /// RepeatedField.Clone copies message elements through their own Clone, so the new instance
    /// shares no list or entry with other. Edits to one don't show in the other, and the
    /// unknown-field set is copied the same way.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MetadataStructureAliases(MetadataStructureAliases other) : this() {
      classMetadatas_ = other.classMetadatas_.Clone();
      objectTypes_ = other.objectTypes_.Clone();
      propertyDefs_ = other.propertyDefs_.Clone();
      workflows_ = other.workflows_.Clone();
      states_ = other.states_.Clone();
      stateTransitions_ = other.stateTransitions_.Clone();
      namedAcls_ = other.namedAcls_.Clone();
      userGroups_ = other.userGroups_.Clone();
      valueLists_ = other.valueLists_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a deep copy by going through the copy constructor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MetadataStructureAliases Clone() {
      return new MetadataStructureAliases(this);
    }

    /// <summary>Field number for the "ClassMetadatas" field.</summary>
    public const int ClassMetadatasFieldNumber = 1;
    /// <summary>
    /// Codec for field 1. Tag 10 is field number 1 shifted left three bits (8) plus wire type 2 for
    /// length-delimited (2). The same rule gives 18, 26, 34, 42, 50, 58, 66 and 74 for fields 2 to
    /// 9, and the cases in InternalMergeFrom must use exactly these values.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.StructureAlias> _repeated_classMetadatas_codec
        = pb::FieldCodec.ForMessage(10, global::CyviRel.StructureAlias.Parser);
    /// <summary>
    /// The list is readonly and created up front, so the property never returns null and callers
    /// fill it with Add rather than by assignment. An empty list writes nothing.
    /// </summary>
    private readonly pbc::RepeatedField<global::CyviRel.StructureAlias> classMetadatas_ = new pbc::RepeatedField<global::CyviRel.StructureAlias>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.StructureAlias> ClassMetadatas {
      get { return classMetadatas_; }
    }

    /// <summary>Field number for the "ObjectTypes" field.</summary>
    public const int ObjectTypesFieldNumber = 2;
    private static readonly pb::FieldCodec<global::CyviRel.StructureAlias> _repeated_objectTypes_codec
        = pb::FieldCodec.ForMessage(18, global::CyviRel.StructureAlias.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.StructureAlias> objectTypes_ = new pbc::RepeatedField<global::CyviRel.StructureAlias>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.StructureAlias> ObjectTypes {
      get { return objectTypes_; }
    }

    /// <summary>Field number for the "PropertyDefs" field.</summary>
    public const int PropertyDefsFieldNumber = 3;
    private static readonly pb::FieldCodec<global::CyviRel.StructureAlias> _repeated_propertyDefs_codec
        = pb::FieldCodec.ForMessage(26, global::CyviRel.StructureAlias.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.StructureAlias> propertyDefs_ = new pbc::RepeatedField<global::CyviRel.StructureAlias>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.StructureAlias> PropertyDefs {
      get { return propertyDefs_; }
    }

    /// <summary>Field number for the "Workflows" field.</summary>
    public const int WorkflowsFieldNumber = 4;
    private static readonly pb::FieldCodec<global::CyviRel.StructureAlias> _repeated_workflows_codec
        = pb::FieldCodec.ForMessage(34, global::CyviRel.StructureAlias.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.StructureAlias> workflows_ = new pbc::RepeatedField<global::CyviRel.StructureAlias>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.StructureAlias> Workflows {
      get { return workflows_; }
    }

    /// <summary>Field number for the "States" field.</summary>
    public const int StatesFieldNumber = 5;
    private static readonly pb::FieldCodec<global::CyviRel.StructureAlias> _repeated_states_codec
        = pb::FieldCodec.ForMessage(42, global::CyviRel.StructureAlias.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.StructureAlias> states_ = new pbc::RepeatedField<global::CyviRel.StructureAlias>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.StructureAlias> States {
      get { return states_; }
    }

    /// <summary>Field number for the "StateTransitions" field.</summary>
    public const int StateTransitionsFieldNumber = 6;
    private static readonly pb::FieldCodec<global::CyviRel.StructureAlias> _repeated_stateTransitions_codec
        = pb::FieldCodec.ForMessage(50, global::CyviRel.StructureAlias.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.StructureAlias> stateTransitions_ = new pbc::RepeatedField<global::CyviRel.StructureAlias>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.StructureAlias> StateTransitions {
      get { return stateTransitions_; }
    }

    /// <summary>Field number for the "NamedACLs" field.</summary>
    public const int NamedAclsFieldNumber = 7;
    private static readonly pb::FieldCodec<global::CyviRel.StructureAlias> _repeated_namedAcls_codec
        = pb::FieldCodec.ForMessage(58, global::CyviRel.StructureAlias.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.StructureAlias> namedAcls_ = new pbc::RepeatedField<global::CyviRel.StructureAlias>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.StructureAlias> NamedAcls {
      get { return namedAcls_; }
    }

    /// <summary>Field number for the "UserGroups" field.</summary>
    public const int UserGroupsFieldNumber = 8;
    private static readonly pb::FieldCodec<global::CyviRel.StructureAlias> _repeated_userGroups_codec
        = pb::FieldCodec.ForMessage(66, global::CyviRel.StructureAlias.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.StructureAlias> userGroups_ = new pbc::RepeatedField<global::CyviRel.StructureAlias>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.StructureAlias> UserGroups {
      get { return userGroups_; }
    }

    /// <summary>Field number for the "ValueLists" field.</summary>
    public const int ValueListsFieldNumber = 9;
    private static readonly pb::FieldCodec<global::CyviRel.StructureAlias> _repeated_valueLists_codec
        = pb::FieldCodec.ForMessage(74, global::CyviRel.StructureAlias.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.StructureAlias> valueLists_ = new pbc::RepeatedField<global::CyviRel.StructureAlias>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.StructureAlias> ValueLists {
      get { return valueLists_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast yields null for any other type, and the typed overload treats null as unequal.
      return Equals(other as MetadataStructureAliases);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MetadataStructureAliases other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists are compared element by element and in order. The same aliases in a different order
      // make two messages unequal.
      if(!classMetadatas_.Equals(other.classMetadatas_)) return false;
      if(!objectTypes_.Equals(other.objectTypes_)) return false;
      if(!propertyDefs_.Equals(other.propertyDefs_)) return false;
      if(!workflows_.Equals(other.workflows_)) return false;
      if(!states_.Equals(other.states_)) return false;
      if(!stateTransitions_.Equals(other.stateTransitions_)) return false;
      if(!namedAcls_.Equals(other.namedAcls_)) return false;
      if(!userGroups_.Equals(other.userGroups_)) return false;
      if(!valueLists_.Equals(other.valueLists_)) return false;
      // Unknown fields count too: two messages with equal lists still differ if only one carried
      // an unrecognized field. The static object.Equals call also covers the case where either set
      // is still null.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Combines the per-field hashes with XOR, starting from 1. The unknown-field hash is mixed
      // in only when that set exists, which matches Equals, so equal messages hash alike.
      int hash = 1;
      hash ^= classMetadatas_.GetHashCode();
      hash ^= objectTypes_.GetHashCode();
      hash ^= propertyDefs_.GetHashCode();
      hash ^= workflows_.GetHashCode();
      hash ^= states_.GetHashCode();
      hash ^= stateTransitions_.GetHashCode();
      hash ^= namedAcls_.GetHashCode();
      hash ^= userGroups_.GetHashCode();
      hash ^= valueLists_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as diagnostic JSON, and the DebuggerDisplay attribute on the class
      // shows this text in the debugger.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes back into InternalWriteTo through the IBufferMessage interface.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes fields 1 to 9 in ascending order, one tagged entry per element, and writes nothing
      // for an empty list. Unknown fields go last, so after a round trip they may sit behind known
      // fields that came after them in the input.
      classMetadatas_.WriteTo(ref output, _repeated_classMetadatas_codec);
      objectTypes_.WriteTo(ref output, _repeated_objectTypes_codec);
      propertyDefs_.WriteTo(ref output, _repeated_propertyDefs_codec);
      workflows_.WriteTo(ref output, _repeated_workflows_codec);
      states_.WriteTo(ref output, _repeated_states_codec);
      stateTransitions_.WriteTo(ref output, _repeated_stateTransitions_codec);
      namedAcls_.WriteTo(ref output, _repeated_namedAcls_codec);
      userGroups_.WriteTo(ref output, _repeated_userGroups_codec);
      valueLists_.WriteTo(ref output, _repeated_valueLists_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Sums each list's encoded size with the same codecs used for writing, so this total must
      // match byte for byte what InternalWriteTo emits. An instance with all lists empty and no
      // unknown fields has size 0.
      int size = 0;
      size += classMetadatas_.CalculateSize(_repeated_classMetadatas_codec);
      size += objectTypes_.CalculateSize(_repeated_objectTypes_codec);
      size += propertyDefs_.CalculateSize(_repeated_propertyDefs_codec);
      size += workflows_.CalculateSize(_repeated_workflows_codec);
      size += states_.CalculateSize(_repeated_states_codec);
      size += stateTransitions_.CalculateSize(_repeated_stateTransitions_codec);
      size += namedAcls_.CalculateSize(_repeated_namedAcls_codec);
      size += userGroups_.CalculateSize(_repeated_userGroups_codec);
      size += valueLists_.CalculateSize(_repeated_valueLists_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MetadataStructureAliases other) {
      // Merging null leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Appends rather than replaces. If this instance holds 2 ClassMetadatas and other holds 3,
      // the result holds 5, and merging the same message twice duplicates its entries.
      classMetadatas_.Add(other.classMetadatas_);
      objectTypes_.Add(other.objectTypes_);
      propertyDefs_.Add(other.propertyDefs_);
      workflows_.Add(other.workflows_);
      states_.Add(other.states_);
      stateTransitions_.Add(other.stateTransitions_);
      namedAcls_.Add(other.namedAcls_);
      userGroups_.Add(other.userGroups_);
      valueLists_.Add(other.valueLists_);
      // The result stays null only when both sides had no unknown fields.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads until the stream ends, and existing list contents are kept and appended to.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 in the low three bits marks the end of a group. Parsing stops there and
      // returns to the caller instead of reading it as a field.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag not listed below is stored in the unknown-field set rather than dropped.
            // This includes a known field number sent with another wire type, such as 8 for field
            // 1.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each occurrence of the tag adds entries, so several occurrences of field 1 pile up
            // in arrival order rather than overwriting each other.
            classMetadatas_.AddEntriesFrom(ref input, _repeated_classMetadatas_codec);
            break;
          }
          case 18: {
            objectTypes_.AddEntriesFrom(ref input, _repeated_objectTypes_codec);
            break;
          }
          case 26: {
            propertyDefs_.AddEntriesFrom(ref input, _repeated_propertyDefs_codec);
            break;
          }
          case 34: {
            workflows_.AddEntriesFrom(ref input, _repeated_workflows_codec);
            break;
          }
          case 42: {
            states_.AddEntriesFrom(ref input, _repeated_states_codec);
            break;
          }
          case 50: {
            stateTransitions_.AddEntriesFrom(ref input, _repeated_stateTransitions_codec);
            break;
          }
          case 58: {
            namedAcls_.AddEntriesFrom(ref input, _repeated_namedAcls_codec);
            break;
          }
          case 66: {
            userGroups_.AddEntriesFrom(ref input, _repeated_userGroups_codec);
            break;
          }
          case 74: {
            valueLists_.AddEntriesFrom(ref input, _repeated_valueLists_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Container to pass an array of metadata structure item types from server to client.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class MetadataStructureItemArray : pb::IMessage<MetadataStructureItemArray>, pb::IBufferMessage {
    /// <summary>
    /// Same parser setup as the other message: a shared parser that builds a new empty instance per
    /// parse.
    /// </summary>
    private static readonly pb::MessageParser<MetadataStructureItemArray> _parser = new pb::MessageParser<MetadataStructureItemArray>(() => new MetadataStructureItemArray());
    /// <summary>
    /// Null until an unrecognized tag or a merge supplies unknown fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MetadataStructureItemArray> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position in the same file-level descriptor list; it must match this message's place there.
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[381]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MetadataStructureItemArray() {
    }

    /// <summary>
    /// Enum values are copied by value, so the new list and the unknown-field copy are independent
    /// of other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MetadataStructureItemArray(MetadataStructureItemArray other) : this() {
      value_ = other.value_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MetadataStructureItemArray Clone() {
      return new MetadataStructureItemArray(this);
    }

    /// <summary>Field number for the "Value" field.</summary>
    public const int ValueFieldNumber = 1;
    /// <summary>
    /// Enum codec for field 1 that converts between the enum and its int. The cast accepts any int,
    /// including values with no named member, so such values are kept in the list. Tag 10 is field
    /// 1 with wire type 2, so the list is written as one packed length-delimited run of varints.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.MetadataStructureItem> _repeated_value_codec
        = pb::FieldCodec.ForEnum(10, x => (int) x, x => (global::CyviRel.MetadataStructureItem) x);
    /// <summary>
    /// Created up front and readonly, so the property never returns null.
    /// </summary>
    private readonly pbc::RepeatedField<global::CyviRel.MetadataStructureItem> value_ = new pbc::RepeatedField<global::CyviRel.MetadataStructureItem>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.MetadataStructureItem> Value {
      get { return value_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // A non-matching type becomes null and compares unequal.
      return Equals(other as MetadataStructureItemArray);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MetadataStructureItemArray other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Values are compared in order, so [A, B] and [B, A] are unequal.
      if(!value_.Equals(other.value_)) return false;
      // Unknown fields must also match, and a null set counts as equal only to another null set.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Same XOR scheme as the first message, so it stays consistent with Equals.
      int hash = 1;
      hash ^= value_.GetHashCode();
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
      // An empty list writes no bytes at all, not even an empty packed run.
      value_.WriteTo(ref output, _repeated_value_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Uses the same codec as writing, so the size includes the packed length prefix when the
      // list has values and is 0 when it is empty.
      size += value_.CalculateSize(_repeated_value_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MetadataStructureItemArray other) {
      // A null argument leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Appends the other list's values after this one's, so duplicates are kept.
      value_.Add(other.value_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // A zero tag means the input has ended.
      while ((tag = input.ReadTag()) != 0) {
      // An end-group tag stops parsing and returns control to the caller.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognized tags are kept so that writing the message again reproduces them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Accepts both encodings of field 1. Tag 10 is the packed form. Tag 8 (field 1 shifted
          // left three bits, plus wire type 0) carries one unpacked varint. AddEntriesFrom reads
          // whichever form the tag names, so input from either kind of writer fills the list the
          // same way.
          case 10:
          case 8: {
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
