/*
 * Defines three protocol buffer message classes built on Google.Protobuf: a request carrying one
 * integer value list id, a response carrying one nested ValueList, and a response carrying a
 * versioned, possibly partial list of ValueListItem entries with parallel per-item ACL and
 * permission lists. Each class follows the same pattern. Typed properties back private fields.
 * InternalWriteTo and CalculateSize emit and measure the wire form, and InternalMergeFrom parses
 * it tag by tag. Equals, GetHashCode, Clone and MergeFrom all work over that same field set.
 * Fields read from the wire that no case recognizes are kept in _unknownFields and written back
 * out, so they survive a parse-and-serialize round trip.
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
/// Response that contains optional metadata card permissions for items
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class GetValueListItemsWithPermissionsResponse : pb::IMessage<GetValueListItemsWithPermissionsResponse>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser; the factory lambda builds a fresh, empty response for every parse, so parsed
  /// instances never share state.
  /// </summary>
  private static readonly pb::MessageParser<GetValueListItemsWithPermissionsResponse> _parser = new pb::MessageParser<GetValueListItemsWithPermissionsResponse>(() => new GetValueListItemsWithPermissionsResponse());
  /// <summary>
  /// Holds fields whose tags InternalMergeFrom does not recognize; it stays null until one is read
  /// and is re-emitted at the end of InternalWriteTo.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<GetValueListItemsWithPermissionsResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up this message's schema by position in the shared reflection descriptor; the index
    // must match where this message sits in that list, or reflection and JSON formatting would
    // describe the wrong type.
    get { return global::CyviRel.CyvirelInterfacesTypesGenerated3Reflection.Descriptor.MessageTypes[257]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetValueListItemsWithPermissionsResponse() {
  }

  /// <summary>
  /// Copy constructor behind Clone: scalars are copied by value, and each repeated field is cloned
  /// so the copy and the source never share a list, and adding to one leaves the other unchanged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetValueListItemsWithPermissionsResponse(GetValueListItemsWithPermissionsResponse other) : this() {
    currentVersion_ = other.currentVersion_;
    isDelta_ = other.isDelta_;
    removedItems_ = other.removedItems_.Clone();
    items_ = other.items_.Clone();
    itemAcls_ = other.itemAcls_.Clone();
    itemCurrentUserPermissions_ = other.itemCurrentUserPermissions_.Clone();
    hasMoreResults_ = other.hasMoreResults_;
    resultsLimit_ = other.resultsLimit_;
    // Unknown fields are cloned as well, so a copy still serializes everything the source would.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetValueListItemsWithPermissionsResponse Clone() {
    return new GetValueListItemsWithPermissionsResponse(this);
  }

  /// <summary>Field number for the "current_version" field.</summary>
  public const int CurrentVersionFieldNumber = 1;
  /// <summary>
  /// Zero is the proto3 default: a zero version is not written to the wire, so a reader cannot tell
  /// zero from an absent field.
  /// </summary>
  private long currentVersion_;
  /// <summary>The new value of CurrentVersion passed in the request.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public long CurrentVersion {
    get { return currentVersion_; }
    set {
      currentVersion_ = value;
    }
  }

  /// <summary>Field number for the "is_delta" field.</summary>
  public const int IsDeltaFieldNumber = 2;
  /// <summary>
  /// False is the default and is never serialized; only true reaches the wire, as tag 16 followed
  /// by one byte.
  /// </summary>
  private bool isDelta_;
  /// <summary>If IsDelta is true, then the response only contains items that were added/modified
  /// since the version specified by the CurrentVersion request parameter. Please check the
  /// RemovedItems field for items that were removed.
  /// 
  /// If IsDelta is false, then the response has all items that the authenticated user has 
  /// access permissions to.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool IsDelta {
    get { return isDelta_; }
    set {
      isDelta_ = value;
    }
  }

  /// <summary>Field number for the "removed_items" field.</summary>
  public const int RemovedItemsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2), so RemovedItems is written packed: one
  /// tag, a byte length, then the ids as varints back to back.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_removedItems_codec
      = pb::FieldCodec.ForInt32(26);
  /// <summary>
  /// Readonly and exposed without a setter: callers add to or clear the list in place and never
  /// replace it.
  /// </summary>
  private readonly pbc::RepeatedField<int> removedItems_ = new pbc::RepeatedField<int>();
  /// <summary>
  /// See the isDelta comment above.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<int> RemovedItems {
    get { return removedItems_; }
  }

  /// <summary>Field number for the "items" field.</summary>
  public const int ItemsFieldNumber = 4;
  /// <summary>
  /// Tag 34 is field 4 with wire type 2; each item is written as its own length-prefixed
  /// ValueListItem, with one tag per element.
  /// </summary>
  private static readonly pb::FieldCodec<global::CyviRel.ValueListItem> _repeated_items_codec
      = pb::FieldCodec.ForMessage(34, global::CyviRel.ValueListItem.Parser);
  /// <summary>
  /// ValueListItem.Parser, supplied through the codec above, reads each length-prefixed element
  /// when this list is parsed.
  /// </summary>
  private readonly pbc::RepeatedField<global::CyviRel.ValueListItem> items_ = new pbc::RepeatedField<global::CyviRel.ValueListItem>();
  /// <summary>
  /// Items added/modified since the version requested by the client.
  /// This is empty if no changes were made.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.ValueListItem> Items {
    get { return items_; }
  }

  /// <summary>Field number for the "item_acls" field.</summary>
  public const int ItemAclsFieldNumber = 5;
  /// <summary>
  /// Tag 42 is field 5, length-delimited; one AccessControlList entry is written per element, in
  /// list order.
  /// </summary>
  private static readonly pb::FieldCodec<global::CyviRel.AccessControlList> _repeated_itemAcls_codec
      = pb::FieldCodec.ForMessage(42, global::CyviRel.AccessControlList.Parser);
  private readonly pbc::RepeatedField<global::CyviRel.AccessControlList> itemAcls_ = new pbc::RepeatedField<global::CyviRel.AccessControlList>();
  /// <summary>
  /// ACLs for items. This list is aligned
  /// (i.e. items[i] corresponds to item_acls[i])
  /// with the <see cref="Items"/> collection.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.AccessControlList> ItemAcls {
    get { return itemAcls_; }
  }

  /// <summary>Field number for the "item_current_user_permissions" field.</summary>
  public const int ItemCurrentUserPermissionsFieldNumber = 8;
  /// <summary>
  /// Tag 66 is field 8 with wire type 2 (8 &lt;&lt; 3 | 2); field numbers 6 and 7 belong to the two
  /// scalar fields below, so this list is serialized after them.
  /// </summary>
  private static readonly pb::FieldCodec<global::CyviRel.ObjectPermissionsForClient> _repeated_itemCurrentUserPermissions_codec
      = pb::FieldCodec.ForMessage(66, global::CyviRel.ObjectPermissionsForClient.Parser);
  private readonly pbc::RepeatedField<global::CyviRel.ObjectPermissionsForClient> itemCurrentUserPermissions_ = new pbc::RepeatedField<global::CyviRel.ObjectPermissionsForClient>();
  /// <summary>
  /// Effective permissions with metadata card permissions applied, for the logged in user for the matching items.
  /// This list is aligned, i.e. items[i] corresponds to item_current_user_permissions[i])
  /// with the <see cref="Items"/> collection.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::CyviRel.ObjectPermissionsForClient> ItemCurrentUserPermissions {
    get { return itemCurrentUserPermissions_; }
  }

  /// <summary>Field number for the "has_more_results" field.</summary>
  public const int HasMoreResultsFieldNumber = 6;
  /// <summary>
  /// Written as tag 48 (field 6, varint) only when true.
  /// </summary>
  private bool hasMoreResults_;
  /// <summary>
  /// Returned when results_limit has been specified and there are more results than the limit.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasMoreResults {
    get { return hasMoreResults_; }
    set {
      hasMoreResults_ = value;
    }
  }

  /// <summary>Field number for the "results_limit" field.</summary>
  public const int ResultsLimitFieldNumber = 7;
  /// <summary>
  /// Written as tag 56 (field 7, varint) only when non-zero; a value such as 500 takes two varint
  /// bytes after its tag.
  /// </summary>
  private uint resultsLimit_;
  /// <summary>
  /// Returned when results_limit was specified and is greater than 0
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint ResultsLimit {
    get { return resultsLimit_; }
    set {
      resultsLimit_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // An object of any other type becomes null through the as cast and so compares unequal.
    return Equals(other as GetValueListItemsWithPermissionsResponse);
  }

  /// <summary>
  /// Field-by-field equality. The same reference short-circuits to true. Repeated fields compare
  /// element by element in order, so the same items in a different order are unequal. Unknown
  /// fields take part too.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(GetValueListItemsWithPermissionsResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CurrentVersion != other.CurrentVersion) return false;
    if (IsDelta != other.IsDelta) return false;
    if(!removedItems_.Equals(other.removedItems_)) return false;
    if(!items_.Equals(other.items_)) return false;
    if(!itemAcls_.Equals(other.itemAcls_)) return false;
    if(!itemCurrentUserPermissions_.Equals(other.itemCurrentUserPermissions_)) return false;
    if (HasMoreResults != other.HasMoreResults) return false;
    if (ResultsLimit != other.ResultsLimit) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // XOR of the non-default scalar hashes with the list hashes and the unknown-field hash; every
    // part compared in Equals feeds in here, so equal messages give equal hashes.
    if (CurrentVersion != 0L) hash ^= CurrentVersion.GetHashCode();
    if (IsDelta != false) hash ^= IsDelta.GetHashCode();
    hash ^= removedItems_.GetHashCode();
    hash ^= items_.GetHashCode();
    hash ^= itemAcls_.GetHashCode();
    hash ^= itemCurrentUserPermissions_.GetHashCode();
    if (HasMoreResults != false) hash ^= HasMoreResults.GetHashCode();
    if (ResultsLimit != 0) hash ^= ResultsLimit.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Renders the message as JSON for debugging; the DebuggerDisplay attribute on the class shows
    // this string, unquoted, in the debugger.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Routes through WriteRawMessage into InternalWriteTo below, so both write paths share one
    // encoding.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in ascending field-number order, with defaults skipped; tag 8 is field 1
    // as a varint. A message with all defaults and no unknown fields writes zero bytes.
    if (CurrentVersion != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(CurrentVersion);
    }
    if (IsDelta != false) {
      output.WriteRawTag(16);
      output.WriteBool(IsDelta);
    }
    // Repeated fields write nothing when empty; otherwise the codec supplies each element's tag.
    removedItems_.WriteTo(ref output, _repeated_removedItems_codec);
    items_.WriteTo(ref output, _repeated_items_codec);
    itemAcls_.WriteTo(ref output, _repeated_itemAcls_codec);
    if (HasMoreResults != false) {
      output.WriteRawTag(48);
      output.WriteBool(HasMoreResults);
    }
    if (ResultsLimit != 0) {
      output.WriteRawTag(56);
      output.WriteUInt32(ResultsLimit);
    }
    // Field 8 comes after fields 6 and 7 to keep field-number order on the wire.
    itemCurrentUserPermissions_.WriteTo(ref output, _repeated_itemCurrentUserPermissions_codec);
    // Unrecognized fields from an earlier parse go last, after all known fields.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    // Must mirror InternalWriteTo exactly. Every tag here fits in one byte because all field
    // numbers are below 16. For example, CurrentVersion 300 costs 1 tag byte plus a 2-byte varint,
    // 3 bytes in all; a negative value takes the full 10-byte varint.
    if (CurrentVersion != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(CurrentVersion);
    }
    if (IsDelta != false) {
      // One tag byte plus one byte for the encoded bool.
      size += 1 + 1;
    }
    // For RemovedItems [5, 7] the packed codec counts tag 1 + length 1 + two single-byte varints =
    // 4 bytes; an empty list counts 0.
    size += removedItems_.CalculateSize(_repeated_removedItems_codec);
    size += items_.CalculateSize(_repeated_items_codec);
    size += itemAcls_.CalculateSize(_repeated_itemAcls_codec);
    size += itemCurrentUserPermissions_.CalculateSize(_repeated_itemCurrentUserPermissions_codec);
    if (HasMoreResults != false) {
      size += 1 + 1;
    }
    if (ResultsLimit != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ResultsLimit);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(GetValueListItemsWithPermissionsResponse other) {
    // Merging null is a no-op.
    if (other == null) {
      return;
    }
    // Scalars are overwritten only when the source holds a non-default value, so merging a source
    // with CurrentVersion 0 or IsDelta false keeps this message's existing values.
    if (other.CurrentVersion != 0L) {
      CurrentVersion = other.CurrentVersion;
    }
    if (other.IsDelta != false) {
      IsDelta = other.IsDelta;
    }
    // Repeated fields are appended, not replaced. Each list is extended on its own, so Items,
    // ItemAcls and ItemCurrentUserPermissions stay index-aligned only if both messages were
    // aligned beforehand.
    removedItems_.Add(other.removedItems_);
    items_.Add(other.items_);
    itemAcls_.Add(other.itemAcls_);
    itemCurrentUserPermissions_.Add(other.itemCurrentUserPermissions_);
    if (other.HasMoreResults != false) {
      HasMoreResults = other.HasMoreResults;
    }
    if (other.ResultsLimit != 0) {
      ResultsLimit = other.ResultsLimit;
    }
    // Unknown fields from the source are combined into this message's set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Parses into this instance through ReadRawMessage, which drives InternalMergeFrom; existing
    // values are merged into, not cleared first.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Reads tags until ReadTag returns 0 at the end of input. Later occurrences of a scalar
    // overwrite earlier ones, and repeated entries accumulate.
    while ((tag = input.ReadTag()) != 0) {
      // The low three bits are the wire type; 4 marks an end-group, at which point parsing stops
      // and control returns to the enclosing reader.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
        default:
          // Any tag without a case, including a known field number with an unexpected wire type,
          // is kept as an unknown field rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          CurrentVersion = input.ReadInt64();
          break;
        }
        case 16: {
          IsDelta = input.ReadBool();
          break;
        }
        // Tag 24 is field 3 as a single unpacked varint and tag 26 is the packed form; both are
        // accepted, so either encoding parses into RemovedItems.
        case 24:
        case 26: {
          removedItems_.AddEntriesFrom(ref input, _repeated_removedItems_codec);
          break;
        }
        case 34: {
          items_.AddEntriesFrom(ref input, _repeated_items_codec);
          break;
        }
        case 42: {
          itemAcls_.AddEntriesFrom(ref input, _repeated_itemAcls_codec);
          break;
        }
        case 48: {
          HasMoreResults = input.ReadBool();
          break;
        }
        case 56: {
          ResultsLimit = input.ReadUInt32();
          break;
        }
        // Field 8 is matched by its tag, so its place after field 7 has no effect on parsing;
        // entries may arrive in any order or interleaved.
        case 66: {
          itemCurrentUserPermissions_.AddEntriesFrom(ref input, _repeated_itemCurrentUserPermissions_codec);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Request that contains the ObjectType Id to query.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class GetValueListRequest : pb::IMessage<GetValueListRequest>
    , pb::IBufferMessage
{
  /// <summary>
  /// Parser for requests; each parse starts from an empty instance with ValueList 0.
  /// </summary>
  private static readonly pb::MessageParser<GetValueListRequest> _parser = new pb::MessageParser<GetValueListRequest>(() => new GetValueListRequest());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<GetValueListRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Positional lookup in the same descriptor list as the response types, one slot after
    // GetValueListItemsWithPermissionsResponse.
    get { return global::CyviRel.CyvirelInterfacesTypesGenerated3Reflection.Descriptor.MessageTypes[258]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetValueListRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetValueListRequest(GetValueListRequest other) : this() {
    // The only known field is an int, so copying it by value gives an independent request; unknown
    // fields are cloned.
    valueList_ = other.valueList_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetValueListRequest Clone() {
    return new GetValueListRequest(this);
  }

  /// <summary>Field number for the "value_list" field.</summary>
  public const int ValueListFieldNumber = 1;
  /// <summary>
  /// Zero is the default: a request with ValueList 0 writes no bytes for this field.
  /// </summary>
  private int valueList_;
  /// <summary>
  /// Value List Id.
  /// 
  /// For example: 
  ///   MFBuiltInValueListClientObjectTypeOrdering
  /// Can be taken from enum type MFBuiltInValueList.
  /// 
  ///   MFBuiltInValueList.MFBuiltInValueListObjectType
  /// 
  /// For dynamic type value list, the int value can be calculated  from the following expression:
  ///   offset + property def ID
  /// offset in value mfDynamicValueListTypeBase (1 000 000 000)
  /// For example: 
  ///   MFBuiltInPropertyDefClass == 100
  /// Gives the combined value 1000000100.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int ValueList {
    get { return valueList_; }
    set {
      valueList_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as GetValueListRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(GetValueListRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ValueList != other.ValueList) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // A request with ValueList 0 and no unknown fields hashes to exactly 1.
    if (ValueList != 0) hash ^= ValueList.GetHashCode();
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
    // Tag 8 is field 1 as a varint. For 1000000100 the varint takes 5 bytes, so the field costs 6
    // with its tag; a negative id takes 10 bytes plus the tag.
    if (ValueList != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(ValueList);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    // Mirrors InternalWriteTo so the computed size matches the bytes written.
    if (ValueList != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ValueList);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(GetValueListRequest other) {
    if (other == null) {
      return;
    }
    // A zero ValueList in the source leaves this request's value in place.
    if (other.ValueList != 0) {
      ValueList = other.ValueList;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Same loop as the other parsers: stop at the end of input or at an end-group tag, and keep
    // unrecognized tags.
    while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // Tag 8 is field 1 read as int32; a repeated occurrence overwrites the earlier value.
        case 8: {
          ValueList = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Response containing a 'value list'.
/// This response is used for custom ObjectType.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class GetValueListResponse : pb::IMessage<GetValueListResponse>
    , pb::IBufferMessage
{
  /// <summary>
  /// Parser for GetValueListResponse; a fresh instance has a null ObjectTypeBasic.
  /// </summary>
  private static readonly pb::MessageParser<GetValueListResponse> _parser = new pb::MessageParser<GetValueListResponse>(() => new GetValueListResponse());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<GetValueListResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Next positional slot after GetValueListRequest in the same descriptor list.
    get { return global::CyviRel.CyvirelInterfacesTypesGenerated3Reflection.Descriptor.MessageTypes[259]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetValueListResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetValueListResponse(GetValueListResponse other) : this() {
    // The nested ValueList is deep-copied when present, so the clone can be changed without
    // touching the source; null stays null.
    objectTypeBasic_ = other.objectTypeBasic_ != null ? other.objectTypeBasic_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetValueListResponse Clone() {
    return new GetValueListResponse(this);
  }

  /// <summary>Field number for the "object_type_basic" field.</summary>
  public const int ObjectTypeBasicFieldNumber = 1;
  /// <summary>
  /// Null means absent. Unlike the scalar fields, a present but empty ValueList is still written,
  /// as tag 10 with a zero length.
  /// </summary>
  private global::CyviRel.ValueList objectTypeBasic_;
  /// <summary>
  /// The value list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::CyviRel.ValueList ObjectTypeBasic {
    get { return objectTypeBasic_; }
    set {
      objectTypeBasic_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as GetValueListResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(GetValueListResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals handles null on either side, so two responses with no value list compare equal
    // here.
    if (!object.Equals(ObjectTypeBasic, other.ObjectTypeBasic)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // A null value list contributes nothing to the hash.
    if (objectTypeBasic_ != null) hash ^= ObjectTypeBasic.GetHashCode();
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
    // Tag 10 is field 1 with wire type 2, so the ValueList goes out length-prefixed.
    if (objectTypeBasic_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ObjectTypeBasic);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (objectTypeBasic_ != null) {
      // One tag byte plus ComputeMessageSize, which covers the nested message's length prefix and
      // body; an empty ValueList adds 1 + 1 = 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectTypeBasic);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(GetValueListResponse other) {
    if (other == null) {
      return;
    }
    // Message fields merge recursively instead of being replaced: an absent local ValueList is
    // created empty first, then the source's fields are merged into it.
    if (other.objectTypeBasic_ != null) {
      if (objectTypeBasic_ == null) {
        ObjectTypeBasic = new global::CyviRel.ValueList();
      }
      ObjectTypeBasic.MergeFrom(other.ObjectTypeBasic);
    }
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
        case 10: {
          // Several occurrences of field 1 on the wire are merged into one ValueList rather than
          // the last one winning, matching MergeFrom(GetValueListResponse).
          if (objectTypeBasic_ == null) {
            ObjectTypeBasic = new global::CyviRel.ValueList();
          }
          input.ReadMessage(ObjectTypeBasic);
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
