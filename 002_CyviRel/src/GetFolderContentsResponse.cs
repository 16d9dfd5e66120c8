/*
 * Holds one folder-listing reply as a Protocol Buffers message: five repeated lists of folders and
 * items, three boolean more-results flags, a repeated list of ints, two nested messages and a
 * continuation token string. InternalWriteTo writes the fields, CalculateSize sizes them and
 * InternalMergeFrom reads them back. All three walk the fields in field-number order and must
 * agree on the tag byte each field uses. Fields at their defaults (false, null, empty string,
 * empty list) are not written, sized or hashed, so a default field and an absent one look the
 * same. Tags this class does not recognise are kept in _unknownFields and written back out, so
 * they survive a read-and-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

#region Messages
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class GetFolderContentsResponse : pb::IMessage<GetFolderContentsResponse>, pb::IBufferMessage {
  /// <summary>
  /// One shared parser for all callers; its factory hands back a new empty message, which parsing
  /// then fills through InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<GetFolderContentsResponse> _parser = new pb::MessageParser<GetFolderContentsResponse>(() => new GetFolderContentsResponse());
  /// <summary>
  /// Stays null until a tag that matches no field is read; every use below checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<GetFolderContentsResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks the message type up by its position in the shared descriptor list. The index must
    // match this message's place in that list, or reflection and the JSON text from ToString would
    // describe a different type.
    get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[244]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetFolderContentsResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetFolderContentsResponse(GetFolderContentsResponse other) : this() {
    // The lists are cloned rather than shared, so adding to or removing from the copy's lists
    // leaves the source's lists as they were.
    viewFolders_ = other.viewFolders_.Clone();
    propertyFolders_ = other.propertyFolders_.Clone();
    traditionalFolders_ = other.traditionalFolders_.Clone();
    objects_ = other.objects_.Clone();
    externalRepositoryFolders_ = other.externalRepositoryFolders_.Clone();
    // Bools and the token string are assigned directly; strings cannot be changed in place, so
    // sharing the same token is harmless.
    hasMorePropertyFolders_ = other.hasMorePropertyFolders_;
    hasMoreObjects_ = other.hasMoreObjects_;
    hasMoreExternalRepositoryFolders_ = other.hasMoreExternalRepositoryFolders_;
    pagesWithMoreResults_ = other.pagesWithMoreResults_.Clone();
    // A nested message that is null in the source stays null here, so "absent" is kept apart from
    // "present but empty".
    searchExecutionInfo_ = other.searchExecutionInfo_ != null ? other.searchExecutionInfo_.Clone() : null;
    options_ = other.options_ != null ? other.options_.Clone() : null;
    objectsContinuationToken_ = other.objectsContinuationToken_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetFolderContentsResponse Clone() {
    return new GetFolderContentsResponse(this);
  }

  /// <summary>Field number for the "ViewFolders" field.</summary>
  public const int ViewFoldersFieldNumber = 1;
  /// <summary>
  /// The tag packs the field number and wire type as number &lt;&lt; 3 | type; for field 1 with
  /// length-delimited type 2, 1 &lt;&lt; 3 | 2 = 10. Each View is written as its own record under
  /// tag 10.
  /// </summary>
  private static readonly pb::FieldCodec<global::CyviRel.View> _repeated_viewFolders_codec
      = pb::FieldCodec.ForMessage(10, global::CyviRel.View.Parser);
  private readonly pbc::RepeatedField<global::CyviRel.View> viewFolders_ = new pbc::RepeatedField<global::CyviRel.View>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.View> ViewFolders {
    get { return viewFolders_; }
  }

  /// <summary>Field number for the "PropertyFolders" field.</summary>

  public const int PropertyFoldersFieldNumber = 2;
  private static readonly pb::FieldCodec<global::CyviRel.TypedValue> _repeated_propertyFolders_codec
      = pb::FieldCodec.ForMessage(18, global::CyviRel.TypedValue.Parser);
  private readonly pbc::RepeatedField<global::CyviRel.TypedValue> propertyFolders_ = new pbc::RepeatedField<global::CyviRel.TypedValue>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.TypedValue> PropertyFolders {
    get { return propertyFolders_; }
  }

  /// <summary>Field number for the "TraditionalFolders" field.</summary>

  public const int TraditionalFoldersFieldNumber = 3;
  private static readonly pb::FieldCodec<global::CyviRel.Lookup> _repeated_traditionalFolders_codec
      = pb::FieldCodec.ForMessage(26, global::CyviRel.Lookup.Parser);
  private readonly pbc::RepeatedField<global::CyviRel.Lookup> traditionalFolders_ = new pbc::RepeatedField<global::CyviRel.Lookup>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.Lookup> TraditionalFolders {
    get { return traditionalFolders_; }
  }

  /// <summary>Field number for the "Objects" field.</summary>

  public const int ObjectsFieldNumber = 4;
  private static readonly pb::FieldCodec<global::CyviRel.SearchResultsItem> _repeated_objects_codec
      = pb::FieldCodec.ForMessage(34, global::CyviRel.SearchResultsItem.Parser);
  private readonly pbc::RepeatedField<global::CyviRel.SearchResultsItem> objects_ = new pbc::RepeatedField<global::CyviRel.SearchResultsItem>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.SearchResultsItem> Objects {
    get { return objects_; }
  }

  /// <summary>Field number for the "ExternalRepositoryFolders" field.</summary>

  public const int ExternalRepositoryFoldersFieldNumber = 5;
  /// <summary>
  /// The tags 18, 26, 34 and 42 follow the same rule for fields 2 to 5, for example 5 &lt;&lt; 3 |
  /// 2 = 42.
  /// </summary>
  private static readonly pb::FieldCodec<global::CyviRel.ExternalView> _repeated_externalRepositoryFolders_codec
      = pb::FieldCodec.ForMessage(42, global::CyviRel.ExternalView.Parser);
  private readonly pbc::RepeatedField<global::CyviRel.ExternalView> externalRepositoryFolders_ = new pbc::RepeatedField<global::CyviRel.ExternalView>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.ExternalView> ExternalRepositoryFolders {
    get { return externalRepositoryFolders_; }
  }

  /// <summary>Field number for the "HasMorePropertyFolders" field.</summary>

  public const int HasMorePropertyFoldersFieldNumber = 6;
  /// <summary>
  /// The three flags use wire type 0 (varint), so their tags are 6 &lt;&lt; 3 = 48, 7 &lt;&lt; 3 =
  /// 56 and 8 &lt;&lt; 3 = 64.
  /// </summary>
  private bool hasMorePropertyFolders_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasMorePropertyFolders {
    get { return hasMorePropertyFolders_; }
    set {
      hasMorePropertyFolders_ = value;
    }
  }

  /// <summary>Field number for the "HasMoreObjects" field.</summary>

  public const int HasMoreObjectsFieldNumber = 7;
  private bool hasMoreObjects_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasMoreObjects {
    get { return hasMoreObjects_; }
    set {
      hasMoreObjects_ = value;
    }
  }

  /// <summary>Field number for the "HasMoreExternalRepositoryFolders" field.</summary>

  public const int HasMoreExternalRepositoryFoldersFieldNumber = 8;
  private bool hasMoreExternalRepositoryFolders_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasMoreExternalRepositoryFolders {
    get { return hasMoreExternalRepositoryFolders_; }
    set {
      hasMoreExternalRepositoryFolders_ = value;
    }
  }

  /// <summary>Field number for the "PagesWithMoreResults" field.</summary>

  public const int PagesWithMoreResultsFieldNumber = 9;
  /// <summary>
  /// Tag 74 is 9 &lt;&lt; 3 | 2, so the ints are written packed: one tag, one byte length, then
  /// every value as a varint back to back. InternalMergeFrom also accepts 72 for values sent one
  /// per tag.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_pagesWithMoreResults_codec
      = pb::FieldCodec.ForInt32(74);
  private readonly pbc::RepeatedField<int> pagesWithMoreResults_ = new pbc::RepeatedField<int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<int> PagesWithMoreResults {
    get { return pagesWithMoreResults_; }
  }

  /// <summary>Field number for the "SearchExecutionInfo" field.</summary>
  public const int SearchExecutionInfoFieldNumber = 10;
  /// <summary>
  /// Null means the field is absent. Merging and parsing create the instance only when the incoming
  /// data carries this field.
  /// </summary>
  private global::CyviRel.SearchOutputInfo searchExecutionInfo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.SearchOutputInfo SearchExecutionInfo {
    get { return searchExecutionInfo_; }
    set {
      searchExecutionInfo_ = value;
    }
  }

  /// <summary>Field number for the "Options" field.</summary>
  public const int OptionsFieldNumber = 11;
  private global::CyviRel.SEARCHSTATUSFLAGS options_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.SEARCHSTATUSFLAGS Options {
    get { return options_; }
    set {
      options_ = value;
    }
  }

  /// <summary>Field number for the "ObjectsContinuationToken" field.</summary>

  public const int ObjectsContinuationTokenFieldNumber = 12;
  /// <summary>
  /// The empty string is the unset default. An empty token is not written, sized or hashed, and
  /// merging in an empty token keeps the current one.
  /// </summary>
  private string objectsContinuationToken_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string ObjectsContinuationToken {
    get { return objectsContinuationToken_; }
    set {
      // A null value makes CheckNotNull throw ArgumentNullException, so the Length checks
      // elsewhere never meet null.
      objectsContinuationToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as GetFolderContentsResponse);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(GetFolderContentsResponse other) {
    // A null argument, including one that is not a GetFolderContentsResponse and became null
    // through the "as" cast above, is never equal.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The lists are compared element by element in order, so the same items in a different order
    // make the messages unequal.
    if(!viewFolders_.Equals(other.viewFolders_)) return false;
    if(!propertyFolders_.Equals(other.propertyFolders_)) return false;
    if(!traditionalFolders_.Equals(other.traditionalFolders_)) return false;
    if(!objects_.Equals(other.objects_)) return false;
    if(!externalRepositoryFolders_.Equals(other.externalRepositoryFolders_)) return false;
    if (HasMorePropertyFolders != other.HasMorePropertyFolders) return false;
    if (HasMoreObjects != other.HasMoreObjects) return false;
    if (HasMoreExternalRepositoryFolders != other.HasMoreExternalRepositoryFolders) return false;
    if(!pagesWithMoreResults_.Equals(other.pagesWithMoreResults_)) return false;
    // object.Equals treats two nulls as equal and null versus a present message as unequal, before
    // calling the nested message's own Equals.
    if (!object.Equals(SearchExecutionInfo, other.SearchExecutionInfo)) return false;
    if (!object.Equals(Options, other.Options)) return false;
    if (ObjectsContinuationToken != other.ObjectsContinuationToken) return false;
    // Unknown fields count too, so two messages that differ only in unrecognised tags are not
    // equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Field hashes are combined with XOR. Fields at their default are skipped, just as Equals
    // treats them as equal when both sides hold the default.
    int hash = 1;
    hash ^= viewFolders_.GetHashCode();
    hash ^= propertyFolders_.GetHashCode();
    hash ^= traditionalFolders_.GetHashCode();
    hash ^= objects_.GetHashCode();
    hash ^= externalRepositoryFolders_.GetHashCode();
    // Only true is folded in, which matches the writer leaving false out.
    if (HasMorePropertyFolders != false) hash ^= HasMorePropertyFolders.GetHashCode();
    if (HasMoreObjects != false) hash ^= HasMoreObjects.GetHashCode();
    if (HasMoreExternalRepositoryFolders != false) hash ^= HasMoreExternalRepositoryFolders.GetHashCode();
    hash ^= pagesWithMoreResults_.GetHashCode();
    if (searchExecutionInfo_ != null) hash ^= SearchExecutionInfo.GetHashCode();
    if (options_ != null) hash ^= Options.GetHashCode();
    // The token is hashed only when non-empty, in line with the empty string meaning unset.
    if (ObjectsContinuationToken.Length != 0) hash ^= ObjectsContinuationToken.GetHashCode();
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
    // Hands off to the buffer-based writer, which lands in InternalWriteTo below.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each list writes one tagged record per element, and writes nothing when it is empty.
    viewFolders_.WriteTo(ref output, _repeated_viewFolders_codec);
    propertyFolders_.WriteTo(ref output, _repeated_propertyFolders_codec);
    traditionalFolders_.WriteTo(ref output, _repeated_traditionalFolders_codec);
    objects_.WriteTo(ref output, _repeated_objects_codec);
    externalRepositoryFolders_.WriteTo(ref output, _repeated_externalRepositoryFolders_codec);
    // The raw tag 48 is written before the value, then one varint byte holds true.
    if (HasMorePropertyFolders != false) {
      output.WriteRawTag(48);
      output.WriteBool(HasMorePropertyFolders);
    }
    if (HasMoreObjects != false) {
      output.WriteRawTag(56);
      output.WriteBool(HasMoreObjects);
    }
    if (HasMoreExternalRepositoryFolders != false) {
      output.WriteRawTag(64);
      output.WriteBool(HasMoreExternalRepositoryFolders);
    }
    // These ints go out packed under the single tag 74, unless the list is empty.
    pagesWithMoreResults_.WriteTo(ref output, _repeated_pagesWithMoreResults_codec);
    // Tag 82 = 10 << 3 | 2. WriteMessage writes the nested message's length before its bytes, so a
    // reader knows where it ends.
    if (searchExecutionInfo_ != null) {
      output.WriteRawTag(82);
      output.WriteMessage(SearchExecutionInfo);
    }
    if (options_ != null) {
      output.WriteRawTag(90);
      output.WriteMessage(Options);
    }
    // Tag 98 = 12 << 3 | 2. The string goes out as a length prefix followed by its UTF-8 bytes.
    if (ObjectsContinuationToken.Length != 0) {
      output.WriteRawTag(98);
      output.WriteString(ObjectsContinuationToken);
    }
    // Unrecognised fields read earlier are written last, after every known field.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Must count exactly the bytes InternalWriteTo writes, field for field with the same default
    // checks, or a length prefix built from this size would not match the bytes that follow.
    int size = 0;
    size += viewFolders_.CalculateSize(_repeated_viewFolders_codec);
    size += propertyFolders_.CalculateSize(_repeated_propertyFolders_codec);
    size += traditionalFolders_.CalculateSize(_repeated_traditionalFolders_codec);
    size += objects_.CalculateSize(_repeated_objects_codec);
    size += externalRepositoryFolders_.CalculateSize(_repeated_externalRepositoryFolders_codec);
    if (HasMorePropertyFolders != false) {
      // One tag byte plus one varint byte for true; every tag here fits in one byte because the
      // field numbers are all at most 15.
      size += 1 + 1;
    }
    if (HasMoreObjects != false) {
      size += 1 + 1;
    }
    if (HasMoreExternalRepositoryFolders != false) {
      size += 1 + 1;
    }
    size += pagesWithMoreResults_.CalculateSize(_repeated_pagesWithMoreResults_codec);
    if (searchExecutionInfo_ != null) {
      // One tag byte plus the nested size; ComputeMessageSize includes the message's own length
      // prefix.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SearchExecutionInfo);
    }
    if (options_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Options);
    }
    if (ObjectsContinuationToken.Length != 0) {
      // One tag byte plus what ComputeStringSize returns, which covers the length prefix and the
      // UTF-8 bytes; for a 3-byte ASCII token that is 1 + 1 + 3 = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ObjectsContinuationToken);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(GetFolderContentsResponse other) {
    // Merging from null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Lists are appended, not replaced: merging a reply with 2 views into one holding 3 leaves 5.
    viewFolders_.Add(other.viewFolders_);
    propertyFolders_.Add(other.propertyFolders_);
    traditionalFolders_.Add(other.traditionalFolders_);
    objects_.Add(other.objects_);
    externalRepositoryFolders_.Add(other.externalRepositoryFolders_);
    // A flag is copied only when the source holds true, so a merge can set a flag but never clear
    // one.
    if (other.HasMorePropertyFolders != false) {
      HasMorePropertyFolders = other.HasMorePropertyFolders;
    }
    if (other.HasMoreObjects != false) {
      HasMoreObjects = other.HasMoreObjects;
    }
    if (other.HasMoreExternalRepositoryFolders != false) {
      HasMoreExternalRepositoryFolders = other.HasMoreExternalRepositoryFolders;
    }
    pagesWithMoreResults_.Add(other.pagesWithMoreResults_);
    // A present nested message is merged field by field into ours, and created empty first if we
    // have none, rather than replacing ours outright.
    if (other.searchExecutionInfo_ != null) {
      if (searchExecutionInfo_ == null) {
        SearchExecutionInfo = new global::CyviRel.SearchOutputInfo();
      }
      SearchExecutionInfo.MergeFrom(other.SearchExecutionInfo);
    }
    if (other.options_ != null) {
      if (options_ == null) {
        Options = new global::CyviRel.SEARCHSTATUSFLAGS();
      }
      Options.MergeFrom(other.Options);
    }
    // A non-empty source token overwrites ours; an empty one leaves ours as it was.
    if (other.ObjectsContinuationToken.Length != 0) {
      ObjectsContinuationToken = other.ObjectsContinuationToken;
    }
    // Unknown fields from both messages are combined rather than one set replacing the other.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Hands off to the buffer-based reader, InternalMergeFrom below. Fields already set are merged
    // into, not cleared first.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. A tag with wire type 4 ends
    // an enclosing group, so reading stops there and the caller goes on.
    while ((tag = input.ReadTag()) != 0)
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    } else
    switch(tag) {
        default:
          // Any tag matching no case, including a known field number sent with a different wire
          // type, is stored rather than dropped, so WriteTo writes it back.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // Repeated fields are appended on each occurrence, so a list split across several tags in
        // the input is joined up again.
        case 10: {
          viewFolders_.AddEntriesFrom(ref input, _repeated_viewFolders_codec);
          break;
        }
        case 18: {
          propertyFolders_.AddEntriesFrom(ref input, _repeated_propertyFolders_codec);
          break;
        }
        case 26: {
          traditionalFolders_.AddEntriesFrom(ref input, _repeated_traditionalFolders_codec);
          break;
        }
        case 34: {
          objects_.AddEntriesFrom(ref input, _repeated_objects_codec);
          break;
        }
        case 42: {
          externalRepositoryFolders_.AddEntriesFrom(ref input, _repeated_externalRepositoryFolders_codec);
          break;
        }
        // A flag repeated in the input takes its last value.
        case 48: {
          HasMorePropertyFolders = input.ReadBool();
          break;
        }
        case 56: {
          HasMoreObjects = input.ReadBool();
          break;
        }
        case 64: {
          HasMoreExternalRepositoryFolders = input.ReadBool();
          break;
        }
        // Case 74 reads a packed block of ints, and case 72 reads a single unpacked varint;
        // AddEntriesFrom handles both forms.
        case 74:
        case 72: {
          pagesWithMoreResults_.AddEntriesFrom(ref input, _repeated_pagesWithMoreResults_codec);
          break;
        }
        case 82: {
          // If field 10 appears more than once, each copy is merged into the same instance instead
          // of replacing it.
          if (searchExecutionInfo_ == null) {
            SearchExecutionInfo = new global::CyviRel.SearchOutputInfo();
          }
          input.ReadMessage(SearchExecutionInfo);
          break;
        }
        case 90: {
          if (options_ == null) {
            Options = new global::CyviRel.SEARCHSTATUSFLAGS();
          }
          input.ReadMessage(Options);
          break;
        }
        case 98: {
          // A token repeated in the input takes its last value.
          ObjectsContinuationToken = input.ReadString();
          break;
        }
      }
  }

}

#endregion

}

#endregion Designer generated code
