/*
 * Holds two protobuf messages in the CyviRel namespace. TimeZoneInformation carries a base bias,
 * standard and daylight names, transition times and biases. TraditionalFoldersOrDelta carries a
 * flag plus lists of removed folder IDs and inserted Lookup folders. Each class pairs a static
 * parser and a descriptor lookup with copy, equality, hashing, size, write and merge logic that
 * follow the same field order and skip fields left at their default value. Writing flows from
 * WriteTo into InternalWriteTo and reading from MergeFrom(CodedInputStream) into
 * InternalMergeFrom, while unrecognised tags are kept in _unknownFields so they survive a
 * read-and-write round trip.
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
  /// Time zone information for a particular default calendar time zone index.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class TimeZoneInformation : pb::IMessage<TimeZoneInformation>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Single shared parser whose factory builds an empty instance that parsing then fills through
    /// MergeFrom, so every parse starts from all-default fields.
    /// </summary>
    private static readonly pb::MessageParser<TimeZoneInformation> _parser = new pb::MessageParser<TimeZoneInformation>(() => new TimeZoneInformation());
    /// <summary>
    /// Holds tags read from input that match no case in InternalMergeFrom; it stays null until such
    /// a tag appears, which is why each use checks for null or goes through UnknownFieldSet helpers
    /// that accept null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TimeZoneInformation> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message by its position in the shared file descriptor's message list; the
      // index must match that descriptor's order or reflection and JSON formatting will describe
      // the wrong message.
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[651]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TimeZoneInformation() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TimeZoneInformation(TimeZoneInformation other) : this() {
      // Ints and strings are assigned directly, since strings are immutable; the two SystemTime
      // fields take other's value through Clone instead of the reference itself, and null stays
      // null.
      biasInMinutes_ = other.biasInMinutes_;
      standardName_ = other.standardName_;
      standardDate_ = other.standardDate_ != null ? other.standardDate_.Clone() : null;
      standardBiasInMinutes_ = other.standardBiasInMinutes_;
      daylightName_ = other.daylightName_;
      daylightDate_ = other.daylightDate_ != null ? other.daylightDate_.Clone() : null;
      daylightBiasInMinutes_ = other.daylightBiasInMinutes_;
      // Unknown fields are cloned too, so the copy writes back the same unrecognised data as the
      // source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TimeZoneInformation Clone() {
      return new TimeZoneInformation(this);
    }

    /// <summary>Field number for the "bias_in_minutes" field.</summary>
    public const int BiasInMinutesFieldNumber = 1;
    /// <summary>
    /// Zero is both the default and the unset value: it is never written to the wire and MergeFrom
    /// never copies it, so a bias of exactly 0 cannot overwrite a nonzero one.
    /// </summary>
    private int biasInMinutes_;
    /// <summary>
    /// Bias for the time zone in minutes. This is used when the daylight saving is not in use.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int BiasInMinutes {
      get { return biasInMinutes_; }
      set {
        biasInMinutes_ = value;
      }
    }

    /// <summary>Field number for the "standard_name" field.</summary>
    public const int StandardNameFieldNumber = 2;
    /// <summary>
    /// Starts as an empty string and the setter rejects null, so code below can test Length without
    /// a null check; an empty name counts as unset and is not serialized.
    /// </summary>
    private string standardName_ = "";
    /// <summary>
    /// Name of the time zone when DST is NOT in use ("Standard Time")
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string StandardName {
      get { return standardName_; }
      set {
        // CheckNotNull throws ArgumentNullException for null; assign an empty string to clear the
        // name.
        standardName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "standard_date" field.</summary>
    public const int StandardDateFieldNumber = 3;
    /// <summary>
    /// Null means absent; presence, not content, decides whether the nested message is written, so
    /// an all-default SystemTime still produces tag 26 and a zero-length body.
    /// </summary>
    private global::CyviRel.SystemTime standardDate_;
    /// <summary>
    /// Date and time when the transitions occurs to standard time.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.SystemTime StandardDate {
      get { return standardDate_; }
      set {
        standardDate_ = value;
      }
    }

    /// <summary>Field number for the "standard_bias_in_minutes" field.</summary>
    public const int StandardBiasInMinutesFieldNumber = 4;
    private int standardBiasInMinutes_;
    /// <summary>
    /// Bias for the time zone in minutes during the standard time.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int StandardBiasInMinutes {
      get { return standardBiasInMinutes_; }
      set {
        standardBiasInMinutes_ = value;
      }
    }

    /// <summary>Field number for the "daylight_name" field.</summary>
    public const int DaylightNameFieldNumber = 5;
    private string daylightName_ = "";
    /// <summary>
    /// Name of the time zone when DST is in use ("Daylight Saving Time")
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DaylightName {
      get { return daylightName_; }
      set {
        daylightName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "daylight_date" field.</summary>
    public const int DaylightDateFieldNumber = 6;
    /// <summary>
    /// Same presence rule as standardDate_: null is absent, and any instance, even one with all
    /// defaults, is serialized and merged.
    /// </summary>
    private global::CyviRel.SystemTime daylightDate_;
    /// <summary>
    /// Date and time when the transitions occurs to daylight saving time.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.SystemTime DaylightDate {
      get { return daylightDate_; }
      set {
        daylightDate_ = value;
      }
    }

    /// <summary>Field number for the "daylight_bias_in_minutes" field.</summary>
    public const int DaylightBiasInMinutesFieldNumber = 7;
    private int daylightBiasInMinutes_;
    /// <summary>
    /// Bias for the time zone in minutes during the daylight saving time.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int DaylightBiasInMinutes {
      get { return daylightBiasInMinutes_; }
      set {
        daylightBiasInMinutes_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // An argument of another type becomes null through the as cast, so this returns false for
      // it.
      return Equals(other as TimeZoneInformation);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TimeZoneInformation other) {
      // Compares every field plus the unknown fields, so two messages that differ only in
      // unrecognised data are not equal; the SystemTime fields use object.Equals, which counts two
      // nulls as equal and null against an instance as different.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (BiasInMinutes != other.BiasInMinutes) return false;
      if (StandardName != other.StandardName) return false;
      if (!object.Equals(StandardDate, other.StandardDate)) return false;
      if (StandardBiasInMinutes != other.StandardBiasInMinutes) return false;
      if (DaylightName != other.DaylightName) return false;
      if (!object.Equals(DaylightDate, other.DaylightDate)) return false;
      if (DaylightBiasInMinutes != other.DaylightBiasInMinutes) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // XORs the hash of each field that differs from its default, so equal messages get equal
      // hashes; XOR makes the result independent of field order, and a message with all defaults
      // and no unknown fields hashes to 1.
      int hash = 1;
      if (BiasInMinutes != 0) hash ^= BiasInMinutes.GetHashCode();
      if (StandardName.Length != 0) hash ^= StandardName.GetHashCode();
      if (standardDate_ != null) hash ^= StandardDate.GetHashCode();
      if (StandardBiasInMinutes != 0) hash ^= StandardBiasInMinutes.GetHashCode();
      if (DaylightName.Length != 0) hash ^= DaylightName.GetHashCode();
      if (daylightDate_ != null) hash ^= DaylightDate.GetHashCode();
      if (DaylightBiasInMinutes != 0) hash ^= DaylightBiasInMinutes.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for diagnostics, which is also what the DebuggerDisplay
      // attribute shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the buffer-based writer, which ends up in InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is (field number << 3) | wire type, written in ascending field order and skipped
      // when the value is default; for example field 3 with length-delimited wire type 2 gives 3 *
      // 8 + 2 = 26, and field 1 as a varint gives 8.
      if (BiasInMinutes != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(BiasInMinutes);
      }
      if (StandardName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(StandardName);
      }
      if (standardDate_ != null) {
        output.WriteRawTag(26);
        // WriteMessage puts the nested message's byte length before its body, using the size that
        // message computes.
        output.WriteMessage(StandardDate);
      }
      if (StandardBiasInMinutes != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(StandardBiasInMinutes);
      }
      if (DaylightName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(DaylightName);
      }
      if (daylightDate_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(DaylightDate);
      }
      if (DaylightBiasInMinutes != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(DaylightBiasInMinutes);
      }
      // Unrecognised fields read earlier go after the known ones so they round-trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (BiasInMinutes != 0) {
        // Each tag here fits in one byte because the field numbers are below 16, hence the 1 added
        // before each value size; a BiasInMinutes of 60 costs 1 + 1 = 2 bytes, while a negative
        // int32 is encoded as a ten-byte varint and costs 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BiasInMinutes);
      }
      if (StandardName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StandardName);
      }
      if (standardDate_ != null) {
        // ComputeMessageSize counts the length prefix as well as the nested body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StandardDate);
      }
      if (StandardBiasInMinutes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StandardBiasInMinutes);
      }
      if (DaylightName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DaylightName);
      }
      if (daylightDate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DaylightDate);
      }
      if (DaylightBiasInMinutes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DaylightBiasInMinutes);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TimeZoneInformation other) {
      // A null source is ignored rather than treated as an error.
      if (other == null) {
        return;
      }
      // Ints and strings overwrite only when the source holds a non-default value, so merging a
      // message whose BiasInMinutes is 0 into one holding 60 leaves 60 in place.
      if (other.BiasInMinutes != 0) {
        BiasInMinutes = other.BiasInMinutes;
      }
      if (other.StandardName.Length != 0) {
        StandardName = other.StandardName;
      }
      if (other.standardDate_ != null) {
        // Nested messages merge field by field into an existing instance instead of replacing it;
        // one is created first only when this side has none.
        if (standardDate_ == null) {
          StandardDate = new global::CyviRel.SystemTime();
        }
        StandardDate.MergeFrom(other.StandardDate);
      }
      if (other.StandardBiasInMinutes != 0) {
        StandardBiasInMinutes = other.StandardBiasInMinutes;
      }
      if (other.DaylightName.Length != 0) {
        DaylightName = other.DaylightName;
      }
      if (other.daylightDate_ != null) {
        if (daylightDate_ == null) {
          DaylightDate = new global::CyviRel.SystemTime();
        }
        DaylightDate.MergeFrom(other.DaylightDate);
      }
      if (other.DaylightBiasInMinutes != 0) {
        DaylightBiasInMinutes = other.DaylightBiasInMinutes;
      }
      // Unknown fields from other are added to this message's set, which is created if it was
      // null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to the buffer-based reader, which ends up in InternalMergeFrom; fields are
      // merged into this instance, not reset first.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at end of input, ending the loop; a tag whose low three bits are 4 ends
      // an enclosing group, so reading stops and leaves that tag to the caller.
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Any tag not matched below, including a known field number sent with an unexpected
            // wire type, is stored as an unknown field instead of failing the parse.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // A repeated scalar tag simply overwrites, so the last occurrence in the input wins.
            BiasInMinutes = input.ReadInt32();
            break;
          }
          case 18: {
            StandardName = input.ReadString();
            break;
          }
          case 26: {
            // If the field appears more than once, later occurrences merge into the same
            // SystemTime instead of replacing it.
            if (standardDate_ == null) {
              StandardDate = new global::CyviRel.SystemTime();
            }
            input.ReadMessage(StandardDate);
            break;
          }
          case 32: {
            StandardBiasInMinutes = input.ReadInt32();
            break;
          }
          case 42: {
            DaylightName = input.ReadString();
            break;
          }
          case 50: {
            if (daylightDate_ == null) {
              DaylightDate = new global::CyviRel.SystemTime();
            }
            input.ReadMessage(DaylightDate);
            break;
          }
          case 56: {
            DaylightBiasInMinutes = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A delta of the list of traditional default folders or a full list.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class TraditionalFoldersOrDelta : pb::IMessage<TraditionalFoldersOrDelta>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser as in TimeZoneInformation; parsing starts from an instance whose two lists are
    /// empty.
    /// </summary>
    private static readonly pb::MessageParser<TraditionalFoldersOrDelta> _parser = new pb::MessageParser<TraditionalFoldersOrDelta>(() => new TraditionalFoldersOrDelta());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TraditionalFoldersOrDelta> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position of this message in the shared descriptor list, which must stay aligned with that
      // descriptor.
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[652]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TraditionalFoldersOrDelta() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TraditionalFoldersOrDelta(TraditionalFoldersOrDelta other) : this() {
      // Both lists are copied through RepeatedField.Clone, so each message gets its own list and
      // adding to or removing from one does not show in the other.
      type_ = other.type_;
      removedFolders_ = other.removedFolders_.Clone();
      folders_ = other.folders_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TraditionalFoldersOrDelta Clone() {
      return new TraditionalFoldersOrDelta(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// False is the default and is not serialized; only true is written, as tag 8 and a one-byte
    /// varint.
    /// </summary>
    private bool type_;
    /// <summary>
    /// Defines whether the inserted folders or a delta between removals and insertions.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "removed_folders" field.</summary>
    public const int RemovedFoldersFieldNumber = 2;
    /// <summary>
    /// A codec built with tag 18 (field 2, length-delimited) writes the ints as one packed block: a
    /// single tag, a byte length, then each value as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_removedFolders_codec
        = pb::FieldCodec.ForInt32(18);
    /// <summary>
    /// Readonly and exposed without a setter, so callers change the contents through the list's own
    /// methods and the list is never null.
    /// </summary>
    private readonly pbc::RepeatedField<int> removedFolders_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// List of removed traditional folder IDs.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<int> RemovedFolders {
      get { return removedFolders_; }
    }

    /// <summary>Field number for the "folders" field.</summary>
    public const int FoldersFieldNumber = 3;
    /// <summary>
    /// Tag 26 (field 3, length-delimited) writes each Lookup as its own tagged, length-prefixed
    /// entry and reads entries back with Lookup.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.Lookup> _repeated_folders_codec
        = pb::FieldCodec.ForMessage(26, global::CyviRel.Lookup.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.Lookup> folders_ = new pbc::RepeatedField<global::CyviRel.Lookup>();
    /// <summary>
    /// List of inserted traditional folders.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.Lookup> Folders {
      get { return folders_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TraditionalFoldersOrDelta);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TraditionalFoldersOrDelta other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      // RepeatedField equality compares length and each element in order, so the same IDs in a
      // different order make the messages unequal.
      if(!removedFolders_.Equals(other.removedFolders_)) return false;
      if(!folders_.Equals(other.folders_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // The list hashes are always mixed in, even when empty, while the flag contributes only when
      // true.
      if (Type != false) hash ^= Type.GetHashCode();
      hash ^= removedFolders_.GetHashCode();
      hash ^= folders_.GetHashCode();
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
      // Empty lists write nothing, so an all-default message serializes to zero bytes.
      if (Type != false) {
        output.WriteRawTag(8);
        output.WriteBool(Type);
      }
      removedFolders_.WriteTo(ref output, _repeated_removedFolders_codec);
      folders_.WriteTo(ref output, _repeated_folders_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Type != false) {
        // One byte for tag 8 plus one byte for the bool value.
        size += 1 + 1;
      }
      // For the packed list this counts the tag, the length prefix and every varint once; IDs 5
      // and 300 take 1 + 1 + (1 + 2) = 5 bytes.
      size += removedFolders_.CalculateSize(_repeated_removedFolders_codec);
      size += folders_.CalculateSize(_repeated_folders_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TraditionalFoldersOrDelta other) {
      if (other == null) {
        return;
      }
      // Only a true flag is copied, so a merge can never turn true back into false.
      if (other.Type != false) {
        Type = other.Type;
      }
      // Lists are appended, not replaced: merging [1, 2] into [2, 3] gives [2, 3, 1, 2] and
      // duplicates are kept.
      removedFolders_.Add(other.removedFolders_);
      folders_.Add(other.folders_);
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
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Type = input.ReadBool();
            break;
          }
          // Both the packed form (18) and the one-value-per-tag varint form (16) are accepted, and
          // entries are appended to what the list already holds; writing always uses the packed
          // form.
          case 18:
          case 16: {
            removedFolders_.AddEntriesFrom(ref input, _repeated_removedFolders_codec);
            break;
          }
          case 26: {
            // Each tag 26 adds one Lookup parsed from its length-delimited body.
            folders_.AddEntriesFrom(ref input, _repeated_folders_codec);
            break;
          }
        }
      }
    }
    #region Nested types
    /// <summary>Container for nested types declared in the TraditionalFoldersOrDelta message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Full maps to 0 and Delta to 1, the same integers a false or true bool encodes to on the
      /// wire; OriginalName keeps the schema's constant names for JSON and reflection.
      /// </summary>
      public enum TraditionalFoldersOrDeltaType {
        [pbr::OriginalName("TRADITIONAL_FOLDERS_OR_DELTA_TYPE_FULL")] Full = 0,
        [pbr::OriginalName("TRADITIONAL_FOLDERS_OR_DELTA_TYPE_DELTA")] Delta = 1,
      }
    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
