/*
 * Two protobuf message types each carry a fixed set of boolean flags: OBJECTCHANGES has five,
 * fields 1 to 5, and OBJECTDATAREQUESTFLAGS has twelve, fields 1 to 12. Bytes come in through
 * Parser or MergeFrom(CodedInputStream), which hand off to InternalMergeFrom, and go out through
 * WriteTo, which hands off to InternalWriteTo. CalculateSize has to predict exactly the bytes
 * InternalWriteTo emits. Only true flags reach the wire, so after a round trip a false flag and an
 * absent one look the same. Tags neither class knows are kept in _unknownFields and written back
 * out, so a message that is read and rewritten keeps fields it has no property for.
 */
#pragma warning disable 1591, 0612, 3021, 168
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Messages
  /// <summary>
  /// Holds five independent flags; nothing in the class links them, so setting All does not set,
  /// clear or check the other four.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class OBJECTCHANGES : pb::IMessage<OBJECTCHANGES>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser is shared per type, and its factory gives every parse a fresh instance, so parsed
    /// messages never share flag or unknown-field state.
    /// </summary>
    private static readonly pb::MessageParser<OBJECTCHANGES> _parser = new pb::MessageParser<OBJECTCHANGES>(() => new OBJECTCHANGES());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; every use below either checks for
    /// null or passes it to UnknownFieldSet helpers that take it as it is.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OBJECTCHANGES> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 25 picks this message out of the shared file descriptor's message list; it must
      // match that list's order, or reflection and ToString would describe a different message.
      get { return global::CyviRel.CyvirelEnumsGeneratedReflection.Descriptor.MessageTypes[25]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OBJECTCHANGES() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OBJECTCHANGES(OBJECTCHANGES other) : this() {
      all_ = other.all_;
      metadata_ = other.metadata_;
      fileContent_ = other.fileContent_;
      acl_ = other.acl_;
      versionTagMigration_ = other.versionTagMigration_;
      // Cloning rather than sharing the set means a later merge into the copy leaves the source's
      // unknown fields untouched.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OBJECTCHANGES Clone() {
      return new OBJECTCHANGES(this);
    }

    /// <summary>Field number for the "all" field.</summary>
    public const int AllFieldNumber = 1;
    /// <summary>
    /// False is the default and is never written, so after parsing a false value cannot be told
    /// apart from a field that was missing.
    /// </summary>
    private bool all_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool All {
      get { return all_; }
      set {
        all_ = value;
      }
    }

    /// <summary>Field number for the "metadata" field.</summary>
    public const int MetadataFieldNumber = 2;
    private bool metadata_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Metadata {
      get { return metadata_; }
      set {
        metadata_ = value;
      }
    }

    /// <summary>Field number for the "fileContent" field.</summary>
    public const int FileContentFieldNumber = 3;
    private bool fileContent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool FileContent {
      get { return fileContent_; }
      set {
        fileContent_ = value;
      }
    }

    /// <summary>Field number for the "acl" field.</summary>
    public const int AclFieldNumber = 4;
    private bool acl_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Acl {
      get { return acl_; }
      set {
        acl_ = value;
      }
    }

    /// <summary>Field number for the "versionTagMigration" field.</summary>
    public const int VersionTagMigrationFieldNumber = 5;
    private bool versionTagMigration_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool VersionTagMigration {
      get { return versionTagMigration_; }
      set {
        versionTagMigration_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as OBJECTCHANGES);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OBJECTCHANGES other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (All != other.All) return false;
      if (Metadata != other.Metadata) return false;
      if (FileContent != other.FileContent) return false;
      if (Acl != other.Acl) return false;
      if (VersionTagMigration != other.VersionTagMigration) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and folds in only true flags and any unknown fields, so a default instance
      // with no unknown fields hashes to 1; skipping false flags keeps equal instances, which
      // differ in no flag, on the same hash.
      int hash = 1;
      if (All != false) hash ^= All.GetHashCode();
      if (Metadata != false) hash ^= Metadata.GetHashCode();
      if (FileContent != false) hash ^= FileContent.GetHashCode();
      if (Acl != false) hash ^= Acl.GetHashCode();
      if (VersionTagMigration != false) hash ^= VersionTagMigration.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Goes through the buffer-based writer, which ends up in InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is the field number shifted left three bits, ORed with wire type 0 for a varint:
      // All is field 1, so 1<<3|0 = 8; VersionTagMigration is field 5, giving 5<<3 = 40.
      if (All != false) {
        output.WriteRawTag(8);
        output.WriteBool(All);
      }
      if (Metadata != false) {
        output.WriteRawTag(16);
        output.WriteBool(Metadata);
      }
      if (FileContent != false) {
        output.WriteRawTag(24);
        output.WriteBool(FileContent);
      }
      if (Acl != false) {
        output.WriteRawTag(32);
        output.WriteBool(Acl);
      }
      if (VersionTagMigration != false) {
        output.WriteRawTag(40);
        output.WriteBool(VersionTagMigration);
      }
      // Unknown fields are written after all known ones, whatever their position in the input was.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each true flag costs two bytes, one tag byte (all tags here are below 128) and one varint
      // byte holding 1. With Metadata and Acl true and no unknown fields the result is 2 + 2 = 4.
      int size = 0;
      if (All != false) {
        size += 1 + 1;
      }
      if (Metadata != false) {
        size += 1 + 1;
      }
      if (FileContent != false) {
        size += 1 + 1;
      }
      if (Acl != false) {
        size += 1 + 1;
      }
      if (VersionTagMigration != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OBJECTCHANGES other) {
      // A null source is ignored and leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only true values are copied, so a merge can set a flag but never clear one: if this.Acl is
      // true and other.Acl is false, Acl stays true.
      if (other.All != false) {
        All = other.All;
      }
      if (other.Metadata != false) {
        Metadata = other.Metadata;
      }
      if (other.FileContent != false) {
        FileContent = other.FileContent;
      }
      if (other.Acl != false) {
        Acl = other.Acl;
      }
      if (other.VersionTagMigration != false) {
        VersionTagMigration = other.VersionTagMigration;
      }
      // Unknown fields from the source are added to this instance's set, which the helper creates
      // if it was still null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads into this existing instance rather than a new one, so flags already true stay true
      // unless the input carries an explicit false for them.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 once the input is used up, which ends the loop normally.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // Only exact tags match, so a known field number arriving with a wire type other than 0
      // falls to default and is kept as an unknown field instead of being read as a flag; for
      // example field 1 with wire type 2 gives tag 10, not 8.
      switch(tag) {
          default:
            // Reads and stores the whole field the tag introduces, so parsing can continue at the
            // next tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // If a field occurs more than once in the input, each read overwrites the last, so the
            // final occurrence wins.
            All = input.ReadBool();
            break;
          }
          case 16: {
            Metadata = input.ReadBool();
            break;
          }
          case 24: {
            FileContent = input.ReadBool();
            break;
          }
          case 32: {
            Acl = input.ReadBool();
            break;
          }
          case 40: {
            VersionTagMigration = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Twelve independent flags laid out and handled exactly like OBJECTCHANGES; All and Acl share
  /// field numbers 1 and 4, and so the same tags, with that class, but the two are separate message
  /// types.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class OBJECTDATAREQUESTFLAGS : pb::IMessage<OBJECTDATAREQUESTFLAGS>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Same per-type shared parser with a fresh instance per parse as above.
    /// </summary>
    private static readonly pb::MessageParser<OBJECTDATAREQUESTFLAGS> _parser = new pb::MessageParser<OBJECTDATAREQUESTFLAGS>(() => new OBJECTDATAREQUESTFLAGS());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OBJECTDATAREQUESTFLAGS> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 26 is the entry right after OBJECTCHANGES in the same descriptor list; the same
      // ordering rule holds.
      get { return global::CyviRel.CyvirelEnumsGeneratedReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OBJECTDATAREQUESTFLAGS() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OBJECTDATAREQUESTFLAGS(OBJECTDATAREQUESTFLAGS other) : this() {
      all_ = other.all_;
      objectVersion_ = other.objectVersion_;
      properties_ = other.properties_;
      acl_ = other.acl_;
      currentUserPermissions_ = other.currentUserPermissions_;
      propertiesForDisplay_ = other.propertiesForDisplay_;
      relationships_ = other.relationships_;
      collectionMemberRelationships_ = other.collectionMemberRelationships_;
      comments_ = other.comments_;
      userEventSubscriptions_ = other.userEventSubscriptions_;
      objectActivities_ = other.objectActivities_;
      latestVersionComment_ = other.latestVersionComment_;
      // Cloned for the same reason as in OBJECTCHANGES: the copy and the source must not share one
      // unknown-field set.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OBJECTDATAREQUESTFLAGS Clone() {
      return new OBJECTDATAREQUESTFLAGS(this);
    }

    /// <summary>Field number for the "all" field.</summary>
    public const int AllFieldNumber = 1;
    private bool all_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool All {
      get { return all_; }
      set {
        all_ = value;
      }
    }

    /// <summary>Field number for the "objectVersion" field.</summary>
    public const int ObjectVersionFieldNumber = 2;
    private bool objectVersion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ObjectVersion {
      get { return objectVersion_; }
      set {
        objectVersion_ = value;
      }
    }

    /// <summary>Field number for the "properties" field.</summary>
    public const int PropertiesFieldNumber = 3;
    private bool properties_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Properties {
      get { return properties_; }
      set {
        properties_ = value;
      }
    }

    /// <summary>Field number for the "acl" field.</summary>
    public const int AclFieldNumber = 4;
    private bool acl_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Acl {
      get { return acl_; }
      set {
        acl_ = value;
      }
    }

    /// <summary>Field number for the "currentUserPermissions" field.</summary>
    public const int CurrentUserPermissionsFieldNumber = 5;
    private bool currentUserPermissions_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool CurrentUserPermissions {
      get { return currentUserPermissions_; }
      set {
        currentUserPermissions_ = value;
      }
    }

    /// <summary>Field number for the "propertiesForDisplay" field.</summary>
    public const int PropertiesForDisplayFieldNumber = 6;
    private bool propertiesForDisplay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool PropertiesForDisplay {
      get { return propertiesForDisplay_; }
      set {
        propertiesForDisplay_ = value;
      }
    }

    /// <summary>Field number for the "relationships" field.</summary>
    public const int RelationshipsFieldNumber = 7;
    private bool relationships_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Relationships {
      get { return relationships_; }
      set {
        relationships_ = value;
      }
    }

    /// <summary>Field number for the "collectionMemberRelationships" field.</summary>
    public const int CollectionMemberRelationshipsFieldNumber = 8;
    private bool collectionMemberRelationships_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool CollectionMemberRelationships {
      get { return collectionMemberRelationships_; }
      set {
        collectionMemberRelationships_ = value;
      }
    }

    /// <summary>Field number for the "comments" field.</summary>
    public const int CommentsFieldNumber = 9;
    private bool comments_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Comments {
      get { return comments_; }
      set {
        comments_ = value;
      }
    }

    /// <summary>Field number for the "userEventSubscriptions" field.</summary>
    public const int UserEventSubscriptionsFieldNumber = 10;
    private bool userEventSubscriptions_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UserEventSubscriptions {
      get { return userEventSubscriptions_; }
      set {
        userEventSubscriptions_ = value;
      }
    }

    /// <summary>Field number for the "objectActivities" field.</summary>
    public const int ObjectActivitiesFieldNumber = 11;
    private bool objectActivities_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ObjectActivities {
      get { return objectActivities_; }
      set {
        objectActivities_ = value;
      }
    }

    /// <summary>Field number for the "latestVersionComment" field.</summary>
    public const int LatestVersionCommentFieldNumber = 12;
    private bool latestVersionComment_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool LatestVersionComment {
      get { return latestVersionComment_; }
      set {
        latestVersionComment_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as OBJECTDATAREQUESTFLAGS);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OBJECTDATAREQUESTFLAGS other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (All != other.All) return false;
      if (ObjectVersion != other.ObjectVersion) return false;
      if (Properties != other.Properties) return false;
      if (Acl != other.Acl) return false;
      if (CurrentUserPermissions != other.CurrentUserPermissions) return false;
      if (PropertiesForDisplay != other.PropertiesForDisplay) return false;
      if (Relationships != other.Relationships) return false;
      if (CollectionMemberRelationships != other.CollectionMemberRelationships) return false;
      if (Comments != other.Comments) return false;
      if (UserEventSubscriptions != other.UserEventSubscriptions) return false;
      if (ObjectActivities != other.ObjectActivities) return false;
      if (LatestVersionComment != other.LatestVersionComment) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Default instance with no unknown fields hashes to 1, as in OBJECTCHANGES; only true flags
      // change the value.
      int hash = 1;
      if (All != false) hash ^= All.GetHashCode();
      if (ObjectVersion != false) hash ^= ObjectVersion.GetHashCode();
      if (Properties != false) hash ^= Properties.GetHashCode();
      if (Acl != false) hash ^= Acl.GetHashCode();
      if (CurrentUserPermissions != false) hash ^= CurrentUserPermissions.GetHashCode();
      if (PropertiesForDisplay != false) hash ^= PropertiesForDisplay.GetHashCode();
      if (Relationships != false) hash ^= Relationships.GetHashCode();
      if (CollectionMemberRelationships != false) hash ^= CollectionMemberRelationships.GetHashCode();
      if (Comments != false) hash ^= Comments.GetHashCode();
      if (UserEventSubscriptions != false) hash ^= UserEventSubscriptions.GetHashCode();
      if (ObjectActivities != false) hash ^= ObjectActivities.GetHashCode();
      if (LatestVersionComment != false) hash ^= LatestVersionComment.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tags run 8, 16, 24 and so on to 96 in steps of 8, because field n with wire type 0 gives
      // n<<3.
      if (All != false) {
        output.WriteRawTag(8);
        output.WriteBool(All);
      }
      if (ObjectVersion != false) {
        output.WriteRawTag(16);
        output.WriteBool(ObjectVersion);
      }
      if (Properties != false) {
        output.WriteRawTag(24);
        output.WriteBool(Properties);
      }
      if (Acl != false) {
        output.WriteRawTag(32);
        output.WriteBool(Acl);
      }
      if (CurrentUserPermissions != false) {
        output.WriteRawTag(40);
        output.WriteBool(CurrentUserPermissions);
      }
      if (PropertiesForDisplay != false) {
        output.WriteRawTag(48);
        output.WriteBool(PropertiesForDisplay);
      }
      if (Relationships != false) {
        output.WriteRawTag(56);
        output.WriteBool(Relationships);
      }
      if (CollectionMemberRelationships != false) {
        output.WriteRawTag(64);
        output.WriteBool(CollectionMemberRelationships);
      }
      if (Comments != false) {
        output.WriteRawTag(72);
        output.WriteBool(Comments);
      }
      if (UserEventSubscriptions != false) {
        output.WriteRawTag(80);
        output.WriteBool(UserEventSubscriptions);
      }
      if (ObjectActivities != false) {
        output.WriteRawTag(88);
        output.WriteBool(ObjectActivities);
      }
      // LatestVersionComment is field 12, so its tag is 12<<3 = 96, still below 128 and so still a
      // single byte.
      if (LatestVersionComment != false) {
        output.WriteRawTag(96);
        output.WriteBool(LatestVersionComment);
      }
      // Known fields are written in field-number order, and unknown fields come last.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // At most twelve flags at two bytes each, so known fields add between 0 and 24 bytes; with
      // all twelve true and no unknown fields the result is 24.
      int size = 0;
      if (All != false) {
        size += 1 + 1;
      }
      if (ObjectVersion != false) {
        size += 1 + 1;
      }
      if (Properties != false) {
        size += 1 + 1;
      }
      if (Acl != false) {
        size += 1 + 1;
      }
      if (CurrentUserPermissions != false) {
        size += 1 + 1;
      }
      if (PropertiesForDisplay != false) {
        size += 1 + 1;
      }
      if (Relationships != false) {
        size += 1 + 1;
      }
      if (CollectionMemberRelationships != false) {
        size += 1 + 1;
      }
      if (Comments != false) {
        size += 1 + 1;
      }
      if (UserEventSubscriptions != false) {
        size += 1 + 1;
      }
      if (ObjectActivities != false) {
        size += 1 + 1;
      }
      if (LatestVersionComment != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OBJECTDATAREQUESTFLAGS other) {
      // Null source leaves this instance as it is.
      if (other == null) {
        return;
      }
      // True-only copying means flags accumulate across merges: merging a source with Comments
      // true into one with Relationships true leaves both true.
      if (other.All != false) {
        All = other.All;
      }
      if (other.ObjectVersion != false) {
        ObjectVersion = other.ObjectVersion;
      }
      if (other.Properties != false) {
        Properties = other.Properties;
      }
      if (other.Acl != false) {
        Acl = other.Acl;
      }
      if (other.CurrentUserPermissions != false) {
        CurrentUserPermissions = other.CurrentUserPermissions;
      }
      if (other.PropertiesForDisplay != false) {
        PropertiesForDisplay = other.PropertiesForDisplay;
      }
      if (other.Relationships != false) {
        Relationships = other.Relationships;
      }
      if (other.CollectionMemberRelationships != false) {
        CollectionMemberRelationships = other.CollectionMemberRelationships;
      }
      if (other.Comments != false) {
        Comments = other.Comments;
      }
      if (other.UserEventSubscriptions != false) {
        UserEventSubscriptions = other.UserEventSubscriptions;
      }
      if (other.ObjectActivities != false) {
        ObjectActivities = other.ObjectActivities;
      }
      if (other.LatestVersionComment != false) {
        LatestVersionComment = other.LatestVersionComment;
      }
      // Unknown fields of both instances end up together in this instance's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Flags are read into this instance in place, so earlier true values survive unless the
      // input sets them false.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Ends at end of input; each pass handles one field.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // Any tag whose low three bits are not 0 or whose number is above 12 goes to default; for
      // example tag 72 decodes as field 72>>3 = 9 with wire type 72&7 = 0, so it sets Comments.
      switch(tag) {
          default:
            // Keeping unmatched fields here is what lets InternalWriteTo emit them again later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // A repeated occurrence of a field overwrites the earlier value, so the last one read
            // wins.
            All = input.ReadBool();
            break;
          }
          case 16: {
            ObjectVersion = input.ReadBool();
            break;
          }
          case 24: {
            Properties = input.ReadBool();
            break;
          }
          case 32: {
            Acl = input.ReadBool();
            break;
          }
          case 40: {
            CurrentUserPermissions = input.ReadBool();
            break;
          }
          case 48: {
            PropertiesForDisplay = input.ReadBool();
            break;
          }
          case 56: {
            Relationships = input.ReadBool();
            break;
          }
          case 64: {
            CollectionMemberRelationships = input.ReadBool();
            break;
          }
          case 72: {
            Comments = input.ReadBool();
            break;
          }
          case 80: {
            UserEventSubscriptions = input.ReadBool();
            break;
          }
          case 88: {
            ObjectActivities = input.ReadBool();
            break;
          }
          case 96: {
            LatestVersionComment = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
