/*
 * Holds the server-side administrative settings of a value list as a protobuf message: the
 * contained object type, a database connection string, the SQL statements for select-all,
 * select-one, insert, latest-ID, update and delete, column mappings, automatic ACL settings,
 * aliases, tags and a version number. Properties hold the values in memory. InternalWriteTo and
 * CalculateSize turn them into the protobuf wire format, and InternalMergeFrom reads them back.
 * Fields that hold their default value (null message, empty string, zero, empty list) are skipped
 * when writing, hashing and merging. Fields this class does not recognise are kept in
 * _unknownFields, so they survive a parse-then-write round trip.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace CyviRel {

  #region Messages
  /// <summary>
  /// Administrative settings of a value list on the server.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ValueListAdmin : pb::IMessage<ValueListAdmin>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory makes a fresh empty instance for each parse, which
    /// InternalMergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<ValueListAdmin> _parser = new pb::MessageParser<ValueListAdmin>(() => new ValueListAdmin());
    /// <summary>
    /// Stays null until an unrecognised field is read or merged in; every method that uses it
    /// checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ValueListAdmin> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is found by its position in the message list of the shared reflection
      // class, so that position must match this message's place in the schema.
      get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[687]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ValueListAdmin() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ValueListAdmin(ValueListAdmin other) : this() {
      // Nested messages are cloned so the copy can change them without affecting the source; a
      // null source field stays null.
      objectType_ = other.objectType_ != null ? other.objectType_.Clone() : null;
      // Strings are immutable, so copying the reference is enough.
      databaseConnectionString_ = other.databaseConnectionString_;
      databaseSelectAllStatement_ = other.databaseSelectAllStatement_;
      databaseSelectOneStatement_ = other.databaseSelectOneStatement_;
      databaseInsertStatement_ = other.databaseInsertStatement_;
      databaseSelectLatestIdStatement_ = other.databaseSelectLatestIdStatement_;
      databaseUpdateStatement_ = other.databaseUpdateStatement_;
      databaseDeleteStatement_ = other.databaseDeleteStatement_;
      // The repeated field is cloned rather than shared, because the list field is readonly and
      // callers change it in place.
      databaseColumnMappings_ = other.databaseColumnMappings_.Clone();
      automaticAclForObjects_ = other.automaticAclForObjects_ != null ? other.automaticAclForObjects_.Clone() : null;
      aliases_ = other.aliases_;
      tags_ = other.tags_.Clone();
      versionNumber_ = other.versionNumber_;
      // Unknown fields are copied too, so a cloned message writes the same bytes as the original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ValueListAdmin Clone() {
      // Delegates to the copy constructor, so every field is duplicated as described there.
      return new ValueListAdmin(this);
    }

    /// <summary>Field number for the "ObjectType" field.</summary>
    public const int ObjectTypeFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent: it is then skipped when writing, sizing and hashing.
    /// </summary>
    private global::CyviRel.ValueList objectType_;
    /// <summary>
    /// Type of the objects that are contained in the value list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.ValueList ObjectType {
      get { return objectType_; }
      set {
        // Null is accepted here and clears the field, unlike the string setters below.
        objectType_ = value;
      }
    }

    /// <summary>Field number for the "DatabaseConnectionString" field.</summary>
    public const int DatabaseConnectionStringFieldNumber = 2;
    /// <summary>
    /// Starts as "" rather than null, so the Length checks elsewhere never meet a null string.
    /// </summary>
    private string databaseConnectionString_ = "";
    /// <summary>
    /// Database connection string.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DatabaseConnectionString {
      get { return databaseConnectionString_; }
      set {
        // A null value throws ArgumentNullException; pass "" to clear the field.
        databaseConnectionString_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DatabaseSelectAllStatement" field.</summary>
    public const int DatabaseSelectAllStatementFieldNumber = 3;
    private string databaseSelectAllStatement_ = "";
    /// <summary>
    /// SQL statement for loading all objects in the database.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DatabaseSelectAllStatement {
      get { return databaseSelectAllStatement_; }
      set {
        databaseSelectAllStatement_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DatabaseSelectOneStatement" field.</summary>
    public const int DatabaseSelectOneStatementFieldNumber = 4;
    private string databaseSelectOneStatement_ = "";
    /// <summary>
    /// SQL statement for loading a single object in the database.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DatabaseSelectOneStatement {
      get { return databaseSelectOneStatement_; }
      set {
        databaseSelectOneStatement_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DatabaseInsertStatement" field.</summary>
    public const int DatabaseInsertStatementFieldNumber = 5;
    private string databaseInsertStatement_ = "";
    /// <summary>
    /// SQL statement for inserting a new object in the database.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DatabaseInsertStatement {
      get { return databaseInsertStatement_; }
      set {
        databaseInsertStatement_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DatabaseSelectLatestIdStatement" field.</summary>
    public const int DatabaseSelectLatestIdStatementFieldNumber = 6;
    private string databaseSelectLatestIdStatement_ = "";
    /// <summary>
    /// SQL statement for loading the latest ID in the database.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DatabaseSelectLatestIdStatement {
      get { return databaseSelectLatestIdStatement_; }
      set {
        databaseSelectLatestIdStatement_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DatabaseUpdateStatement" field.</summary>
    public const int DatabaseUpdateStatementFieldNumber = 7;
    private string databaseUpdateStatement_ = "";
    /// <summary>
    /// SQL statement for updating an existing object in the database.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DatabaseUpdateStatement {
      get { return databaseUpdateStatement_; }
      set {
        databaseUpdateStatement_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DatabaseDeleteStatement" field.</summary>
    public const int DatabaseDeleteStatementFieldNumber = 8;
    private string databaseDeleteStatement_ = "";
    /// <summary>
    /// SQL statement for removing an object from the database.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DatabaseDeleteStatement {
      get { return databaseDeleteStatement_; }
      set {
        databaseDeleteStatement_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DatabaseColumnMappings" field.</summary>
    public const int DatabaseColumnMappingsFieldNumber = 9;
    /// <summary>
    /// Codec for field 9 with wire tag 74 = (9 &lt;&lt; 3) | 2, where 2 is the length-delimited
    /// wire type; it writes each mapping as its own tagged entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.ObjectTypeColumnMapping> _repeated_databaseColumnMappings_codec
        = pb::FieldCodec.ForMessage(74, global::CyviRel.ObjectTypeColumnMapping.Parser);
    /// <summary>
    /// The property exposes only a getter; callers add to or remove from this one list instance.
    /// </summary>
    private readonly pbc::RepeatedField<global::CyviRel.ObjectTypeColumnMapping> databaseColumnMappings_ = new pbc::RepeatedField<global::CyviRel.ObjectTypeColumnMapping>();
    /// <summary>
    /// Mappings from database columns to object type properties.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.ObjectTypeColumnMapping> DatabaseColumnMappings {
      get { return databaseColumnMappings_; }
    }

    /// <summary>Field number for the "AutomaticAclForObjects" field.</summary>
    public const int AutomaticAclForObjectsFieldNumber = 10;
    /// <summary>
    /// Null means no ACL settings are present; MergeFrom and parsing create an empty instance
    /// before merging into it.
    /// </summary>
    private global::CyviRel.AutomaticPermissions automaticAclForObjects_;
    /// <summary>
    /// Automatic ACL for objects (default settings for new objects).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::CyviRel.AutomaticPermissions AutomaticAclForObjects {
      get { return automaticAclForObjects_; }
      set {
        automaticAclForObjects_ = value;
      }
    }

    /// <summary>Field number for the "Aliases" field.</summary>
    public const int AliasesFieldNumber = 11;
    private string aliases_ = "";
    /// <summary>
    /// Aliases supported in expressions.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Aliases {
      get { return aliases_; }
      set {
        aliases_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Tags" field.</summary>
    public const int TagsFieldNumber = 12;
    /// <summary>
    /// Codec for field 12 with tag 98 = (12 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::CyviRel.NamedValueNamespace> _repeated_tags_codec
        = pb::FieldCodec.ForMessage(98, global::CyviRel.NamedValueNamespace.Parser);
    private readonly pbc::RepeatedField<global::CyviRel.NamedValueNamespace> tags_ = new pbc::RepeatedField<global::CyviRel.NamedValueNamespace>();
    /// <summary>
    /// Tags for objects.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::CyviRel.NamedValueNamespace> Tags {
      get { return tags_; }
    }

    /// <summary>Field number for the "VersionNumber" field.</summary>
    public const int VersionNumberFieldNumber = 13;
    /// <summary>
    /// Zero is the default, and a zero value is never written to the wire.
    /// </summary>
    private uint versionNumber_;
    /// <summary>
    /// Volatile version number of the type. Incremented when the database type definition changes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint VersionNumber {
      get { return versionNumber_; }
      set {
        versionNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Any object that is not a ValueListAdmin, including null, casts to null and so compares
      // unequal.
      return Equals(other as ValueListAdmin);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ValueListAdmin other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null nested messages as equal and otherwise calls the nested
      // Equals.
      if (!object.Equals(ObjectType, other.ObjectType)) return false;
      if (DatabaseConnectionString != other.DatabaseConnectionString) return false;
      if (DatabaseSelectAllStatement != other.DatabaseSelectAllStatement) return false;
      if (DatabaseSelectOneStatement != other.DatabaseSelectOneStatement) return false;
      if (DatabaseInsertStatement != other.DatabaseInsertStatement) return false;
      if (DatabaseSelectLatestIdStatement != other.DatabaseSelectLatestIdStatement) return false;
      if (DatabaseUpdateStatement != other.DatabaseUpdateStatement) return false;
      if (DatabaseDeleteStatement != other.DatabaseDeleteStatement) return false;
      // Repeated fields are equal only if they hold equal elements in the same order.
      if(!databaseColumnMappings_.Equals(other.databaseColumnMappings_)) return false;
      if (!object.Equals(AutomaticAclForObjects, other.AutomaticAclForObjects)) return false;
      if (Aliases != other.Aliases) return false;
      if(!tags_.Equals(other.tags_)) return false;
      if (VersionNumber != other.VersionNumber) return false;
      // Unknown fields also count, so two messages with the same known fields but different
      // unrecognised data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Each field that is not at its default XORs its hash into the seed 1, so default fields
      // leave the hash unchanged, matching how Equals and serialization treat them.
      int hash = 1;
      if (objectType_ != null) hash ^= ObjectType.GetHashCode();
      if (DatabaseConnectionString.Length != 0) hash ^= DatabaseConnectionString.GetHashCode();
      if (DatabaseSelectAllStatement.Length != 0) hash ^= DatabaseSelectAllStatement.GetHashCode();
      if (DatabaseSelectOneStatement.Length != 0) hash ^= DatabaseSelectOneStatement.GetHashCode();
      if (DatabaseInsertStatement.Length != 0) hash ^= DatabaseInsertStatement.GetHashCode();
      if (DatabaseSelectLatestIdStatement.Length != 0) hash ^= DatabaseSelectLatestIdStatement.GetHashCode();
      if (DatabaseUpdateStatement.Length != 0) hash ^= DatabaseUpdateStatement.GetHashCode();
      if (DatabaseDeleteStatement.Length != 0) hash ^= DatabaseDeleteStatement.GetHashCode();
      // Lists are hashed even when empty; an empty list gives the same hash every time, so equal
      // messages still hash alike.
      hash ^= databaseColumnMappings_.GetHashCode();
      if (automaticAclForObjects_ != null) hash ^= AutomaticAclForObjects.GetHashCode();
      if (Aliases.Length != 0) hash ^= Aliases.GetHashCode();
      hash ^= tags_.GetHashCode();
      if (VersionNumber != 0) hash ^= VersionNumber.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces a JSON rendering of the message for debugging, which the DebuggerDisplay
      // attribute above also uses.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes into InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field-number order, and each is written only when it is
      // not at its default.
      if (objectType_ != null) {
        // Tag 10 = (1 << 3) | 2: field 1, length-delimited, followed by the nested message's size
        // and bytes.
        output.WriteRawTag(10);
        output.WriteMessage(ObjectType);
      }
      if (DatabaseConnectionString.Length != 0) {
        // Tag 18 = (2 << 3) | 2; each string tag is followed by its UTF-8 byte length and then the
        // bytes.
        output.WriteRawTag(18);
        output.WriteString(DatabaseConnectionString);
      }
      if (DatabaseSelectAllStatement.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(DatabaseSelectAllStatement);
      }
      if (DatabaseSelectOneStatement.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(DatabaseSelectOneStatement);
      }
      if (DatabaseInsertStatement.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(DatabaseInsertStatement);
      }
      if (DatabaseSelectLatestIdStatement.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(DatabaseSelectLatestIdStatement);
      }
      if (DatabaseUpdateStatement.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(DatabaseUpdateStatement);
      }
      if (DatabaseDeleteStatement.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(DatabaseDeleteStatement);
      }
      // Writes one tag-74 entry for each mapping; an empty list writes nothing.
      databaseColumnMappings_.WriteTo(ref output, _repeated_databaseColumnMappings_codec);
      if (automaticAclForObjects_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(AutomaticAclForObjects);
      }
      if (Aliases.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(Aliases);
      }
      tags_.WriteTo(ref output, _repeated_tags_codec);
      // Tag 104 = (13 << 3) | 0, the varint wire type, so the number follows as a plain varint.
      if (VersionNumber != 0) {
        output.WriteRawTag(104);
        output.WriteUInt32(VersionNumber);
      }
      // Unrecognised fields go last, after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must total exactly the bytes InternalWriteTo emits, using the same default-value checks.
      int size = 0;
      if (objectType_ != null) {
        // Every field number here is 1 to 13, so each tag is below 128 and takes a single varint
        // byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectType);
      }
      if (DatabaseConnectionString.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes: for "abc" that is 1 + 3
        // = 4, plus 1 for the tag, giving 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DatabaseConnectionString);
      }
      if (DatabaseSelectAllStatement.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DatabaseSelectAllStatement);
      }
      if (DatabaseSelectOneStatement.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DatabaseSelectOneStatement);
      }
      if (DatabaseInsertStatement.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DatabaseInsertStatement);
      }
      if (DatabaseSelectLatestIdStatement.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DatabaseSelectLatestIdStatement);
      }
      if (DatabaseUpdateStatement.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DatabaseUpdateStatement);
      }
      if (DatabaseDeleteStatement.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DatabaseDeleteStatement);
      }
      // Includes one tag byte and a length-prefixed body for each element; an empty list adds 0.
      size += databaseColumnMappings_.CalculateSize(_repeated_databaseColumnMappings_codec);
      if (automaticAclForObjects_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AutomaticAclForObjects);
      }
      if (Aliases.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Aliases);
      }
      size += tags_.CalculateSize(_repeated_tags_codec);
      if (VersionNumber != 0) {
        // For example, 300 needs a two-byte varint, so the field costs 1 + 2 = 3 bytes; 127 would
        // cost 2.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(VersionNumber);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ValueListAdmin other) {
      // Merging from null does nothing and does not throw.
      if (other == null) {
        return;
      }
      // Nested messages merge field by field into the existing one, creating an empty target first
      // if needed, rather than being replaced.
      if (other.objectType_ != null) {
        if (objectType_ == null) {
          ObjectType = new global::CyviRel.ValueList();
        }
        ObjectType.MergeFrom(other.ObjectType);
      }
      // Scalar fields are overwritten only by non-default values, so a merge can never reset a
      // string to "" or the version to 0.
      if (other.DatabaseConnectionString.Length != 0) {
        DatabaseConnectionString = other.DatabaseConnectionString;
      }
      if (other.DatabaseSelectAllStatement.Length != 0) {
        DatabaseSelectAllStatement = other.DatabaseSelectAllStatement;
      }
      if (other.DatabaseSelectOneStatement.Length != 0) {
        DatabaseSelectOneStatement = other.DatabaseSelectOneStatement;
      }
      if (other.DatabaseInsertStatement.Length != 0) {
        DatabaseInsertStatement = other.DatabaseInsertStatement;
      }
      if (other.DatabaseSelectLatestIdStatement.Length != 0) {
        DatabaseSelectLatestIdStatement = other.DatabaseSelectLatestIdStatement;
      }
      if (other.DatabaseUpdateStatement.Length != 0) {
        DatabaseUpdateStatement = other.DatabaseUpdateStatement;
      }
      if (other.DatabaseDeleteStatement.Length != 0) {
        DatabaseDeleteStatement = other.DatabaseDeleteStatement;
      }
      // Repeated fields are appended: merging two messages that each hold 2 mappings leaves 4, and
      // duplicates are kept.
      databaseColumnMappings_.Add(other.databaseColumnMappings_);
      if (other.automaticAclForObjects_ != null) {
        if (automaticAclForObjects_ == null) {
          AutomaticAclForObjects = new global::CyviRel.AutomaticPermissions();
        }
        AutomaticAclForObjects.MergeFrom(other.AutomaticAclForObjects);
      }
      if (other.Aliases.Length != 0) {
        Aliases = other.Aliases;
      }
      tags_.Add(other.tags_);
      if (other.VersionNumber != 0) {
        VersionNumber = other.VersionNumber;
      }
      // Unknown fields from both messages are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom below; existing values are merged into, not
      // cleared first.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 is end-group, which marks the end of an enclosing group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // Each case value is a complete tag, field number and wire type together, so a known field
      // sent with an unexpected wire type falls through to default.
      switch(tag) {
          default:
            // Stores the unrecognised field as raw data, so it is written back out by
            // InternalWriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // If field 1 appears more than once, the later copies merge into the existing object
          // rather than replacing it.
          case 10: {
            if (objectType_ == null) {
              ObjectType = new global::CyviRel.ValueList();
            }
            input.ReadMessage(ObjectType);
            break;
          }
          case 18: {
            // Strings are replaced, so the last occurrence of a field wins.
            DatabaseConnectionString = input.ReadString();
            break;
          }
          case 26: {
            DatabaseSelectAllStatement = input.ReadString();
            break;
          }
          case 34: {
            DatabaseSelectOneStatement = input.ReadString();
            break;
          }
          case 42: {
            DatabaseInsertStatement = input.ReadString();
            break;
          }
          case 50: {
            DatabaseSelectLatestIdStatement = input.ReadString();
            break;
          }
          case 58: {
            DatabaseUpdateStatement = input.ReadString();
            break;
          }
          case 66: {
            DatabaseDeleteStatement = input.ReadString();
            break;
          }
          case 74: {
            // Reads one mapping and appends it to the existing list, in order of appearance.
            databaseColumnMappings_.AddEntriesFrom(ref input, _repeated_databaseColumnMappings_codec);
            break;
          }
          case 82: {
            if (automaticAclForObjects_ == null) {
              AutomaticAclForObjects = new global::CyviRel.AutomaticPermissions();
            }
            input.ReadMessage(AutomaticAclForObjects);
            break;
          }
          case 90: {
            Aliases = input.ReadString();
            break;
          }
          case 98: {
            // Tags accumulate in the same way, one element for each tag-98 entry.
            tags_.AddEntriesFrom(ref input, _repeated_tags_codec);
            break;
          }
          case 104: {
            // The varint is read as an unsigned 32-bit value and, like the other scalars, replaces
            // any earlier value.
            VersionNumber = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }

  #endregion

}
