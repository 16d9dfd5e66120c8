/*
 * Holds one typed value that can be text, a whole or real number, a decimal kept as a string, one
 * of four Timestamp-valued kinds, a boolean, a lookup, a multi-select lookup, a 64-bit integer or
 * an access control list, with at most one kind set at a time. Every accessor reads and writes the
 * same two fields: data_ holds the value and dataCase_ says which kind it is, so setting any kind
 * replaces the one set before. Equality, hashing, sizing, writing and parsing all branch on
 * dataCase_, so they only look at the active kind. Fields the parser does not recognise are kept
 * in _unknownFields, written back out, and included in equality and hashing.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {
#region Messages
/// <summary>
/// The debugger shows the JSON diagnostic text from ToString instead of the type name.
/// </summary>
[global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
public sealed class TypedValueUnionWithMetadata : pb::IMessage<TypedValueUnionWithMetadata>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory makes an empty instance for each parse; the parsed bytes are then
  /// merged into it through InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<TypedValueUnionWithMetadata> _parser = new pb::MessageParser<TypedValueUnionWithMetadata>(() => new TypedValueUnionWithMetadata());
  /// <summary>
  /// Tags read by InternalMergeFrom that match no known field end up here, so they survive a parse
  /// and write round trip; stays null until such a tag is seen.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<TypedValueUnionWithMetadata> Parser { get { return _parser; } }

  /// <summary>
  /// Resolves this message's reflection metadata from the generated reflection class by its
  /// position in that file's message list, so the index must track the declaration order there.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[660]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public TypedValueUnionWithMetadata() {
  }

  /// <summary>
  /// Deep copy: message-valued kinds are cloned so the copy and the source never share a mutable
  /// sub-message, while strings and value types are simply assigned.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public TypedValueUnionWithMetadata(TypedValueUnionWithMetadata other) : this() {
    // Only the active kind of the source is copied; when the source's case is None nothing matches
    // and the copy stays empty.
    switch (other.DataCase) {
      case DataOneofCase.Text:
        Text = other.Text;
        break;
      case DataOneofCase.Integer:
        Integer = other.Integer;
        break;
      case DataOneofCase.RealNumber:
        RealNumber = other.RealNumber;
        break;
      case DataOneofCase.DecimalNumber:
        DecimalNumber = other.DecimalNumber;
        break;
      case DataOneofCase.Date:
        Date = other.Date.Clone();
        break;
      case DataOneofCase.Time:
        Time = other.Time.Clone();
        break;
      case DataOneofCase.Timestamp:
        Timestamp = other.Timestamp.Clone();
        break;
      case DataOneofCase.Boolean:
        Boolean = other.Boolean;
        break;
      case DataOneofCase.Lookup:
        Lookup = other.Lookup.Clone();
        break;
      case DataOneofCase.MultiSelectLookup:
        MultiSelectLookup = other.MultiSelectLookup.Clone();
        break;
      case DataOneofCase.Integer64:
        Integer64 = other.Integer64;
        break;
      case DataOneofCase.Filetime:
        Filetime = other.Filetime.Clone();
        break;
      case DataOneofCase.MultiLineText:
        MultiLineText = other.MultiLineText;
        break;
      case DataOneofCase.Acl:
        Acl = other.Acl.Clone();
        break;
    }

    // Unknown fields are cloned too, so writing the copy reproduces the source's unrecognised
    // bytes.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public TypedValueUnionWithMetadata Clone() {
    // Goes through the copy constructor, so the result is a full deep copy.
    return new TypedValueUnionWithMetadata(this);
  }

  /// <summary>Field number for the "text" field.</summary>
  public const int TextFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Text {
    // When another kind is active this returns "" rather than throwing, so callers must check
    // HasText or DataCase to tell an empty string apart from an unset value.
    get { return HasText ? (string) data_ : ""; }
    set {
      // Null is rejected with an exception, so a string kind can never be active with a null
      // value.
      data_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      dataCase_ = DataOneofCase.Text;
    }
  }
  /// <summary>Gets whether the "text" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasText {
    // True only when the text kind is the active one; an empty string that was set explicitly
    // still counts as set.
    get { return dataCase_ == DataOneofCase.Text; }
  }
  /// <summary>Clears the value of the "text" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearText() {
    // The check keeps this from wiping out a different active kind: ClearText while Integer is set
    // does nothing.
    if (HasText) {
      ClearData();
    }
  }

  /// <summary>Field number for the "integer" field.</summary>
  public const int IntegerFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Integer {
    // Returns 0 when another kind is active, so a stored 0 and no integer both read as 0; only
    // HasInteger separates them.
    get { return HasInteger ? (int) data_ : 0; }
    set {
      // Assigning always makes this the active kind, even for 0, which is then written to the wire
      // because HasInteger is true.
      data_ = value;
      dataCase_ = DataOneofCase.Integer;
    }
  }
  /// <summary>Gets whether the "integer" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasInteger {
    get { return dataCase_ == DataOneofCase.Integer; }
  }
  /// <summary>Clears the value of the "integer" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearInteger() {
    if (HasInteger) {
      ClearData();
    }
  }

  /// <summary>Field number for the "real_number" field.</summary>
  public const int RealNumberFieldNumber = 3;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public double RealNumber {
    // The unboxing cast needs data_ to hold a boxed double, which the setter and the parser both
    // guarantee for this case.
    get { return HasRealNumber ? (double) data_ : 0D; }
    set {
      data_ = value;
      dataCase_ = DataOneofCase.RealNumber;
    }
  }
  /// <summary>Gets whether the "real_number" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasRealNumber {
    get { return dataCase_ == DataOneofCase.RealNumber; }
  }
  /// <summary>Clears the value of the "real_number" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearRealNumber() {
    if (HasRealNumber) {
      ClearData();
    }
  }

  /// <summary>Field number for the "decimal_number" field.</summary>
  public const int DecimalNumberFieldNumber = 4;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string DecimalNumber {
    // DecimalNumber is carried as a string, so no numeric parsing or rounding happens here; the
    // text is stored and sent as given.
    get { return HasDecimalNumber ? (string) data_ : ""; }
    set {
      data_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      dataCase_ = DataOneofCase.DecimalNumber;
    }
  }
  /// <summary>Gets whether the "decimal_number" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasDecimalNumber {
    get { return dataCase_ == DataOneofCase.DecimalNumber; }
  }
  /// <summary>Clears the value of the "decimal_number" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearDecimalNumber() {
    if (HasDecimalNumber) {
      ClearData();
    }
  }

  /// <summary>Field number for the "date" field.</summary>
  public const int DateFieldNumber = 5;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Google.Protobuf.WellKnownTypes.Timestamp Date {
    // Message-valued kinds have no Has or Clear member; a null result here means either that
    // another kind is active or that nothing is set.
    get { return dataCase_ == DataOneofCase.Date ? (global::Google.Protobuf.WellKnownTypes.Timestamp) data_ : null; }
    set {
      data_ = value;
      // Assigning null clears the whole oneof to None, even when a different kind was active
      // before, because data_ is overwritten first.
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.Date;
    }
  }

  /// <summary>Field number for the "time" field.</summary>
  public const int TimeFieldNumber = 6;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Google.Protobuf.WellKnownTypes.Timestamp Time {
    // Time shares the Timestamp message type with Date, Timestamp and Filetime; only dataCase_
    // records which of the four kinds a stored Timestamp is.
    get { return dataCase_ == DataOneofCase.Time ? (global::Google.Protobuf.WellKnownTypes.Timestamp) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.Time;
    }
  }

  /// <summary>Field number for the "timestamp" field.</summary>
  public const int TimestampFieldNumber = 7;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Google.Protobuf.WellKnownTypes.Timestamp Timestamp {
    get { return dataCase_ == DataOneofCase.Timestamp ? (global::Google.Protobuf.WellKnownTypes.Timestamp) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.Timestamp;
    }
  }

  /// <summary>Field number for the "boolean" field.</summary>
  public const int BooleanFieldNumber = 8;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Boolean {
    // Returns false when unset, so false being stored and no boolean being set look the same
    // through this getter alone.
    get { return HasBoolean ? (bool) data_ : false; }
    set {
      data_ = value;
      dataCase_ = DataOneofCase.Boolean;
    }
  }
  /// <summary>Gets whether the "boolean" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasBoolean {
    get { return dataCase_ == DataOneofCase.Boolean; }
  }
  /// <summary>Clears the value of the "boolean" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearBoolean() {
    if (HasBoolean) {
      ClearData();
    }
  }

  /// <summary>Field number for the "lookup" field.</summary>
  public const int LookupFieldNumber = 9;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.LookupWithMetadata Lookup {
    // Returns the stored instance itself, so changes made through it change this message.
    get { return dataCase_ == DataOneofCase.Lookup ? (global::CyviRel.LookupWithMetadata) data_ : null; }
    set {
      data_ = value;
      // Like the other message kinds, a null value resets the case to None instead of storing a
      // null Lookup.
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.Lookup;
    }
  }

  /// <summary>Field number for the "multi_select_lookup" field.</summary>
  public const int MultiSelectLookupFieldNumber = 10;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.MultiSelectLookupWithMetadata MultiSelectLookup {
    // Null unless the multi-select kind is active; the cast relies on the setter and parser having
    // stored only this type under this case.
    get { return dataCase_ == DataOneofCase.MultiSelectLookup ? (global::CyviRel.MultiSelectLookupWithMetadata) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.MultiSelectLookup;
    }
  }

  /// <summary>Field number for the "integer64" field.</summary>
  public const int Integer64FieldNumber = 11;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public long Integer64 {
    // Returns 0L when unset; an explicitly set 0 is still written because HasInteger64 then holds.
    get { return HasInteger64 ? (long) data_ : 0L; }
    set {
      data_ = value;
      dataCase_ = DataOneofCase.Integer64;
    }
  }
  /// <summary>Gets whether the "integer64" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasInteger64 {
    get { return dataCase_ == DataOneofCase.Integer64; }
  }
  /// <summary>Clears the value of the "integer64" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearInteger64() {
    if (HasInteger64) {
      ClearData();
    }
  }

  /// <summary>Field number for the "filetime" field.</summary>
  public const int FiletimeFieldNumber = 12;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Google.Protobuf.WellKnownTypes.Timestamp Filetime {
    // Filetime is stored as a Timestamp message like Date and Time, so it is encoded as a
    // length-delimited sub-message.
    get { return dataCase_ == DataOneofCase.Filetime ? (global::Google.Protobuf.WellKnownTypes.Timestamp) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.Filetime;
    }
  }

  /// <summary>Field number for the "multi_line_text" field.</summary>
  public const int MultiLineTextFieldNumber = 13;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string MultiLineText {
    // Same contract as Text: "" when another kind is active, and the setter refuses null.
    get { return HasMultiLineText ? (string) data_ : ""; }
    set {
      data_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      dataCase_ = DataOneofCase.MultiLineText;
    }
  }
  /// <summary>Gets whether the "multi_line_text" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasMultiLineText {
    get { return dataCase_ == DataOneofCase.MultiLineText; }
  }
  /// <summary>Clears the value of the "multi_line_text" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearMultiLineText() {
    if (HasMultiLineText) {
      ClearData();
    }
  }

  /// <summary>Field number for the "acl" field.</summary>
  public const int AclFieldNumber = 14;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.AccessControlList Acl {
    // Returns the live AccessControlList when active, otherwise null.
    get { return dataCase_ == DataOneofCase.Acl ? (global::CyviRel.AccessControlList) data_ : null; }
    set {
      data_ = value;
      dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.Acl;
    }
  }

  /// <summary>
  /// Boxed storage for whichever kind is active: a string, an int, a double, a bool, a long or a
  /// message instance, or null when dataCase_ is None.
  /// </summary>
  private object data_;
  /// <summary>Enum of possible cases for the "data" oneof.</summary>
  public enum DataOneofCase {
    /// <summary>
    /// The default value of dataCase_, so a freshly built message has no kind set.
    /// </summary>
    None = 0,
    Text = 1,
    Integer = 2,
    RealNumber = 3,
    DecimalNumber = 4,
    Date = 5,
    Time = 6,
    Timestamp = 7,
    Boolean = 8,
    Lookup = 9,
    MultiSelectLookup = 10,
    Integer64 = 11,
    Filetime = 12,
    MultiLineText = 13,
    Acl = 14,
  }
  /// <summary>
  /// Discriminator for data_; each getter compares against it before casting, which keeps a
  /// wrong-typed cast from ever running.
  /// </summary>
  private DataOneofCase dataCase_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public DataOneofCase DataCase {
    get { return dataCase_; }
  }

  /// <summary>
  /// Resets both the discriminator and the stored object, which drops the reference to any
  /// sub-message.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearData() {
    dataCase_ = DataOneofCase.None;
    data_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // Anything that is not this type becomes null through the as cast and therefore compares
    // unequal.
    return Equals(other as TypedValueUnionWithMetadata);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(TypedValueUnionWithMetadata other) {
    // Null is never equal; a reference to itself is equal without comparing fields.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Inactive kinds read as their defaults on both sides, so these per-kind checks alone cannot
    // tell an explicit empty value from nothing being set.
    if (Text != other.Text) return false;
    if (Integer != other.Integer) return false;
    // A bitwise comparison is used, so NaN equals a NaN with the same bits, and 0.0 differs from
    // -0.0.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(RealNumber, other.RealNumber)) return false;
    if (DecimalNumber != other.DecimalNumber) return false;
    // Sub-messages are compared by value through their own Equals; both null counts as equal.
    if (!object.Equals(Date, other.Date)) return false;
    if (!object.Equals(Time, other.Time)) return false;
    if (!object.Equals(Timestamp, other.Timestamp)) return false;
    if (Boolean != other.Boolean) return false;
    if (!object.Equals(Lookup, other.Lookup)) return false;
    if (!object.Equals(MultiSelectLookup, other.MultiSelectLookup)) return false;
    if (Integer64 != other.Integer64) return false;
    if (!object.Equals(Filetime, other.Filetime)) return false;
    if (MultiLineText != other.MultiLineText) return false;
    if (!object.Equals(Acl, other.Acl)) return false;
    // This check separates cases the getters hide: Text set to "" and an empty message agree on
    // every getter, but their cases, Text against None, differ, so they are unequal.
    if (DataCase != other.DataCase) return false;
    // Unknown fields must match as well, so two messages with the same known value but different
    // unrecognised bytes are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Only the active kind is XORed in, so the hash agrees with Equals. For example, Integer set
    // to 0 gives 1 ^ 0 ^ 2 = 3, while an empty message gives 1 ^ 0 = 1.
    int hash = 1;
    if (HasText) hash ^= Text.GetHashCode();
    if (HasInteger) hash ^= Integer.GetHashCode();
    // Hashed with the same bitwise rule Equals uses, so values that compare equal also hash alike.
    if (HasRealNumber) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(RealNumber);
    if (HasDecimalNumber) hash ^= DecimalNumber.GetHashCode();
    if (dataCase_ == DataOneofCase.Date) hash ^= Date.GetHashCode();
    if (dataCase_ == DataOneofCase.Time) hash ^= Time.GetHashCode();
    if (dataCase_ == DataOneofCase.Timestamp) hash ^= Timestamp.GetHashCode();
    if (HasBoolean) hash ^= Boolean.GetHashCode();
    if (dataCase_ == DataOneofCase.Lookup) hash ^= Lookup.GetHashCode();
    if (dataCase_ == DataOneofCase.MultiSelectLookup) hash ^= MultiSelectLookup.GetHashCode();
    if (HasInteger64) hash ^= Integer64.GetHashCode();
    if (dataCase_ == DataOneofCase.Filetime) hash ^= Filetime.GetHashCode();
    if (HasMultiLineText) hash ^= MultiLineText.GetHashCode();
    if (dataCase_ == DataOneofCase.Acl) hash ^= Acl.GetHashCode();
    // Mixing in the case number keeps kinds whose values hash alike apart, such as Integer 0 and
    // Boolean false.
    hash ^= (int) dataCase_;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Produces JSON meant for diagnostics, not a stable serialized form.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands off to the buffer-based writer, which ends up in InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // At most one of these blocks runs, since only one kind can be active; if the case is None
    // only unknown fields are written.
    if (HasText) {
      // Each tag is the field number shifted left three bits, OR'd with the wire type: text is (1
      // << 3) | 2 = 10, and every tag in this method is below 128, so it fits in one byte.
      output.WriteRawTag(10);
      output.WriteString(Text);
    }
    if (HasInteger) {
      // Field 2 with the varint wire type 0 gives 16; a negative int32 is sign-extended to ten
      // varint bytes.
      output.WriteRawTag(16);
      output.WriteInt32(Integer);
    }
    if (HasRealNumber) {
      // Field 3 with the fixed 64-bit wire type 1 gives 25, followed by exactly eight bytes.
      output.WriteRawTag(25);
      output.WriteDouble(RealNumber);
    }
    if (HasDecimalNumber) {
      output.WriteRawTag(34);
      output.WriteString(DecimalNumber);
    }
    if (dataCase_ == DataOneofCase.Date) {
      // Field 5 as a length-delimited sub-message gives 42; the Timestamp's own size is written
      // ahead of its bytes.
      output.WriteRawTag(42);
      output.WriteMessage(Date);
    }
    if (dataCase_ == DataOneofCase.Time) {
      output.WriteRawTag(50);
      output.WriteMessage(Time);
    }
    if (dataCase_ == DataOneofCase.Timestamp) {
      output.WriteRawTag(58);
      output.WriteMessage(Timestamp);
    }
    if (HasBoolean) {
      // Field 8 as a varint gives 64; a bool always takes one byte.
      output.WriteRawTag(64);
      output.WriteBool(Boolean);
    }
    if (dataCase_ == DataOneofCase.Lookup) {
      output.WriteRawTag(74);
      output.WriteMessage(Lookup);
    }
    if (dataCase_ == DataOneofCase.MultiSelectLookup) {
      output.WriteRawTag(82);
      output.WriteMessage(MultiSelectLookup);
    }
    if (HasInteger64) {
      output.WriteRawTag(88);
      output.WriteInt64(Integer64);
    }
    if (dataCase_ == DataOneofCase.Filetime) {
      output.WriteRawTag(98);
      output.WriteMessage(Filetime);
    }
    if (HasMultiLineText) {
      output.WriteRawTag(106);
      output.WriteString(MultiLineText);
    }
    if (dataCase_ == DataOneofCase.Acl) {
      output.WriteRawTag(114);
      output.WriteMessage(Acl);
    }
    // Unknown fields are written after the known field, in the order they were read.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Must agree byte for byte with InternalWriteTo, because sub-message length prefixes are
    // computed from this value.
    int size = 0;
    if (HasText) {
      // The leading 1 is the one-byte tag; ComputeStringSize adds the length prefix and the UTF-8
      // byte count, so "abc" costs 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    if (HasInteger) {
      // Sizes the int32 as a varint, so -1 counts as 1 + 10 = 11 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Integer);
    }
    if (HasRealNumber) {
      // One tag byte plus the fixed eight-byte double.
      size += 1 + 8;
    }
    if (HasDecimalNumber) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DecimalNumber);
    }
    if (dataCase_ == DataOneofCase.Date) {
      // Covers the tag, the length prefix and the Timestamp's own encoded size.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Date);
    }
    if (dataCase_ == DataOneofCase.Time) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Time);
    }
    if (dataCase_ == DataOneofCase.Timestamp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Timestamp);
    }
    if (HasBoolean) {
      // One tag byte plus one value byte, whether the value is true or false.
      size += 1 + 1;
    }
    if (dataCase_ == DataOneofCase.Lookup) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Lookup);
    }
    if (dataCase_ == DataOneofCase.MultiSelectLookup) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(MultiSelectLookup);
    }
    if (HasInteger64) {
      // An int64 varint takes one to ten bytes depending on magnitude and sign.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Integer64);
    }
    if (dataCase_ == DataOneofCase.Filetime) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Filetime);
    }
    if (HasMultiLineText) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(MultiLineText);
    }
    if (dataCase_ == DataOneofCase.Acl) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Acl);
    }
    // Unknown fields add their raw size so that the total matches what InternalWriteTo writes.
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(TypedValueUnionWithMetadata other) {
    // Merging from null is a no-op instead of an error.
    if (other == null) {
      return;
    }
    // The source's active kind replaces the kind set here; merging from an empty source leaves
    // this message's value alone and only merges unknown fields.
    switch (other.DataCase) {
      case DataOneofCase.Text:
        // Scalar and string kinds are overwritten, not combined.
        Text = other.Text;
        break;
      case DataOneofCase.Integer:
        Integer = other.Integer;
        break;
      case DataOneofCase.RealNumber:
        RealNumber = other.RealNumber;
        break;
      case DataOneofCase.DecimalNumber:
        DecimalNumber = other.DecimalNumber;
        break;
      case DataOneofCase.Date:
        // The getter is null both when nothing is set and when another kind is active, so a new
        // Timestamp is made then and the case switches to Date; if Date was already active, the
        // source's fields are merged into the existing instance.
        if (Date == null) {
          Date = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        Date.MergeFrom(other.Date);
        break;
      case DataOneofCase.Time:
        if (Time == null) {
          Time = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        Time.MergeFrom(other.Time);
        break;
      case DataOneofCase.Timestamp:
        if (Timestamp == null) {
          Timestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        Timestamp.MergeFrom(other.Timestamp);
        break;
      case DataOneofCase.Boolean:
        Boolean = other.Boolean;
        break;
      case DataOneofCase.Lookup:
        if (Lookup == null) {
          Lookup = new global::CyviRel.LookupWithMetadata();
        }
        // Same rule for Lookup: merged into an existing Lookup, otherwise into a new one that
        // replaces whatever kind was set.
        Lookup.MergeFrom(other.Lookup);
        break;
      case DataOneofCase.MultiSelectLookup:
        if (MultiSelectLookup == null) {
          MultiSelectLookup = new global::CyviRel.MultiSelectLookupWithMetadata();
        }
        MultiSelectLookup.MergeFrom(other.MultiSelectLookup);
        break;
      case DataOneofCase.Integer64:
        Integer64 = other.Integer64;
        break;
      case DataOneofCase.Filetime:
        if (Filetime == null) {
          Filetime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        Filetime.MergeFrom(other.Filetime);
        break;
      case DataOneofCase.MultiLineText:
        MultiLineText = other.MultiLineText;
        break;
      case DataOneofCase.Acl:
        if (Acl == null) {
          Acl = new global::CyviRel.AccessControlList();
        }
        Acl.MergeFrom(other.Acl);
        break;
    }

    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Hands off to the buffer-based parser, which ends up in InternalMergeFrom below.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop; fields are applied in wire
    // order, so the last kind read is the one left active.
    while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group, which ends this message when it is read as a group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // Tags are matched as whole values, so a known field number sent with an unexpected wire
      // type falls to default and is kept as an unknown field.
      switch(tag) {
        default:
          // Unrecognised tags are stored with their payload instead of being skipped, so they can
          // be written out again.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // A repeated string field just overwrites, so the last one on the wire wins.
          Text = input.ReadString();
          break;
        }
        case 16: {
          Integer = input.ReadInt32();
          break;
        }
        case 25: {
          RealNumber = input.ReadDouble();
          break;
        }
        case 34: {
          DecimalNumber = input.ReadString();
          break;
        }
        // A new builder is made for each occurrence; if Date is already active its content is
        // merged in first, so two Date entries on the wire merge field by field, while a Date
        // after another kind replaces that kind.
        case 42: {
          global::Google.Protobuf.WellKnownTypes.Timestamp subBuilder = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          if (dataCase_ == DataOneofCase.Date) {
            subBuilder.MergeFrom(Date);
          }
          // Reads the length-prefixed sub-message into the builder, on top of any merged content.
          input.ReadMessage(subBuilder);
          // Assigning through the setter makes Date the active case and drops any earlier kind.
          Date = subBuilder;
          break;
        }
        case 50: {
          global::Google.Protobuf.WellKnownTypes.Timestamp subBuilder = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          if (dataCase_ == DataOneofCase.Time) {
            subBuilder.MergeFrom(Time);
          }
          input.ReadMessage(subBuilder);
          Time = subBuilder;
          break;
        }
        case 58: {
          global::Google.Protobuf.WellKnownTypes.Timestamp subBuilder = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          if (dataCase_ == DataOneofCase.Timestamp) {
            subBuilder.MergeFrom(Timestamp);
          }
          input.ReadMessage(subBuilder);
          Timestamp = subBuilder;
          break;
        }
        case 64: {
          Boolean = input.ReadBool();
          break;
        }
        // Same merge-then-read pattern for Lookup, so split Lookup entries on the wire combine
        // into one.
        case 74: {
          global::CyviRel.LookupWithMetadata subBuilder = new global::CyviRel.LookupWithMetadata();
          if (dataCase_ == DataOneofCase.Lookup) {
            subBuilder.MergeFrom(Lookup);
          }
          input.ReadMessage(subBuilder);
          Lookup = subBuilder;
          break;
        }
        case 82: {
          global::CyviRel.MultiSelectLookupWithMetadata subBuilder = new global::CyviRel.MultiSelectLookupWithMetadata();
          if (dataCase_ == DataOneofCase.MultiSelectLookup) {
            subBuilder.MergeFrom(MultiSelectLookup);
          }
          input.ReadMessage(subBuilder);
          MultiSelectLookup = subBuilder;
          break;
        }
        // Varint int64 read; it overwrites any value set earlier and makes Integer64 the active
        // kind.
        case 88: {
          Integer64 = input.ReadInt64();
          break;
        }
        case 98: {
          global::Google.Protobuf.WellKnownTypes.Timestamp subBuilder = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          if (dataCase_ == DataOneofCase.Filetime) {
            subBuilder.MergeFrom(Filetime);
          }
          input.ReadMessage(subBuilder);
          Filetime = subBuilder;
          break;
        }
        case 106: {
          MultiLineText = input.ReadString();
          break;
        }
        // Same pattern for the access control list: merged with an Acl that is already active,
        // otherwise it replaces the current kind.
        case 114: {
          global::CyviRel.AccessControlList subBuilder = new global::CyviRel.AccessControlList();
          if (dataCase_ == DataOneofCase.Acl) {
            subBuilder.MergeFrom(Acl);
          }
          input.ReadMessage(subBuilder);
          Acl = subBuilder;
          break;
        }
      }
    }
  }

}

#endregion
}
