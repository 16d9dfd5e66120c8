/*
 * Defines three protobuf message types that carry only boolean flags: SRCOUNTFLAGS with six,
 * SRGROUPFLAGS with seven and SortRuleFlags with two. Each type follows the same path: setters
 * store plain bool fields, InternalWriteTo emits only the flags that are true as a one-byte tag
 * plus a one-byte value, and InternalMergeFrom reads tags in a loop, routing unrecognized ones
 * into a per-instance unknown-field set so they survive a round trip. CalculateSize, Equals,
 * GetHashCode and MergeFrom share the rule that false means absent, so a false flag costs no bytes
 * and merging another message never turns a true flag back to false. Each type finds its
 * Descriptor by position in the message list of the shared CyvirelEnumsGeneratedReflection
 * descriptor.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

using grpccore = global::Grpc.Core;

namespace CyviRel {

  #region Enums
  #endregion

  #region Messages
  /// <summary>
  ///Additional source count flags that map to required options in the API call.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class SRCOUNTFLAGS : pb::IMessage<SRCOUNTFLAGS>, pb::IBufferMessage {
    /// <summary>
    /// Holds tags this type does not recognize, gathered by InternalMergeFrom; it stays null until
    /// one arrives, and is then written out, sized, compared and hashed along with the six known
    /// flags.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "all" field.</summary>
    public const int AllFieldNumber = 1;
    /// <summary>
    /// Backing store for field number 1; false is the default value and is treated as not present
    /// on the wire.
    /// </summary>
    private bool all_;
    /// <summary>
    ///If the ""All"" flag applicable only to multi-repository searches
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool All {
      get { return all_; }
      set {
        // The value is stored as given with no check; assigning false means the flag is left out
        // of the next serialization.
        all_ = value;
      }
    }

    /// <summary>Field number for the "exact_measure" field.</summary>
    public const int ExactMeasureFieldNumber = 2;
    private bool exactMeasure_;
    /// <summary>
    ///If the ""ExactMeasure"" flag for multi-repository searches
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ExactMeasure {
      get { return exactMeasure_; }
      set {
        exactMeasure_ = value;
      }
    }

    /// <summary>Field number for the "more_than" field.</summary>
    public const int MoreThanFieldNumber = 3;
    private bool moreThan_;
    /// <summary>
    ///If the ""MoreThan"" flag that limits the count: More than x objects.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool MoreThan {
      get { return moreThan_; }
      set {
        moreThan_ = value;
      }
    }

    /// <summary>Field number for the "multi_phase_initial" field.</summary>
    public const int MultiPhaseInitialFieldNumber = 4;
    private bool multiPhaseInitial_;
    /// <summary>
    ///Initial phase of a multi-repository search.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool MultiPhaseInitial {
      get { return multiPhaseInitial_; }
      set {
        multiPhaseInitial_ = value;
      }
    }

    /// <summary>Field number for the "multi_phase_count_only" field.</summary>
    public const int MultiPhaseCountOnlyFieldNumber = 5;
    private bool multiPhaseCountOnly_;
    /// <summary>
    ///Count-only phase of a multi-repository search.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool MultiPhaseCountOnly {
      get { return multiPhaseCountOnly_; }
      set {
        multiPhaseCountOnly_ = value;
      }
    }

    /// <summary>Field number for the "multi_phase" field.</summary>
    public const int MultiPhaseFieldNumber = 6;
    private bool multiPhase_;
    /// <summary>
    ///Multiphase search mode.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool MultiPhase {
      get { return multiPhase_; }
      set {
        multiPhase_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast turns a null or a non-SRCOUNTFLAGS argument into null, which the typed
      // overload below answers with false.
      return Equals(other as SRCOUNTFLAGS);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(SRCOUNTFLAGS other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Comparing a message with itself returns true without visiting the fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The six flags are compared one by one, then the unknown-field sets, so two messages with
      // identical flags but different unrecognized fields are not equal.
      if (All != other.All) return false;
      if (ExactMeasure != other.ExactMeasure) return false;
      if (MoreThan != other.MoreThan) return false;
      if (MultiPhaseInitial != other.MultiPhaseInitial) return false;
      if (MultiPhaseCountOnly != other.MultiPhaseCountOnly) return false;
      if (MultiPhase != other.MultiPhase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starting from 1, each true flag XORs in true.GetHashCode(), which is 1 in .NET: with All,
      // ExactMeasure and MoreThan set the hash goes 1 to 0 to 1 to 0. False flags are skipped, so
      // messages that are equal under Equals hash alike.
      int hash = 1;
      if (All != false) hash ^= All.GetHashCode();
      if (ExactMeasure != false) hash ^= ExactMeasure.GetHashCode();
      if (MoreThan != false) hash ^= MoreThan.GetHashCode();
      if (MultiPhaseInitial != false) hash ^= MultiPhaseInitial.GetHashCode();
      if (MultiPhaseCountOnly != false) hash ^= MultiPhaseCountOnly.GetHashCode();
      if (MultiPhase != false) hash ^= MultiPhase.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message through the protobuf JSON formatter, which also backs the debugger
      // display set on the class.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to the library, which calls InternalWriteTo below through the
      // IBufferMessage interface.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is field number 1 shifted left three bits with wire type 0 (varint); the same rule
      // gives 16, 24, 32, 40 and 48 for fields 2 to 6, written in field-number order. A false flag
      // writes nothing, which CalculateSize must mirror.
      if (All != false) {
        output.WriteRawTag(8);
        output.WriteBool(All);
      }
      if (ExactMeasure != false) {
        output.WriteRawTag(16);
        output.WriteBool(ExactMeasure);
      }
      if (MoreThan != false) {
        output.WriteRawTag(24);
        output.WriteBool(MoreThan);
      }
      if (MultiPhaseInitial != false) {
        output.WriteRawTag(32);
        output.WriteBool(MultiPhaseInitial);
      }
      if (MultiPhaseCountOnly != false) {
        output.WriteRawTag(40);
        output.WriteBool(MultiPhaseCountOnly);
      }
      if (MultiPhase != false) {
        output.WriteRawTag(48);
        output.WriteBool(MultiPhase);
      }
      // Unrecognized fields read earlier are appended after the known ones, so a message passed
      // through this type keeps data it does not understand.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each true flag costs one tag byte plus one byte for the bool; for example, All and
      // MoreThan set with no unknown fields gives 2 + 2 = 4 bytes, and an all-false message is 0
      // bytes.
      int size = 0;
      if (All != false) {
        size += 1 + 1;
      }
      if (ExactMeasure != false) {
        size += 1 + 1;
      }
      if (MoreThan != false) {
        size += 1 + 1;
      }
      if (MultiPhaseInitial != false) {
        size += 1 + 1;
      }
      if (MultiPhaseCountOnly != false) {
        size += 1 + 1;
      }
      if (MultiPhase != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(SRCOUNTFLAGS other) {
      // A null source leaves this message unchanged rather than throwing.
      if (other == null) {
        return;
      }
      // Only true flags are copied, so merging a source whose All is false into a target whose All
      // is true keeps true; a merge can set flags but cannot clear them.
      if (other.All != false) {
        All = other.All;
      }
      if (other.ExactMeasure != false) {
        ExactMeasure = other.ExactMeasure;
      }
      if (other.MoreThan != false) {
        MoreThan = other.MoreThan;
      }
      if (other.MultiPhaseInitial != false) {
        MultiPhaseInitial = other.MultiPhaseInitial;
      }
      if (other.MultiPhaseCountOnly != false) {
        MultiPhaseCountOnly = other.MultiPhaseCountOnly;
      }
      if (other.MultiPhase != false) {
        MultiPhase = other.MultiPhase;
      }
      // The source's unknown fields are combined with this message's own set rather than replacing
      // it.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to InternalMergeFrom below; fields already set on this instance stay unless the
      // input carries their tag.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Unlike
      // MergeFrom(SRCOUNTFLAGS), an explicit false in the input (tag 8 followed by byte 0) does
      // overwrite a true here.
      while ((tag = input.ReadTag()) != 0) {
        // The low three bits of a tag hold the wire type, and 4 marks the end of a group, at which
        // point this message's fields are complete.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        // Matching is on the whole tag, so field 1 sent with a different wire type, such as tag 10
        // (length-delimited), falls to default and is kept as unknown rather than read as All.
        switch(tag) {
          default:
            // MergeFieldFrom consumes the field's payload and returns the set to keep, creating it
            // the first time an unknown tag appears.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // If the same tag appears twice, the later value overwrites the earlier one, so the last
          // occurrence in the input wins.
          case 8: {
            All = input.ReadBool();
            break;
          }
          case 16: {
            ExactMeasure = input.ReadBool();
            break;
          }
          case 24: {
            MoreThan = input.ReadBool();
            break;
          }
          case 32: {
            MultiPhaseInitial = input.ReadBool();
            break;
          }
          case 40: {
            MultiPhaseCountOnly = input.ReadBool();
            break;
          }
          case 48: {
            MultiPhase = input.ReadBool();
            break;
          }
        }
      }
    }
    /// <summary>
    /// One parser is shared by all callers; its factory builds a fresh empty instance for each
    /// parse, so parsed messages share no state.
    /// </summary>
    private static readonly pb::MessageParser<SRCOUNTFLAGS> _parser = new pb::MessageParser<SRCOUNTFLAGS>(() => new SRCOUNTFLAGS());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<SRCOUNTFLAGS> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 45 must match this message's position in the descriptor's message list; SRGROUPFLAGS
      // uses 46 and SortRuleFlags 44.
      get { return global::CyviRel.CyvirelEnumsGeneratedReflection.Descriptor.MessageTypes[45]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SRCOUNTFLAGS() {
    }

    /// <summary>
    /// Copy constructor behind Clone: the bools are copied by value and the unknown-field set is
    /// cloned, so a later merge into either copy leaves the other untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SRCOUNTFLAGS(SRCOUNTFLAGS other) : this() {
      all_ = other.all_;
      exactMeasure_ = other.exactMeasure_;
      moreThan_ = other.moreThan_;
      multiPhaseInitial_ = other.multiPhaseInitial_;
      multiPhaseCountOnly_ = other.multiPhaseCountOnly_;
      multiPhase_ = other.multiPhase_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SRCOUNTFLAGS Clone() {
      // Returns an independent copy through the copy constructor above.
      return new SRCOUNTFLAGS(this);
    }

  }

  /// <summary>
  /// Same layout and rules as SRCOUNTFLAGS, with the multiphase flags spelled Multiphase, field 2
  /// carrying TotalResultsKnown, field 3 MoreResults, and a seventh flag at field number 7.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class SRGROUPFLAGS : pb::IMessage<SRGROUPFLAGS>, pb::IBufferMessage {
    /// <summary>
    /// Collects tags outside fields 1 to 7 during parsing; null until one arrives, then included in
    /// writing, sizing, equality and hashing.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "all" field.</summary>
    public const int AllFieldNumber = 1;
    /// <summary>
    /// Backing store for field number 1; false is the default and is omitted from the wire.
    /// </summary>
    private bool all_;
    /// <summary>
    ///If the ""All"" flag applicable only to multi-repository searches
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool All {
      get { return all_; }
      set {
        all_ = value;
      }
    }

    /// <summary>Field number for the "total_results_known" field.</summary>
    public const int TotalResultsKnownFieldNumber = 2;
    private bool totalResultsKnown_;
    /// <summary>
    ///If the total results known applicable only to multi-repository searches
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool TotalResultsKnown {
      get { return totalResultsKnown_; }
      set {
        totalResultsKnown_ = value;
      }
    }

    /// <summary>Field number for the "more_results" field.</summary>
    public const int MoreResultsFieldNumber = 3;
    private bool moreResults_;
    /// <summary>
    ///If the ""More"" flag that signals presence of follow-up results used for multi-repository searches.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool MoreResults {
      get { return moreResults_; }
      set {
        moreResults_ = value;
      }
    }

    /// <summary>Field number for the "multiphase_initial" field.</summary>
    public const int MultiphaseInitialFieldNumber = 4;
    private bool multiphaseInitial_;
    /// <summary>
    ///Initial phase of a multi-repository search.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool MultiphaseInitial {
      get { return multiphaseInitial_; }
      set {
        multiphaseInitial_ = value;
      }
    }

    /// <summary>Field number for the "multiphase_count_only" field.</summary>
    public const int MultiphaseCountOnlyFieldNumber = 5;
    private bool multiphaseCountOnly_;
    /// <summary>
    ///Count-only phase of a multi-repository search.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool MultiphaseCountOnly {
      get { return multiphaseCountOnly_; }
      set {
        multiphaseCountOnly_ = value;
      }
    }

    /// <summary>Field number for the "multiphase" field.</summary>
    public const int MultiphaseFieldNumber = 6;
    private bool multiphase_;
    /// <summary>
    ///Multiphase search mode.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Multiphase {
      get { return multiphase_; }
      set {
        multiphase_ = value;
      }
    }

    /// <summary>Field number for the "wildcard_expansion_limit_exceeded" field.</summary>
    public const int WildcardExpansionLimitExceededFieldNumber = 7;
    private bool wildcardExpansionLimitExceeded_;
    /// <summary>
    ///If the wildcard expansion limit is exceeded
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool WildcardExpansionLimitExceeded {
      get { return wildcardExpansionLimitExceeded_; }
      set {
        wildcardExpansionLimitExceeded_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast maps null or any other type to null, which the typed overload answers with
      // false.
      return Equals(other as SRGROUPFLAGS);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(SRGROUPFLAGS other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All seven flags must match, followed by the unknown-field sets; any difference returns
      // false at the first mismatch.
      if (All != other.All) return false;
      if (TotalResultsKnown != other.TotalResultsKnown) return false;
      if (MoreResults != other.MoreResults) return false;
      if (MultiphaseInitial != other.MultiphaseInitial) return false;
      if (MultiphaseCountOnly != other.MultiphaseCountOnly) return false;
      if (Multiphase != other.Multiphase) return false;
      if (WildcardExpansionLimitExceeded != other.WildcardExpansionLimitExceeded) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Only true flags contribute, each XORing in 1; with just WildcardExpansionLimitExceeded set
      // the hash is 1 ^ 1 = 0, and any unknown fields are mixed in last.
      int hash = 1;
      if (All != false) hash ^= All.GetHashCode();
      if (TotalResultsKnown != false) hash ^= TotalResultsKnown.GetHashCode();
      if (MoreResults != false) hash ^= MoreResults.GetHashCode();
      if (MultiphaseInitial != false) hash ^= MultiphaseInitial.GetHashCode();
      if (MultiphaseCountOnly != false) hash ^= MultiphaseCountOnly.GetHashCode();
      if (Multiphase != false) hash ^= Multiphase.GetHashCode();
      if (WildcardExpansionLimitExceeded != false) hash ^= WildcardExpansionLimitExceeded.GetHashCode();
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
      // The library calls InternalWriteTo below through IBufferMessage.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Flags are written in field-number order, each as its tag (field number times 8) followed
      // by the bool, and only when true.
      if (All != false) {
        output.WriteRawTag(8);
        output.WriteBool(All);
      }
      if (TotalResultsKnown != false) {
        output.WriteRawTag(16);
        output.WriteBool(TotalResultsKnown);
      }
      if (MoreResults != false) {
        output.WriteRawTag(24);
        output.WriteBool(MoreResults);
      }
      if (MultiphaseInitial != false) {
        output.WriteRawTag(32);
        output.WriteBool(MultiphaseInitial);
      }
      if (MultiphaseCountOnly != false) {
        output.WriteRawTag(40);
        output.WriteBool(MultiphaseCountOnly);
      }
      if (Multiphase != false) {
        output.WriteRawTag(48);
        output.WriteBool(Multiphase);
      }
      // Field number 7 gives tag 56, that is 7 << 3 with wire type 0.
      if (WildcardExpansionLimitExceeded != false) {
        output.WriteRawTag(56);
        output.WriteBool(WildcardExpansionLimitExceeded);
      }
      // Preserved unknown fields follow the known flags so a round trip keeps them.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Two bytes per true flag: a message with all seven set and no unknown fields needs 14
      // bytes.
      int size = 0;
      if (All != false) {
        size += 1 + 1;
      }
      if (TotalResultsKnown != false) {
        size += 1 + 1;
      }
      if (MoreResults != false) {
        size += 1 + 1;
      }
      if (MultiphaseInitial != false) {
        size += 1 + 1;
      }
      if (MultiphaseCountOnly != false) {
        size += 1 + 1;
      }
      if (Multiphase != false) {
        size += 1 + 1;
      }
      if (WildcardExpansionLimitExceeded != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(SRGROUPFLAGS other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      // True flags are copied and false ones skipped, so a merge never clears a flag already set
      // on this message.
      if (other.All != false) {
        All = other.All;
      }
      if (other.TotalResultsKnown != false) {
        TotalResultsKnown = other.TotalResultsKnown;
      }
      if (other.MoreResults != false) {
        MoreResults = other.MoreResults;
      }
      if (other.MultiphaseInitial != false) {
        MultiphaseInitial = other.MultiphaseInitial;
      }
      if (other.MultiphaseCountOnly != false) {
        MultiphaseCountOnly = other.MultiphaseCountOnly;
      }
      if (other.Multiphase != false) {
        Multiphase = other.Multiphase;
      }
      if (other.WildcardExpansionLimitExceeded != false) {
        WildcardExpansionLimitExceeded = other.WildcardExpansionLimitExceeded;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parses into this instance through InternalMergeFrom, overlaying whatever the input
      // carries.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reading stops at tag 0, the end of the input, or at an end-group tag checked next; an
      // explicit false in the input does clear a flag here.
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        // Each case matches a complete tag; any other field number or wire type goes to default
        // and is stored as unknown.
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            All = input.ReadBool();
            break;
          }
          case 16: {
            TotalResultsKnown = input.ReadBool();
            break;
          }
          case 24: {
            MoreResults = input.ReadBool();
            break;
          }
          case 32: {
            MultiphaseInitial = input.ReadBool();
            break;
          }
          case 40: {
            MultiphaseCountOnly = input.ReadBool();
            break;
          }
          case 48: {
            Multiphase = input.ReadBool();
            break;
          }
          // Tag 56 reads WildcardExpansionLimitExceeded; a repeated tag overwrites, so the last
          // value read wins.
          case 56: {
            WildcardExpansionLimitExceeded = input.ReadBool();
            break;
          }
        }
      }
    }
    /// <summary>
    /// Shared parser whose factory gives each parse its own new instance.
    /// </summary>
    private static readonly pb::MessageParser<SRGROUPFLAGS> _parser = new pb::MessageParser<SRGROUPFLAGS>(() => new SRGROUPFLAGS());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<SRGROUPFLAGS> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 46 must match this message's position in the shared descriptor's message list.
      get { return global::CyviRel.CyvirelEnumsGeneratedReflection.Descriptor.MessageTypes[46]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SRGROUPFLAGS() {
    }

    /// <summary>
    /// Copies all seven flags by value and clones the unknown-field set, so the copy and the
    /// original can be changed independently.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SRGROUPFLAGS(SRGROUPFLAGS other) : this() {
      all_ = other.all_;
      totalResultsKnown_ = other.totalResultsKnown_;
      moreResults_ = other.moreResults_;
      multiphaseInitial_ = other.multiphaseInitial_;
      multiphaseCountOnly_ = other.multiphaseCountOnly_;
      multiphase_ = other.multiphase_;
      wildcardExpansionLimitExceeded_ = other.wildcardExpansionLimitExceeded_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SRGROUPFLAGS Clone() {
      // Independent copy via the copy constructor.
      return new SRGROUPFLAGS(this);
    }

  }

  /// <summary>
  ///Options for the sorting results.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class SortRuleFlags : pb::IMessage<SortRuleFlags>, pb::IBufferMessage {
    /// <summary>
    /// Tags other than 8 and 16 land here during parsing; null until one is seen.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "all" field.</summary>
    public const int AllFieldNumber = 1;
    /// <summary>
    /// Backing store for field number 1; false is the default and is not written.
    /// </summary>
    private bool all_;
    /// <summary>
    ///If all items should be sorted.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool All {
      get { return all_; }
      set {
        all_ = value;
      }
    }

    /// <summary>Field number for the "sort_descending" field.</summary>
    public const int SortDescendingFieldNumber = 2;
    private bool sortDescending_;
    /// <summary>
    ///If the sorting should be reversed.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool SortDescending {
      get { return sortDescending_; }
      set {
        sortDescending_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Null or a different type becomes null through the as cast and compares unequal.
      return Equals(other as SortRuleFlags);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(SortRuleFlags other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Both flags and the unknown-field sets must match for equality.
      if (All != other.All) return false;
      if (SortDescending != other.SortDescending) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starting from 1, each true flag XORs in 1: All alone gives 0, both flags give 1, neither
      // gives 1; unknown fields, when present, are mixed in after.
      int hash = 1;
      if (All != false) hash ^= All.GetHashCode();
      if (SortDescending != false) hash ^= SortDescending.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // JSON rendering for diagnostics, also used by the debugger display.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Goes through the library, which calls InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // All is written as tag 8 and SortDescending as tag 16, each only when true, so a default
      // SortRuleFlags serializes to nothing.
      if (All != false) {
        output.WriteRawTag(8);
        output.WriteBool(All);
      }
      if (SortDescending != false) {
        output.WriteRawTag(16);
        output.WriteBool(SortDescending);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // At most 4 bytes for the two flags, plus whatever the unknown-field set needs.
      int size = 0;
      if (All != false) {
        size += 1 + 1;
      }
      if (SortDescending != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(SortRuleFlags other) {
      // Merging null is a no-op.
      if (other == null) {
        return;
      }
      // Only true values are copied, so merging cannot switch SortDescending back to false once
      // set.
      if (other.All != false) {
        All = other.All;
      }
      if (other.SortDescending != false) {
        SortDescending = other.SortDescending;
      }
      // Unknown fields from the source are added to this message's own.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parses into this instance, keeping flags whose tags are absent from the input.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // The loop runs until ReadTag returns 0 at the end of input, with an early return on an
      // end-group tag.
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        // Tags 8 and 16 read the two flags; any other tag, including field 1 or 2 with a
        // non-varint wire type, is kept as unknown.
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            All = input.ReadBool();
            break;
          }
          case 16: {
            SortDescending = input.ReadBool();
            break;
          }
        }
      }
    }
    /// <summary>
    /// One shared parser; each parse starts from a new empty SortRuleFlags.
    /// </summary>
    private static readonly pb::MessageParser<SortRuleFlags> _parser = new pb::MessageParser<SortRuleFlags>(() => new SortRuleFlags());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<SortRuleFlags> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 44 must match this message's position in the shared descriptor's message list.
      get { return global::CyviRel.CyvirelEnumsGeneratedReflection.Descriptor.MessageTypes[44]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SortRuleFlags() {
    }

    /// <summary>
    /// Copies both flags by value and clones the unknown-field set so neither copy sees the other's
    /// later changes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SortRuleFlags(SortRuleFlags other) : this() {
      all_ = other.all_;
      sortDescending_ = other.sortDescending_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SortRuleFlags Clone() {
      // Independent copy via the copy constructor.
      return new SortRuleFlags(this);
    }

  }

  #endregion

}

#endregion Designer generated code
