/*
 * Holds one protocol buffers message: integer ids, three strings, an icon byte string, several
 * flags, three repeated fields, five nested messages and a set of unrecognized fields. Bytes come
 * in through Parser or MergeFrom(CodedInputStream), which hand the work to InternalMergeFrom. They
 * go out through WriteTo, which reaches InternalWriteTo, and CalculateSize must count exactly the
 * bytes that method emits. Scalars at their default (0, false, empty) and null nested messages are
 * left off the wire and are treated as unset when merging and hashing. Clone, Equals and
 * GetHashCode walk the same field list as serialization, so a new field has to be added to all of
 * them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace CyviRel
{

    /// <summary>
    /// Value list.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed partial class ValueList : pb::IMessage<ValueList>, pb::IBufferMessage
    {
        /// <summary>
        /// Shared parser whose factory lambda makes a fresh empty ValueList for each parse, so
        /// parsed instances never share state with one another.
        /// </summary>
        private static readonly pb::MessageParser<ValueList> _parser = new pb::MessageParser<ValueList>(() => new ValueList());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)] public static pb::MessageParser<ValueList> Parser { get { return _parser; } }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)] public static pbr::MessageDescriptor Descriptor {
          // Looks up the descriptor by position 686 in the file-level list of message types. That
          // index has to match where this message sits in the list, or reflection and JSON
          // formatting would describe a different message.
          get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[686]; }
        }

        /// <summary>
        /// Explicit IMessage member that forwards to the static Descriptor, so code holding only
        /// the interface gets the same descriptor object.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        /// <summary>
        /// Stays null until parsing or merging meets a tag this class does not handle. Every method
        /// that touches it checks for null first or passes it to an UnknownFieldSet helper.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ValueList() {
        }

        /// <summary>
        /// Copy constructor behind Clone. Ints, bools, enums, strings and ByteString values are
        /// assigned directly. Non-null nested messages and all three repeated lists are cloned, so
        /// changing the copy's lists or sub-messages does not alter the source.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ValueList(ValueList other) : this() {
          id_ = other.id_;
          nameSingular_ = other.nameSingular_;
          namePlural_ = other.namePlural_;
          icon_ = other.icon_;
          isRealObjectType_ = other.isRealObjectType_;
          isHierarchical_ = other.isHierarchical_;
          hasOwner_ = other.hasOwner_;
          ownerObjectType_ = other.ownerObjectType_;
          ownerPropertyDef_ = other.ownerPropertyDef_;
          // The null check keeps an unset nested message unset in the copy rather than turning it
          // into an empty instance, which would then be written and hashed as present.
          options_ = other.options_ != null ? other.options_.Clone() : null;
          defaultPropertyDef_ = other.defaultPropertyDef_;
          // Repeated fields are readonly, but a constructor may reassign them, so the empty list
          // from the field initializer is replaced here by a clone of the other instance's list.
          readOnlyPropertiesDuringInsert_ = other.readOnlyPropertiesDuringInsert_.Clone();
          readOnlyPropertiesDuringUpdate_ = other.readOnlyPropertiesDuringUpdate_.Clone();
          targetsForBrowsing_ = other.targetsForBrowsing_.Clone();
          acl_ = other.acl_ != null ? other.acl_.Clone() : null;
          objectTypePermissions_ = other.objectTypePermissions_ != null ? other.objectTypePermissions_.Clone() : null;
          defaultAclForObjects_ = other.defaultAclForObjects_ != null ? other.defaultAclForObjects_.Clone() : null;
          vlSortingTypeReserved_ = other.vlSortingTypeReserved_;
          sortAscendingReserved_ = other.sortAscendingReserved_;
          guid_ = other.guid_;
          preferredTitlePropertyDefId_ = other.preferredTitlePropertyDefId_;
          searchCharacteristics_ = other.searchCharacteristics_ != null ? other.searchCharacteristics_.Clone() : null;
          indexingDefinition_ = other.indexingDefinition_ != null ? other.indexingDefinition_.Clone() : null;
          viewId_ = other.viewId_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        /// <summary>
        /// Returns a separate instance through the copy constructor, with nested and repeated data
        /// cloned as described there.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ValueList Clone() {
          return new ValueList(this);
        }

        /// <summary>Field number for the "id" field.</summary>
        public const int IdFieldNumber = 1;
        /// <summary>
        /// Zero is both the default and the value treated as absent, so an Id of 0 is neither
        /// written nor copied by MergeFrom.
        /// </summary>
        private int id_;
        /// <summary>
        /// ID of the object type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int Id {
          get { return id_; }
          set {
            id_ = value;
          }
        }

        /// <summary>Field number for the "name_singular" field.</summary>
        public const int NameSingularFieldNumber = 2;
        /// <summary>
        /// Starts as an empty string so the getter never returns null. The setter's CheckNotNull
        /// throws ArgumentNullException on null; set "" to clear the field instead.
        /// </summary>
        private string nameSingular_ = "";
        /// <summary>
        /// Singular (one object) name
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string NameSingular {
          get { return nameSingular_; }
          set {
            nameSingular_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "name_plural" field.</summary>
        public const int NamePluralFieldNumber = 3;
        private string namePlural_ = "";
        /// <summary>
        /// Plural name
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string NamePlural {
          get { return namePlural_; }
          set {
            namePlural_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "icon" field.</summary>
        public const int IconFieldNumber = 4;
        /// <summary>
        /// Defaults to ByteString.Empty, and only a non-empty icon is serialized. As with the
        /// strings, null is rejected by the setter.
        /// </summary>
        private pb::ByteString icon_ = pb::ByteString.Empty;
        /// <summary>
        /// 16x16 icon of the object type in the Windows bitmap format.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pb::ByteString Icon {
          get { return icon_; }
          set {
            icon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "is_real_object_type" field.</summary>
        public const int IsRealObjectTypeFieldNumber = 5;
        /// <summary>
        /// Plain bool where false means unset, so it costs nothing on the wire until it is set to
        /// true.
        /// </summary>
        private bool isRealObjectType_;
        /// <summary>
        /// Whether this is an actual object type or something else (e.g? user or workflow)
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool IsRealObjectType {
          get { return isRealObjectType_; }
          set {
            isRealObjectType_ = value;
          }
        }

        /// <summary>Field number for the "is_hierarchical" field.</summary>
        public const int IsHierarchicalFieldNumber = 6;
        private bool isHierarchical_;
        /// <summary>
        /// Whether to use the hierarchical display
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool IsHierarchical {
          get { return isHierarchical_; }
          set {
            isHierarchical_ = value;
          }
        }

        /// <summary>Field number for the "has_owner" field.</summary>
        public const int HasOwnerFieldNumber = 7;
        private bool hasOwner_;
        /// <summary>
        /// Whether this object type has an owner type (an object in the other "end" of the hierarchy).
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasOwner {
          get { return hasOwner_; }
          set {
            hasOwner_ = value;
          }
        }

        /// <summary>Field number for the "owner_object_type" field.</summary>
        public const int OwnerObjectTypeFieldNumber = 8;
        /// <summary>
        /// Any nonzero value is written, including the -1 named in the property comment. As a
        /// negative int32, -1 takes 10 varint bytes.
        /// </summary>
        private int ownerObjectType_;
        /// <summary>
        /// Owner object type, -1 if not applicable.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int OwnerObjectType {
          get { return ownerObjectType_; }
          set {
            ownerObjectType_ = value;
          }
        }

        /// <summary>Field number for the "owner_property_def" field.</summary>
        public const int OwnerPropertyDefFieldNumber = 9;
        /// <summary>
        /// Int field where zero counts as absent in writing, hashing and merging, like the other
        /// int ids here.
        /// </summary>
        private int ownerPropertyDef_;
        /// <summary>
        /// Owner relationship property definition ID. This will be available for owner relationship object types.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int OwnerPropertyDef {
          get { return ownerPropertyDef_; }
          set {
            ownerPropertyDef_ = value;
          }
        }

        /// <summary>Field number for the "options" field.</summary>
        public const int OptionsFieldNumber = 10;
        /// <summary>
        /// A nested message despite the type name. Null means absent, and the setter accepts null,
        /// which clears the field.
        /// </summary>
        private global::CyviRel.OBJTYPEFLAGS options_;
        /// <summary>
        /// Options of the object type (CfNone by default).
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.OBJTYPEFLAGS Options {
          get { return options_; }
          set {
            options_ = value;
          }
        }

        /// <summary>Field number for the "default_property_def" field.</summary>
        public const int DefaultPropertyDefFieldNumber = 11;
        /// <summary>
        /// Int field handled like Id: it is written and merged only when nonzero.
        /// </summary>
        private int defaultPropertyDef_;
        /// <summary>
        /// Default property definition
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int DefaultPropertyDef {
          get { return defaultPropertyDef_; }
          set {
            defaultPropertyDef_ = value;
          }
        }

        /// <summary>Field number for the "read_only_properties_during_insert" field.</summary>
        public const int ReadOnlyPropertiesDuringInsertFieldNumber = 12;
        /// <summary>
        /// The codec's tag 98 is field 12 shifted left by three, ORed with wire type 2 (12 &lt;&lt;
        /// 3 | 2 = 98). The ints are therefore written packed, as one length-delimited block.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_readOnlyPropertiesDuringInsert_codec
            = pb::FieldCodec.ForInt32(98U);
        /// <summary>
        /// The list is created once and exposed without a setter. Callers add, remove or clear
        /// entries in place instead of replacing the list.
        /// </summary>
        private readonly pbc::RepeatedField<int> readOnlyPropertiesDuringInsert_ = new pbc::RepeatedField<int>();
        /// <summary>
        /// Read-only properties during creation of an object.
        /// If client sets these on add or edit, an error will be raised.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<int> ReadOnlyPropertiesDuringInsert {
          get { return readOnlyPropertiesDuringInsert_; }
        }

        /// <summary>Field number for the "read_only_properties_during_update" field.</summary>
        public const int ReadOnlyPropertiesDuringUpdateFieldNumber = 13;
        /// <summary>
        /// Tag 106 is 13 &lt;&lt; 3 | 2, so this list is also written packed. InternalMergeFrom
        /// also accepts 104, the unpacked form.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_readOnlyPropertiesDuringUpdate_codec
            = pb::FieldCodec.ForInt32(106U);
        private readonly pbc::RepeatedField<int> readOnlyPropertiesDuringUpdate_ = new pbc::RepeatedField<int>();
        /// <summary>
        /// Read-only properties during modification of an object.
        /// If client sets these on edit, an error will be raised.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<int> ReadOnlyPropertiesDuringUpdate {
          get { return readOnlyPropertiesDuringUpdate_; }
        }

        /// <summary>Field number for the "targets_for_browsing" field.</summary>
        public const int TargetsForBrowsingFieldNumber = 14;
        /// <summary>
        /// Tag 114 is 14 &lt;&lt; 3 | 2. Each browsing target is written as its own
        /// length-delimited entry carrying this tag and read back with that message's Parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::CyviRel.ObjectTypeTargetForBrowsing> _repeated_targetsForBrowsing_codec
            = pb::FieldCodec.ForMessage(114U, global::CyviRel.ObjectTypeTargetForBrowsing.Parser);
        /// <summary>
        /// Readonly list, as with the int lists. MergeFrom and parsing append to it and never
        /// replace it.
        /// </summary>
        private readonly pbc::RepeatedField<global::CyviRel.ObjectTypeTargetForBrowsing> targetsForBrowsing_ = new pbc::RepeatedField<global::CyviRel.ObjectTypeTargetForBrowsing>();
        /// <summary>
        /// Browsing targets, when one wants to list objects of this object type by the value of a certain property def.
        /// Contains unique usage definitions; target views are thus targets of the same object types and properties
        /// that are grouped their usage and filtering views specified. In addition, this lists all target combinations
        /// for the inverse properties. Thus for each property definition that was listed in browsing targets
        /// in another object type, this specifies also the inverse listing from the inverse property.
        /// Thus, for example, if we have property definition A (value list), and property B, which is the inverse
        /// drop-down list property of A, and object type 1 uses A and B, and object type 2 is the values of A, then
        /// for the object type 2 these things will be listed there: targets_for_browsing A by object type 1,
        /// targets_for_browsing B by object type 2.
        /// NOTE: this is a read-only property, if you set it, it will be ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::CyviRel.ObjectTypeTargetForBrowsing> TargetsForBrowsing {
          // There is no setter, so the comment's read-only note refers to how the value is treated
          // elsewhere. Here the list can still be changed in place.
          get { return targetsForBrowsing_; }
        }

        /// <summary>Field number for the "acl" field.</summary>
        public const int AclFieldNumber = 15;
        /// <summary>
        /// Nullable nested message. Assigning null removes it from the wire, from Equals and from
        /// the hash.
        /// </summary>
        private global::CyviRel.AccessControlList acl_;
        /// <summary>
        /// Acl that describes the permissions for this type for the queried user(s) (checks from string ANY_OWNER.ANY_EXT).
        /// GUID will be returned only when acl_get_type_guids is enabled in the application server's property vault.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.AccessControlList Acl {
          get { return acl_; }
          set {
            acl_ = value;
          }
        }

        /// <summary>Field number for the "object_type_permissions" field.</summary>
        public const int ObjectTypePermissionsFieldNumber = 20;
        /// <summary>
        /// Field number 20 is declared here, between 15 and 16. InternalWriteTo writes it after
        /// Guid (19) because output follows field numbers, not declaration order.
        /// </summary>
        private global::CyviRel.ObjectTypePermissionsForClient objectTypePermissions_;
        /// <summary>
        /// What kind of permissions the current user has for the object type (e.g. create, modify).
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.ObjectTypePermissionsForClient ObjectTypePermissions {
          get { return objectTypePermissions_; }
          set {
            objectTypePermissions_ = value;
          }
        }

        /// <summary>Field number for the "default_acl_for_objects" field.</summary>
        public const int DefaultAclForObjectsFieldNumber = 16;
        /// <summary>
        /// Field 16 uses the same message type as Acl but is a separate field with its own two-byte
        /// tag.
        /// </summary>
        private global::CyviRel.AccessControlList defaultAclForObjects_;
        /// <summary>
        /// [OPTIONAL] Default access control list to be applied for objects.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.AccessControlList DefaultAclForObjects {
          get { return defaultAclForObjects_; }
          set {
            defaultAclForObjects_ = value;
          }
        }

        /// <summary>Field number for the "vl_sorting_type_reserved" field.</summary>
        public const int VlSortingTypeReservedFieldNumber = 17;
        /// <summary>
        /// Enum field whose zero value counts as unset. Values read from the wire are cast without
        /// a range check, so numbers outside the declared names are kept as they are.
        /// </summary>
        private global::CyviRel.VLSortingType vlSortingTypeReserved_;
        /// <summary>
        /// [OPTIONAL] Value list sorting type (user sorting / reserved for custom sorting), stored in M-Files SQL database sort info field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.VLSortingType VlSortingTypeReserved {
          get { return vlSortingTypeReserved_; }
          set {
            vlSortingTypeReserved_ = value;
          }
        }

        /// <summary>Field number for the "sort_ascending_reserved" field.</summary>
        public const int SortAscendingReservedFieldNumber = 18;
        /// <summary>
        /// Only true is written. False and unset cannot be told apart after a round trip.
        /// </summary>
        private bool sortAscendingReserved_;
        /// <summary>
        /// [OPTIONAL] Value list sorting direction (ascending, descending), stored in M-Files SQL database sort info field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool SortAscendingReserved {
          get { return sortAscendingReserved_; }
          set {
            sortAscendingReserved_ = value;
          }
        }

        /// <summary>Field number for the "guid" field.</summary>
        public const int GuidFieldNumber = 19;
        /// <summary>
        /// Empty string is the default and counts as not set. The setter rejects null like the
        /// other strings.
        /// </summary>
        private string guid_ = "";
        /// <summary>
        /// [OPTIONAL] GUID of the object type (empty string in case not set or providing GUIDs is disabled).
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Guid {
          get { return guid_; }
          set {
            guid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "preferred_title_property_def_id" field.</summary>
        public const int PreferredTitlePropertyDefIdFieldNumber = 21;
        /// <summary>
        /// Field 21 takes a two-byte tag because 21 &lt;&lt; 3 is 168, above the one-byte limit of
        /// 127.
        /// </summary>
        private int preferredTitlePropertyDefId_;
        /// <summary>
        /// Preferred title property definition (typically Name or Title, stored in property_def_assignment.usage_id.ptd_1 in M-Files SQL). 
        /// Note that this value can be ignored (or used at some points only) by the client application (ie. WinForms client does not use this
        /// ending in an unexpected behavior if set in a wrong way).
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int PreferredTitlePropertyDefId {
          get { return preferredTitlePropertyDefId_; }
          set {
            preferredTitlePropertyDefId_ = value;
          }
        }

        /// <summary>Field number for the "search_characteristics" field.</summary>
        public const int SearchCharacteristicsFieldNumber = 22;
        /// <summary>
        /// Nullable nested message. Parsing and merging create it on first use and merge later
        /// occurrences into the same instance.
        /// </summary>
        private global::CyviRel.ObjectTypeSearchCharacteristics searchCharacteristics_;
        /// <summary>
        /// How the object type is meant to be searched in user interface.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.ObjectTypeSearchCharacteristics SearchCharacteristics {
          get { return searchCharacteristics_; }
          set {
            searchCharacteristics_ = value;
          }
        }

        /// <summary>Field number for the "indexing_definition" field.</summary>
        public const int IndexingDefinitionFieldNumber = 23;
        /// <summary>
        /// Handled like SearchCharacteristics: null means absent, and repeated occurrences on the
        /// wire are merged together.
        /// </summary>
        private global::CyviRel.ObjectTypeIndexingDefinition indexingDefinition_;
        /// <summary>
        /// Governing the full text indexing of M-Files objects.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.ObjectTypeIndexingDefinition IndexingDefinition {
          get { return indexingDefinition_; }
          set {
            indexingDefinition_ = value;
          }
        }

        /// <summary>Field number for the "view_id" field.</summary>
        public const int ViewIdFieldNumber = 24;
        /// <summary>
        /// Highest field number in the message (24). Its tag is 192, written as two bytes.
        /// </summary>
        private int viewId_;
        /// <summary>
        /// View ID, used only when showing the object type in ObjectTypePickerDialog
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int ViewId {
          get { return viewId_; }
          set {
            viewId_ = value;
          }
        }

        /// <summary>
        /// The `as` cast turns any object that is not a ValueList into null, which the typed
        /// overload answers with false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as ValueList);
        }

        /// <summary>
        /// Checks null and then reference identity as shortcuts, then compares every field in
        /// declaration order and returns false at the first difference.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(ValueList other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Id != other.Id) return false;
          if (NameSingular != other.NameSingular) return false;
          if (NamePlural != other.NamePlural) return false;
          // ByteString overloads ==, so two icons with the same bytes count as equal even when
          // they are different instances.
          if (Icon != other.Icon) return false;
          if (IsRealObjectType != other.IsRealObjectType) return false;
          if (IsHierarchical != other.IsHierarchical) return false;
          if (HasOwner != other.HasOwner) return false;
          if (OwnerObjectType != other.OwnerObjectType) return false;
          if (OwnerPropertyDef != other.OwnerPropertyDef) return false;
          // object.Equals treats two nulls as equal and one null as unequal, then falls back to
          // the nested message's own Equals.
          if (!object.Equals(Options, other.Options)) return false;
          if (DefaultPropertyDef != other.DefaultPropertyDef) return false;
          // Repeated fields compare element by element in order, so [1,2] and [2,1] are unequal.
          if(!readOnlyPropertiesDuringInsert_.Equals(other.readOnlyPropertiesDuringInsert_)) return false;
          if(!readOnlyPropertiesDuringUpdate_.Equals(other.readOnlyPropertiesDuringUpdate_)) return false;
          if(!targetsForBrowsing_.Equals(other.targetsForBrowsing_)) return false;
          if (!object.Equals(Acl, other.Acl)) return false;
          if (!object.Equals(ObjectTypePermissions, other.ObjectTypePermissions)) return false;
          if (!object.Equals(DefaultAclForObjects, other.DefaultAclForObjects)) return false;
          if (VlSortingTypeReserved != other.VlSortingTypeReserved) return false;
          if (SortAscendingReserved != other.SortAscendingReserved) return false;
          if (Guid != other.Guid) return false;
          if (PreferredTitlePropertyDefId != other.PreferredTitlePropertyDefId) return false;
          if (!object.Equals(SearchCharacteristics, other.SearchCharacteristics)) return false;
          if (!object.Equals(IndexingDefinition, other.IndexingDefinition)) return false;
          if (ViewId != other.ViewId) return false;
          // Unknown fields take part too. Two instances with identical known fields but different
          // unrecognized data are not equal.
          return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Starts from 1 and XORs in the hash of each field that differs from its default, so equal
        /// messages get equal hashes. With only Id = 5 set, the running value is 1 ^ 5 = 4 before
        /// the three lists are folded in.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          if (Id != 0) hash ^= Id.GetHashCode();
          if (NameSingular.Length != 0) hash ^= NameSingular.GetHashCode();
          if (NamePlural.Length != 0) hash ^= NamePlural.GetHashCode();
          if (Icon.Length != 0) hash ^= Icon.GetHashCode();
          if (IsRealObjectType != false) hash ^= IsRealObjectType.GetHashCode();
          if (IsHierarchical != false) hash ^= IsHierarchical.GetHashCode();
          if (HasOwner != false) hash ^= HasOwner.GetHashCode();
          if (OwnerObjectType != 0) hash ^= OwnerObjectType.GetHashCode();
          if (OwnerPropertyDef != 0) hash ^= OwnerPropertyDef.GetHashCode();
          if (options_ != null) hash ^= Options.GetHashCode();
          if (DefaultPropertyDef != 0) hash ^= DefaultPropertyDef.GetHashCode();
          // The repeated fields are hashed unconditionally, empty or not, so their contribution
          // does not depend on a presence test.
          hash ^= readOnlyPropertiesDuringInsert_.GetHashCode();
          hash ^= readOnlyPropertiesDuringUpdate_.GetHashCode();
          hash ^= targetsForBrowsing_.GetHashCode();
          if (acl_ != null) hash ^= Acl.GetHashCode();
          if (objectTypePermissions_ != null) hash ^= ObjectTypePermissions.GetHashCode();
          if (defaultAclForObjects_ != null) hash ^= DefaultAclForObjects.GetHashCode();
          if (VlSortingTypeReserved != 0) hash ^= VlSortingTypeReserved.GetHashCode();
          if (SortAscendingReserved != false) hash ^= SortAscendingReserved.GetHashCode();
          if (Guid.Length != 0) hash ^= Guid.GetHashCode();
          if (PreferredTitlePropertyDefId != 0) hash ^= PreferredTitlePropertyDefId.GetHashCode();
          if (searchCharacteristics_ != null) hash ^= SearchCharacteristics.GetHashCode();
          if (indexingDefinition_ != null) hash ^= IndexingDefinition.GetHashCode();
          if (ViewId != 0) hash ^= ViewId.GetHashCode();
          // Unknown fields are hashed only when present, matching Equals, which compares them.
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          // Renders the message with the library's diagnostic JSON formatter. The DebuggerDisplay
          // attribute on the class shows this text in the debugger.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Delegates to WriteRawMessage, which reaches InternalWriteTo through IBufferMessage.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        /// <summary>
        /// Writes each present field as a varint tag, then its value, in field-number order. A tag
        /// is the field number shifted left by three, ORed with the wire type. Id gives 1 &lt;&lt;
        /// 3 | 0 = 8 (varint) and NameSingular gives 2 &lt;&lt; 3 | 2 = 18 (length-delimited).
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (Id != 0) {
            output.WriteRawTag(8);
            output.WriteInt32(Id);
          }
          if (NameSingular.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(NameSingular);
          }
          if (NamePlural.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(NamePlural);
          }
          if (Icon.Length != 0) {
            output.WriteRawTag(34);
            output.WriteBytes(Icon);
          }
          if (IsRealObjectType != false) {
            output.WriteRawTag(40);
            output.WriteBool(IsRealObjectType);
          }
          if (IsHierarchical != false) {
            output.WriteRawTag(48);
            output.WriteBool(IsHierarchical);
          }
          if (HasOwner != false) {
            output.WriteRawTag(56);
            output.WriteBool(HasOwner);
          }
          if (OwnerObjectType != 0) {
            output.WriteRawTag(64);
            output.WriteInt32(OwnerObjectType);
          }
          if (OwnerPropertyDef != 0) {
            output.WriteRawTag(72);
            output.WriteInt32(OwnerPropertyDef);
          }
          // WriteMessage writes the nested message's length and then its body, which is why
          // CalculateSize uses ComputeMessageSize here.
          if (options_ != null) {
            output.WriteRawTag(82);
            output.WriteMessage(Options);
          }
          if (DefaultPropertyDef != 0) {
            output.WriteRawTag(88);
            output.WriteInt32(DefaultPropertyDef);
          }
          // The repeated fields are written through their codecs, which supply the tags and, for
          // the packed int lists, the block length. Empty lists produce no bytes.
          readOnlyPropertiesDuringInsert_.WriteTo(ref output, _repeated_readOnlyPropertiesDuringInsert_codec);
          readOnlyPropertiesDuringUpdate_.WriteTo(ref output, _repeated_readOnlyPropertiesDuringUpdate_codec);
          targetsForBrowsing_.WriteTo(ref output, _repeated_targetsForBrowsing_codec);
          if (acl_ != null) {
            output.WriteRawTag(122);
            output.WriteMessage(Acl);
          }
          if (defaultAclForObjects_ != null) {
            // Tag 16 << 3 | 2 = 130 does not fit in one varint byte. Its low seven bits (2) with
            // the continuation bit give 130, and the rest (130 >> 7 = 1) gives the second byte.
            output.WriteRawTag(130, 1);
            output.WriteMessage(DefaultAclForObjects);
          }
          // The enum is cast to int to test for the zero default and written as a varint enum
          // under tag 17 << 3 | 0 = 136.
          if ((int) VlSortingTypeReserved != 0) {
            output.WriteRawTag(136, 1);
            output.WriteEnum((int) VlSortingTypeReserved);
          }
          if (SortAscendingReserved != false) {
            output.WriteRawTag(144, 1);
            output.WriteBool(SortAscendingReserved);
          }
          if (Guid.Length != 0) {
            output.WriteRawTag(154, 1);
            output.WriteString(Guid);
          }
          // Field 20 is written after Guid (19) and before PreferredTitlePropertyDefId (21),
          // keeping the numeric order.
          if (objectTypePermissions_ != null) {
            output.WriteRawTag(162, 1);
            output.WriteMessage(ObjectTypePermissions);
          }
          if (PreferredTitlePropertyDefId != 0) {
            output.WriteRawTag(168, 1);
            output.WriteInt32(PreferredTitlePropertyDefId);
          }
          if (searchCharacteristics_ != null) {
            output.WriteRawTag(178, 1);
            output.WriteMessage(SearchCharacteristics);
          }
          if (indexingDefinition_ != null) {
            output.WriteRawTag(186, 1);
            output.WriteMessage(IndexingDefinition);
          }
          if (ViewId != 0) {
            output.WriteRawTag(192, 1);
            output.WriteInt32(ViewId);
          }
          // Unrecognized fields go out last, so re-serializing keeps them but may move them after
          // the known fields.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        /// <summary>
        /// Adds tag bytes plus value bytes for every field InternalWriteTo would emit. Fields 1 to
        /// 15 use one tag byte and fields 16 to 24 use two. Id = 300 adds 1 + 2 = 3, and
        /// OwnerObjectType = -1 adds 1 + 10 = 11.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (Id != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
          }
          if (NameSingular.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(NameSingular);
          }
          if (NamePlural.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(NamePlural);
          }
          if (Icon.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeBytesSize(Icon);
          }
          if (IsRealObjectType != false) {
            // A bool always takes one tag byte and one value byte.
            size += 1 + 1;
          }
          if (IsHierarchical != false) {
            size += 1 + 1;
          }
          if (HasOwner != false) {
            size += 1 + 1;
          }
          if (OwnerObjectType != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(OwnerObjectType);
          }
          if (OwnerPropertyDef != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(OwnerPropertyDef);
          }
          if (options_ != null) {
            // ComputeMessageSize includes the nested message's length prefix as well as its body.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Options);
          }
          if (DefaultPropertyDef != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(DefaultPropertyDef);
          }
          // The codecs count each element's tag, or for packed ints one tag plus the length
          // prefix. Empty lists add 0.
          size += readOnlyPropertiesDuringInsert_.CalculateSize(_repeated_readOnlyPropertiesDuringInsert_codec);
          size += readOnlyPropertiesDuringUpdate_.CalculateSize(_repeated_readOnlyPropertiesDuringUpdate_codec);
          size += targetsForBrowsing_.CalculateSize(_repeated_targetsForBrowsing_codec);
          if (acl_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Acl);
          }
          if (objectTypePermissions_ != null) {
            // Field 20 uses two tag bytes, although the size sum is taken in declaration order
            // rather than wire order. The order of the additions does not change the total.
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(ObjectTypePermissions);
          }
          if (defaultAclForObjects_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(DefaultAclForObjects);
          }
          if (VlSortingTypeReserved != 0) {
            size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) VlSortingTypeReserved);
          }
          if (SortAscendingReserved != false) {
            size += 2 + 1;
          }
          if (Guid.Length != 0) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Guid);
          }
          if (PreferredTitlePropertyDefId != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(PreferredTitlePropertyDefId);
          }
          if (searchCharacteristics_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(SearchCharacteristics);
          }
          if (indexingDefinition_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(IndexingDefinition);
          }
          if (ViewId != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(ViewId);
          }
          // Unknown fields add their own encoded length, so a round trip reports the same size it
          // writes.
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// A null argument does nothing. A scalar or string is copied only when the other's value
        /// is non-default, so merging cannot reset a field to 0, "" or false. If this.Id is 3 and
        /// other.Id is 0, Id stays 3.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(ValueList other) {
          if (other == null) {
            return;
          }
          if (other.Id != 0) {
            Id = other.Id;
          }
          if (other.NameSingular.Length != 0) {
            NameSingular = other.NameSingular;
          }
          if (other.NamePlural.Length != 0) {
            NamePlural = other.NamePlural;
          }
          if (other.Icon.Length != 0) {
            Icon = other.Icon;
          }
          if (other.IsRealObjectType != false) {
            IsRealObjectType = other.IsRealObjectType;
          }
          if (other.IsHierarchical != false) {
            IsHierarchical = other.IsHierarchical;
          }
          if (other.HasOwner != false) {
            HasOwner = other.HasOwner;
          }
          if (other.OwnerObjectType != 0) {
            OwnerObjectType = other.OwnerObjectType;
          }
          if (other.OwnerPropertyDef != 0) {
            OwnerPropertyDef = other.OwnerPropertyDef;
          }
          if (other.options_ != null) {
            if (options_ == null) {
              // An empty instance is created first and then merged into, so this message never
              // holds a reference to the other's nested object.
              Options = new global::CyviRel.OBJTYPEFLAGS();
            }
            Options.MergeFrom(other.Options);
          }
          if (other.DefaultPropertyDef != 0) {
            DefaultPropertyDef = other.DefaultPropertyDef;
          }
          // Repeated fields are appended, never replaced or de-duplicated. Merging [2] into [1,2]
          // gives [1,2,2].
          readOnlyPropertiesDuringInsert_.Add(other.readOnlyPropertiesDuringInsert_);
          readOnlyPropertiesDuringUpdate_.Add(other.readOnlyPropertiesDuringUpdate_);
          targetsForBrowsing_.Add(other.targetsForBrowsing_);
          if (other.acl_ != null) {
            if (acl_ == null) {
              Acl = new global::CyviRel.AccessControlList();
            }
            Acl.MergeFrom(other.Acl);
          }
          if (other.objectTypePermissions_ != null) {
            if (objectTypePermissions_ == null) {
              ObjectTypePermissions = new global::CyviRel.ObjectTypePermissionsForClient();
            }
            ObjectTypePermissions.MergeFrom(other.ObjectTypePermissions);
          }
          if (other.defaultAclForObjects_ != null) {
            if (defaultAclForObjects_ == null) {
              DefaultAclForObjects = new global::CyviRel.AccessControlList();
            }
            DefaultAclForObjects.MergeFrom(other.DefaultAclForObjects);
          }
          if (other.VlSortingTypeReserved != 0) {
            VlSortingTypeReserved = other.VlSortingTypeReserved;
          }
          if (other.SortAscendingReserved != false) {
            SortAscendingReserved = other.SortAscendingReserved;
          }
          if (other.Guid.Length != 0) {
            Guid = other.Guid;
          }
          if (other.PreferredTitlePropertyDefId != 0) {
            PreferredTitlePropertyDefId = other.PreferredTitlePropertyDefId;
          }
          if (other.searchCharacteristics_ != null) {
            if (searchCharacteristics_ == null) {
              SearchCharacteristics = new global::CyviRel.ObjectTypeSearchCharacteristics();
            }
            SearchCharacteristics.MergeFrom(other.SearchCharacteristics);
          }
          if (other.indexingDefinition_ != null) {
            if (indexingDefinition_ == null) {
              IndexingDefinition = new global::CyviRel.ObjectTypeIndexingDefinition();
            }
            IndexingDefinition.MergeFrom(other.IndexingDefinition);
          }
          if (other.ViewId != 0) {
            ViewId = other.ViewId;
          }
          // Unknown fields from both sides are combined into this instance's set.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Parses into the current state rather than a cleared one, so existing lists grow and set
        /// scalars are overwritten only by fields present in the input.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        /// <summary>
        /// Reads tags until ReadTag returns 0, which happens at the end of the input or of the
        /// current length limit. Each case matches a full tag, field number and wire type together.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            // Wire type 4 marks the end of a group. Returning here leaves that tag for the
            // enclosing parser.
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            }
            switch(tag) {
              // Any unmatched tag is kept in _unknownFields, including a known field number with
              // an unexpected wire type. Id sent as length-delimited (tag 10) lands here.
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 8: {
                // A later occurrence of a scalar field overwrites an earlier one.
                Id = input.ReadInt32();
                break;
              }
              case 18: {
                NameSingular = input.ReadString();
                break;
              }
              case 26: {
                NamePlural = input.ReadString();
                break;
              }
              case 34: {
                Icon = input.ReadBytes();
                break;
              }
              case 40: {
                IsRealObjectType = input.ReadBool();
                break;
              }
              case 48: {
                IsHierarchical = input.ReadBool();
                break;
              }
              case 56: {
                HasOwner = input.ReadBool();
                break;
              }
              case 64: {
                OwnerObjectType = input.ReadInt32();
                break;
              }
              case 72: {
                OwnerPropertyDef = input.ReadInt32();
                break;
              }
              // Repeated occurrences of a message field are merged into one instance instead of
              // replacing it.
              case 82: {
                if (options_ == null) {
                  Options = new global::CyviRel.OBJTYPEFLAGS();
                }
                input.ReadMessage(Options);
                break;
              }
              case 88: {
                DefaultPropertyDef = input.ReadInt32();
                break;
              }
              // Tag 98 is the packed block and 96 a single unpacked varint (12 << 3 | 0). Both
              // append to the same list, so either encoding is accepted.
              case 98:
              case 96: {
                readOnlyPropertiesDuringInsert_.AddEntriesFrom(ref input, _repeated_readOnlyPropertiesDuringInsert_codec);
                break;
              }
              case 106:
              case 104: {
                readOnlyPropertiesDuringUpdate_.AddEntriesFrom(ref input, _repeated_readOnlyPropertiesDuringUpdate_codec);
                break;
              }
              // Each occurrence of tag 114 appends one more browsing target.
              case 114: {
                targetsForBrowsing_.AddEntriesFrom(ref input, _repeated_targetsForBrowsing_codec);
                break;
              }
              case 122: {
                if (acl_ == null) {
                  Acl = new global::CyviRel.AccessControlList();
                }
                input.ReadMessage(Acl);
                break;
              }
              case 130: {
                if (defaultAclForObjects_ == null) {
                  DefaultAclForObjects = new global::CyviRel.AccessControlList();
                }
                input.ReadMessage(DefaultAclForObjects);
                break;
              }
              case 136: {
                // The cast keeps any numeric value, including ones outside the declared enum
                // members.
                VlSortingTypeReserved = (global::CyviRel.VLSortingType) input.ReadEnum();
                break;
              }
              case 144: {
                SortAscendingReserved = input.ReadBool();
                break;
              }
              case 154: {
                Guid = input.ReadString();
                break;
              }
              case 162: {
                if (objectTypePermissions_ == null) {
                  ObjectTypePermissions = new global::CyviRel.ObjectTypePermissionsForClient();
                }
                input.ReadMessage(ObjectTypePermissions);
                break;
              }
              case 168: {
                PreferredTitlePropertyDefId = input.ReadInt32();
                break;
              }
              case 178: {
                if (searchCharacteristics_ == null) {
                  SearchCharacteristics = new global::CyviRel.ObjectTypeSearchCharacteristics();
                }
                input.ReadMessage(SearchCharacteristics);
                break;
              }
              case 186: {
                if (indexingDefinition_ == null) {
                  IndexingDefinition = new global::CyviRel.ObjectTypeIndexingDefinition();
                }
                input.ReadMessage(IndexingDefinition);
                break;
              }
              // Tag 192 is 24 << 3 | 0. It arrives from ReadTag as the decoded number, not as its
              // two encoded bytes.
              case 192: {
                ViewId = input.ReadInt32();
                break;
              }
            }
          }
        }
      }
  }
