/*
 * Holds one property definition as a protocol buffers message and converts it to and from the
 * protobuf binary format. Each field has a private backing field with an initial value and a
 * public property. The writer, the size calculation, the object merge and the hash code all treat
 * a field still at that initial value as unset and skip it. The parser instead stores whatever it
 * reads and keeps unrecognised tags in a shared unknown-field set, which is written back out
 * later. Writing runs WriteTo, then the library, then InternalWriteTo, and reading runs
 * MergeFrom(CodedInputStream), then the library, then InternalMergeFrom. For every field, the tag,
 * the default check and the value codec must agree across InternalWriteTo, CalculateSize,
 * InternalMergeFrom and MergeFrom.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {
#region Messages
/// <summary>
/// A sealed message type with value semantics: Equals and GetHashCode compare contents, not
/// identity. The debugger shows the JSON text built by ToString.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed class PropertyDef : pb::IMessage<PropertyDef>, pb::IBufferMessage
    {
        /// <summary>
        /// One parser shared by the whole type. Its factory builds an empty PropertyDef, which the
        /// parser fills through InternalMergeFrom, so every parsed message starts from the initial
        /// field values declared below.
        /// </summary>
        private static readonly pb::MessageParser<PropertyDef> _parser = new pb::MessageParser<PropertyDef>(() => new PropertyDef());
        /// <summary>
        /// Holds tags the parser could not match, so they are written out again and counted in the
        /// size instead of being dropped. It stays null until the first unknown tag is read or
        /// merged in, and the write, size and hash code paths test for null before using it.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        /// <summary>
        /// Entry point for reading bytes. For example, Parser.ParseFrom returns a new PropertyDef
        /// filled by InternalMergeFrom, while MergeFrom on an existing instance adds to what that
        /// instance already holds.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<PropertyDef> Parser { get { return _parser; } }

        /// <summary>
        /// Looks up the schema by position in the generated reflection class's list of message
        /// types. That position must stay in step with the order of messages in that descriptor, or
        /// reflection users such as the JSON formatter in ToString would describe a different
        /// message.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[499]; }
        }

        /// <summary>
        /// Explicit interface implementation, so code that holds only an IMessage reaches the same
        /// static descriptor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        /// <summary>
        /// Leaves every field at its initializer: empty strings, zero numbers, false flags, the
        /// enum values named in the field declarations, null nested messages and an empty filter
        /// list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PropertyDef() {
        }

        /// <summary>
        /// Copies field by field. Numbers, flags, enums and immutable strings are assigned
        /// directly, while the filter list and each non-null nested message go through their own
        /// Clone instead of being assigned, so the copy does not take over other's references. A
        /// new field must also be copied here, or clones will silently lose it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PropertyDef(PropertyDef other) : this() {
            id_ = other.id_;
            name_ = other.name_;
            tooltip_ = other.tooltip_;
            dataType_ = other.dataType_;
            contentType_ = other.contentType_;
            isBasedOnValueList_ = other.isBasedOnValueList_;
            enableAutomaticPermissions_ = other.enableAutomaticPermissions_;
            isConflictReference_ = other.isConflictReference_;
            disallowAsGroupingLevel_ = other.disallowAsGroupingLevel_;
            valueList_ = other.valueList_;
            // RepeatedField.Clone returns a new list, so adding or removing filters on the copy
            // leaves other's list as it was.
            valueListItemFilter_ = other.valueListItemFilter_.Clone();
            updateType_ = other.updateType_;
            automaticValueType_ = other.automaticValueType_;
            // A null DefaultValue stays null instead of becoming an empty TypedValue. This matters
            // because Equals and the writer treat an absent message differently from an empty one.
            defaultValue_ = other.defaultValue_ != null ? other.defaultValue_.Clone() : null;
            icon_ = other.icon_ != null ? other.icon_.Clone() : null;
            isPredefined_ = other.isPredefined_;
            allowForAllObjectTypes_ = other.allowForAllObjectTypes_;
            isOwner_ = other.isOwner_;
            isDefault_ = other.isDefault_;
            ownerPropertyDefInfo_ = other.ownerPropertyDefInfo_ != null ? other.ownerPropertyDefInfo_.Clone() : null;
            objectType_ = other.objectType_;
            acl_ = other.acl_ != null ? other.acl_.Clone() : null;
            propertyDefPermissions_ = other.propertyDefPermissions_ != null ? other.propertyDefPermissions_.Clone() : null;
            valueListSortingType_ = other.valueListSortingType_;
            valueListSortAscending_ = other.valueListSortAscending_;
            validationType_ = other.validationType_;
            validationString_ = other.validationString_;
            formattingType_ = other.formattingType_;
            formattingString_ = other.formattingString_;
            guid_ = other.guid_;
            options_ = other.options_ != null ? other.options_.Clone() : null;
            // UnknownFieldSet.Clone accepts null and gives null back, so a source with no unknown
            // tags yields a copy with none.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        /// <summary>
        /// Returns a new instance built by the copy constructor, so every copying rule described
        /// there applies here too.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PropertyDef Clone() {
            return new PropertyDef(this);
        }

        /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
        /// <summary>
        /// Zero is the unset value. With Id 0 nothing is written, and merging a message whose Id is
        /// 0 leaves the target's Id untouched.
        /// </summary>
        private int id_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int Id {
          get { return id_; }
          set {
            id_ = value;
          }
        }

        /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 2;
        /// <summary>
        /// Never null, because the setter rejects null. The Length checks in the write, size, merge
        /// and hash code paths depend on that.
        /// </summary>
        private string name_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Name {
          get { return name_; }
          set {
            // CheckNotNull throws for a null argument, so callers clear the field by assigning an
            // empty string instead.
            name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "tooltip" field.</summary>
  public const int TooltipFieldNumber = 3;
        private string tooltip_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Tooltip {
          get { return tooltip_; }
          set {
            tooltip_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "data_type" field.</summary>
  public const int DataTypeFieldNumber = 4;
        /// <summary>
        /// The initializer marks the unset state, so a DataType still Uninitialized is not written
        /// and is not copied by MergeFrom.
        /// </summary>
        private global::CyviRel.Datatype dataType_ = global::CyviRel.Datatype.Uninitialized;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.Datatype DataType {
          get { return dataType_; }
          set {
            dataType_ = value;
          }
        }

        /// <summary>Field number for the "content_type" field.</summary>
  public const int ContentTypeFieldNumber = 5;
        /// <summary>
        /// Generic is the value skipped on write and merge. As a result, MergeFrom cannot push a
        /// ContentType of Generic onto another message that holds something else.
        /// </summary>
        private global::CyviRel.ContentType contentType_ = global::CyviRel.ContentType.Generic;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.ContentType ContentType {
          get { return contentType_; }
          set {
            contentType_ = value;
          }
        }

        /// <summary>Field number for the "is_based_on_value_list" field.</summary>
  public const int IsBasedOnValueListFieldNumber = 7;
        /// <summary>
        /// For each bool field in this class, false is the unset value and only true is written. A
        /// true flag in fields 1 to 15 costs two bytes: one tag byte and one value byte.
        /// </summary>
        private bool isBasedOnValueList_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool IsBasedOnValueList {
          get { return isBasedOnValueList_; }
          set {
            isBasedOnValueList_ = value;
          }
        }

        /// <summary>Field number for the "enable_automatic_permissions" field.</summary>
  public const int EnableAutomaticPermissionsFieldNumber = 8;
        private bool enableAutomaticPermissions_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool EnableAutomaticPermissions {
          get { return enableAutomaticPermissions_; }
          set {
            enableAutomaticPermissions_ = value;
          }
        }

        /// <summary>Field number for the "is_conflict_reference" field.</summary>
  public const int IsConflictReferenceFieldNumber = 9;
        private bool isConflictReference_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool IsConflictReference {
          get { return isConflictReference_; }
          set {
            isConflictReference_ = value;
          }
        }

        /// <summary>Field number for the "disallow_as_grouping_level" field.</summary>
  public const int DisallowAsGroupingLevelFieldNumber = 10;
        private bool disallowAsGroupingLevel_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool DisallowAsGroupingLevel {
          get { return disallowAsGroupingLevel_; }
          set {
            disallowAsGroupingLevel_ = value;
          }
        }

        /// <summary>Field number for the "value_list" field.</summary>
  public const int ValueListFieldNumber = 11;
        /// <summary>
        /// Written as a varint under tag 88, which is field 11 shifted left three bits with wire
        /// type 0, and only when it is non-zero.
        /// </summary>
        private int valueList_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int ValueList {
          get { return valueList_; }
          set {
            valueList_ = value;
          }
        }

        /// <summary>Field number for the "value_list_item_filter" field.</summary>
  public const int ValueListItemFilterFieldNumber = 12;
        /// <summary>
        /// Codec for the filter entries. The value 98 is field 12 shifted left three bits plus wire
        /// type 2, the same tag InternalMergeFrom matches, and SearchCondition.Parser builds each
        /// element.
        /// </summary>
        private static readonly pb::FieldCodec<global::CyviRel.SearchCondition> _repeated_valueListItemFilter_codec
            = pb::FieldCodec.ForMessage(98, global::CyviRel.SearchCondition.Parser);
        /// <summary>
        /// Readonly and exposed without a setter, so the same list object lives as long as the
        /// message. Callers change its contents in place, and MergeFrom appends to it instead of
        /// replacing it.
        /// </summary>
        private readonly pbc::RepeatedField<global::CyviRel.SearchCondition> valueListItemFilter_ = new pbc::RepeatedField<global::CyviRel.SearchCondition>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::CyviRel.SearchCondition> ValueListItemFilter {
          get { return valueListItemFilter_; }
        }

        /// <summary>Field number for the "update_type" field.</summary>
  public const int UpdateTypeFieldNumber = 13;
        /// <summary>
        /// Normal is the unset value for this enum: it is neither written nor merged over an
        /// existing value.
        /// </summary>
        private global::CyviRel.UpdateType updateType_ = global::CyviRel.UpdateType.Normal;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.UpdateType UpdateType {
          get { return updateType_; }
          set {
            updateType_ = value;
          }
        }

        /// <summary>Field number for the "automatic_value_type" field.</summary>
  public const int AutomaticValueTypeFieldNumber = 14;
        private global::CyviRel.AutomaticValueType automaticValueType_ = global::CyviRel.AutomaticValueType.None;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.AutomaticValueType AutomaticValueType {
          get { return automaticValueType_; }
          set {
            automaticValueType_ = value;
          }
        }

        /// <summary>Field number for the "default_value" field.</summary>
  public const int DefaultValueFieldNumber = 15;
        /// <summary>
        /// Null means absent, and the setter accepts null to clear the field. The write, size,
        /// merge and hash code paths test this backing field for null instead of reading the
        /// property.
        /// </summary>
        private global::CyviRel.TypedValue defaultValue_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.TypedValue DefaultValue {
          get { return defaultValue_; }
          set {
            defaultValue_ = value;
          }
        }

        /// <summary>Field number for the "icon" field.</summary>
  public const int IconFieldNumber = 16;
        /// <summary>
        /// Field 16 is the first field whose tag needs two bytes, which is why its size branch adds
        /// 2 instead of 1.
        /// </summary>
        private global::CyviRel.Bytes icon_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.Bytes Icon {
          get { return icon_; }
          set {
            icon_ = value;
          }
        }

        /// <summary>Field number for the "is_predefined" field.</summary>
  public const int IsPredefinedFieldNumber = 17;
        private bool isPredefined_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool IsPredefined {
          get { return isPredefined_; }
          set {
            isPredefined_ = value;
          }
        }

        /// <summary>Field number for the "allow_for_all_object_types" field.</summary>
  public const int AllowForAllObjectTypesFieldNumber = 18;
        private bool allowForAllObjectTypes_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool AllowForAllObjectTypes {
          get { return allowForAllObjectTypes_; }
          set {
            allowForAllObjectTypes_ = value;
          }
        }

        /// <summary>Field number for the "is_owner" field.</summary>
  public const int IsOwnerFieldNumber = 19;
        private bool isOwner_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool IsOwner {
          get { return isOwner_; }
          set {
            isOwner_ = value;
          }
        }

        /// <summary>Field number for the "is_default" field.</summary>
  public const int IsDefaultFieldNumber = 20;
        private bool isDefault_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool IsDefault {
          get { return isDefault_; }
          set {
            isDefault_ = value;
          }
        }

        /// <summary>Field number for the "owner_property_def_info" field.</summary>
  public const int OwnerPropertyDefInfoFieldNumber = 21;
        /// <summary>
        /// Same presence rules as DefaultValue. A second occurrence on the wire merges into the
        /// existing instance instead of replacing it.
        /// </summary>
        private global::CyviRel.OwnerPropertyDef ownerPropertyDefInfo_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.OwnerPropertyDef OwnerPropertyDefInfo {
          get { return ownerPropertyDefInfo_; }
          set {
            ownerPropertyDefInfo_ = value;
          }
        }

        /// <summary>Field number for the "object_type" field.</summary>
  public const int ObjectTypeFieldNumber = 22;
        /// <summary>
        /// Zero counts as unset. Field 22 with wire type 0 gives tag 176, sent as the two bytes
        /// 176, 1.
        /// </summary>
        private int objectType_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int ObjectType {
          get { return objectType_; }
          set {
            objectType_ = value;
          }
        }

        /// <summary>Field number for the "acl" field.</summary>
  public const int AclFieldNumber = 23;
        private global::CyviRel.AccessControlList acl_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.AccessControlList Acl {
          get { return acl_; }
          set {
            acl_ = value;
          }
        }

        /// <summary>Field number for the "property_def_permissions" field.</summary>
  public const int PropertyDefPermissionsFieldNumber = 32;
        /// <summary>
        /// Declared between Acl and the sorting fields but numbered 32, so it is written after
        /// Options. Its tag is 32 shifted left three bits plus 2, which is 258.
        /// </summary>
        private global::CyviRel.PropertyDefPermissionsForClient propertyDefPermissions_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.PropertyDefPermissionsForClient PropertyDefPermissions {
          get { return propertyDefPermissions_; }
          set {
            propertyDefPermissions_ = value;
          }
        }

        /// <summary>Field number for the "value_list_sorting_type" field.</summary>
  public const int ValueListSortingTypeFieldNumber = 24;
        /// <summary>
        /// ByDisplayName is the unset value, so a definition with that sorting is sent without
        /// field 24 and the reader gets it back from its own initializer.
        /// </summary>
        private global::CyviRel.VLSortingType valueListSortingType_ = global::CyviRel.VLSortingType.ByDisplayName;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.VLSortingType ValueListSortingType {
          get { return valueListSortingType_; }
          set {
            valueListSortingType_ = value;
          }
        }

        /// <summary>Field number for the "value_list_sort_ascending" field.</summary>
  public const int ValueListSortAscendingFieldNumber = 25;
        private bool valueListSortAscending_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool ValueListSortAscending {
          get { return valueListSortAscending_; }
          set {
            valueListSortAscending_ = value;
          }
        }

        /// <summary>Field number for the "validation_type" field.</summary>
  public const int ValidationTypeFieldNumber = 26;
        private global::CyviRel.ValidationType validationType_ = global::CyviRel.ValidationType.None;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.ValidationType ValidationType {
          get { return validationType_; }
          set {
            validationType_ = value;
          }
        }

        /// <summary>Field number for the "validation_string" field.</summary>
  public const int ValidationStringFieldNumber = 27;
        private string validationString_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string ValidationString {
          get { return validationString_; }
          set {
            validationString_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "formatting_type" field.</summary>
  public const int FormattingTypeFieldNumber = 28;
        private global::CyviRel.FormattingType formattingType_ = global::CyviRel.FormattingType.None;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.FormattingType FormattingType {
          get { return formattingType_; }
          set {
            formattingType_ = value;
          }
        }

        /// <summary>Field number for the "formatting_string" field.</summary>
  public const int FormattingStringFieldNumber = 29;
        private string formattingString_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string FormattingString {
          get { return formattingString_; }
          set {
            formattingString_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "guid" field.</summary>
  public const int GuidFieldNumber = 30;
        /// <summary>
        /// Any non-null string is accepted here, and only the empty string counts as unset.
        /// </summary>
        private string guid_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Guid {
          get { return guid_; }
          set {
            guid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "options" field.</summary>
  public const int OptionsFieldNumber = 31;
        /// <summary>
        /// Despite the flag-like type name, this is a nested message. It is created, cloned, merged
        /// and compared with object.Equals exactly like the other message fields.
        /// </summary>
        private global::CyviRel.PROPERTYDEFFLAGS options_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::CyviRel.PROPERTYDEFFLAGS Options {
          get { return options_; }
          set {
            options_ = value;
          }
        }

        /// <summary>
        /// The as cast turns an object of any other type into null, and the typed overload answers
        /// null with false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as PropertyDef);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(PropertyDef other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Id != other.Id) return false;
          if (Name != other.Name) return false;
          if (Tooltip != other.Tooltip) return false;
          if (DataType != other.DataType) return false;
          if (ContentType != other.ContentType) return false;
          if (IsBasedOnValueList != other.IsBasedOnValueList) return false;
          if (EnableAutomaticPermissions != other.EnableAutomaticPermissions) return false;
          if (IsConflictReference != other.IsConflictReference) return false;
          if (DisallowAsGroupingLevel != other.DisallowAsGroupingLevel) return false;
          if (ValueList != other.ValueList) return false;
          // RepeatedField equality requires the same count and equal elements in the same
          // positions, so the same filters in a different order make two messages unequal.
          if(!valueListItemFilter_.Equals(other.valueListItemFilter_)) return false;
          if (UpdateType != other.UpdateType) return false;
          if (AutomaticValueType != other.AutomaticValueType) return false;
          // object.Equals treats two nulls as equal and null against an instance as unequal, so an
          // absent DefaultValue differs from one set to an empty TypedValue.
          if (!object.Equals(DefaultValue, other.DefaultValue)) return false;
          if (!object.Equals(Icon, other.Icon)) return false;
          if (IsPredefined != other.IsPredefined) return false;
          if (AllowForAllObjectTypes != other.AllowForAllObjectTypes) return false;
          if (IsOwner != other.IsOwner) return false;
          if (IsDefault != other.IsDefault) return false;
          if (!object.Equals(OwnerPropertyDefInfo, other.OwnerPropertyDefInfo)) return false;
          if (ObjectType != other.ObjectType) return false;
          if (!object.Equals(Acl, other.Acl)) return false;
          if (!object.Equals(PropertyDefPermissions, other.PropertyDefPermissions)) return false;
          if (ValueListSortingType != other.ValueListSortingType) return false;
          if (ValueListSortAscending != other.ValueListSortAscending) return false;
          if (ValidationType != other.ValidationType) return false;
          if (ValidationString != other.ValidationString) return false;
          if (FormattingType != other.FormattingType) return false;
          if (FormattingString != other.FormattingString) return false;
          if (Guid != other.Guid) return false;
          if (!object.Equals(Options, other.Options)) return false;
          // With two arguments, this call binds to the static object.Equals. That is true when
          // both sets are null and otherwise uses UnknownFieldSet's own comparison.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          if (Id != 0) hash ^= Id.GetHashCode();
          if (Name.Length != 0) hash ^= Name.GetHashCode();
          if (Tooltip.Length != 0) hash ^= Tooltip.GetHashCode();
          if (DataType != global::CyviRel.Datatype.Uninitialized) hash ^= DataType.GetHashCode();
          if (ContentType != global::CyviRel.ContentType.Generic) hash ^= ContentType.GetHashCode();
          if (IsBasedOnValueList != false) hash ^= IsBasedOnValueList.GetHashCode();
          if (EnableAutomaticPermissions != false) hash ^= EnableAutomaticPermissions.GetHashCode();
          if (IsConflictReference != false) hash ^= IsConflictReference.GetHashCode();
          if (DisallowAsGroupingLevel != false) hash ^= DisallowAsGroupingLevel.GetHashCode();
          if (ValueList != 0) hash ^= ValueList.GetHashCode();
          // The list is hashed even when empty, so this term is the same for every message without
          // filters. Changing filters or nested messages after using the message as a dictionary
          // key changes its hash.
          hash ^= valueListItemFilter_.GetHashCode();
          if (UpdateType != global::CyviRel.UpdateType.Normal) hash ^= UpdateType.GetHashCode();
          if (AutomaticValueType != global::CyviRel.AutomaticValueType.None) hash ^= AutomaticValueType.GetHashCode();
          // Tests the backing field, so a null nested message adds nothing, while an empty one set
          // explicitly contributes its own hash.
          if (defaultValue_ != null) hash ^= DefaultValue.GetHashCode();
          if (icon_ != null) hash ^= Icon.GetHashCode();
          if (IsPredefined != false) hash ^= IsPredefined.GetHashCode();
          if (AllowForAllObjectTypes != false) hash ^= AllowForAllObjectTypes.GetHashCode();
          if (IsOwner != false) hash ^= IsOwner.GetHashCode();
          if (IsDefault != false) hash ^= IsDefault.GetHashCode();
          if (ownerPropertyDefInfo_ != null) hash ^= OwnerPropertyDefInfo.GetHashCode();
          if (ObjectType != 0) hash ^= ObjectType.GetHashCode();
          if (acl_ != null) hash ^= Acl.GetHashCode();
          if (propertyDefPermissions_ != null) hash ^= PropertyDefPermissions.GetHashCode();
          if (ValueListSortingType != global::CyviRel.VLSortingType.ByDisplayName) hash ^= ValueListSortingType.GetHashCode();
          if (ValueListSortAscending != false) hash ^= ValueListSortAscending.GetHashCode();
          if (ValidationType != global::CyviRel.ValidationType.None) hash ^= ValidationType.GetHashCode();
          if (ValidationString.Length != 0) hash ^= ValidationString.GetHashCode();
          if (FormattingType != global::CyviRel.FormattingType.None) hash ^= FormattingType.GetHashCode();
          if (FormattingString.Length != 0) hash ^= FormattingString.GetHashCode();
          if (Guid.Length != 0) hash ^= Guid.GetHashCode();
          if (options_ != null) hash ^= Options.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          // Builds the diagnostic JSON text from the descriptor. The debugger display on the class
          // uses it as well.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (Id != 0) {
            // Each tag is the field number shifted left three bits plus the wire type. Id is field
            // 1 with varint type 0, which gives 8, and Name is field 2 with length-delimited type
            // 2, which gives 18.
            output.WriteRawTag(8);
            output.WriteInt32(Id);
          }
          if (Name.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(Name);
          }
          if (Tooltip.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(Tooltip);
          }
          if (DataType != global::CyviRel.Datatype.Uninitialized) {
            output.WriteRawTag(32);
            output.WriteEnum((int) DataType);
          }
          if (ContentType != global::CyviRel.ContentType.Generic) {
            output.WriteRawTag(40);
            output.WriteEnum((int) ContentType);
          }
          if (IsBasedOnValueList != false) {
            output.WriteRawTag(56);
            output.WriteBool(IsBasedOnValueList);
          }
          if (EnableAutomaticPermissions != false) {
            output.WriteRawTag(64);
            output.WriteBool(EnableAutomaticPermissions);
          }
          if (IsConflictReference != false) {
            output.WriteRawTag(72);
            output.WriteBool(IsConflictReference);
          }
          if (DisallowAsGroupingLevel != false) {
            output.WriteRawTag(80);
            output.WriteBool(DisallowAsGroupingLevel);
          }
          if (ValueList != 0) {
            output.WriteRawTag(88);
            output.WriteInt32(ValueList);
          }
          // Writes each filter entry as its own tag-98 length-delimited record, and an empty list
          // writes nothing.
          valueListItemFilter_.WriteTo(ref output, _repeated_valueListItemFilter_codec);
          if (UpdateType != global::CyviRel.UpdateType.Normal) {
            output.WriteRawTag(104);
            output.WriteEnum((int) UpdateType);
          }
          if (AutomaticValueType != global::CyviRel.AutomaticValueType.None) {
            output.WriteRawTag(112);
            output.WriteEnum((int) AutomaticValueType);
          }
          // An empty TypedValue that is present is still written: tag 122 plus a zero length byte,
          // two bytes in all. This keeps its presence across a round trip.
          if (defaultValue_ != null) {
            output.WriteRawTag(122);
            output.WriteMessage(DefaultValue);
          }
          if (icon_ != null) {
            // The tag for field 16 is 16 shifted left three bits plus 2, which is 130 and too big
            // for one varint byte. Its low seven bits (2) plus the continuation bit 128 give 130,
            // and 130 shifted right seven bits gives the second byte 1.
            output.WriteRawTag(130, 1);
            output.WriteMessage(Icon);
          }
          if (IsPredefined != false) {
            output.WriteRawTag(136, 1);
            output.WriteBool(IsPredefined);
          }
          if (AllowForAllObjectTypes != false) {
            output.WriteRawTag(144, 1);
            output.WriteBool(AllowForAllObjectTypes);
          }
          if (IsOwner != false) {
            output.WriteRawTag(152, 1);
            output.WriteBool(IsOwner);
          }
          if (IsDefault != false) {
            output.WriteRawTag(160, 1);
            output.WriteBool(IsDefault);
          }
          if (ownerPropertyDefInfo_ != null) {
            output.WriteRawTag(170, 1);
            output.WriteMessage(OwnerPropertyDefInfo);
          }
          if (ObjectType != 0) {
            output.WriteRawTag(176, 1);
            output.WriteInt32(ObjectType);
          }
          if (acl_ != null) {
            output.WriteRawTag(186, 1);
            output.WriteMessage(Acl);
          }
          if (ValueListSortingType != global::CyviRel.VLSortingType.ByDisplayName) {
            output.WriteRawTag(192, 1);
            output.WriteEnum((int) ValueListSortingType);
          }
          if (ValueListSortAscending != false) {
            output.WriteRawTag(200, 1);
            output.WriteBool(ValueListSortAscending);
          }
          if (ValidationType != global::CyviRel.ValidationType.None) {
            output.WriteRawTag(208, 1);
            output.WriteEnum((int) ValidationType);
          }
          if (ValidationString.Length != 0) {
            output.WriteRawTag(218, 1);
            output.WriteString(ValidationString);
          }
          if (FormattingType != global::CyviRel.FormattingType.None) {
            output.WriteRawTag(224, 1);
            output.WriteEnum((int) FormattingType);
          }
          if (FormattingString.Length != 0) {
            output.WriteRawTag(234, 1);
            output.WriteString(FormattingString);
          }
          if (Guid.Length != 0) {
            output.WriteRawTag(242, 1);
            output.WriteString(Guid);
          }
          if (options_ != null) {
            output.WriteRawTag(250, 1);
            output.WriteMessage(Options);
          }
          // Comes after Options because the write follows field numbers, not declaration order.
          // Tag 258 is encoded as 258 & 127 = 2 plus 128 = 130, then 258 shifted right seven bits
          // = 2.
          if (propertyDefPermissions_ != null) {
            output.WriteRawTag(130, 2);
            output.WriteMessage(PropertyDefPermissions);
          }
          // Unknown tags always go last, so a message read and written again keeps them, though
          // not necessarily at their original position among the known fields.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (Id != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
          }
          if (Name.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
          }
          if (Tooltip.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Tooltip);
          }
          if (DataType != global::CyviRel.Datatype.Uninitialized) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DataType);
          }
          if (ContentType != global::CyviRel.ContentType.Generic) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ContentType);
          }
          if (IsBasedOnValueList != false) {
            // A bool always encodes as a single byte, so the size is the tag length plus 1 without
            // a library call.
            size += 1 + 1;
          }
          if (EnableAutomaticPermissions != false) {
            size += 1 + 1;
          }
          if (IsConflictReference != false) {
            size += 1 + 1;
          }
          if (DisallowAsGroupingLevel != false) {
            size += 1 + 1;
          }
          if (ValueList != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(ValueList);
          }
          // The repeated-field size already includes one tag per element, which is why no tag
          // constant is added here.
          size += valueListItemFilter_.CalculateSize(_repeated_valueListItemFilter_codec);
          if (UpdateType != global::CyviRel.UpdateType.Normal) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) UpdateType);
          }
          if (AutomaticValueType != global::CyviRel.AutomaticValueType.None) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AutomaticValueType);
          }
          // ComputeMessageSize includes the length prefix of the nested message, so an empty
          // nested message counts 1 byte plus its tag.
          if (defaultValue_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(DefaultValue);
          }
          if (icon_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Icon);
          }
          if (IsPredefined != false) {
            size += 2 + 1;
          }
          if (AllowForAllObjectTypes != false) {
            size += 2 + 1;
          }
          if (IsOwner != false) {
            size += 2 + 1;
          }
          if (IsDefault != false) {
            size += 2 + 1;
          }
          if (ownerPropertyDefInfo_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(OwnerPropertyDefInfo);
          }
          if (ObjectType != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(ObjectType);
          }
          if (acl_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Acl);
          }
          // Counted here in declaration order although it is written last; a sum does not depend
          // on order. The 2 must stay, because tag 258 takes two bytes.
          if (propertyDefPermissions_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(PropertyDefPermissions);
          }
          if (ValueListSortingType != global::CyviRel.VLSortingType.ByDisplayName) {
            size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ValueListSortingType);
          }
          if (ValueListSortAscending != false) {
            size += 2 + 1;
          }
          if (ValidationType != global::CyviRel.ValidationType.None) {
            size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ValidationType);
          }
          if (ValidationString.Length != 0) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(ValidationString);
          }
          if (FormattingType != global::CyviRel.FormattingType.None) {
            size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) FormattingType);
          }
          if (FormattingString.Length != 0) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(FormattingString);
          }
          if (Guid.Length != 0) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Guid);
          }
          if (options_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Options);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }


        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(PropertyDef other) {
          if (other == null) {
            return;
          }
          if (other.Id != 0) {
            Id = other.Id;
          }
          if (other.Name.Length != 0) {
            Name = other.Name;
          }
          if (other.Tooltip.Length != 0) {
            Tooltip = other.Tooltip;
          }
          if (other.DataType != global::CyviRel.Datatype.Uninitialized) {
            DataType = other.DataType;
          }
          if (other.ContentType != global::CyviRel.ContentType.Generic) {
            ContentType = other.ContentType;
          }
          if (other.IsBasedOnValueList != false) {
            IsBasedOnValueList = other.IsBasedOnValueList;
          }
          if (other.EnableAutomaticPermissions != false) {
            EnableAutomaticPermissions = other.EnableAutomaticPermissions;
          }
          if (other.IsConflictReference != false) {
            IsConflictReference = other.IsConflictReference;
          }
          if (other.DisallowAsGroupingLevel != false) {
            DisallowAsGroupingLevel = other.DisallowAsGroupingLevel;
          }
          if (other.ValueList != 0) {
            ValueList = other.ValueList;
          }
          // Appends other's entries after the existing ones. For example, merging a source with
          // two filters twice into an empty message leaves four filters.
          valueListItemFilter_.Add(other.valueListItemFilter_);
          if (other.UpdateType != global::CyviRel.UpdateType.Normal) {
            UpdateType = other.UpdateType;
          }
          if (other.AutomaticValueType != global::CyviRel.AutomaticValueType.None) {
            AutomaticValueType = other.AutomaticValueType;
          }
          if (other.defaultValue_ != null) {
            // Creating an empty instance first lets the nested merge combine values field by
            // field, instead of storing other's own instance in this message.
            if (defaultValue_ == null) {
              DefaultValue = new global::CyviRel.TypedValue();
            }
            DefaultValue.MergeFrom(other.DefaultValue);
          }
          if (other.icon_ != null) {
            if (icon_ == null) {
              Icon = new global::CyviRel.Bytes();
            }
            Icon.MergeFrom(other.Icon);
          }
          if (other.IsPredefined != false) {
            IsPredefined = other.IsPredefined;
          }
          if (other.AllowForAllObjectTypes != false) {
            AllowForAllObjectTypes = other.AllowForAllObjectTypes;
          }
          if (other.IsOwner != false) {
            IsOwner = other.IsOwner;
          }
          if (other.IsDefault != false) {
            IsDefault = other.IsDefault;
          }
          if (other.ownerPropertyDefInfo_ != null) {
            if (ownerPropertyDefInfo_ == null) {
              OwnerPropertyDefInfo = new global::CyviRel.OwnerPropertyDef();
            }
            OwnerPropertyDefInfo.MergeFrom(other.OwnerPropertyDefInfo);
          }
          if (other.ObjectType != 0) {
            ObjectType = other.ObjectType;
          }
          if (other.acl_ != null) {
            if (acl_ == null) {
              Acl = new global::CyviRel.AccessControlList();
            }
            Acl.MergeFrom(other.Acl);
          }
          if (other.propertyDefPermissions_ != null) {
            if (propertyDefPermissions_ == null) {
              PropertyDefPermissions = new global::CyviRel.PropertyDefPermissionsForClient();
            }
            PropertyDefPermissions.MergeFrom(other.PropertyDefPermissions);
          }
          if (other.ValueListSortingType != global::CyviRel.VLSortingType.ByDisplayName) {
            ValueListSortingType = other.ValueListSortingType;
          }
          if (other.ValueListSortAscending != false) {
            ValueListSortAscending = other.ValueListSortAscending;
          }
          if (other.ValidationType != global::CyviRel.ValidationType.None) {
            ValidationType = other.ValidationType;
          }
          if (other.ValidationString.Length != 0) {
            ValidationString = other.ValidationString;
          }
          if (other.FormattingType != global::CyviRel.FormattingType.None) {
            FormattingType = other.FormattingType;
          }
          if (other.FormattingString.Length != 0) {
            FormattingString = other.FormattingString;
          }
          if (other.Guid.Length != 0) {
            Guid = other.Guid;
          }
          if (other.options_ != null) {
            if (options_ == null) {
              Options = new global::CyviRel.PROPERTYDEFFLAGS();
            }
            Options.MergeFrom(other.Options);
          }
          // The library call returns the two unknown-field sets combined and creates a set when
          // this one is null. The result is assigned back because it can be a different object
          // from the old set.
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
            // The low three bits of a tag hold the wire type, and 4 is end-group. Returning here
            // hands control back to the enclosing reader.
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            }
            switch(tag) {
              default:
                // Any tag with no matching case, including a known field number arriving with an
                // unexpected wire type, is read whole into the unknown set so it survives a round
                // trip.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 8: {
                Id = input.ReadInt32();
                break;
              }
              case 18: {
                Name = input.ReadString();
                break;
              }
              case 26: {
                Tooltip = input.ReadString();
                break;
              }
              case 32: {
                // ReadEnum returns the raw number, and the cast keeps it even when no Datatype
                // member has that value. Such a number is written back unchanged, because the
                // writer casts it to int again.
                DataType = (global::CyviRel.Datatype) input.ReadEnum();
                break;
              }
              case 40: {
                ContentType = (global::CyviRel.ContentType) input.ReadEnum();
                break;
              }
              case 56: {
                IsBasedOnValueList = input.ReadBool();
                break;
              }
              case 64: {
                EnableAutomaticPermissions = input.ReadBool();
                break;
              }
              case 72: {
                IsConflictReference = input.ReadBool();
                break;
              }
              case 80: {
                DisallowAsGroupingLevel = input.ReadBool();
                break;
              }
              case 88: {
                ValueList = input.ReadInt32();
                break;
              }
              case 98: {
                // Reads one SearchCondition per tag-98 record through the codec and appends it, so
                // records end up in the list in arrival order, even when other fields separate
                // them.
                valueListItemFilter_.AddEntriesFrom(ref input, _repeated_valueListItemFilter_codec);
                break;
              }
              case 104: {
                UpdateType = (global::CyviRel.UpdateType) input.ReadEnum();
                break;
              }
              case 112: {
                AutomaticValueType = (global::CyviRel.AutomaticValueType) input.ReadEnum();
                break;
              }
              case 122: {
                // Reusing an existing instance makes a second occurrence of field 15 merge into
                // the first instead of replacing it, which follows the protobuf rule for
                // non-repeated message fields.
                if (defaultValue_ == null) {
                  DefaultValue = new global::CyviRel.TypedValue();
                }
                input.ReadMessage(DefaultValue);
                break;
              }
              case 130: {
                // The switch compares the decoded tag value, so the bytes 130, 1 written for field
                // 16 arrive here as 130, and field 32's bytes 130, 2 arrive as 258.
                if (icon_ == null) {
                  Icon = new global::CyviRel.Bytes();
                }
                input.ReadMessage(Icon);
                break;
              }
              case 136: {
                IsPredefined = input.ReadBool();
                break;
              }
              case 144: {
                AllowForAllObjectTypes = input.ReadBool();
                break;
              }
              case 152: {
                IsOwner = input.ReadBool();
                break;
              }
              case 160: {
                IsDefault = input.ReadBool();
                break;
              }
              case 170: {
                if (ownerPropertyDefInfo_ == null) {
                  OwnerPropertyDefInfo = new global::CyviRel.OwnerPropertyDef();
                }
                input.ReadMessage(OwnerPropertyDefInfo);
                break;
              }
              case 176: {
                ObjectType = input.ReadInt32();
                break;
              }
              case 186: {
                if (acl_ == null) {
                  Acl = new global::CyviRel.AccessControlList();
                }
                input.ReadMessage(Acl);
                break;
              }
              case 192: {
                ValueListSortingType = (global::CyviRel.VLSortingType) input.ReadEnum();
                break;
              }
              case 200: {
                ValueListSortAscending = input.ReadBool();
                break;
              }
              case 208: {
                ValidationType = (global::CyviRel.ValidationType) input.ReadEnum();
                break;
              }
              case 218: {
                ValidationString = input.ReadString();
                break;
              }
              case 224: {
                FormattingType = (global::CyviRel.FormattingType) input.ReadEnum();
                break;
              }
              case 234: {
                FormattingString = input.ReadString();
                break;
              }
              case 242: {
                Guid = input.ReadString();
                break;
              }
              case 250: {
                if (options_ == null) {
                  Options = new global::CyviRel.PROPERTYDEFFLAGS();
                }
                input.ReadMessage(Options);
                break;
              }
              // Field 32 is matched by its decoded tag 258, and, like the other nested messages,
              // repeated occurrences merge into one instance.
              case 258: {
                if (propertyDefPermissions_ == null) {
                  PropertyDefPermissions = new global::CyviRel.PropertyDefPermissionsForClient();
                }
                input.ReadMessage(PropertyDefPermissions);
                break;
              }
            }
          }
        }

      }

      #endregion

}
