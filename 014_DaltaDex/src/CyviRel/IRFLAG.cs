/*
 * Holds four true/false switches as a protocol buffers message and converts it to and from the
 * binary wire format. Each switch is a private field behind a property. The serializer, size
 * calculation, equality, hashing and both merge paths all treat false as unset, so a false switch
 * is never written and never overwrites anything on merge. Field numbers 1 to 4 map to wire tags
 * 8, 16, 24 and 32. Any other tag read from input is kept in _unknownFields and written back out
 * after the known fields.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

#region Designer generated code

namespace CyviRel {

  public sealed partial class IRFLAG : pb::IMessage<IRFLAG>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser that builds each result with the parameterless constructor, so OnConstruction
    /// runs for parsed messages too.
    /// </summary>
    private static readonly pb::MessageParser<IRFLAG> _parser = new pb::MessageParser<IRFLAG>(() => new IRFLAG());
    /// <summary>
    /// Tags that match none of the four known fields, kept as read; stays null until such a tag is
    /// parsed, merged or copied in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "all" field.</summary>
    public const int AllFieldNumber = 1;
    /// <summary>
    /// Backing value for field 1; false is the default and counts as unset on the wire.
    /// </summary>
    private bool all_;

    /// <summary>Field number for the "AcceptModifications" field.</summary>
    public const int AcceptModificationsFieldNumber = 2;
    private bool acceptModifications_;

    /// <summary>Field number for the "AcceptDestructions" field.</summary>
    public const int AcceptDestructionsFieldNumber = 3;
    private bool acceptDestructions_;

    /// <summary>Field number for the "AcceptAclModifications" field.</summary>
    public const int AcceptAclModificationsFieldNumber = 4;
    private bool acceptAclModifications_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<IRFLAG> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this message's descriptor by its position in the shared reflection descriptor's
      // message list, so that position has to stay in step with the order of messages there.
      get { return global::CyviRel.CyvirelEnumsGeneratedReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public IRFLAG() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public IRFLAG(IRFLAG other) : this() {
      // Copies every known field and clones the unknown set, so later merges into either message
      // don't touch the other's unknown fields.
      all_ = other.all_;
      acceptModifications_ = other.acceptModifications_;
      acceptDestructions_ = other.acceptDestructions_;
      acceptAclModifications_ = other.acceptAclModifications_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public IRFLAG Clone() {
      return new IRFLAG(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool All {
      get { return all_; }
      set {
        all_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool AcceptModifications {
      get { return acceptModifications_; }
      set {
        acceptModifications_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool AcceptDestructions {
      get { return acceptDestructions_; }
      set {
        acceptDestructions_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool AcceptAclModifications {
      get { return acceptAclModifications_; }
      set {
        acceptAclModifications_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // An argument that is not an IRFLAG becomes null through the as cast, so it compares
      // unequal.
      return Equals(other as IRFLAG);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(IRFLAG other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the four switches in field order, then the unknown fields, so two messages with
      // the same switches but different unknown tags are not equal.
      if (All != other.All) return false;
      if (AcceptModifications != other.AcceptModifications) return false;
      if (AcceptDestructions != other.AcceptDestructions) return false;
      if (AcceptAclModifications != other.AcceptAclModifications) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the switches that are true, matching the rule that false is
      // unset; for example, with only All true the result is 1 ^ true.GetHashCode(), which is 1 ^
      // 1 = 0.
      int hash = 1;
      if (All != false) hash ^= All.GetHashCode();
      if (AcceptModifications != false) hash ^= AcceptModifications.GetHashCode();
      if (AcceptDestructions != false) hash ^= AcceptDestructions.GetHashCode();
      if (AcceptAclModifications != false) hash ^= AcceptAclModifications.GetHashCode();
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
      // Hands this message to the stream, which writes it through InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each true switch is written as a one-byte tag (field number shifted left three bits, with
      // wire type 0) followed by the bool as a varint; false switches produce no bytes at all.
      if (All != false) {
        output.WriteRawTag(8);
        output.WriteBool(All);
      }
      if (AcceptModifications != false) {
        output.WriteRawTag(16);
        output.WriteBool(AcceptModifications);
      }
      if (AcceptDestructions != false) {
        output.WriteRawTag(24);
        output.WriteBool(AcceptDestructions);
      }
      if (AcceptAclModifications != false) {
        output.WriteRawTag(32);
        output.WriteBool(AcceptAclModifications);
      }
      // Unknown fields are written last, after the known ones.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (All != false) {
        // One byte for the tag and one for the bool varint; with all four switches true the
        // message is 8 bytes plus any unknown fields.
        size += 1 + 1;
      }
      if (AcceptModifications != false) {
        size += 1 + 1;
      }
      if (AcceptDestructions != false) {
        size += 1 + 1;
      }
      if (AcceptAclModifications != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(IRFLAG other) {
      // A null source leaves this message as it is.
      if (other == null) {
        return;
      }
      // Only true values are copied, so merging cannot turn a switch that is already true back to
      // false.
      if (other.All != false) {
        All = other.All;
      }
      if (other.AcceptModifications != false) {
        AcceptModifications = other.AcceptModifications;
      }
      if (other.AcceptDestructions != false) {
        AcceptDestructions = other.AcceptDestructions;
      }
      if (other.AcceptAclModifications != false) {
        AcceptAclModifications = other.AcceptAclModifications;
      }
      // Unknown fields from the source are added to this message's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of the input; when a tag repeats, the last
      // value read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognized tags are preserved here instead of being dropped, and this includes
            // known field numbers sent with a different wire type, whose tags differ from 8, 16,
            // 24 and 32.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            All = input.ReadBool();
            break;
          }
          case 16: {
            AcceptModifications = input.ReadBool();
            break;
          }
          case 24: {
            AcceptDestructions = input.ReadBool();
            break;
          }
          case 32: {
            AcceptAclModifications = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
