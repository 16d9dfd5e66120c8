/*
 * Carries client settings as a protocol buffers message: a nested theme configuration message, a
 * session timeout in seconds, a list of DNS names, and any unknown fields kept from parsing.
 * InternalWriteTo and CalculateSize must agree byte for byte. Both skip a null theme and a zero
 * timeout, while the list is written entry by entry and costs nothing when empty. The copy
 * constructor deep-copies the nested message and the list, whereas MergeFrom merges into the
 * existing nested message and appends list entries rather than replacing them. Parsing reads tags
 * 10, 16 and 26 and routes every other tag into the unknown field set.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

#region Designer generated code

namespace CyviRel {

  /// <summary>
  /// Data structure for the client settings.
  /// </summary>
  public sealed partial class ClientSettings : pb::IMessage<ClientSettings>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser that constructs each result through the parameterless constructor before
    /// reading into it.
    /// </summary>
    private static readonly pb::MessageParser<ClientSettings> _parser = new pb::MessageParser<ClientSettings>(() => new ClientSettings());
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "ThemeConfiguration" field.</summary>
    public const int ThemeConfigurationFieldNumber = 1;
    /// <summary>
    /// Nested message for field 1; null means absent, while a non-null but empty instance is still
    /// written, as a zero-length entry.
    /// </summary>
    private global::CyviRel.ThemeConfiguration themeConfiguration_;

    /// <summary>Field number for the "ClientSessionTimeoutInSeconds" field.</summary>
    public const int ClientSessionTimeoutInSecondsFieldNumber = 2;
    /// <summary>
    /// Field 2; zero is the default and is neither written nor merged.
    /// </summary>
    private uint clientSessionTimeoutInSeconds_;

    /// <summary>Field number for the "DnsOfVaultsForWeb" field.</summary>
    public const int DnsOfVaultsForWebFieldNumber = 3;
    /// <summary>
    /// Codec for field 3: tag 26 is field number 3 shifted left three bits plus wire type 2
    /// (length-delimited), so each string gets its own tag and length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_dnsOfVaultsForWeb_codec
        = pb::FieldCodec.ForString(26);
    /// <summary>
    /// Created once and replaced only in the copy constructor; callers change it in place through
    /// the getter-only DnsOfVaultsForWeb property.
    /// </summary>
    private readonly pbc::RepeatedField<string> dnsOfVaultsForWeb_ = new pbc::RepeatedField<string>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ClientSettings> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Picks the descriptor by its position in the shared reflection descriptor's message list,
      // so that position must match the order of messages there.
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[70]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClientSettings() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClientSettings(ClientSettings other) : this() {
      // The theme is cloned, not shared, so editing the copy's theme leaves the source alone; a
      // null theme stays null.
      themeConfiguration_ = other.themeConfiguration_ != null ? other.themeConfiguration_.Clone() : null;
      clientSessionTimeoutInSeconds_ = other.clientSessionTimeoutInSeconds_;
      // Clone gives the copy its own list, replacing the empty one the field initializer created.
      dnsOfVaultsForWeb_ = other.dnsOfVaultsForWeb_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClientSettings Clone() {
      return new ClientSettings(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ThemeConfiguration ThemeConfiguration {
      get { return themeConfiguration_; }
      set {
        themeConfiguration_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint ClientSessionTimeoutInSeconds {
      get { return clientSessionTimeoutInSeconds_; }
      set {
        clientSessionTimeoutInSeconds_ = value;
      }
    }

    /// <summary>
    /// List of DNS names of vaults for web access.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> DnsOfVaultsForWeb {
      get { return dnsOfVaultsForWeb_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ClientSettings);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ClientSettings other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles either theme being null and otherwise defers to the theme's own
      // Equals.
      if (!object.Equals(ThemeConfiguration, other.ThemeConfiguration)) return false;
      if (ClientSessionTimeoutInSeconds != other.ClientSessionTimeoutInSeconds) return false;
      // List equality is element by element in order, so the same names in a different order make
      // the messages unequal.
      if(!dnsOfVaultsForWeb_.Equals(other.dnsOfVaultsForWeb_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // The list is hashed even when empty, while the theme and timeout contribute only when set,
      // keeping the hash consistent with Equals.
      if (themeConfiguration_ != null) hash ^= ThemeConfiguration.GetHashCode();
      if (ClientSessionTimeoutInSeconds != 0) hash ^= ClientSessionTimeoutInSeconds.GetHashCode();
      hash ^= dnsOfVaultsForWeb_.GetHashCode();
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
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // A theme is written as tag 10, then its length, then its bytes.
      if (themeConfiguration_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ThemeConfiguration);
      }
      if (ClientSessionTimeoutInSeconds != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(ClientSessionTimeoutInSeconds);
      }
      // Writes each string as tag 26, a length and its UTF-8 bytes; an empty list writes nothing.
      dnsOfVaultsForWeb_.WriteTo(ref output, _repeated_dnsOfVaultsForWeb_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (themeConfiguration_ != null) {
        // One tag byte plus the nested message size, which includes its length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ThemeConfiguration);
      }
      if (ClientSessionTimeoutInSeconds != 0) {
        // A timeout of 300 needs a two-byte varint because it exceeds 127, so this adds 3 bytes
        // including the tag.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ClientSessionTimeoutInSeconds);
      }
      size += dnsOfVaultsForWeb_.CalculateSize(_repeated_dnsOfVaultsForWeb_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ClientSettings other) {
      if (other == null) {
        return;
      }
      if (other.themeConfiguration_ != null) {
        // An existing theme is merged into rather than replaced; a new one is created first only
        // when this message has none.
        if (themeConfiguration_ == null) {
          ThemeConfiguration = new global::CyviRel.ThemeConfiguration();
        }
        ThemeConfiguration.MergeFrom(other.ThemeConfiguration);
      }
      if (other.ClientSessionTimeoutInSeconds != 0) {
        ClientSessionTimeoutInSeconds = other.ClientSessionTimeoutInSeconds;
      }
      // Entries are appended, so merging the same source twice leaves each of its names in the
      // list twice.
      dnsOfVaultsForWeb_.Add(other.dnsOfVaultsForWeb_);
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
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated tag 10 in the input merges into the theme already read instead of
            // starting a new one.
            if (themeConfiguration_ == null) {
              ThemeConfiguration = new global::CyviRel.ThemeConfiguration();
            }
            input.ReadMessage(ThemeConfiguration);
            break;
          }
          case 16: {
            // Later occurrences overwrite earlier ones, and an explicit zero read here does reset
            // the timeout.
            ClientSessionTimeoutInSeconds = input.ReadUInt32();
            break;
          }
          case 26: {
            // Each tag 26 adds one string to the end of the list, keeping input order.
            dnsOfVaultsForWeb_.AddEntriesFrom(ref input, _repeated_dnsOfVaultsForWeb_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
