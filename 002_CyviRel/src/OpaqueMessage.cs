#pragma warning disable 1591
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace CyviRel {

  /// <summary>
  /// Base of the protocol messages that the code only names or passes on, without reading a field:
  /// each keeps every field it receives as an unknown field and writes it back unchanged, so the
  /// message still travels whole. A message whose fields a job reads has its own generated class.
  /// </summary>
  public abstract class OpaqueMessage<T> : pb::IMessage<T>, pb::IBufferMessage where T : OpaqueMessage<T>, new() {
    private static readonly pb::MessageParser<T> _parser = new pb::MessageParser<T>(() => new T());
    private pb::UnknownFieldSet _unknownFields;

    public static pb::MessageParser<T> Parser { get { return _parser; } }

    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return null; } }

    public T Clone() {
      var clone = new T();
      clone._unknownFields = pb::UnknownFieldSet.Clone(_unknownFields);
      return clone;
    }

    public override bool Equals(object other) {
      return Equals(other as T);
    }

    public bool Equals(T other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      return _unknownFields != null ? _unknownFields.GetHashCode() : 0;
    }

    public void MergeFrom(T other) {
      if (other != null) {
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      while (input.ReadTag() != 0) {
        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      return _unknownFields != null ? _unknownFields.CalculateSize() : 0;
    }
  }
}
