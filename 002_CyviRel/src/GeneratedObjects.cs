/*
 * Defines three protocol buffer message types. Two of them are wrappers that each hold one
 * repeated list of activity messages. The third, ObjectVersionPropertyActivity, records a property
 * number, a name, an action-type message, and added and removed TypedValue messages. Each type
 * reads and writes itself through the Google.Protobuf buffer interfaces: the public WriteTo and
 * MergeFrom(CodedInputStream) hand off to InternalWriteTo and InternalMergeFrom, which walk fields
 * by wire tag. CalculateSize must match InternalWriteTo field by field, because a parent uses it
 * as the length prefix when nesting. Tags a type does not recognise are kept in _unknownFields, so
 * they survive a parse-and-write round trip.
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
/// Wraps a single repeated field of ObjectVersionFileActivity messages so that a whole list can be
/// sent or stored as one message. The debugger display shows the JSON diagnostic text from
/// ToString.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class ObjectVersionFileActivityArray : pb::IMessage<ObjectVersionFileActivityArray>, pb::IBufferMessage {
  /// <summary>
  /// Holds fields read from the wire whose tags this type does not know. It stays null until one
  /// appears, and the size, write, equality and hash steps check for null before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Shared parser that builds an empty instance and merges bytes into it. The element codec of any
  /// list of this type reads each element through it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<ObjectVersionFileActivityArray> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks the descriptor up by position in the shared reflection descriptor's message type list,
    // so the index must match that list's order.
    get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[460]; }
  }

  /// <summary>
  /// Explicit interface member, so code that holds only an IMessage reaches the same static
  /// descriptor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>Field number for the "Value" field.</summary>
  public const int ValueFieldNumber = 1;
  /// <summary>
  /// Created up front and readonly, so Value is never null, and an empty list writes no bytes. Only
  /// the copy constructor replaces it, which a readonly field allows during construction.
  /// </summary>
  private readonly pbc::RepeatedField<global::CyviRel.ObjectVersionFileActivity> value_ = new pbc::RepeatedField<global::CyviRel.ObjectVersionFileActivity>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ObjectVersionFileActivityArray() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ObjectVersionFileActivityArray(ObjectVersionFileActivityArray other) : this() {
    // Clones the list so the copy and the source do not share one RepeatedField. For message
    // elements, RepeatedField.Clone also clones each element through its Clone method.
    value_ = other.value_.Clone();
    // UnknownFieldSet.Clone returns null for a null set, so a source with no unknown fields yields
    // a copy with none.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ObjectVersionFileActivityArray Clone() {
    return new ObjectVersionFileActivityArray(this);
  }

  /// <summary>
  /// Exposes the live list with no setter. Callers add, remove or clear entries in place rather
  /// than assigning a new list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.ObjectVersionFileActivity> Value {
    get { return value_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ObjectVersionFileActivityArray);
  }

  /// <summary>
  /// Equal only when both lists match element by element in the same order and the unknown field
  /// sets match. A null argument gives false, and the same reference gives true without comparing
  /// any fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(ObjectVersionFileActivityArray other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!value_.Equals(other.value_)) return false;
    // With two arguments this resolves to the static object.Equals, which treats two null sets as
    // equal. Two messages that never saw unknown fields therefore still compare equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1, then XORs in the list hash and, when present, the unknown field hash, so
    // messages that are Equal also hash alike.
    int hash = 1;
    hash ^= value_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage routes to InternalWriteTo through IBufferMessage, so the field logic lives
    // in one place.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // The codec writes tag 10 before each element: field 1 shifted left three bits, combined with
    // wire type 2 (length-delimited), gives (1 << 3) | 2 = 10. An empty list writes nothing.
    value_.WriteTo(ref output, _repeated_value_codec);
    if (_unknownFields != null) {
      // Unknown fields are written last, after the known field.
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Returns the byte count that InternalWriteTo produces. Example: two elements whose bodies are 3
  /// and 5 bytes give (1 tag + 1 length + 3) + (1 + 1 + 5) = 12.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    size += value_.CalculateSize(_repeated_value_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Appends other's elements after the current ones instead of replacing them, then merges the
  /// unknown fields. A null other leaves this message unchanged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(ObjectVersionFileActivityArray other) {
    if (other == null) {
      return;
    }
    value_.Add(other.value_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage parses through InternalMergeFrom. Existing entries are kept and incoming ones
    // are appended.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // The wire type lives in the low three bits of the tag. For example, tag 12, which is (1 << 3)
    // | 4, would mark the end of a group for field 1 and stops parsing here.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag other than 10 is kept in _unknownFields instead of failing. This includes
          // field 1 sent with a different wire type, such as tag 8.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Reads one length-delimited element per tag 10. Each further tag 10 appends another
          // entry.
          value_.AddEntriesFrom(ref input, _repeated_value_codec);
          break;
        }
      }
    }
  }

  /// <summary>
  /// The factory gives the parser a fresh empty instance for each parse.
  /// </summary>
  private static readonly pb::MessageParser<ObjectVersionFileActivityArray> _parser = new pb::MessageParser<ObjectVersionFileActivityArray>(() => new ObjectVersionFileActivityArray());
  /// <summary>
  /// Element codec for field 1, built from the element type's own parser. The same codec drives
  /// writing, sizing and reading, so all three agree on tag 10.
  /// </summary>
  private static readonly pb::FieldCodec<global::CyviRel.ObjectVersionFileActivity> _repeated_value_codec
      = pb::FieldCodec.ForMessage(10, global::CyviRel.ObjectVersionFileActivity.Parser);
}

/// <summary>
/// Describes one change to one property. PropertyDef and PropertyName identify the property, and
/// ActionType is a nested message rather than an enum. AddedValue and RemovedValue hold TypedValue
/// messages, and each may be absent (null).
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class ObjectVersionPropertyActivity : pb::IMessage<ObjectVersionPropertyActivity>, pb::IBufferMessage {
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<ObjectVersionPropertyActivity> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[461]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ObjectVersionPropertyActivity() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ObjectVersionPropertyActivity(ObjectVersionPropertyActivity other) : this() {
    // Numbers and strings are copied directly. A string needs no clone because .NET strings are
    // immutable.
    propertyDef_ = other.propertyDef_;
    propertyName_ = other.propertyName_;
    // Each nested message is cloned when present and left null when absent, so the copy does not
    // hold the source's nested instances.
    actionType_ = other.actionType_ != null ? other.actionType_.Clone() : null;
    addedValue_ = other.addedValue_ != null ? other.addedValue_.Clone() : null;
    removedValue_ = other.removedValue_ != null ? other.removedValue_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ObjectVersionPropertyActivity Clone() {
    return new ObjectVersionPropertyActivity(this);
  }

  /// <summary>Field number for the "PropertyDef" field.</summary>
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public const int PropertyDefFieldNumber = 1;
  /// <summary>
  /// Zero is the default. A zero PropertyDef is never written, so after a round trip it cannot be
  /// told apart from an unset one.
  /// </summary>
  private int propertyDef_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int PropertyDef {
    get { return propertyDef_; }
    set {
      propertyDef_ = value;
    }
  }

  /// <summary>Field number for the "PropertyName" field.</summary>
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public const int PropertyNameFieldNumber = 2;
  /// <summary>
  /// Starts as the empty string and never holds null. The setter rejects null through CheckNotNull,
  /// which throws ArgumentNullException.
  /// </summary>
  private string propertyName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string PropertyName {
    get { return propertyName_; }
    set {
      propertyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "ActionType" field.</summary>
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public const int ActionTypeFieldNumber = 3;
  /// <summary>
  /// Because this is a nested message, it has a real unset state (null) that differs from an empty
  /// instance. Null is not written at all, while an empty instance is written as tag 26 followed by
  /// length 0.
  /// </summary>
  private global::CyviRel.OBJECTVERSIONPROPERTYACTIVITYFLAGS actionType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::CyviRel.OBJECTVERSIONPROPERTYACTIVITYFLAGS ActionType {
    get { return actionType_; }
    set {
      actionType_ = value;
    }
  }

  /// <summary>Field number for the "AddedValue" field.</summary>
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public const int AddedValueFieldNumber = 4;
  /// <summary>
  /// The setter has no null check, so assigning null clears the field, and later writes and size
  /// checks skip it.
  /// </summary>
  private global::CyviRel.TypedValue addedValue_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::CyviRel.TypedValue AddedValue {
    get { return addedValue_; }
    set {
      addedValue_ = value;
    }
  }

  /// <summary>Field number for the "RemovedValue" field.</summary>
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public const int RemovedValueFieldNumber = 5;
  private global::CyviRel.TypedValue removedValue_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::CyviRel.TypedValue RemovedValue {
    get { return removedValue_; }
    set {
      removedValue_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ObjectVersionPropertyActivity);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(ObjectVersionPropertyActivity other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Scalars compare by value. String == on PropertyName is an ordinal comparison.
    if (PropertyDef != other.PropertyDef) return false;
    if (PropertyName != other.PropertyName) return false;
    // object.Equals handles null on either side, so an absent nested message matches only an
    // absent one, and present ones compare through their own Equals.
    if (!object.Equals(ActionType, other.ActionType)) return false;
    if (!object.Equals(AddedValue, other.AddedValue)) return false;
    if (!object.Equals(RemovedValue, other.RemovedValue)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Unset fields are left out of the hash, just as InternalWriteTo leaves them out. For
    // PropertyDef this changes nothing, since 0 hashes to 0.
    if (PropertyDef != 0) hash ^= PropertyDef.GetHashCode();
    if (PropertyName.Length != 0) hash ^= PropertyName.GetHashCode();
    if (actionType_ != null) hash ^= ActionType.GetHashCode();
    if (addedValue_ != null) hash ^= AddedValue.GetHashCode();
    if (removedValue_ != null) hash ^= RemovedValue.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in field-number order, and only when set. Each tag is (field << 3) | wire
    // type. PropertyDef is field 1 as a varint: (1 << 3) | 0 = 8. PropertyName is field 2,
    // length-delimited: (2 << 3) | 2 = 18. The message fields 3, 4 and 5 give 26, 34 and 42.
    if (PropertyDef != 0) {
      output.WriteRawTag(8);
      // WriteInt32 sign-extends a negative value to a ten-byte varint, so a negative PropertyDef
      // takes far more space than a small positive one.
      output.WriteInt32(PropertyDef);
    }
    if (PropertyName.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(PropertyName);
    }
    if (actionType_ != null) {
      output.WriteRawTag(26);
      // WriteMessage writes the nested message's length first, taken from its CalculateSize, then
      // its fields.
      output.WriteMessage(ActionType);
    }
    if (addedValue_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(AddedValue);
    }
    if (removedValue_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(RemovedValue);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    // Each set field adds one byte for its tag (every tag here is below 128) plus its encoded
    // value. Example: PropertyDef 300 and PropertyName "ab" give (1 + 2) + (1 + 1 + 2) = 7 bytes.
    // The value 300 needs two varint bytes, and the string needs a one-byte length prefix plus two
    // UTF-8 bytes.
    if (PropertyDef != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PropertyDef);
    }
    if (PropertyName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PropertyName);
    }
    if (actionType_ != null) {
      // ComputeMessageSize includes the nested length prefix, so an empty nested message still
      // counts 1 + 1 = 2 bytes, matching what InternalWriteTo emits.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ActionType);
    }
    if (addedValue_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AddedValue);
    }
    if (removedValue_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RemovedValue);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(ObjectVersionPropertyActivity other) {
    if (other == null) {
      return;
    }
    // Scalars overwrite only when other holds a non-default value. Merging a message whose
    // PropertyDef is 0 therefore keeps this message's PropertyDef.
    if (other.PropertyDef != 0) {
      PropertyDef = other.PropertyDef;
    }
    if (other.PropertyName.Length != 0) {
      PropertyName = other.PropertyName;
    }
    // Nested messages merge field by field instead of being replaced. A missing local instance is
    // created first so there is a target to merge into.
    if (other.actionType_ != null) {
      if (actionType_ == null) {
        ActionType = new global::CyviRel.OBJECTVERSIONPROPERTYACTIVITYFLAGS();
      }
      ActionType.MergeFrom(other.ActionType);
    }
    if (other.addedValue_ != null) {
      if (addedValue_ == null) {
        AddedValue = new global::CyviRel.TypedValue();
      }
      AddedValue.MergeFrom(other.AddedValue);
    }
    if (other.removedValue_ != null) {
      if (removedValue_ == null) {
        RemovedValue = new global::CyviRel.TypedValue();
      }
      RemovedValue.MergeFrom(other.RemovedValue);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    // When the same scalar tag appears twice, the last value read wins. When a message tag
    // repeats, the incoming bytes merge into the existing instance.
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // ReadInt32 accepts the ten-byte form that WriteInt32 produces for negatives and
          // restores the original value.
          PropertyDef = input.ReadInt32();
          break;
        }
        case 18: {
          PropertyName = input.ReadString();
          break;
        }
        case 26: {
          // An already present ActionType receives the new bytes by merge, so two tag 26 entries
          // in one stream combine their fields.
          if (actionType_ == null) {
            ActionType = new global::CyviRel.OBJECTVERSIONPROPERTYACTIVITYFLAGS();
          }
          input.ReadMessage(ActionType);
          break;
        }
        case 34: {
          // The same merge-into-existing rule applies to AddedValue under tag 34.
          if (addedValue_ == null) {
            AddedValue = new global::CyviRel.TypedValue();
          }
          input.ReadMessage(AddedValue);
          break;
        }
        case 42: {
          // The same rule applies to RemovedValue under tag 42.
          if (removedValue_ == null) {
            RemovedValue = new global::CyviRel.TypedValue();
          }
          input.ReadMessage(RemovedValue);
          break;
        }
      }
    }
  }

  /// <summary>
  /// The factory gives the parser a fresh empty instance for each parse. The list codec in
  /// ObjectVersionPropertyActivityArray reads elements through this parser.
  /// </summary>
  private static readonly pb::MessageParser<ObjectVersionPropertyActivity> _parser = new pb::MessageParser<ObjectVersionPropertyActivity>(() => new ObjectVersionPropertyActivity());
}

/// <summary>
/// The same list wrapper as ObjectVersionFileActivityArray, but holding
/// ObjectVersionPropertyActivity elements. Field 1 again travels under tag 10.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class ObjectVersionPropertyActivityArray : pb::IMessage<ObjectVersionPropertyActivityArray>, pb::IBufferMessage {
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<ObjectVersionPropertyActivityArray> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[462]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>Field number for the "Value" field.</summary>
  public const int ValueFieldNumber = 1;
  /// <summary>
  /// Never null. Only the copy constructor replaces it.
  /// </summary>
  private readonly pbc::RepeatedField<global::CyviRel.ObjectVersionPropertyActivity> value_ = new pbc::RepeatedField<global::CyviRel.ObjectVersionPropertyActivity>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ObjectVersionPropertyActivityArray() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ObjectVersionPropertyActivityArray(ObjectVersionPropertyActivityArray other) : this() {
    // Cloning the list calls each element's Clone shown above, which in turn clones its nested
    // messages when they are present.
    value_ = other.value_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ObjectVersionPropertyActivityArray Clone() {
    return new ObjectVersionPropertyActivityArray(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.ObjectVersionPropertyActivity> Value {
    get { return value_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    // A non-matching type turns into null through the as cast, which makes the typed Equals return
    // false.
    return Equals(other as ObjectVersionPropertyActivityArray);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(ObjectVersionPropertyActivityArray other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField.Equals compares the counts and then each pair in order, so the same elements
    // in a different order are unequal.
    if(!value_.Equals(other.value_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // XORs in the list hash and, when present, the unknown field hash, so Equal arrays hash alike.
    hash ^= value_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each element is written as tag 10, its length, and then the bytes from
    // ObjectVersionPropertyActivity's own InternalWriteTo.
    value_.WriteTo(ref output, _repeated_value_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    // The list size includes one tag byte and a length prefix per element, on top of each
    // element's CalculateSize.
    size += value_.CalculateSize(_repeated_value_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(ObjectVersionPropertyActivityArray other) {
    if (other == null) {
      return;
    }
    // Appends rather than replaces: merging an array of 2 into an array of 3 gives 5 entries,
    // duplicates included.
    value_.Add(other.value_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // The wire type in the low three bits equal to 4 marks a group end, which stops this parse.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tags other than 10 are kept in _unknownFields and written back out after the list.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each tag 10 adds one element parsed by ObjectVersionPropertyActivity.Parser. An
          // element with no fields set arrives as tag 10 with length 0 and still adds an entry.
          value_.AddEntriesFrom(ref input, _repeated_value_codec);
          break;
        }
      }
    }
  }

  private static readonly pb::MessageParser<ObjectVersionPropertyActivityArray> _parser = new pb::MessageParser<ObjectVersionPropertyActivityArray>(() => new ObjectVersionPropertyActivityArray());
  /// <summary>
  /// Element codec for field 1. Writing, sizing and reading all share it, so the three agree on tag
  /// 10.
  /// </summary>
  private static readonly pb::FieldCodec<global::CyviRel.ObjectVersionPropertyActivity> _repeated_value_codec
      = pb::FieldCodec.ForMessage(10, global::CyviRel.ObjectVersionPropertyActivity.Parser);
}

#endregion Messages
}

#endregion Designer generated code
