/*
 * Holds one state transition as a protocol-buffers message and converts it to and from the binary
 * wire format. Typed properties sit over private fields whose defaults (zero, empty string, null,
 * None, empty list) mean "not set". InternalWriteTo and CalculateSize both skip those defaults, so
 * the two must stay in step, because the computed size becomes the length prefix when this message
 * is nested in another. Parsing through Parser or MergeFrom(CodedInputStream) reaches
 * InternalMergeFrom, which fills the same fields tag by tag and keeps unrecognised tags in
 * _unknownFields so they are written back out. Clone, Equals and GetHashCode each cover all
 * fifteen fields plus the unknown-field set.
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
/// <summary>Struct: A state transition: Moves an item from one state to another following a set of rules</summary>
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class StateTransition : pb::IMessage<StateTransition>
    , pb::IBufferMessage
{
  /// <summary>
  /// One shared parser for all threads; its factory creates an empty instance that parsing then
  /// fills.
  /// </summary>
  private static readonly pb::MessageParser<StateTransition> _parser = new pb::MessageParser<StateTransition>(() => new StateTransition());
  /// <summary>
  /// Holds fields read from input whose tags are not handled below; it stays null until the first
  /// such field arrives.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<StateTransition> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is found by position in the shared file-level reflection data, so the index
    // must match this message's place there.
    get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[620]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public StateTransition() {
  }

  /// <summary>
  /// Copy constructor that produces a deep copy, so changing the copy's sub-messages or lists never
  /// touches the source.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public StateTransition(StateTransition other) : this() {
    // Numbers, enum and strings are copied by value or shared, which is harmless because strings
    // are immutable.
    id_ = other.id_;
    fromState_ = other.fromState_;
    toState_ = other.toState_;
    evaluationOrder_ = other.evaluationOrder_;
    name_ = other.name_;
    description_ = other.description_;
    // Sub-messages are cloned rather than shared; null stays null so an absent ACL remains absent
    // in the copy.
    acl_ = other.acl_ != null ? other.acl_.Clone() : null;
    signatureSettings_ = other.signatureSettings_ != null ? other.signatureSettings_.Clone() : null;
    triggerMode_ = other.triggerMode_;
    triggerInDays_ = other.triggerInDays_;
    // Repeated fields are cloned into new lists, because the fields are readonly and cannot be
    // assigned after construction.
    triggerCriteria_ = other.triggerCriteria_.Clone();
    triggerCode_ = other.triggerCode_;
    aliases_ = other.aliases_;
    vaultGuids_ = other.vaultGuids_.Clone();
    userDescription_ = other.userDescription_;
    // Unknown fields are cloned as well, so a copy re-serialises to the same bytes as the source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public StateTransition Clone() {
    return new StateTransition(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  /// <summary>
  /// Zero is the wire default, so an Id of 0 is never written and reads back as 0.
  /// </summary>
  private int id_;
  /// <summary><summary>ID of this state transition (usually the same as the key in dictionary of state transitions)</summary></summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int Id {
    get { return id_; }
    set {
      id_ = value;
    }
  }

  /// <summary>Field number for the "from_state" field.</summary>
  public const int FromStateFieldNumber = 2;
  private int fromState_;
  /// <summary><summary>Source state ID</summary></summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int FromState {
    get { return fromState_; }
    set {
      fromState_ = value;
    }
  }

  /// <summary>Field number for the "to_state" field.</summary>
  public const int ToStateFieldNumber = 3;
  private int toState_;
  /// <summary><summary>Target state ID</summary></summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int ToState {
    get { return toState_; }
    set {
      toState_ = value;
    }
  }

  /// <summary>Field number for the "evaluation_order" field.</summary>
  public const int EvaluationOrderFieldNumber = 4;
  private int evaluationOrder_;
  /// <summary><summary>Index of this transition to be evaluated in order, when evaluating is one when checking if a transition is allowed</summary></summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int EvaluationOrder {
    get { return evaluationOrder_; }
    set {
      evaluationOrder_ = value;
    }
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 5;
  /// <summary>
  /// Empty string is the "not set" value; every string setter below rejects null through
  /// CheckNotNull, so these fields are never null.
  /// </summary>
  private string name_ = "";
  /// <summary><summary>State transition name (mfstransition_manage)</summary></summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Name {
    get { return name_; }
    set {
      // Assigning null here throws instead of storing it, which keeps the Length checks in
      // hashing, sizing and writing from failing.
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "description" field.</summary>
  public const int DescriptionFieldNumber = 6;
  private string description_ = "";
  /// <summary><summary>State transition description (mfstransition_manage)</summary></summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Description {
    get { return description_; }
    set {
      description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "acl" field.</summary>
  public const int AclFieldNumber = 7;
  /// <summary>
  /// Null means no ACL; unlike the strings, this setter accepts null, and a null value is left out
  /// of the output.
  /// </summary>
  private global::CyviRel.AccessControlList acl_;
  /// <summary><summary>Required ACL to execute the transition (if null not used)</summary></summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::CyviRel.AccessControlList Acl {
    get { return acl_; }
    set {
      acl_ = value;
    }
  }

  /// <summary>Field number for the "signature_settings" field.</summary>
  public const int SignatureSettingsFieldNumber = 8;
  private global::CyviRel.ElectronicSignatureSettings signatureSettings_;
  /// <summary><summary>Electronic signatures needed to execute the transition (if null not used)</summary></summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::CyviRel.ElectronicSignatureSettings SignatureSettings {
    get { return signatureSettings_; }
    set {
      signatureSettings_ = value;
    }
  }

  /// <summary>Field number for the "trigger_mode" field.</summary>
  public const int TriggerModeFieldNumber = 9;
  /// <summary>
  /// None is the enum's default and is treated as "not set", so it is not written or hashed.
  /// </summary>
  private global::CyviRel.AutoStateTransitionMode triggerMode_ = global::CyviRel.AutoStateTransitionMode.None;
  /// <summary><summary>Do we want to automatically change state when some trigger occurs, see mfEvAutomaticStateTransition and m_AutomaticStateTransition</summary></summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::CyviRel.AutoStateTransitionMode TriggerMode {
    get { return triggerMode_; }
    set {
      triggerMode_ = value;
    }
  }

  /// <summary>Field number for the "trigger_in_days" field.</summary>
  public const int TriggerInDaysFieldNumber = 10;
  /// <summary>
  /// Unsigned, so negative day counts cannot be stored; 0 counts as unset.
  /// </summary>
  private uint triggerInDays_;
  /// <summary><summary>Need for allow state transition in some days for periodic clause (mfEvAbsolutePeriod)</summary></summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public uint TriggerInDays {
    get { return triggerInDays_; }
    set {
      triggerInDays_ = value;
    }
  }

  /// <summary>Field number for the "trigger_criteria" field.</summary>
  public const int TriggerCriteriaFieldNumber = 11;
  /// <summary>
  /// The codec tag 90 is field 11 shifted left three bits plus wire type 2 (length-delimited):
  /// 11*8+2 = 90, the same tag the parser switch matches.
  /// </summary>
  private static readonly pb::FieldCodec<global::CyviRel.SearchCondition> _repeated_triggerCriteria_codec
      = pb::FieldCodec.ForMessage(90, global::CyviRel.SearchCondition.Parser);
  /// <summary>
  /// The list has no setter; callers change its contents in place, and MergeFrom appends to it.
  /// </summary>
  private readonly pbc::RepeatedField<global::CyviRel.SearchCondition> triggerCriteria_ = new pbc::RepeatedField<global::CyviRel.SearchCondition>();
  /// <summary><summary>Search conditions when mfEvSearchCriteria mode is used</summary></summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.SearchCondition> TriggerCriteria {
    get { return triggerCriteria_; }
  }

  /// <summary>Field number for the "trigger_code" field.</summary>
  public const int TriggerCodeFieldNumber = 12;
  private string triggerCode_ = "";
  /// <summary><summary>Trigger code for mfEvCodeModule mode</summary></summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string TriggerCode {
    get { return triggerCode_; }
    set {
      triggerCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "aliases" field.</summary>
  public const int AliasesFieldNumber = 13;
  private string aliases_ = "";
  /// <summary><summary>Comma delimited alias list (for use in search and view actions), i.e. so called commands</summary></summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Aliases {
    get { return aliases_; }
    set {
      aliases_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "vault_guids" field.</summary>
  public const int VaultGuidsFieldNumber = 14;
  /// <summary>
  /// Tag 114 = 14*8 + 2, one length-delimited entry per GUID string.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_vaultGuids_codec
      = pb::FieldCodec.ForString(114);
  private readonly pbc::RepeatedField<string> vaultGuids_ = new pbc::RepeatedField<string>();
  /// <summary><summary>Vaults where this state transition is available (GUID without dashes included curly brackets)</summary></summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<string> VaultGuids {
    get { return vaultGuids_; }
  }

  /// <summary>Field number for the "user_description" field.</summary>
  public const int UserDescriptionFieldNumber = 15;
  private string userDescription_ = "";
  /// <summary><summary>User description, e.g. used for electronic signature cases</summary></summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string UserDescription {
    get { return userDescription_; }
    set {
      userDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// Delegates to the typed overload; a non-StateTransition becomes null through the cast and
  /// compares unequal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as StateTransition);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(StateTransition other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // Same reference short-circuits before any field is compared.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Id != other.Id) return false;
    if (FromState != other.FromState) return false;
    if (ToState != other.ToState) return false;
    if (EvaluationOrder != other.EvaluationOrder) return false;
    // Strings use ordinal equality here, so values differing only in case are unequal.
    if (Name != other.Name) return false;
    if (Description != other.Description) return false;
    // object.Equals treats two null sub-messages as equal and a null against a non-null one as
    // unequal.
    if (!object.Equals(Acl, other.Acl)) return false;
    if (!object.Equals(SignatureSettings, other.SignatureSettings)) return false;
    if (TriggerMode != other.TriggerMode) return false;
    if (TriggerInDays != other.TriggerInDays) return false;
    // Repeated fields compare element by element in order, so the same conditions in a different
    // order make the messages unequal.
    if(!triggerCriteria_.Equals(other.triggerCriteria_)) return false;
    if (TriggerCode != other.TriggerCode) return false;
    if (Aliases != other.Aliases) return false;
    if(!vaultGuids_.Equals(other.vaultGuids_)) return false;
    if (UserDescription != other.UserDescription) return false;
    // Unknown fields take part too, so two messages that differ only in unrecognised input are not
    // equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // Fields at their default are skipped, so a message with only Id = 5 hashes as 1 ^
    // 5.GetHashCode(), matching any equal message however it was built.
    int hash = 1;
    if (Id != 0) hash ^= Id.GetHashCode();
    if (FromState != 0) hash ^= FromState.GetHashCode();
    if (ToState != 0) hash ^= ToState.GetHashCode();
    if (EvaluationOrder != 0) hash ^= EvaluationOrder.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (Description.Length != 0) hash ^= Description.GetHashCode();
    if (acl_ != null) hash ^= Acl.GetHashCode();
    if (signatureSettings_ != null) hash ^= SignatureSettings.GetHashCode();
    if (TriggerMode != global::CyviRel.AutoStateTransitionMode.None) hash ^= TriggerMode.GetHashCode();
    if (TriggerInDays != 0) hash ^= TriggerInDays.GetHashCode();
    // Repeated fields are always mixed in, even when empty, because their own hash covers the
    // empty case.
    hash ^= triggerCriteria_.GetHashCode();
    if (TriggerCode.Length != 0) hash ^= TriggerCode.GetHashCode();
    if (Aliases.Length != 0) hash ^= Aliases.GetHashCode();
    hash ^= vaultGuids_.GetHashCode();
    if (UserDescription.Length != 0) hash ^= UserDescription.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    // Produces diagnostic JSON text for debugging, including fields that plain JSON output might
    // reject.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands off to the buffer-based writer, which ends up in InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (Id != 0) {
      // Tag 8 = field 1 * 8 + wire type 0 (varint).
      output.WriteRawTag(8);
      output.WriteInt32(Id);
    }
    if (FromState != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(FromState);
    }
    if (ToState != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(ToState);
    }
    if (EvaluationOrder != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(EvaluationOrder);
    }
    if (Name.Length != 0) {
      // Tag 42 = field 5 * 8 + wire type 2, followed by a length prefix and the UTF-8 bytes.
      output.WriteRawTag(42);
      output.WriteString(Name);
    }
    if (Description.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(Description);
    }
    if (acl_ != null) {
      // Sub-messages are written length-delimited (58 = 7*8+2); an empty but non-null ACL is still
      // written as a zero-length entry.
      output.WriteRawTag(58);
      output.WriteMessage(Acl);
    }
    if (signatureSettings_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(SignatureSettings);
    }
    if (TriggerMode != global::CyviRel.AutoStateTransitionMode.None) {
      output.WriteRawTag(72);
      // The enum goes out as its integer value, so values outside the declared members still
      // round-trip.
      output.WriteEnum((int) TriggerMode);
    }
    if (TriggerInDays != 0) {
      output.WriteRawTag(80);
      output.WriteUInt32(TriggerInDays);
    }
    // Writes one tagged entry per condition; nothing is written for an empty list.
    triggerCriteria_.WriteTo(ref output, _repeated_triggerCriteria_codec);
    if (TriggerCode.Length != 0) {
      output.WriteRawTag(98);
      output.WriteString(TriggerCode);
    }
    if (Aliases.Length != 0) {
      output.WriteRawTag(106);
      output.WriteString(Aliases);
    }
    vaultGuids_.WriteTo(ref output, _repeated_vaultGuids_codec);
    if (UserDescription.Length != 0) {
      output.WriteRawTag(122);
      output.WriteString(UserDescription);
    }
    // Unknown fields are appended last, after all known fields.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must mirror InternalWriteTo exactly, with the same conditions and the same fields; otherwise
  /// length prefixes disagree with the bytes actually written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Id != 0) {
      // The leading 1 is the tag byte, since every tag here is below 128 and fits in one varint
      // byte; for example Id = 300 needs 2 value bytes, so 3 in total, while a negative Int32
      // takes 10 value bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
    }
    if (FromState != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(FromState);
    }
    if (ToState != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ToState);
    }
    if (EvaluationOrder != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(EvaluationOrder);
    }
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (Description.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
    }
    if (acl_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Acl);
    }
    if (signatureSettings_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SignatureSettings);
    }
    if (TriggerMode != global::CyviRel.AutoStateTransitionMode.None) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TriggerMode);
    }
    if (TriggerInDays != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TriggerInDays);
    }
    // The codec's tag size is included per element, so no separate 1 is added for repeated fields.
    size += triggerCriteria_.CalculateSize(_repeated_triggerCriteria_codec);
    if (TriggerCode.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TriggerCode);
    }
    if (Aliases.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Aliases);
    }
    size += vaultGuids_.CalculateSize(_repeated_vaultGuids_codec);
    if (UserDescription.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserDescription);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(StateTransition other) {
    // Merging null is a no-op rather than an error.
    if (other == null) {
      return;
    }
    if (other.Id != 0) {
      Id = other.Id;
    }
    if (other.FromState != 0) {
      FromState = other.FromState;
    }
    if (other.ToState != 0) {
      ToState = other.ToState;
    }
    if (other.EvaluationOrder != 0) {
      EvaluationOrder = other.EvaluationOrder;
    }
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    if (other.Description.Length != 0) {
      Description = other.Description;
    }
    if (other.acl_ != null) {
      // When this side has no ACL yet, an empty one is created first so the merge fills it instead
      // of sharing other's instance.
      if (acl_ == null) {
        Acl = new global::CyviRel.AccessControlList();
      }
      Acl.MergeFrom(other.Acl);
    }
    if (other.signatureSettings_ != null) {
      if (signatureSettings_ == null) {
        SignatureSettings = new global::CyviRel.ElectronicSignatureSettings();
      }
      SignatureSettings.MergeFrom(other.SignatureSettings);
    }
    if (other.TriggerMode != global::CyviRel.AutoStateTransitionMode.None) {
      TriggerMode = other.TriggerMode;
    }
    if (other.TriggerInDays != 0) {
      TriggerInDays = other.TriggerInDays;
    }
    // Appends rather than replaces, so merging the same source twice duplicates every condition.
    triggerCriteria_.Add(other.triggerCriteria_);
    if (other.TriggerCode.Length != 0) {
      TriggerCode = other.TriggerCode;
    }
    if (other.Aliases.Length != 0) {
      Aliases = other.Aliases;
    }
    vaultGuids_.Add(other.vaultGuids_);
    if (other.UserDescription.Length != 0) {
      UserDescription = other.UserDescription;
    }
    // Unknown fields from both sides are combined, which keeps unrecognised data from either
    // message.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads the stream into this instance through InternalMergeFrom, merging with whatever is
    // already set.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    // Reads tags until ReadTag returns 0, which marks the end of the input or of the enclosing
    // length-limited message.
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // The low three bits are the wire type, and 4 is an end-group marker that ends this message
    // when it is parsed inside a group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not listed, including a known field number with an unexpected wire type, is
          // kept as unknown data instead of failing.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // A repeated scalar tag overwrites the earlier value, so the last occurrence wins.
          Id = input.ReadInt32();
          break;
        }
        case 16: {
          FromState = input.ReadInt32();
          break;
        }
        case 24: {
          ToState = input.ReadInt32();
          break;
        }
        case 32: {
          EvaluationOrder = input.ReadInt32();
          break;
        }
        case 42: {
          Name = input.ReadString();
          break;
        }
        case 50: {
          Description = input.ReadString();
          break;
        }
        case 58: {
          // A second occurrence of field 7 merges into the existing ACL instead of replacing it,
          // as the wire format requires for embedded messages.
          if (acl_ == null) {
            Acl = new global::CyviRel.AccessControlList();
          }
          input.ReadMessage(Acl);
          break;
        }
        case 66: {
          if (signatureSettings_ == null) {
            SignatureSettings = new global::CyviRel.ElectronicSignatureSettings();
          }
          input.ReadMessage(SignatureSettings);
          break;
        }
        case 72: {
          // The raw integer is cast without a range check, so unknown numbers survive as
          // undeclared enum values.
          TriggerMode = (global::CyviRel.AutoStateTransitionMode) input.ReadEnum();
          break;
        }
        case 80: {
          TriggerInDays = input.ReadUInt32();
          break;
        }
        case 90: {
          // Each occurrence of tag 90 adds one condition, so conditions split across the input are
          // gathered in order.
          triggerCriteria_.AddEntriesFrom(ref input, _repeated_triggerCriteria_codec);
          break;
        }
        case 98: {
          TriggerCode = input.ReadString();
          break;
        }
        case 106: {
          Aliases = input.ReadString();
          break;
        }
        case 114: {
          // Strings cannot be packed, so every GUID arrives under its own tag 114 and is appended.
          vaultGuids_.AddEntriesFrom(ref input, _repeated_vaultGuids_codec);
          break;
        }
        case 122: {
          // Tag 122 = 15*8 + 2; like the other string cases it goes through the setter, where
          // ReadString never yields null.
          UserDescription = input.ReadString();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
