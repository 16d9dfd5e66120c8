/*
 * Defines a protobuf message that carries the contents of pinboard folders. It holds five repeated
 * lists of folder and pinned-object entries, three "more" flags, a list of int32 item groups and
 * an optional SearchOutputInfo. The static Parser creates empty instances, and
 * MergeFrom(CodedInputStream) fills them by reading tags in InternalMergeFrom. WriteTo emits the
 * same fields in field-number order through InternalWriteTo, and CalculateSize predicts that byte
 * count. Tags it does not recognise are kept in _unknownFields so they survive a read-write round
 * trip, and Clone, Equals and GetHashCode all cover the ten fields plus that unknown set.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace CyviRel {

  /// <summary>
  /// Response from the folder contents request on pinned objects.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetFolderContentsOfPinboardResponse : pb::IMessage<GetFolderContentsOfPinboardResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory returns a fresh empty message, so each parse starts from default
    /// values and then merges the wire data into it.
    /// </summary>
    private static readonly pb::MessageParser<GetFolderContentsOfPinboardResponse> _parser = new pb::MessageParser<GetFolderContentsOfPinboardResponse>(() => new GetFolderContentsOfPinboardResponse());
    /// <summary>
    /// Stays null until InternalMergeFrom meets a tag outside its known cases or a merge brings
    /// unknown fields from another message; every reader of it checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Entry point for parsing bytes or streams into new instances; the same parser object is
    /// returned on every call.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<GetFolderContentsOfPinboardResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is taken by position from the message list of the shared reflection class,
      // so it depends on the order of that list.
      get { return global::CyviRel.CyvirelInterfacesTypesGenerated2Reflection.Descriptor.MessageTypes[206]; }
    }

    /// <summary>
    /// Explicit interface member, so code working through IMessage reaches the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetFolderContentsOfPinboardResponse() {
    }

    /// <summary>
    /// Deep copy: each repeated list is cloned rather than shared, so adding to the copy leaves the
    /// source untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetFolderContentsOfPinboardResponse(GetFolderContentsOfPinboardResponse other) : this() {
      viewFoldersWithParentLocation_ = other.viewFoldersWithParentLocation_.Clone();
      propertyFoldersWithParentLocation_ = other.propertyFoldersWithParentLocation_.Clone();
      traditionalFoldersWithParentLocation_ = other.traditionalFoldersWithParentLocation_.Clone();
      objects_ = other.objects_.Clone();
      externalFoldersWithParentLocation_ = other.externalFoldersWithParentLocation_.Clone();
      // The bool flags are plain values and are copied directly.
      morePropertyFolders_ = other.morePropertyFolders_;
      moreObjects_ = other.moreObjects_;
      moreExternalFolders_ = other.moreExternalFolders_;
      limitedItemGroups_ = other.limitedItemGroups_.Clone();
      // The nested message is cloned only when it is set, so an unset field stays null in the copy
      // as well.
      searchOutputInfo_ = other.searchOutputInfo_ != null ? other.searchOutputInfo_.Clone() : null;
      // Unknown fields are copied too, keeping unrecognised data in the clone.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Delegates to the copy constructor, so the clone is deep in the same way.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetFolderContentsOfPinboardResponse Clone() {
      return new GetFolderContentsOfPinboardResponse(this);
    }

    /// <summary>Field number for the "view_folders_with_parent_location" field.</summary>
    public const int ViewFoldersWithParentLocationFieldNumber = 1;
    /// <summary>
    /// Codec for field 1. Its tag 10 is field number 1 shifted left by three and combined with wire
    /// type 2 (length-delimited), and the same rule gives 18, 26, 34 and 42 for fields 2 to 5.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.ViewWithParentLocation> _repeated_viewFoldersWithParentLocation_codec
        = pb::FieldCodec.ForMessage(10, global::CyviRel.ViewWithParentLocation.Parser);
    /// <summary>
    /// Repeated fields are readonly and have no setter: callers change the contents through the
    /// list itself, and the reference is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::CyviRel.ViewWithParentLocation> viewFoldersWithParentLocation_ = new pbc::RepeatedField<global::CyviRel.ViewWithParentLocation>();
    /// <summary>
    ///Requested view folders with parent location.
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.ViewWithParentLocation> ViewFoldersWithParentLocation {
      get { return viewFoldersWithParentLocation_; }
    }

    /// <summary>Field number for the "property_folders_with_parent_location" field.</summary>
    public const int PropertyFoldersWithParentLocationFieldNumber = 2;
    private static readonly pb::FieldCodec<global::CyviRel.PropertyFolderWithParent> _repeated_propertyFoldersWithParentLocation_codec
        = pb::FieldCodec.ForMessage(18, global::CyviRel.PropertyFolderWithParent.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.PropertyFolderWithParent> propertyFoldersWithParentLocation_ = new pbc::RepeatedField<global::CyviRel.PropertyFolderWithParent>();
    /// <summary>
    ///Requested property folders with parent location.
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.PropertyFolderWithParent> PropertyFoldersWithParentLocation {
      get { return propertyFoldersWithParentLocation_; }
    }

    /// <summary>Field number for the "traditional_folders_with_parent_location" field.</summary>
    public const int TraditionalFoldersWithParentLocationFieldNumber = 3;
    private static readonly pb::FieldCodec<global::CyviRel.TraditionalFolderWithParent> _repeated_traditionalFoldersWithParentLocation_codec
        = pb::FieldCodec.ForMessage(26, global::CyviRel.TraditionalFolderWithParent.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.TraditionalFolderWithParent> traditionalFoldersWithParentLocation_ = new pbc::RepeatedField<global::CyviRel.TraditionalFolderWithParent>();
    /// <summary>
    ///Requested old style traditional folders with parent location.
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.TraditionalFolderWithParent> TraditionalFoldersWithParentLocation {
      get { return traditionalFoldersWithParentLocation_; }
    }

    /// <summary>Field number for the "objects" field.</summary>
    public const int ObjectsFieldNumber = 4;
    private static readonly pb::FieldCodec<global::CyviRel.PinnedObject> _repeated_objects_codec
        = pb::FieldCodec.ForMessage(34, global::CyviRel.PinnedObject.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.PinnedObject> objects_ = new pbc::RepeatedField<global::CyviRel.PinnedObject>();
    /// <summary>
    ///The pinned objects on pinboard.
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.PinnedObject> Objects {
      get { return objects_; }
    }

    /// <summary>Field number for the "external_folders_with_parent_location" field.</summary>
    public const int ExternalFoldersWithParentLocationFieldNumber = 5;
    private static readonly pb::FieldCodec<global::CyviRel.ExternalViewWithParentLocation> _repeated_externalFoldersWithParentLocation_codec
        = pb::FieldCodec.ForMessage(42, global::CyviRel.ExternalViewWithParentLocation.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.ExternalViewWithParentLocation> externalFoldersWithParentLocation_ = new pbc::RepeatedField<global::CyviRel.ExternalViewWithParentLocation>();
    /// <summary>
    ///Requested external view folders with parents information.
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.ExternalViewWithParentLocation> ExternalFoldersWithParentLocation {
      get { return externalFoldersWithParentLocation_; }
    }

    /// <summary>Field number for the "more_property_folders" field.</summary>
    public const int MorePropertyFoldersFieldNumber = 6;
    /// <summary>
    /// The flags default to false, which is also the value that is never written to the wire.
    /// </summary>
    private bool morePropertyFolders_;
    /// <summary>
    ///More property folders to be fetched.
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool MorePropertyFolders {
      get { return morePropertyFolders_; }
      set {
        morePropertyFolders_ = value;
      }
    }

    /// <summary>Field number for the "more_objects" field.</summary>
    public const int MoreObjectsFieldNumber = 7;
    private bool moreObjects_;
    /// <summary>
    ///More objects to be fetched.
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool MoreObjects {
      get { return moreObjects_; }
      set {
        moreObjects_ = value;
      }
    }

    /// <summary>Field number for the "more_external_folders" field.</summary>
    public const int MoreExternalFoldersFieldNumber = 8;
    private bool moreExternalFolders_;
    /// <summary>
    ///More external folders to be fetched.
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool MoreExternalFolders {
      get { return moreExternalFolders_; }
      set {
        moreExternalFolders_ = value;
      }
    }

    /// <summary>Field number for the "limited_item_groups" field.</summary>
    public const int LimitedItemGroupsFieldNumber = 9;
    /// <summary>
    /// Tag 74 is field 9 with wire type 2, so the int32 values are written packed: one tag, one
    /// length, then the varints back to back.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_limitedItemGroups_codec
        = pb::FieldCodec.ForInt32(74);
    /// <summary>
    /// Plain int32 values, compared and hashed element by element like the message lists.
    /// </summary>
    private readonly pbc::RepeatedField<int> limitedItemGroups_ = new pbc::RepeatedField<int>();
    /// <summary>
    ///Items grouped together in case too many limited items are returned.
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<int> LimitedItemGroups {
      get { return limitedItemGroups_; }
    }

    /// <summary>Field number for the "search_output_info" field.</summary>
    public const int SearchOutputInfoFieldNumber = 10;
    /// <summary>
    /// Null means unset; the getter does not create an instance, so callers must check for null
    /// before reading through it.
    /// </summary>
    private global::CyviRel.SearchOutputInfo searchOutputInfo_;
    /// <summary>
    ///Search output info to tell if the search was "simple" etc.
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::CyviRel.SearchOutputInfo SearchOutputInfo {
      get { return searchOutputInfo_; }
      set {
        searchOutputInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The "as" cast turns an object of any other type into null, which the typed overload treats
      // as unequal.
      return Equals(other as GetFolderContentsOfPinboardResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(GetFolderContentsOfPinboardResponse other) {
      // Compares every field in declaration order and returns at the first difference.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Repeated lists are equal only when they have the same length and equal elements in the
      // same order.
      if(!viewFoldersWithParentLocation_.Equals(other.viewFoldersWithParentLocation_)) return false;
      if(!propertyFoldersWithParentLocation_.Equals(other.propertyFoldersWithParentLocation_)) return false;
      if(!traditionalFoldersWithParentLocation_.Equals(other.traditionalFoldersWithParentLocation_)) return false;
      if(!objects_.Equals(other.objects_)) return false;
      if(!externalFoldersWithParentLocation_.Equals(other.externalFoldersWithParentLocation_)) return false;
      if (MorePropertyFolders != other.MorePropertyFolders) return false;
      if (MoreObjects != other.MoreObjects) return false;
      if (MoreExternalFolders != other.MoreExternalFolders) return false;
      if(!limitedItemGroups_.Equals(other.limitedItemGroups_)) return false;
      // object.Equals lets two unset nested messages count as equal, and one set against one unset
      // as unequal.
      if (!object.Equals(SearchOutputInfo, other.SearchOutputInfo)) return false;
      // Unknown fields take part too, so two messages with the same known values but different
      // unrecognised data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Combines the per-field hashes with XOR, starting from 1.
      int hash = 1;
      hash ^= viewFoldersWithParentLocation_.GetHashCode();
      hash ^= propertyFoldersWithParentLocation_.GetHashCode();
      hash ^= traditionalFoldersWithParentLocation_.GetHashCode();
      hash ^= objects_.GetHashCode();
      hash ^= externalFoldersWithParentLocation_.GetHashCode();
      // False flags and a null nested message are skipped, matching the rule that default values
      // add nothing to the encoding.
      if (MorePropertyFolders != false) hash ^= MorePropertyFolders.GetHashCode();
      if (MoreObjects != false) hash ^= MoreObjects.GetHashCode();
      if (MoreExternalFolders != false) hash ^= MoreExternalFolders.GetHashCode();
      hash ^= limitedItemGroups_.GetHashCode();
      if (searchOutputInfo_ != null) hash ^= SearchOutputInfo.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for diagnostics; the DebuggerDisplay attribute on the
      // class shows this same text.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage writes through the buffer-based path, which ends up in InternalWriteTo
      // below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in ascending field-number order, and an empty repeated list writes nothing.
      viewFoldersWithParentLocation_.WriteTo(ref output, _repeated_viewFoldersWithParentLocation_codec);
      propertyFoldersWithParentLocation_.WriteTo(ref output, _repeated_propertyFoldersWithParentLocation_codec);
      traditionalFoldersWithParentLocation_.WriteTo(ref output, _repeated_traditionalFoldersWithParentLocation_codec);
      objects_.WriteTo(ref output, _repeated_objects_codec);
      externalFoldersWithParentLocation_.WriteTo(ref output, _repeated_externalFoldersWithParentLocation_codec);
      // Tag 48 is field 6 with wire type 0 (varint), and likewise 56 for field 7 and 64 for field
      // 8. Each flag is written only when it is true.
      if (MorePropertyFolders != false) {
        output.WriteRawTag(48);
        output.WriteBool(MorePropertyFolders);
      }
      if (MoreObjects != false) {
        output.WriteRawTag(56);
        output.WriteBool(MoreObjects);
      }
      if (MoreExternalFolders != false) {
        output.WriteRawTag(64);
        output.WriteBool(MoreExternalFolders);
      }
      // Packed form: nothing is written when the list is empty.
      limitedItemGroups_.WriteTo(ref output, _repeated_limitedItemGroups_codec);
      // Tag 82 is field 10 with wire type 2; WriteMessage puts the nested message's length before
      // its bytes.
      if (searchOutputInfo_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(SearchOutputInfo);
      }
      // Unknown fields are appended last, after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Mirrors InternalWriteTo field for field. A parent that embeds this message uses the result
      // as its length prefix, so the two methods must stay in step.
      int size = 0;
      size += viewFoldersWithParentLocation_.CalculateSize(_repeated_viewFoldersWithParentLocation_codec);
      size += propertyFoldersWithParentLocation_.CalculateSize(_repeated_propertyFoldersWithParentLocation_codec);
      size += traditionalFoldersWithParentLocation_.CalculateSize(_repeated_traditionalFoldersWithParentLocation_codec);
      size += objects_.CalculateSize(_repeated_objects_codec);
      size += externalFoldersWithParentLocation_.CalculateSize(_repeated_externalFoldersWithParentLocation_codec);
      if (MorePropertyFolders != false) {
        // One byte for the tag and one for the bool's varint, because tags below 128 and the
        // values 0 and 1 each fit in a single byte.
        size += 1 + 1;
      }
      if (MoreObjects != false) {
        size += 1 + 1;
      }
      if (MoreExternalFolders != false) {
        size += 1 + 1;
      }
      // For example, with MoreObjects true and LimitedItemGroups holding only 5, the size is 2 for
      // the flag plus 3 for the packed list (tag, length 1, one varint byte), giving 5.
      size += limitedItemGroups_.CalculateSize(_repeated_limitedItemGroups_codec);
      if (searchOutputInfo_ != null) {
        // The leading 1 is the tag byte; ComputeMessageSize already includes the nested message's
        // length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SearchOutputInfo);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges another message into this one. A null argument is ignored, repeated lists are
    /// appended rather than replaced, and singular fields follow the rules below.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(GetFolderContentsOfPinboardResponse other) {
      if (other == null) {
        return;
      }
      viewFoldersWithParentLocation_.Add(other.viewFoldersWithParentLocation_);
      propertyFoldersWithParentLocation_.Add(other.propertyFoldersWithParentLocation_);
      traditionalFoldersWithParentLocation_.Add(other.traditionalFoldersWithParentLocation_);
      objects_.Add(other.objects_);
      externalFoldersWithParentLocation_.Add(other.externalFoldersWithParentLocation_);
      // A flag is copied only when the other side has it true, so merging can set a flag but never
      // clear one that is already true.
      if (other.MorePropertyFolders != false) {
        MorePropertyFolders = other.MorePropertyFolders;
      }
      if (other.MoreObjects != false) {
        MoreObjects = other.MoreObjects;
      }
      if (other.MoreExternalFolders != false) {
        MoreExternalFolders = other.MoreExternalFolders;
      }
      limitedItemGroups_.Add(other.limitedItemGroups_);
      // The nested message is merged field by field into the existing one, which is first created
      // empty when this side has none. A null on the other side leaves this side untouched.
      if (other.searchOutputInfo_ != null) {
        if (searchOutputInfo_ == null) {
          SearchOutputInfo = new global::CyviRel.SearchOutputInfo();
        }
        SearchOutputInfo.MergeFrom(other.SearchOutputInfo);
      }
      // Unknown fields from both sides are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads the whole stream as the body of this message, feeding InternalMergeFrom. Values
      // already present are merged with the input, not cleared.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          // Unrecognised tags, including a known field number with an unexpected wire type, are
          // stored in _unknownFields instead of causing a failure.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each occurrence of the tag adds one entry, so entries accumulate in the order they
            // arrive.
            viewFoldersWithParentLocation_.AddEntriesFrom(ref input, _repeated_viewFoldersWithParentLocation_codec);
            break;
          }
          case 18: {
            propertyFoldersWithParentLocation_.AddEntriesFrom(ref input, _repeated_propertyFoldersWithParentLocation_codec);
            break;
          }
          case 26: {
            traditionalFoldersWithParentLocation_.AddEntriesFrom(ref input, _repeated_traditionalFoldersWithParentLocation_codec);
            break;
          }
          case 34: {
            objects_.AddEntriesFrom(ref input, _repeated_objects_codec);
            break;
          }
          case 42: {
            externalFoldersWithParentLocation_.AddEntriesFrom(ref input, _repeated_externalFoldersWithParentLocation_codec);
            break;
          }
          case 48: {
            // A later occurrence of the same flag overwrites an earlier one.
            MorePropertyFolders = input.ReadBool();
            break;
          }
          case 56: {
            MoreObjects = input.ReadBool();
            break;
          }
          case 64: {
            MoreExternalFolders = input.ReadBool();
            break;
          }
          // Both the packed form (74, wire type 2) and the unpacked form (72, field 9 with wire
          // type 0) are accepted, and either one reads into the same list.
          case 74:
          case 72: {
            limitedItemGroups_.AddEntriesFrom(ref input, _repeated_limitedItemGroups_codec);
            break;
          }
          case 82: {
            // Repeated occurrences of field 10 merge into one message rather than replacing it,
            // because ReadMessage fills the existing instance.
            if (searchOutputInfo_ == null) {
              SearchOutputInfo = new global::CyviRel.SearchOutputInfo();
            }
            input.ReadMessage(SearchOutputInfo);
            break;
          }
        }
      }
    }
  }
}
