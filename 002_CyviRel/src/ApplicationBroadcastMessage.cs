/*
 * Holds one broadcast record of three strings and a byte payload, and converts it to and from the
 * protobuf binary wire format. WriteTo and MergeFrom(CodedInputStream) hand off to the
 * Google.Protobuf runtime, which calls back into the explicit IBufferMessage methods that write or
 * read each tagged field. An empty value counts as unset, so it is not written, hashed, sized or
 * copied by a merge. Fields the parser does not recognise are kept in _unknownFields and written
 * back out, so they survive a parse and re-serialize round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Generated code.")]
  public sealed class ApplicationBroadcastMessage : pb::IMessage<ApplicationBroadcastMessage>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser whose factory makes a blank instance for each parse; the static Parser
    /// property exposes it.
    /// </summary>
    private static readonly pb::MessageParser<ApplicationBroadcastMessage> _parser = new pb::MessageParser<ApplicationBroadcastMessage>(() => new ApplicationBroadcastMessage());
    /// <summary>
    /// Holds tag and value pairs from the input that match no known field; it stays null until the
    /// first such field is read, which is why every use below checks for null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ApplicationBroadcastMessage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 46 selects this message from the message list of the
      // CyvirelStructsGeneratedReflection file descriptor, so it has to match this message's
      // position in that list.
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[46]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ApplicationBroadcastMessage() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ApplicationBroadcastMessage(ApplicationBroadcastMessage other) : this() {
      // Strings and ByteString values are immutable, so sharing the references still gives a copy
      // that later edits to either instance cannot affect.
      queueId_ = other.queueId_;
      broadcastMessageId_ = other.broadcastMessageId_;
      broadcastType_ = other.broadcastType_;
      broadcastData_ = other.broadcastData_;
      // The unknown-field set is cloned so the copy does not share that set with the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ApplicationBroadcastMessage Clone() {
      return new ApplicationBroadcastMessage(this);
    }

    /// <summary>Field number for the "queueId" field.</summary>
    public const int QueueIdFieldNumber = 1;
    private string queueId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string QueueId {
      get { return queueId_; }
      set {
        // Null is rejected with an ArgumentNullException; the unset state is the empty string,
        // never null, which lets the Length checks below run without null tests.
        queueId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "broadcastMessageId" field.</summary>
    public const int BroadcastMessageIdFieldNumber = 2;
    private string broadcastMessageId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string BroadcastMessageId {
      get { return broadcastMessageId_; }
      set {
        broadcastMessageId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "broadcastType" field.</summary>
    public const int BroadcastTypeFieldNumber = 3;
    private string broadcastType_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string BroadcastType {
      get { return broadcastType_; }
      set {
        broadcastType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "broadcastData" field.</summary>
    public const int BroadcastDataFieldNumber = 4;
    /// <summary>
    /// ByteString.Empty, not null, is the unset value, matching the Length checks in hashing,
    /// writing, sizing and merging.
    /// </summary>
    private pb::ByteString broadcastData_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString BroadcastData {
      get { return broadcastData_; }
      set {
        broadcastData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Any object that is not this type, including null, becomes null through the as cast and so
      // compares unequal.
      return Equals(other as ApplicationBroadcastMessage);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ApplicationBroadcastMessage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Strings compare by value, so two separately parsed messages with the same text are equal.
      if (QueueId != other.QueueId) return false;
      if (BroadcastMessageId != other.BroadcastMessageId) return false;
      if (BroadcastType != other.BroadcastType) return false;
      // ByteString's operator compares the byte contents, not the references.
      if (BroadcastData != other.BroadcastData) return false;
      // Unknown fields count too: equal known values with different unrecognised fields make the
      // messages unequal, while two null sets count as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // An empty value adds nothing to the hash, which stays consistent with Equals, since an
      // empty value equals any other empty value.
      if (QueueId.Length != 0) hash ^= QueueId.GetHashCode();
      if (BroadcastMessageId.Length != 0) hash ^= BroadcastMessageId.GetHashCode();
      if (BroadcastType.Length != 0) hash ^= BroadcastType.GetHashCode();
      if (BroadcastData.Length != 0) hash ^= BroadcastData.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The runtime builds a write context and calls InternalWriteTo below; ToByteArray sizes its
      // buffer from CalculateSize, so the two must count the same bytes.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (QueueId.Length != 0) {
        // A tag packs the field number and wire type as (field << 3) | type: 10 is (1 << 3) | 2,
        // field 1 as length-delimited, and likewise 18, 26 and 34 are fields 2, 3 and 4.
        output.WriteRawTag(10);
        output.WriteString(QueueId);
      }
      if (BroadcastMessageId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(BroadcastMessageId);
      }
      if (BroadcastType.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(BroadcastType);
      }
      if (BroadcastData.Length != 0) {
        output.WriteRawTag(34);
        output.WriteBytes(BroadcastData);
      }
      if (_unknownFields != null) {
        // Unrecognised fields are written after all known ones, so they are not lost when a
        // message is re-serialized.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each present field costs a one-byte tag plus its length prefix and content; empty fields
      // cost nothing because they are not written.
      int size = 0;
      if (QueueId.Length != 0) {
        // Field numbers below 16 fit their tag in one byte, hence the 1; ComputeStringSize counts
        // the length varint plus the UTF-8 bytes, so "abc" costs 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(QueueId);
      }
      if (BroadcastMessageId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BroadcastMessageId);
      }
      if (BroadcastType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BroadcastType);
      }
      if (BroadcastData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(BroadcastData);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ApplicationBroadcastMessage other) {
      // A null source is ignored rather than raising an exception.
      if (other == null) {
        return;
      }
      // Only non-empty source values overwrite, so a merge can set fields but never clear one back
      // to empty.
      if (other.QueueId.Length != 0) {
        QueueId = other.QueueId;
      }
      if (other.BroadcastMessageId.Length != 0) {
        BroadcastMessageId = other.BroadcastMessageId;
      }
      if (other.BroadcastType.Length != 0) {
        BroadcastType = other.BroadcastType;
      }
      if (other.BroadcastData.Length != 0) {
        BroadcastData = other.BroadcastData;
      }
      // The source's unknown fields are combined with this instance's own, and the result is
      // stored back because the set may start out null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // The runtime wraps the stream in a parse context and calls InternalMergeFrom below.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // The low three bits of a tag are the wire type; type 4 marks the end of an enclosing
        // group, where this message's data stops.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Any tag not listed, including a known field number sent with another wire type, is
            // kept as an unknown field instead of causing a failure.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If a field occurs more than once in the input, the last value read wins.
            QueueId = input.ReadString();
            break;
          }
          case 18: {
            BroadcastMessageId = input.ReadString();
            break;
          }
          case 26: {
            BroadcastType = input.ReadString();
            break;
          }
          case 34: {
            BroadcastData = input.ReadBytes();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
