/*
 * Carries a list of PropertyValueSuggestion messages as its only known field, and converts it to
 * and from the protocol buffer wire format. WriteTo and MergeFrom(CodedInputStream) hand off to
 * the library, which calls back into InternalWriteTo and InternalMergeFrom. CalculateSize has to
 * match exactly what InternalWriteTo writes. Unrecognised fields read from the wire are kept in
 * _unknownFields and written back after the list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #pragma warning disable 1591, 0612, 3021
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class AutomaticMetadataResult : pb::IMessage<AutomaticMetadataResult>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory makes an empty message, which parsing then fills through
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<AutomaticMetadataResult> _parser = new pb::MessageParser<AutomaticMetadataResult>(() => new AutomaticMetadataResult());
    /// <summary>
    /// Null until a field with an unhandled tag is read or merged in; every use checks for null or
    /// goes through helpers that accept it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<AutomaticMetadataResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is taken by position from the message type list of the shared reflection
      // descriptor.
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[75]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AutomaticMetadataResult() {
      // The list is already created by its initialiser, so the constructor only runs the partial
      // hook.
      OnConstruction();
    }

    /// <summary>
    /// Partial method hook; if no part of the class gives it a body, the call in the constructor
    /// compiles to nothing.
    /// </summary>
    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AutomaticMetadataResult(AutomaticMetadataResult other) : this() {
      // Clones the list so the copy and the source never share it; unknown fields are copied the
      // same way.
      propertyValueSuggestions_ = other.propertyValueSuggestions_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AutomaticMetadataResult Clone() {
      return new AutomaticMetadataResult(this);
    }

    /// <summary>Field number for the "propertyValueSuggestions" field.</summary>
    public const int PropertyValueSuggestionsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2. Each suggestion is written as its own tag, length prefix
    /// and message bytes, and an empty list writes nothing.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.PropertyValueSuggestion> _repeated_propertyValueSuggestions_codec
        = pb::FieldCodec.ForMessage(10, global::CyviRel.PropertyValueSuggestion.Parser);
    /// <summary>
    /// Readonly and created here, so the list is never null and callers fill it through
    /// PropertyValueSuggestions rather than assigning a new one.
    /// </summary>
    private readonly pbc::RepeatedField<global::CyviRel.PropertyValueSuggestion> propertyValueSuggestions_ = new pbc::RepeatedField<global::CyviRel.PropertyValueSuggestion>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.PropertyValueSuggestion> PropertyValueSuggestions {
      get { return propertyValueSuggestions_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The as cast turns an object of any other type into null, and the typed overload answers
      // null with false.
      return Equals(other as AutomaticMetadataResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(AutomaticMetadataResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // List equality goes element by element in order, so the same suggestions in a different
      // order make two messages unequal. Unknown fields must match as well.
      if(!propertyValueSuggestions_.Equals(other.propertyValueSuggestions_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // The list hash is always folded in, even for an empty list; unknown fields are folded in
      // only when some were read.
      hash ^= propertyValueSuggestions_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON for debugging; the DebuggerDisplay attribute shows this text
      // in the debugger.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Delegates to the library, which calls back into InternalWriteTo.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // The list is written first and any unknown fields after it, so unrecognised data
      // round-trips behind the known field.
      propertyValueSuggestions_.WriteTo(ref output, _repeated_propertyValueSuggestions_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Mirrors InternalWriteTo: each suggestion costs one tag byte, its length prefix and its
      // message size, and unknown fields add their own size on top.
      int size = 0;
      size += propertyValueSuggestions_.CalculateSize(_repeated_propertyValueSuggestions_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(AutomaticMetadataResult other) {
      if (other == null) {
        return;
      }
      // Appends the other message's suggestions after the existing ones; nothing is replaced or
      // deduplicated. A null argument returns early and changes nothing.
      propertyValueSuggestions_.Add(other.propertyValueSuggestions_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Values from the stream are appended to the current list rather than replacing it.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the enclosing length-limited message,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
      switch(tag) {
          default:
            // Any tag other than 10 lands in the unknown field set, including field 1 sent with a
            // different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each occurrence of tag 10 appends one parsed suggestion, so records spread across
            // the input end up in one list in arrival order.
            propertyValueSuggestions_.AddEntriesFrom(ref input, _repeated_propertyValueSuggestions_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
