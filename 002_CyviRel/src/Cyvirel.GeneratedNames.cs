/*
 * Defines the VAULTROLES Protocol Buffers message and the code that copies, compares, hashes,
 * sizes, writes and parses it. The message is a set of eighteen boolean flags numbered 1 to 18. A
 * flag left false counts as the default: it is not written, it is left out of the hash, and
 * MergeFrom never copies it, so only true flags travel on the wire. Parsing goes through the
 * shared static Parser, which builds an empty instance and fills it through InternalMergeFrom.
 * Tags with no matching case are kept in _unknownFields and written back after the known flags,
 * and CalculateSize must follow the same per-flag rules as InternalWriteTo.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace CyviRel {

#region VAULTROLES
/// <summary>
/// Vault roles
/// </summary>
[global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
public sealed class VAULTROLES : pb::IMessage<VAULTROLES>, pb::IBufferMessage
{
  /// <summary>
  /// One parser instance is shared by all callers; its factory creates a blank message for parsing
  /// to fill, so every flag starts false.
  /// </summary>
  private static readonly pb::MessageParser<VAULTROLES> _parser = new pb::MessageParser<VAULTROLES>(() => new VAULTROLES());
  /// <summary>
  /// Holds wire fields whose tags have no case in InternalMergeFrom; it stays null until such a
  /// field is read or merged, and each member that touches it either checks for null or passes it
  /// to UnknownFieldSet.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  public static pb::MessageParser<VAULTROLES> Parser {
    get { return _parser; }
  }

  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is looked up by position in the reflection class's message list, so this
    // index has to match the message's place in that list.
    get { return CyvirelEnumsGeneratedReflection.Descriptor.MessageTypes[57]; }
  }

  /// <summary>
  /// Explicit interface implementation, so callers holding an IMessage get the same static
  /// descriptor.
  /// </summary>
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public VAULTROLES() {
  }

  /// <summary>
  /// Copy constructor behind Clone; the flags are plain bools and are copied by value.
  /// </summary>
  public VAULTROLES(VAULTROLES other) : this() {
    all_ = other.all_;
    fullControl_ = other.fullControl_;
    canLogIn_ = other.canLogIn_;
    canCreateObjects_ = other.canCreateObjects_;
    canSeeAllObjects_ = other.canSeeAllObjects_;
    canUndeleteObjects_ = other.canUndeleteObjects_;
    canDestroyObjects_ = other.canDestroyObjects_;
    canForceUndoCheckout_ = other.canForceUndoCheckout_;
    canChangeAllObjectPermissions_ = other.canChangeAllObjectPermissions_;
    canChangeMetadataStructure_ = other.canChangeMetadataStructure_;
    canManageUsers_ = other.canManageUsers_;
    isInternalUser_ = other.isInternalUser_;
    canManageTraditionalFolders_ = other.canManageTraditionalFolders_;
    canManageCommonViews_ = other.canManageCommonViews_;
    canManageWorkflows_ = other.canManageWorkflows_;
    cannotManagePrivateViews_ = other.cannotManagePrivateViews_;
    anonymous_ = other.anonymous_;
    runCodeOnServer_ = other.runCodeOnServer_;
    // The unknown field set is cloned rather than shared, so later merges into the copy leave the
    // source's set unchanged.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public VAULTROLES Clone() {
    // Returns an independent copy built by the copy constructor.
    return new VAULTROLES(this);
  }

  /// <summary>Field number for the "all" field.</summary>
  public const int AllFieldNumber = 1;
  /// <summary>
  /// False is the default, so this flag is written only when true; after parsing, bytes that lacked
  /// field 1 and bytes that set it false give the same message.
  /// </summary>
  private bool all_;

  public bool All {
    get { return all_; }
    set {
      all_ = value;
    }
  }

  /// <summary>Field number for the "fullControl" field.</summary>
  public const int FullControlFieldNumber = 2;
  private bool fullControl_;

  public bool FullControl {
    get { return fullControl_; }
    set {
      fullControl_ = value;
    }
  }

  /// <summary>Field number for the "canLogIn" field.</summary>
  public const int CanLogInFieldNumber = 3;
  private bool canLogIn_;

  public bool CanLogIn {
    get { return canLogIn_; }
    set {
      canLogIn_ = value;
    }
  }

  /// <summary>Field number for the "canCreateObjects" field.</summary>
  public const int CanCreateObjectsFieldNumber = 4;
  private bool canCreateObjects_;

  public bool CanCreateObjects {
    get { return canCreateObjects_; }
    set {
      canCreateObjects_ = value;
    }
  }

  /// <summary>Field number for the "canSeeAllObjects" field.</summary>
  public const int CanSeeAllObjectsFieldNumber = 5;
  private bool canSeeAllObjects_;

  public bool CanSeeAllObjects {
    get { return canSeeAllObjects_; }
    set {
      canSeeAllObjects_ = value;
    }
  }

  /// <summary>Field number for the "canUndeleteObjects" field.</summary>
  public const int CanUndeleteObjectsFieldNumber = 6;
  private bool canUndeleteObjects_;

  public bool CanUndeleteObjects {
    get { return canUndeleteObjects_; }
    set {
      canUndeleteObjects_ = value;
    }
  }

  /// <summary>Field number for the "canDestroyObjects" field.</summary>
  public const int CanDestroyObjectsFieldNumber = 7;
  private bool canDestroyObjects_;

  public bool CanDestroyObjects {
    get { return canDestroyObjects_; }
    set {
      canDestroyObjects_ = value;
    }
  }

  /// <summary>Field number for the "canForceUndoCheckout" field.</summary>
  public const int CanForceUndoCheckoutFieldNumber = 8;
  private bool canForceUndoCheckout_;

  public bool CanForceUndoCheckout {
    get { return canForceUndoCheckout_; }
    set {
      canForceUndoCheckout_ = value;
    }
  }

  /// <summary>Field number for the "canChangeAllObjectPermissions" field.</summary>
  public const int CanChangeAllObjectPermissionsFieldNumber = 9;
  private bool canChangeAllObjectPermissions_;

  public bool CanChangeAllObjectPermissions {
    get { return canChangeAllObjectPermissions_; }
    set {
      canChangeAllObjectPermissions_ = value;
    }
  }

  /// <summary>Field number for the "canChangeMetadataStructure" field.</summary>
  public const int CanChangeMetadataStructureFieldNumber = 10;
  private bool canChangeMetadataStructure_;

  public bool CanChangeMetadataStructure {
    get { return canChangeMetadataStructure_; }
    set {
      canChangeMetadataStructure_ = value;
    }
  }

  /// <summary>Field number for the "canManageUsers" field.</summary>
  public const int CanManageUsersFieldNumber = 11;
  private bool canManageUsers_;

  public bool CanManageUsers {
    get { return canManageUsers_; }
    set {
      canManageUsers_ = value;
    }
  }

  /// <summary>Field number for the "isInternalUser" field.</summary>
  public const int IsInternalUserFieldNumber = 12;
  private bool isInternalUser_;

  public bool IsInternalUser {
    get { return isInternalUser_; }
    set {
      isInternalUser_ = value;
    }
  }

  /// <summary>Field number for the "canManageTraditionalFolders" field.</summary>
  public const int CanManageTraditionalFoldersFieldNumber = 13;
  private bool canManageTraditionalFolders_;

  public bool CanManageTraditionalFolders {
    get { return canManageTraditionalFolders_; }
    set {
      canManageTraditionalFolders_ = value;
    }
  }

  /// <summary>Field number for the "canManageCommonViews" field.</summary>
  public const int CanManageCommonViewsFieldNumber = 14;
  private bool canManageCommonViews_;

  public bool CanManageCommonViews {
    get { return canManageCommonViews_; }
    set {
      canManageCommonViews_ = value;
    }
  }

  /// <summary>Field number for the "canManageWorkflows" field.</summary>
  public const int CanManageWorkflowsFieldNumber = 15;
  private bool canManageWorkflows_;

  public bool CanManageWorkflows {
    get { return canManageWorkflows_; }
    set {
      canManageWorkflows_ = value;
    }
  }

  /// <summary>Field number for the "cannotManagePrivateViews" field.</summary>
  public const int CannotManagePrivateViewsFieldNumber = 16;
  /// <summary>
  /// Field 16 is the first flag whose tag does not fit in one byte: 16 shifted left by 3 is 128,
  /// which needs a two-byte varint, as InternalWriteTo and CalculateSize both reflect.
  /// </summary>
  private bool cannotManagePrivateViews_;

  public bool CannotManagePrivateViews {
    get { return cannotManagePrivateViews_; }
    set {
      cannotManagePrivateViews_ = value;
    }
  }

  /// <summary>Field number for the "anonymous" field.</summary>
  public const int AnonymousFieldNumber = 17;
  private bool anonymous_;

  public bool Anonymous {
    get { return anonymous_; }
    set {
      anonymous_ = value;
    }
  }

  /// <summary>Field number for the "runCodeOnServer" field.</summary>
  public const int RunCodeOnServerFieldNumber = 18;
  private bool runCodeOnServer_;

  public bool RunCodeOnServer {
    get { return runCodeOnServer_; }
    set {
      runCodeOnServer_ = value;
    }
  }

  public override bool Equals(object other) {
    // Any object that is not a VAULTROLES, null included, becomes null through the as cast and so
    // compares unequal.
    return Equals(other as VAULTROLES);
  }

  public bool Equals(VAULTROLES other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // Same instance: equal without comparing fields.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (All != other.All) return false;
    if (FullControl != other.FullControl) return false;
    if (CanLogIn != other.CanLogIn) return false;
    if (CanCreateObjects != other.CanCreateObjects) return false;
    if (CanSeeAllObjects != other.CanSeeAllObjects) return false;
    if (CanUndeleteObjects != other.CanUndeleteObjects) return false;
    if (CanDestroyObjects != other.CanDestroyObjects) return false;
    if (CanForceUndoCheckout != other.CanForceUndoCheckout) return false;
    if (CanChangeAllObjectPermissions != other.CanChangeAllObjectPermissions) return false;
    if (CanChangeMetadataStructure != other.CanChangeMetadataStructure) return false;
    if (CanManageUsers != other.CanManageUsers) return false;
    if (IsInternalUser != other.IsInternalUser) return false;
    if (CanManageTraditionalFolders != other.CanManageTraditionalFolders) return false;
    if (CanManageCommonViews != other.CanManageCommonViews) return false;
    if (CanManageWorkflows != other.CanManageWorkflows) return false;
    if (CannotManagePrivateViews != other.CannotManagePrivateViews) return false;
    if (Anonymous != other.Anonymous) return false;
    if (RunCodeOnServer != other.RunCodeOnServer) return false;
    // Once all eighteen flags match, the unknown field sets decide; the static Equals treats two
    // null sets as equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in each true flag while skipping false ones, so two messages that
    // Equals calls equal always get the same hash.
    int hash = 1;
    if (All != false) hash ^= All.GetHashCode();
    if (FullControl != false) hash ^= FullControl.GetHashCode();
    if (CanLogIn != false) hash ^= CanLogIn.GetHashCode();
    if (CanCreateObjects != false) hash ^= CanCreateObjects.GetHashCode();
    if (CanSeeAllObjects != false) hash ^= CanSeeAllObjects.GetHashCode();
    if (CanUndeleteObjects != false) hash ^= CanUndeleteObjects.GetHashCode();
    if (CanDestroyObjects != false) hash ^= CanDestroyObjects.GetHashCode();
    if (CanForceUndoCheckout != false) hash ^= CanForceUndoCheckout.GetHashCode();
    if (CanChangeAllObjectPermissions != false) hash ^= CanChangeAllObjectPermissions.GetHashCode();
    if (CanChangeMetadataStructure != false) hash ^= CanChangeMetadataStructure.GetHashCode();
    if (CanManageUsers != false) hash ^= CanManageUsers.GetHashCode();
    if (IsInternalUser != false) hash ^= IsInternalUser.GetHashCode();
    if (CanManageTraditionalFolders != false) hash ^= CanManageTraditionalFolders.GetHashCode();
    if (CanManageCommonViews != false) hash ^= CanManageCommonViews.GetHashCode();
    if (CanManageWorkflows != false) hash ^= CanManageWorkflows.GetHashCode();
    if (CannotManagePrivateViews != false) hash ^= CannotManagePrivateViews.GetHashCode();
    if (Anonymous != false) hash ^= Anonymous.GetHashCode();
    if (RunCodeOnServer != false) hash ^= RunCodeOnServer.GetHashCode();
    // Unknown fields affect the hash only when some were read or merged, matching their part in
    // Equals.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // Renders the message as diagnostic JSON, which is also what the debugger shows through the
    // DebuggerDisplay attribute.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // Hands off to the library, which drives the buffer-based InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each tag is the field number shifted left three bits, with wire type 0 (varint) in the low
    // bits: field 1 gives 8, field 2 gives 16, and so on in steps of 8.
    if (All != false) {
      output.WriteRawTag(8);
      output.WriteBool(All);
    }
    if (FullControl != false) {
      output.WriteRawTag(16);
      output.WriteBool(FullControl);
    }
    if (CanLogIn != false) {
      output.WriteRawTag(24);
      output.WriteBool(CanLogIn);
    }
    if (CanCreateObjects != false) {
      output.WriteRawTag(32);
      output.WriteBool(CanCreateObjects);
    }
    if (CanSeeAllObjects != false) {
      output.WriteRawTag(40);
      output.WriteBool(CanSeeAllObjects);
    }
    if (CanUndeleteObjects != false) {
      output.WriteRawTag(48);
      output.WriteBool(CanUndeleteObjects);
    }
    if (CanDestroyObjects != false) {
      output.WriteRawTag(56);
      output.WriteBool(CanDestroyObjects);
    }
    if (CanForceUndoCheckout != false) {
      output.WriteRawTag(64);
      output.WriteBool(CanForceUndoCheckout);
    }
    if (CanChangeAllObjectPermissions != false) {
      output.WriteRawTag(72);
      output.WriteBool(CanChangeAllObjectPermissions);
    }
    if (CanChangeMetadataStructure != false) {
      output.WriteRawTag(80);
      output.WriteBool(CanChangeMetadataStructure);
    }
    if (CanManageUsers != false) {
      output.WriteRawTag(88);
      output.WriteBool(CanManageUsers);
    }
    if (IsInternalUser != false) {
      output.WriteRawTag(96);
      output.WriteBool(IsInternalUser);
    }
    if (CanManageTraditionalFolders != false) {
      output.WriteRawTag(104);
      output.WriteBool(CanManageTraditionalFolders);
    }
    if (CanManageCommonViews != false) {
      output.WriteRawTag(112);
      output.WriteBool(CanManageCommonViews);
    }
    if (CanManageWorkflows != false) {
      output.WriteRawTag(120);
      output.WriteBool(CanManageWorkflows);
    }
    if (CannotManagePrivateViews != false) {
      // Field 16 gives tag 128, which as a varint is two bytes: 128 (low seven bits 0 plus the
      // continuation bit), then 1.
      output.WriteRawTag(128, 1);
      output.WriteBool(CannotManagePrivateViews);
    }
    if (Anonymous != false) {
      // Field 17 gives tag 136; its low seven bits are 8, so the first byte is 8 plus the
      // continuation bit, 136, followed by 1.
      output.WriteRawTag(136, 1);
      output.WriteBool(Anonymous);
    }
    if (RunCodeOnServer != false) {
      // Field 18 gives tag 144, encoded as 144 then 1 in the same way.
      output.WriteRawTag(144, 1);
      output.WriteBool(RunCodeOnServer);
    }
    if (_unknownFields != null) {
      // Unknown fields are always written after the known flags, whatever position they had in the
      // input.
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    // Each true flag costs its tag bytes plus one byte for the bool. Flags 1 to 15 have one-byte
    // tags and flags 16 to 18 have two-byte tags. For example, with All and Anonymous true and no
    // unknown fields, size is (1 + 1) + (2 + 1) = 5.
    int size = 0;
    if (All != false) {
      size += 1 + 1;
    }
    if (FullControl != false) {
      size += 1 + 1;
    }
    if (CanLogIn != false) {
      size += 1 + 1;
    }
    if (CanCreateObjects != false) {
      size += 1 + 1;
    }
    if (CanSeeAllObjects != false) {
      size += 1 + 1;
    }
    if (CanUndeleteObjects != false) {
      size += 1 + 1;
    }
    if (CanDestroyObjects != false) {
      size += 1 + 1;
    }
    if (CanForceUndoCheckout != false) {
      size += 1 + 1;
    }
    if (CanChangeAllObjectPermissions != false) {
      size += 1 + 1;
    }
    if (CanChangeMetadataStructure != false) {
      size += 1 + 1;
    }
    if (CanManageUsers != false) {
      size += 1 + 1;
    }
    if (IsInternalUser != false) {
      size += 1 + 1;
    }
    if (CanManageTraditionalFolders != false) {
      size += 1 + 1;
    }
    if (CanManageCommonViews != false) {
      size += 1 + 1;
    }
    if (CanManageWorkflows != false) {
      size += 1 + 1;
    }
    if (CannotManagePrivateViews != false) {
      // Two tag bytes, as written in InternalWriteTo, plus one value byte.
      size += 2 + 1;
    }
    if (Anonymous != false) {
      size += 2 + 1;
    }
    if (RunCodeOnServer != false) {
      size += 2 + 1;
    }
    if (_unknownFields != null) {
      // The unknown set reports its own encoded size, tags included.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(VAULTROLES other) {
    // Merging from null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only true values are copied, so a false in other never clears a flag already set here; in
    // effect the result is the OR of the two flag sets.
    if (other.All != false) {
      All = other.All;
    }
    if (other.FullControl != false) {
      FullControl = other.FullControl;
    }
    if (other.CanLogIn != false) {
      CanLogIn = other.CanLogIn;
    }
    if (other.CanCreateObjects != false) {
      CanCreateObjects = other.CanCreateObjects;
    }
    if (other.CanSeeAllObjects != false) {
      CanSeeAllObjects = other.CanSeeAllObjects;
    }
    if (other.CanUndeleteObjects != false) {
      CanUndeleteObjects = other.CanUndeleteObjects;
    }
    if (other.CanDestroyObjects != false) {
      CanDestroyObjects = other.CanDestroyObjects;
    }
    if (other.CanForceUndoCheckout != false) {
      CanForceUndoCheckout = other.CanForceUndoCheckout;
    }
    if (other.CanChangeAllObjectPermissions != false) {
      CanChangeAllObjectPermissions = other.CanChangeAllObjectPermissions;
    }
    if (other.CanChangeMetadataStructure != false) {
      CanChangeMetadataStructure = other.CanChangeMetadataStructure;
    }
    if (other.CanManageUsers != false) {
      CanManageUsers = other.CanManageUsers;
    }
    if (other.IsInternalUser != false) {
      IsInternalUser = other.IsInternalUser;
    }
    if (other.CanManageTraditionalFolders != false) {
      CanManageTraditionalFolders = other.CanManageTraditionalFolders;
    }
    if (other.CanManageCommonViews != false) {
      CanManageCommonViews = other.CanManageCommonViews;
    }
    if (other.CanManageWorkflows != false) {
      CanManageWorkflows = other.CanManageWorkflows;
    }
    if (other.CannotManagePrivateViews != false) {
      CannotManagePrivateViews = other.CannotManagePrivateViews;
    }
    if (other.Anonymous != false) {
      Anonymous = other.Anonymous;
    }
    if (other.RunCodeOnServer != false) {
      RunCodeOnServer = other.RunCodeOnServer;
    }
    // Unknown fields from both messages are combined, and the result can stay null if neither had
    // any.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    // Parses from the stream into this instance through InternalMergeFrom, so existing true flags
    // are kept unless the input sets them again.
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop; a flag seen more than once
    // keeps the last value read. The low three bits of each tag are its wire type.
    while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag without a case is stored so that it survives a later write. This includes a
            // known field number sent with another wire type, such as tag 10 for field 1 as
            // length-delimited.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            All = input.ReadBool();
            break;
          }
          case 16: {
            FullControl = input.ReadBool();
            break;
          }
          case 24: {
            CanLogIn = input.ReadBool();
            break;
          }
          case 32: {
            CanCreateObjects = input.ReadBool();
            break;
          }
          case 40: {
            CanSeeAllObjects = input.ReadBool();
            break;
          }
          case 48: {
            CanUndeleteObjects = input.ReadBool();
            break;
          }
          case 56: {
            CanDestroyObjects = input.ReadBool();
            break;
          }
          case 64: {
            CanForceUndoCheckout = input.ReadBool();
            break;
          }
          case 72: {
            CanChangeAllObjectPermissions = input.ReadBool();
            break;
          }
          case 80: {
            CanChangeMetadataStructure = input.ReadBool();
            break;
          }
          case 88: {
            CanManageUsers = input.ReadBool();
            break;
          }
          case 96: {
            IsInternalUser = input.ReadBool();
            break;
          }
          case 104: {
            CanManageTraditionalFolders = input.ReadBool();
            break;
          }
          case 112: {
            CanManageCommonViews = input.ReadBool();
            break;
          }
          case 120: {
            CanManageWorkflows = input.ReadBool();
            break;
          }
          // The switch matches the decoded tag value, so field 16 appears here as 128 even though
          // it took two bytes on the wire.
          case 128: {
            CannotManagePrivateViews = input.ReadBool();
            break;
          }
          case 136: {
            Anonymous = input.ReadBool();
            break;
          }
          case 144: {
            RunCodeOnServer = input.ReadBool();
            break;
          }
      }
    }
  }
}

#endregion
} // namespace
