/*
 * Defines three protobuf message classes: an admin response holding three repeated lists (views,
 * user accounts, common views), and a request/response pair in which the request carries a views
 * version and the response carries a server version plus an optional ViewsOrDeltaEx. Each class
 * works the same way: WriteTo and MergeFrom(CodedInputStream) hand off to the buffer-based
 * InternalWriteTo and InternalMergeFrom, which handle fields by wire tag. Fields with unrecognized
 * tags are kept in _unknownFields, so they are written back out unchanged. CalculateSize must
 * match the bytes InternalWriteTo produces, because parents use it as the length prefix for nested
 * messages.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

[global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
public sealed class GetViewsAndUsersAdminResponse : pb::IMessage<GetViewsAndUsersAdminResponse>, global::System.IEquatable<GetViewsAndUsersAdminResponse>, pb::IDeepCloneable<GetViewsAndUsersAdminResponse>, pb::IBufferMessage {
  /// <summary>
  /// The factory creates an empty instance, and parsing then fills it through InternalMergeFrom.
  /// The parser is static, so every read shares one instance.
  /// </summary>
  private static readonly pb::MessageParser<GetViewsAndUsersAdminResponse> _parser = new pb::MessageParser<GetViewsAndUsersAdminResponse>(() => new GetViewsAndUsersAdminResponse());
  /// <summary>
  /// Holds fields whose tags InternalMergeFrom does not recognize. It stays null until the first
  /// such field arrives, so every writer, sizer and hasher checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<GetViewsAndUsersAdminResponse> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Looks up this type's descriptor by its position in the reflection class's message list. The
    // index must match that list's order, because reflection and JSON formatting rely on it.
    get { return CyvirelInterfacesTypesGenerated4Reflection.Descriptor.MessageTypes[32]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  /// <summary>
  /// The lists are readonly and created up front, so the properties never return null. There are no
  /// setters, so callers change the lists in place.
  /// </summary>
  private readonly pbc::RepeatedField<global::CyviRel.View> userDefinedViews_ = new pbc::RepeatedField<global::CyviRel.View>();
  private readonly pbc::RepeatedField<global::CyviRel.UserAccount> userAccounts_ = new pbc::RepeatedField<global::CyviRel.UserAccount>();
  private readonly pbc::RepeatedField<global::CyviRel.View> uCommonViews_ = new pbc::RepeatedField<global::CyviRel.View>();
  public GetViewsAndUsersAdminResponse() {
  }

  /// <summary>
  /// Makes a deep copy. RepeatedField.Clone clones message elements, so editing the copy's lists or
  /// the views inside them leaves the source unchanged.
  /// </summary>
  public GetViewsAndUsersAdminResponse(GetViewsAndUsersAdminResponse other) : this() {
    userDefinedViews_ = other.userDefinedViews_.Clone();
    userAccounts_ = other.userAccounts_.Clone();
    uCommonViews_ = other.uCommonViews_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }
  public GetViewsAndUsersAdminResponse Clone() {
    return new GetViewsAndUsersAdminResponse(this);
  }
  public const int UserDefinedViewsFieldNumber = 1;
  public pbc::RepeatedField<global::CyviRel.View> UserDefinedViews {
    get { return userDefinedViews_; }
  }

  public const int UserAccountsFieldNumber = 2;
  public pbc::RepeatedField<global::CyviRel.UserAccount> UserAccounts {
    get { return userAccounts_; }
  }

  public const int UCommonViewsFieldNumber = 3;
  public pbc::RepeatedField<global::CyviRel.View> UCommonViews {
    get { return uCommonViews_; }
  }
  public override bool Equals(object other) {
    return Equals(other as GetViewsAndUsersAdminResponse);
  }
  public bool Equals(GetViewsAndUsersAdminResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares count and elements in order, so the same views in a
    // different order make two messages unequal.
    if(!userDefinedViews_.Equals(other.userDefinedViews_)) return false;
    if(!userAccounts_.Equals(other.userAccounts_)) return false;
    if(!uCommonViews_.Equals(other.uCommonViews_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Both view lists have the same type, so swapping their contents gives the same XOR hash. The
    // messages still compare unequal in Equals.
    hash ^= userDefinedViews_.GetHashCode();
    hash ^= userAccounts_.GetHashCode();
    hash ^= uCommonViews_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in the order 1, 2, 3, with unknown fields last. An empty list writes
    // nothing, and each element is written as its codec's tag, then a length varint, then the
    // body.
    userDefinedViews_.WriteTo(ref output, _repeated_userDefinedViews_codec);
    userAccounts_.WriteTo(ref output, _repeated_userAccounts_codec);
    uCommonViews_.WriteTo(ref output, _repeated_uCommonViews_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Each element adds its tag byte, its length varint and its body size. For example, one view
    // with a 5-byte body adds 1 + 1 + 5 = 7.
    size += userDefinedViews_.CalculateSize(_repeated_userDefinedViews_codec);
    size += userAccounts_.CalculateSize(_repeated_userAccounts_codec);
    size += uCommonViews_.CalculateSize(_repeated_uCommonViews_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(GetViewsAndUsersAdminResponse other) {
    if (other == null) {
      return;
    }
    // Lists are appended, not replaced. Merging a message with three views into one with two views
    // leaves five.
    userDefinedViews_.Add(other.userDefinedViews_);
    userAccounts_.Add(other.userAccounts_);
    uCommonViews_.Add(other.uCommonViews_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // A tag of 0 means the input is used up. Otherwise the switch matches the whole tag, which is
    // the field number shifted left by 3, combined by OR with the wire type.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any other tag is stored rather than rejected. This includes a known field number with
          // an unexpected wire type, such as 8 for field 1 as a varint.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // 10 is field 1 with wire type 2 (1 << 3 | 2). Each occurrence adds one View, so entries
        // add up across the stream.
        case 10: {
          userDefinedViews_.AddEntriesFrom(ref input, _repeated_userDefinedViews_codec);
          break;
        }
        // 18 is field 2 with wire type 2; 26 below is field 3 the same way.
        case 18: {
          userAccounts_.AddEntriesFrom(ref input, _repeated_userAccounts_codec);
          break;
        }
        case 26: {
          uCommonViews_.AddEntriesFrom(ref input, _repeated_uCommonViews_codec);
          break;
        }
      }
    }
  }
  /// <summary>
  /// Each codec holds its field's wire tag and the element parser. Writing, sizing and parsing all
  /// use the same codec, so these tags must match the case labels above.
  /// </summary>
  private static readonly pb::FieldCodec<global::CyviRel.View> _repeated_userDefinedViews_codec
      = pb::FieldCodec.ForMessage(10, global::CyviRel.View.Parser);
  private static readonly pb::FieldCodec<global::CyviRel.UserAccount> _repeated_userAccounts_codec
      = pb::FieldCodec.ForMessage(18, global::CyviRel.UserAccount.Parser);
  private static readonly pb::FieldCodec<global::CyviRel.View> _repeated_uCommonViews_codec
      = pb::FieldCodec.ForMessage(26, global::CyviRel.View.Parser);
}

[global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
public sealed class GetViewsOrDeltaRequest : pb::IMessage<GetViewsOrDeltaRequest>, global::System.IEquatable<GetViewsOrDeltaRequest>, pb::IDeepCloneable<GetViewsOrDeltaRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<GetViewsOrDeltaRequest> _parser = new pb::MessageParser<GetViewsOrDeltaRequest>(() => new GetViewsOrDeltaRequest());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<GetViewsOrDeltaRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return CyvirelInterfacesTypesGenerated4Reflection.Descriptor.MessageTypes[33]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  public GetViewsOrDeltaRequest() {
  }

  public GetViewsOrDeltaRequest(GetViewsOrDeltaRequest other) : this() {
    callersCurrentViewsVersion_ = other.callersCurrentViewsVersion_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }
  public GetViewsOrDeltaRequest Clone() {
    return new GetViewsOrDeltaRequest(this);
  }
  public const int CallersCurrentViewsVersionFieldNumber = 1;
  /// <summary>
  /// A proto3 scalar whose default is 0. Zero is never written, so a reader cannot tell 0 apart
  /// from an unset value.
  /// </summary>
  private long callersCurrentViewsVersion_;
  public long CallersCurrentViewsVersion {
    get { return callersCurrentViewsVersion_; }
    set {
      callersCurrentViewsVersion_ = value;
    }
  }
  public override bool Equals(object other) {
    return Equals(other as GetViewsOrDeltaRequest);
  }
  public bool Equals(GetViewsOrDeltaRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CallersCurrentViewsVersion != other.CallersCurrentViewsVersion) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Zero is skipped, so an unset version adds nothing to the hash, just as it adds nothing to
    // the output.
    if (CallersCurrentViewsVersion != 0L) hash ^= CallersCurrentViewsVersion.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (CallersCurrentViewsVersion != 0L) {
      // Tag 8 is field 1 with varint wire type 0. A negative int64 is encoded as a 10-byte varint.
      output.WriteRawTag(8);
      output.WriteInt64(CallersCurrentViewsVersion);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (CallersCurrentViewsVersion != 0L) {
      // One byte for the tag plus the varint length. For example, version 300 takes 2 varint
      // bytes, so the size is 3.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(CallersCurrentViewsVersion);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(GetViewsOrDeltaRequest other) {
    if (other == null) {
      return;
    }
    // Zero means unset here, so merging from a message whose version is 0 keeps this side's
    // nonzero version.
    if (other.CallersCurrentViewsVersion != 0L) {
      CallersCurrentViewsVersion = other.CallersCurrentViewsVersion;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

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
          // If field 1 appears more than once in the stream, the last value wins.
          CallersCurrentViewsVersion = input.ReadInt64();
          break;
        }
      }
    }
  }
}

[global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
public sealed class GetViewsOrDeltaResponse : pb::IMessage<GetViewsOrDeltaResponse>, global::System.IEquatable<GetViewsOrDeltaResponse>, pb::IDeepCloneable<GetViewsOrDeltaResponse>, pb::IBufferMessage {
  private static readonly pb::MessageParser<GetViewsOrDeltaResponse> _parser = new pb::MessageParser<GetViewsOrDeltaResponse>(() => new GetViewsOrDeltaResponse());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<GetViewsOrDeltaResponse> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return CyvirelInterfacesTypesGenerated4Reflection.Descriptor.MessageTypes[34]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  public GetViewsOrDeltaResponse() {
  }

  public GetViewsOrDeltaResponse(GetViewsOrDeltaResponse other) : this() {
    currentViewsVersionOnServer_ = other.currentViewsVersionOnServer_;
    // The nested message is deep-cloned when present, and a null stays null.
    viewsOrDelta_ = other.viewsOrDelta_ != null ? other.viewsOrDelta_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }
  public GetViewsOrDeltaResponse Clone() {
    return new GetViewsOrDeltaResponse(this);
  }
  public const int CurrentViewsVersionOnServerFieldNumber = 1;
  private long currentViewsVersionOnServer_;
  public long CurrentViewsVersionOnServer {
    get { return currentViewsVersionOnServer_; }
    set {
      currentViewsVersionOnServer_ = value;
    }
  }

  public const int ViewsOrDeltaFieldNumber = 2;
  /// <summary>
  /// For this message field, null means absent. Presence is tracked by null rather than by a
  /// default value, so an empty ViewsOrDeltaEx is still written as tag 18 followed by length 0.
  /// </summary>
  private global::CyviRel.ViewsOrDeltaEx viewsOrDelta_;
  public global::CyviRel.ViewsOrDeltaEx ViewsOrDelta {
    get { return viewsOrDelta_; }
    set {
      viewsOrDelta_ = value;
    }
  }
  public override bool Equals(object other) {
    return Equals(other as GetViewsOrDeltaResponse);
  }
  public bool Equals(GetViewsOrDeltaResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CurrentViewsVersionOnServer != other.CurrentViewsVersionOnServer) return false;
    // object.Equals handles the cases where both or one of the values is null before it calls
    // ViewsOrDeltaEx.Equals.
    if (!object.Equals(ViewsOrDelta, other.ViewsOrDelta)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (CurrentViewsVersionOnServer != 0L) hash ^= CurrentViewsVersionOnServer.GetHashCode();
    if (viewsOrDelta_ != null) hash ^= ViewsOrDelta.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (CurrentViewsVersionOnServer != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(CurrentViewsVersionOnServer);
    }
    if (viewsOrDelta_ != null) {
      // Tag 18 is field 2 with wire type 2. WriteMessage writes the nested size as a varint, then
      // the body.
      output.WriteRawTag(18);
      output.WriteMessage(ViewsOrDelta);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (CurrentViewsVersionOnServer != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(CurrentViewsVersionOnServer);
    }
    if (viewsOrDelta_ != null) {
      // ComputeMessageSize counts the length prefix plus the nested CalculateSize result, so that
      // nested result must be exact.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ViewsOrDelta);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(GetViewsOrDeltaResponse other) {
    if (other == null) {
      return;
    }
    if (other.CurrentViewsVersionOnServer != 0L) {
      CurrentViewsVersionOnServer = other.CurrentViewsVersionOnServer;
    }
    if (other.viewsOrDelta_ != null) {
      // The nested message is created only if this side has none. The other side's fields are then
      // merged into it, so fields set only on this side are kept.
      if (viewsOrDelta_ == null) {
        ViewsOrDelta = new global::CyviRel.ViewsOrDeltaEx();
      }
      ViewsOrDelta.MergeFrom(other.ViewsOrDelta);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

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
          CurrentViewsVersionOnServer = input.ReadInt64();
          break;
        }
        case 18: {
          // If field 2 appears again, it merges into the same instance instead of replacing it, so
          // a nested message split across the stream is joined.
          if (viewsOrDelta_ == null) {
            ViewsOrDelta = new global::CyviRel.ViewsOrDeltaEx();
          }
          input.ReadMessage(ViewsOrDelta);
          break;
        }
      }
    }
  }
}

}

#endregion
