/*
 * Defines four event payload messages nested inside EventTypeSpecificDataUnion.Types: a file
 * access with version info and a file name; an object change with version info, two change sets
 * and an integer tag; a rollback with version info and a target version number; and a login with
 * server and vault access fields. FileAccessedData, ObjectChangedData and RolledBackData share one
 * cycle. Parsing reads tagged fields in a loop into private fields and keeps unrecognised ones in
 * an unknown-field set. Writing emits the known fields in field-number order, skips any left at
 * their default value, and appends the unknown fields. Each class finds its reflection descriptor
 * by a fixed index into the parent message's nested-type list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

#region Messages
public sealed partial class EventTypeSpecificDataUnion {

  #region Nested types
  public static partial class Types {
    public sealed partial class FileAccessedData : pb::IMessage<FileAccessedData>
    , pb::IMessage
    , pb::IBufferMessage
    {
      /// <summary>
      /// Each parse through this parser builds a fresh FileAccessedData with the parameterless
      /// constructor and then fills it by merging wire data, so parsed instances never share field
      /// state.
      /// </summary>
      private static readonly pb::MessageParser<FileAccessedData> _parser = new pb::MessageParser<FileAccessedData>(() => new FileAccessedData());

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        // The descriptor is found by position in the parent's nested-type list. Index 1 must match
        // this message's declaration order in the schema, or reflection and JSON formatting would
        // describe the wrong message.
        get { return global::CyviRel.EventTypeSpecificDataUnion.Descriptor.NestedTypes[1]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        // The explicit interface member returns the same static descriptor, so code that reaches
        // the message through IMessage sees the same metadata as code that uses the class
        // directly.
        get { return Descriptor; }
      }

      /// <summary>
      /// A new instance has no version-info sub-message, an empty file name and no unknown fields,
      /// which are the values the writer treats as absent.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public FileAccessedData() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public FileAccessedData(FileAccessedData other) : this() {
        // This is a deep copy. The sub-message is cloned so that later edits to either message's
        // nested object do not leak into the other, and a null stays null.
        objectVersionInfo_ = other.objectVersionInfo_ != null ? other.objectVersionInfo_.Clone() : null;
        // Strings are immutable, so sharing the reference gives the same result as copying it.
        fileName_ = other.fileName_;
        // Unknown fields are cloned too, so re-serialising the copy reproduces data that this
        // class does not itself interpret.
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public FileAccessedData Clone() {
        // Clone delegates to the copy constructor, which holds the deep-copy rules.
        return new FileAccessedData(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public BasicDocVerInfo ObjectVersionInfo {
        get { return objectVersionInfo_; }
        set {
          // There is no null check here, unlike FileName. Assigning null marks the sub-message as
          // absent, so it is then neither written, sized nor hashed.
          objectVersionInfo_ = value;
        }
      }

      private string fileName_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public string FileName {
        get { return fileName_; }
        set {
          // Null is rejected with an ArgumentNullException. The empty string serves as the absent
          // value instead, which is why writing and sizing test Length rather than null.
          fileName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public override bool Equals(object other) {
        // The as cast turns any argument that is not a FileAccessedData, including null, into
        // null, and the typed overload answers that with false.
        return Equals(other as FileAccessedData);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public bool Equals(FileAccessedData other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        // This identity shortcut avoids comparing every field when a message is compared with
        // itself.
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // object.Equals treats two nulls as equal and one null as unequal before it calls the
        // sub-message's own value equality.
        if (!object.Equals(ObjectVersionInfo, other.ObjectVersionInfo)) return false;
        if (FileName != other.FileName) return false;
        // Preserved unknown fields count toward equality. Two messages with identical known fields
        // but different extra data therefore compare unequal.
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public override int GetHashCode() {
        // The hash starts from 1 and XORs in only fields that differ from their default. An
        // instance with no sub-message, an empty name and no unknown fields hashes to exactly 1.
        int hash = 1;
        if (objectVersionInfo_ != null) hash ^= ObjectVersionInfo.GetHashCode();
        if (FileName.Length != 0) hash ^= FileName.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public override string ToString() {
        // Formats the message as JSON text, which the debugger display and log output use.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public void WriteTo(pb::CodedOutputStream output) {
        // WriteRawMessage routes into the IBufferMessage path below, so InternalWriteTo holds the
        // actual encoding for both entry points.
        output.WriteRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        if (objectVersionInfo_ != null) {
          // Tag 10 is field 1 with wire type 2 (length-delimited), because (1 << 3) | 2 = 10.
          // WriteMessage then writes the sub-message's byte length followed by its bytes.
          output.WriteRawTag(10);
          output.WriteMessage(ObjectVersionInfo);
        }
        if (FileName.Length != 0) {
          // Tag 18 = (2 << 3) | 2, a length-delimited string. An empty name is skipped above, so a
          // reader falls back to the empty default.
          output.WriteRawTag(18);
          output.WriteString(FileName);
        }
        if (_unknownFields != null) {
          // Unknown fields go last, after the known fields in field-number order, so a message
          // that is parsed and rewritten keeps fields this class does not model.
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public int CalculateSize() {
        // The total must equal the bytes InternalWriteTo emits, because an enclosing message
        // writes this value as the length prefix. Each known field costs one tag byte, since tags
        // 10 and 18 are below 128 and fit in a single varint byte.
        int size = 0;
        if (objectVersionInfo_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectVersionInfo);
        }
        if (FileName.Length != 0) {
          // For example, FileName "abc" adds 1 tag byte, 1 length byte and 3 UTF-8 bytes, for a
          // total of 5.
          size += 1 + pb::CodedOutputStream.ComputeStringSize(FileName);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public void MergeFrom(FileAccessedData other) {
        // Merging from null does nothing; it does not raise an error.
        if (other == null) {
          return;
        }
        if (other.objectVersionInfo_ != null) {
          // A present source sub-message is merged into the existing one field by field, not
          // substituted. An empty target is created first when this message has none.
          if (objectVersionInfo_ == null) {
            ObjectVersionInfo = new global::CyviRel.BasicDocVerInfo();
          }
          ObjectVersionInfo.MergeFrom(other.ObjectVersionInfo);
        }
        // Only a non-empty name overwrites, so merging in a message with an empty name never
        // clears this one's name.
        if (other.FileName.Length != 0) {
          FileName = other.FileName;
        }
        // Unknown fields from both sides are combined rather than replaced.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public void MergeFrom(pb::CodedInputStream input) {
        // Reads to the end of the input and merges into the current values. Call it on a fresh
        // instance to get a plain parse.
        input.ReadRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        // ReadTag returns 0 at the end of the input or at the end of the current length-limited
        // sub-message, and that ends the loop.
        while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks an end-group. Returning hands control back to the caller that opened
        // the group, without consuming anything further.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
            default:
              // Unrecognised tags are kept in the unknown-field set rather than dropped. This
              // includes a known field number that arrives with a different wire type, such as
              // field 1 as a varint, tag 8.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 10: {
              // An existing sub-message is reused, so repeated occurrences of field 1 in one input
              // merge together instead of the last one replacing the earlier ones.
              if (objectVersionInfo_ == null) {
                ObjectVersionInfo = new global::CyviRel.BasicDocVerInfo();
              }
              input.ReadMessage(ObjectVersionInfo);
              break;
            }
            case 18: {
              // A repeated field 2 simply overwrites, so the last name read wins.
              FileName = input.ReadString();
              break;
            }
        }
        }
      }
    }

    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed partial class ObjectChangedData : pb::IMessage<ObjectChangedData>
    , pb::IMessage
    , pb::IBufferMessage
    {
      /// <summary>
      /// The factory gives each parse a new ObjectChangedData, filled afterwards by merging the
      /// wire data.
      /// </summary>
      private static readonly pb::MessageParser<ObjectChangedData> _parser = new pb::MessageParser<ObjectChangedData>(() => new ObjectChangedData());
      /// <summary>
      /// Stays null until an unrecognised tag is read or merged in. Every method here that touches
      /// it treats null as holding nothing.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public static pb::MessageParser<ObjectChangedData> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        // Index 2 in the parent's nested-type list; it has to follow the schema's declaration
        // order.
        get { return global::CyviRel.EventTypeSpecificDataUnion.Descriptor.NestedTypes[2]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public ObjectChangedData() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public ObjectChangedData(ObjectChangedData other) : this() {
        // Each of the three sub-messages is cloned independently, so the copy can be edited
        // without affecting the source.
        objectVersionInfo_ = other.objectVersionInfo_ != null ? other.objectVersionInfo_.Clone() : null;
        objectVersionChanges_ = other.objectVersionChanges_ != null ? other.objectVersionChanges_.Clone() : null;
        objectChanges_ = other.objectChanges_ != null ? other.objectChanges_.Clone() : null;
        changedVersionTag_ = other.changedVersionTag_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public ObjectChangedData Clone() {
        return new ObjectChangedData(this);
      }

      /// <summary>Field number for the "objectVersionInfo" field.</summary>
      public const int ObjectVersionInfoFieldNumber = 1;
      private BasicDocVerInfo objectVersionInfo_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public BasicDocVerInfo ObjectVersionInfo {
        get { return objectVersionInfo_; }
        set {
          objectVersionInfo_ = value;
        }
      }

      /// <summary>Field number for the "objectVersionChanges" field.</summary>
      public const int ObjectVersionChangesFieldNumber = 2;
      /// <summary>
      /// Both change fields use the OBJECTCHANGES type, under separate field numbers 2 and 3.
      /// Parsing and merging create a separate instance for each.
      /// </summary>
      private OBJECTCHANGES objectVersionChanges_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public OBJECTCHANGES ObjectVersionChanges {
        get { return objectVersionChanges_; }
        set {
          objectVersionChanges_ = value;
        }
      }

      /// <summary>Field number for the "objectChanges" field.</summary>
      public const int ObjectChangesFieldNumber = 3;
      private OBJECTCHANGES objectChanges_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public OBJECTCHANGES ObjectChanges {
        get { return objectChanges_; }
        set {
          objectChanges_ = value;
        }
      }

      /// <summary>Field number for the "changedVersionTag" field.</summary>
      public const int ChangedVersionTagFieldNumber = 4;
      /// <summary>
      /// Zero is both the default and the absent value. A tag of 0 is not written, so after a round
      /// trip it cannot be told apart from an unset tag.
      /// </summary>
      private int changedVersionTag_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public int ChangedVersionTag {
        get { return changedVersionTag_; }
        set {
          changedVersionTag_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public override bool Equals(object other) {
        return Equals(other as ObjectChangedData);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public bool Equals(ObjectChangedData other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (!object.Equals(ObjectVersionInfo, other.ObjectVersionInfo)) return false;
        if (!object.Equals(ObjectVersionChanges, other.ObjectVersionChanges)) return false;
        // Each sub-message comparison tolerates nulls in the same way as the version-info check
        // above it.
        if (!object.Equals(ObjectChanges, other.ObjectChanges)) return false;
        if (ChangedVersionTag != other.ChangedVersionTag) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public override int GetHashCode() {
        // For example, with only ChangedVersionTag = 6 set and no unknown fields, hash = 1 ^ 6 =
        // 7, because Int32.GetHashCode returns the value itself.
        int hash = 1;
        if (objectVersionInfo_ != null) hash ^= ObjectVersionInfo.GetHashCode();
        if (objectVersionChanges_ != null) hash ^= ObjectVersionChanges.GetHashCode();
        if (objectChanges_ != null) hash ^= ObjectChanges.GetHashCode();
        if (ChangedVersionTag != 0) hash ^= ChangedVersionTag.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public void WriteTo(pb::CodedOutputStream output) {
        output.WriteRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        if (objectVersionInfo_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(ObjectVersionInfo);
        }
        if (objectVersionChanges_ != null) {
          // Tag 18 = (2 << 3) | 2, and tag 26 below = (3 << 3) | 2. Both carry a length-delimited
          // sub-message.
          output.WriteRawTag(18);
          output.WriteMessage(ObjectVersionChanges);
        }
        if (objectChanges_ != null) {
          output.WriteRawTag(26);
          output.WriteMessage(ObjectChanges);
        }
        if (ChangedVersionTag != 0) {
          // Tag 32 = (4 << 3) | 0, the varint wire type used for int32.
          output.WriteRawTag(32);
          output.WriteInt32(ChangedVersionTag);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public int CalculateSize() {
        int size = 0;
        if (objectVersionInfo_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectVersionInfo);
        }
        if (objectVersionChanges_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectVersionChanges);
        }
        if (objectChanges_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectChanges);
        }
        if (ChangedVersionTag != 0) {
          // ComputeInt32Size gives 1 byte for 0 to 127 and up to 5 for larger positive values. A
          // negative value takes 10 bytes because it is sign-extended as a 64-bit varint. For
          // example, 300 adds 1 + 2 = 3 bytes.
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChangedVersionTag);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public void MergeFrom(ObjectChangedData other) {
        if (other == null) {
          return;
        }
        if (other.objectVersionInfo_ != null) {
          if (objectVersionInfo_ == null) {
            ObjectVersionInfo = new global::CyviRel.BasicDocVerInfo();
          }
          ObjectVersionInfo.MergeFrom(other.ObjectVersionInfo);
        }
        // The two change sets merge independently, and each gets its own empty target if this
        // message lacks one.
        if (other.objectVersionChanges_ != null) {
          if (objectVersionChanges_ == null) {
            ObjectVersionChanges = new global::CyviRel.OBJECTCHANGES();
          }
          ObjectVersionChanges.MergeFrom(other.ObjectVersionChanges);
        }
        if (other.objectChanges_ != null) {
          if (objectChanges_ == null) {
            ObjectChanges = new global::CyviRel.OBJECTCHANGES();
          }
          ObjectChanges.MergeFrom(other.ObjectChanges);
        }
        // A zero tag in the source cannot reset a non-zero tag here, for the same reason the name
        // field elsewhere cannot be cleared by merging.
        if (other.ChangedVersionTag != 0) {
          ChangedVersionTag = other.ChangedVersionTag;
        }
        // Unknown fields from both sides are combined, so merging several parsed fragments keeps
        // every unrecognised field.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public void MergeFrom(pb::CodedInputStream input) {
        input.ReadRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 ends a group; returning here leaves the caller to close it.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 10: {
              if (objectVersionInfo_ == null) {
                ObjectVersionInfo = new global::CyviRel.BasicDocVerInfo();
              }
              input.ReadMessage(ObjectVersionInfo);
              break;
            }
            case 18: {
              // Reusing an existing instance means repeated field 2 entries merge, and the same
              // holds for field 3 just below.
              if (objectVersionChanges_ == null) {
                ObjectVersionChanges = new global::CyviRel.OBJECTCHANGES();
              }
              input.ReadMessage(ObjectVersionChanges);
              break;
            }
            case 26: {
              if (objectChanges_ == null) {
                ObjectChanges = new global::CyviRel.OBJECTCHANGES();
              }
              input.ReadMessage(ObjectChanges);
              break;
            }
            case 32: {
              // ReadInt32 keeps the low 32 bits of the varint, so the 10-byte form of a negative
              // value round-trips to the original number.
              ChangedVersionTag = input.ReadInt32();
              break;
            }
        }
        }
      }
    }

    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed partial class RolledBackData : pb::IMessage<RolledBackData>
    , pb::IMessage
    , pb::IBufferMessage
    {
      /// <summary>
      /// The parser factory creates a new RolledBackData for each parse.
      /// </summary>
      private static readonly pb::MessageParser<RolledBackData> _parser = new pb::MessageParser<RolledBackData>(() => new RolledBackData());
      private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public static pb::MessageParser<RolledBackData> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        // Index 3 in the parent's nested-type list, tied to the schema's declaration order.
        get { return global::CyviRel.EventTypeSpecificDataUnion.Descriptor.NestedTypes[3]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public RolledBackData() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public RolledBackData(RolledBackData other) : this() {
        // The version info is cloned; the rollback version is a plain int copy.
        objectVersionInfo_ = other.objectVersionInfo_ != null ? other.objectVersionInfo_.Clone() : null;
        rollbackVersion_ = other.rollbackVersion_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public RolledBackData Clone() {
        return new RolledBackData(this);
      }

      /// <summary>Field number for the "objectVersionInfo" field.</summary>
      public const int ObjectVersionInfoFieldNumber = 1;
      private BasicDocVerInfo objectVersionInfo_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public BasicDocVerInfo ObjectVersionInfo {
        get { return objectVersionInfo_; }
        set {
          objectVersionInfo_ = value;
        }
      }

      /// <summary>Field number for the "rollbackVersion" field.</summary>
      public const int RollbackVersionFieldNumber = 2;
      /// <summary>
      /// The same zero-as-absent rule as the change tag applies: a RollbackVersion of 0 is not
      /// serialised.
      /// </summary>
      private int rollbackVersion_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public int RollbackVersion {
        get { return rollbackVersion_; }
        set {
          rollbackVersion_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public override bool Equals(object other) {
        return Equals(other as RolledBackData);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public bool Equals(RolledBackData other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (!object.Equals(ObjectVersionInfo, other.ObjectVersionInfo)) return false;
        // Scalar fields are compared by value after the sub-message check.
        if (RollbackVersion != other.RollbackVersion) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public override int GetHashCode() {
        int hash = 1;
        if (objectVersionInfo_ != null) hash ^= ObjectVersionInfo.GetHashCode();
        // Zero is left out of the hash, matching the writer, which leaves it out of the output.
        if (RollbackVersion != 0) hash ^= RollbackVersion.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public void WriteTo(pb::CodedOutputStream output) {
        output.WriteRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        if (objectVersionInfo_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(ObjectVersionInfo);
        }
        if (RollbackVersion != 0) {
          // Tag 16 = (2 << 3) | 0, a varint. Here field 2 is an integer, unlike FileAccessedData,
          // where field 2 is length-delimited with tag 18.
          output.WriteRawTag(16);
          output.WriteInt32(RollbackVersion);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public int CalculateSize() {
        int size = 0;
        if (objectVersionInfo_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectVersionInfo);
        }
        if (RollbackVersion != 0) {
          // For example, RollbackVersion = 5 adds 1 + 1 = 2 bytes, while -1 adds 1 + 10 = 11.
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(RollbackVersion);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public void MergeFrom(RolledBackData other) {
        if (other == null) {
          return;
        }
        if (other.objectVersionInfo_ != null) {
          if (objectVersionInfo_ == null) {
            ObjectVersionInfo = new global::CyviRel.BasicDocVerInfo();
          }
          ObjectVersionInfo.MergeFrom(other.ObjectVersionInfo);
        }
        // Only a non-zero source value overwrites, so merging cannot reset a version number to 0.
        if (other.RollbackVersion != 0) {
          RollbackVersion = other.RollbackVersion;
        }
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public void MergeFrom(pb::CodedInputStream input) {
        input.ReadRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 ends a group; the loop stops without reading further.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
            default:
              // For example, field 2 arriving length-delimited as tag 18 lands here rather than in
              // RollbackVersion, and is written back unchanged.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 10: {
              if (objectVersionInfo_ == null) {
                ObjectVersionInfo = new global::CyviRel.BasicDocVerInfo();
              }
              input.ReadMessage(ObjectVersionInfo);
              break;
            }
            case 16: {
              // A repeated field 2 overwrites, so the last version read wins.
              RollbackVersion = input.ReadInt32();
              break;
            }
        }
        }
      }
    }

    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed partial class LoggedInData : pb::IMessage<LoggedInData>
    , pb::IMessage
    , pb::IBufferMessage
    {
      /// <summary>
      /// Holds fields that this message does not recognise, so they can be written back out with
      /// the known ones.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;

      /// <summary>Field number for the "serverAccess" field.</summary>
      public const int ServerAccessFieldNumber = 1;
      private global::CyviRel.ServerAccess serverAccess_;

      /// <summary>Field number for the "vaultAccess" field.</summary>
      public const int VaultAccessFieldNumber = 2;
      private global::CyviRel.VaultAccess vaultAccess_;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public static pb::MessageParser<LoggedInData> Parser { get { return _parser; } }
    }
  }
  #endregion

}
#endregion

}
#endregion Designer generated code
