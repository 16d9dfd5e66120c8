/*
 * Carries the data about one changed document as a protocol buffer message: the object's version
 * info, its current and old property values and ACLs, its property-level ACLs before and after,
 * and translated lookup names. The three single sub-messages may be null and are written only when
 * present. The five repeated fields are lists that always exist and are written entry by entry
 * through their own codecs. Cloning, equality, hashing, sizing, writing and merging all walk the
 * same eight fields in field-number order, plus the unknown field set, so a new field has to be
 * added to each of them.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using System;
using System.Diagnostics;

namespace CyviRel
{
    /// <summary>
    /// Contains information about a document which changed.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class DocumentInfoForNotifications : IMessage<DocumentInfoForNotifications>, IMessage, IEquatable<DocumentInfoForNotifications>, IDeepCloneable<DocumentInfoForNotifications>, IBufferMessage
    {
        /// <summary>
        /// These are the field numbers. Each must agree with the wire tag in its codec and in the
        /// InternalMergeFrom switch. The tag is (number &lt;&lt; 3) | 2 because every field here is
        /// a message; for example, field 8 gives 66.
        /// </summary>
        public const int ObjectInfoFieldNumber = 1;
        public const int PropertiesFieldNumber = 2;
        public const int AclFieldNumber = 3;
        public const int OldPropertiesFieldNumber = 4;
        public const int OldAclFieldNumber = 5;
        public const int PropertyAclsFieldNumber = 6;
        public const int OldPropertyAclsFieldNumber = 7;
        public const int TranslatedLookupNamesFieldNumber = 8;

        private static readonly MessageParser<DocumentInfoForNotifications> _parser =
            new MessageParser<DocumentInfoForNotifications>(() => new DocumentInfoForNotifications());
        /// <summary>
        /// Each codec carries the tag written before every element and the parser used to read one
        /// element. A list of three entries is therefore written as three separately tagged
        /// messages.
        /// </summary>
        private static readonly FieldCodec<PropertyValue> _repeated_properties_codec = FieldCodec.ForMessage(18u, PropertyValue.Parser);
        private static readonly FieldCodec<PropertyValue> _repeated_oldProperties_codec = FieldCodec.ForMessage(34u, PropertyValue.Parser);
        private static readonly FieldCodec<PVACL> _repeated_propertyAcls_codec = FieldCodec.ForMessage(50u, PVACL.Parser);
        private static readonly FieldCodec<PVACL> _repeated_oldPropertyAcls_codec = FieldCodec.ForMessage(58u, PVACL.Parser);
        private static readonly FieldCodec<ItemNames> _repeated_translatedLookupNames_codec = FieldCodec.ForMessage(66u, ItemNames.Parser);

        /// <summary>
        /// Stays null until a tag that this class does not handle is read.
        /// </summary>
        private UnknownFieldSet _unknownFields;
        /// <summary>
        /// Single sub-messages start as null, which means absent. An empty instance is different:
        /// it is still written, as a tag followed by a zero length.
        /// </summary>
        private ObjectVersionEx objectInfo_;
        private ACLWithNames acl_;
        private ACLWithNames oldAcl_;
        /// <summary>
        /// The lists are created once and exposed without setters, so callers change them in place;
        /// only the copy constructor replaces them.
        /// </summary>
        private readonly RepeatedField<PropertyValue> properties_ = new RepeatedField<PropertyValue>();
        private readonly RepeatedField<PropertyValue> oldProperties_ = new RepeatedField<PropertyValue>();
        private readonly RepeatedField<PVACL> propertyAcls_ = new RepeatedField<PVACL>();
        private readonly RepeatedField<PVACL> oldPropertyAcls_ = new RepeatedField<PVACL>();
        private readonly RepeatedField<ItemNames> translatedLookupNames_ = new RepeatedField<ItemNames>();

        /// <summary>
        /// Constructor.
        /// </summary>
        public DocumentInfoForNotifications()
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="other">The information to copy</param>
        public DocumentInfoForNotifications(DocumentInfoForNotifications other) : this()
        {
            // Each sub-message is cloned when present, so the copy and the source hold separate
            // objects; null stays null.
            this.objectInfo_ = other.objectInfo_ != null ? other.objectInfo_.Clone() : null;
            // Assigning a readonly field is allowed here because this is a constructor. The clone
            // gives the copy its own list, so adding to one list does not change the other.
            this.properties_ = other.properties_.Clone();
            this.acl_ = other.acl_ != null ? other.acl_.Clone() : null;
            this.oldProperties_ = other.oldProperties_.Clone();
            this.oldAcl_ = other.oldAcl_ != null ? other.oldAcl_.Clone() : null;
            this.propertyAcls_ = other.propertyAcls_.Clone();
            this.oldPropertyAcls_ = other.oldPropertyAcls_.Clone();
            this.translatedLookupNames_ = other.translatedLookupNames_.Clone();
            this._unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        /// <summary>
        /// Gets the parser of the message.
        /// </summary>
        public static MessageParser<DocumentInfoForNotifications> Parser
        {
            get { return _parser; }
        }

        /// <summary>
        /// Gets the descriptor of the message.
        /// </summary>
        public static MessageDescriptor Descriptor
        {
            // Looked up by position in the reflection descriptor's message list, so this index
            // must match where this message sits in that list.
            get { return CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[136]; }
        }

        /// <summary>
        /// Forwards to the static Descriptor for callers that hold only an IMessage.
        /// </summary>
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        /// <summary>
        /// Gets or sets the information of the document.
        /// </summary>
        public ObjectVersionEx ObjectInfo
        {
            get { return this.objectInfo_; }
            // Setting null removes the sub-message; writing, sizing, hashing and merging then skip
            // it.
            set { this.objectInfo_ = value; }
        }

        /// <summary>
        /// Gets the properties of the document.
        /// </summary>
        public RepeatedField<PropertyValue> Properties
        {
            // There is no setter: add, remove or clear entries on the returned list instead.
            get { return this.properties_; }
        }

        /// <summary>
        /// Gets or sets the ACL (of which names can be resolved) of the document.
        /// </summary>
        public ACLWithNames Acl
        {
            get { return this.acl_; }
            set { this.acl_ = value; }
        }

        /// <summary>
        /// Gets the old properties of the document.
        /// </summary>
        public RepeatedField<PropertyValue> OldProperties
        {
            get { return this.oldProperties_; }
        }

        /// <summary>
        /// Gets or sets the old ACL (of which names can be resolved) of the document.
        /// </summary>
        public ACLWithNames OldAcl
        {
            get { return this.oldAcl_; }
            set { this.oldAcl_ = value; }
        }

        /// <summary>
        /// Gets the property-level ACLs of the document.
        /// </summary>
        public RepeatedField<PVACL> PropertyAcls
        {
            get { return this.propertyAcls_; }
        }

        /// <summary>
        /// Gets the old property-level ACLs of the document.
        /// </summary>
        public RepeatedField<PVACL> OldPropertyAcls
        {
            get { return this.oldPropertyAcls_; }
        }

        /// <summary>
        /// Gets the translated names of lookups.
        /// </summary>
        public RepeatedField<ItemNames> TranslatedLookupNames
        {
            get { return this.translatedLookupNames_; }
        }

        /// <summary>
        /// Creates a deep copy of the information.
        /// </summary>
        /// <returns> the new instance </returns>
        public DocumentInfoForNotifications Clone()
        {
            // Makes the deep copy through the copy constructor.
            return new DocumentInfoForNotifications(this);
        }

        public override bool Equals(object other)
        {
            return this.Equals(other as DocumentInfoForNotifications);
        }

        /// <summary>
        /// Sub-messages are compared with the static object.Equals, so two nulls match and a null
        /// against an instance does not. Lists are compared element by element in order, so the
        /// same entries in a different order make the instances unequal.
        /// </summary>
        public bool Equals(DocumentInfoForNotifications other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(other, this))
                return true;
            if (!Equals(this.ObjectInfo, other.ObjectInfo))
                return false;
            if (!this.properties_.Equals(other.properties_))
                return false;
            if (!Equals(this.Acl, other.Acl))
                return false;
            if (!this.oldProperties_.Equals(other.oldProperties_))
                return false;
            if (!Equals(this.OldAcl, other.OldAcl))
                return false;
            if (!this.propertyAcls_.Equals(other.propertyAcls_))
                return false;
            if (!this.oldPropertyAcls_.Equals(other.oldPropertyAcls_))
                return false;
            if (!this.translatedLookupNames_.Equals(other.translatedLookupNames_))
                return false;
            return Equals(this._unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            // Starts at 1 and XORs in each present sub-message and the hash of every list. The
            // lists are included even when empty, because they are never null.
            int hash = 1;
            if (this.objectInfo_ != null)
                hash ^= this.ObjectInfo.GetHashCode();
            hash ^= this.properties_.GetHashCode();
            if (this.acl_ != null)
                hash ^= this.Acl.GetHashCode();
            hash ^= this.oldProperties_.GetHashCode();
            if (this.oldAcl_ != null)
                hash ^= this.OldAcl.GetHashCode();
            hash ^= this.propertyAcls_.GetHashCode();
            hash ^= this.oldPropertyAcls_.GetHashCode();
            hash ^= this.translatedLookupNames_.GetHashCode();
            if (this._unknownFields != null)
                hash ^= this._unknownFields.GetHashCode();
            return hash;
        }

        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            // Tag 10 is field 1 with wire type 2; the sub-message follows as a varint length and
            // then its bytes.
            if (this.objectInfo_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(this.ObjectInfo);
            }
            // Writes each element under tag 18 from the codec; an empty list writes nothing.
            this.properties_.WriteTo(ref output, _repeated_properties_codec);
            if (this.acl_ != null)
            {
                output.WriteRawTag(26);
                output.WriteMessage(this.Acl);
            }
            this.oldProperties_.WriteTo(ref output, _repeated_oldProperties_codec);
            if (this.oldAcl_ != null)
            {
                output.WriteRawTag(42);
                output.WriteMessage(this.OldAcl);
            }
            this.propertyAcls_.WriteTo(ref output, _repeated_propertyAcls_codec);
            this.oldPropertyAcls_.WriteTo(ref output, _repeated_oldPropertyAcls_codec);
            this.translatedLookupNames_.WriteTo(ref output, _repeated_translatedLookupNames_codec);
            // Unknown fields are written last, after all the known fields.
            if (this._unknownFields != null)
                this._unknownFields.WriteTo(ref output);
        }

        /// <summary>
        /// Must match InternalWriteTo byte for byte. Each present sub-message adds one tag byte
        /// plus ComputeMessageSize, which counts the length prefix and the body; an ACL whose own
        /// size is 10 adds 1 + 1 + 10 = 12.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (this.objectInfo_ != null)
                size += 1 + CodedOutputStream.ComputeMessageSize(this.ObjectInfo);
            // The codec counts a tag byte and a length-prefixed body for every element.
            size += this.properties_.CalculateSize(_repeated_properties_codec);
            if (this.acl_ != null)
                size += 1 + CodedOutputStream.ComputeMessageSize(this.Acl);
            size += this.oldProperties_.CalculateSize(_repeated_oldProperties_codec);
            if (this.oldAcl_ != null)
                size += 1 + CodedOutputStream.ComputeMessageSize(this.OldAcl);
            size += this.propertyAcls_.CalculateSize(_repeated_propertyAcls_codec);
            size += this.oldPropertyAcls_.CalculateSize(_repeated_oldPropertyAcls_codec);
            size += this.translatedLookupNames_.CalculateSize(_repeated_translatedLookupNames_codec);
            if (this._unknownFields != null)
                size += this._unknownFields.CalculateSize();
            return size;
        }

        /// <summary>
        /// Merges each sub-message present in other into this instance's one, creating an empty one
        /// first if needed, rather than replacing it. Lists are appended: if this has 2 properties
        /// and other has 3, this ends with 5, in that order. A null other is ignored.
        /// </summary>
        public void MergeFrom(DocumentInfoForNotifications other)
        {
            if (other == null)
                return;
            if (other.objectInfo_ != null)
            {
                if (this.objectInfo_ == null)
                    this.ObjectInfo = new ObjectVersionEx();
                this.ObjectInfo.MergeFrom(other.ObjectInfo);
            }
            this.properties_.Add(other.properties_);
            if (other.acl_ != null)
            {
                if (this.acl_ == null)
                    this.Acl = new ACLWithNames();
                this.Acl.MergeFrom(other.Acl);
            }
            this.oldProperties_.Add(other.oldProperties_);
            if (other.oldAcl_ != null)
            {
                if (this.oldAcl_ == null)
                    this.OldAcl = new ACLWithNames();
                this.OldAcl.MergeFrom(other.OldAcl);
            }
            this.propertyAcls_.Add(other.propertyAcls_);
            this.oldPropertyAcls_.Add(other.oldPropertyAcls_);
            this.translatedLookupNames_.Add(other.translatedLookupNames_);
            // The unknown fields of both instances are combined.
            this._unknownFields = UnknownFieldSet.MergeFrom(this._unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            // Reads through the buffer-based path into InternalMergeFrom, so the input adds to
            // whatever this instance already holds.
            input.ReadRawMessage(this);
        }

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            // Loops until ReadTag returns 0, at the end of the input or of the current length
            // limit.
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                // Wire type 4 ends a group. Returning here leaves the marker for the caller that
                // is reading the group.
                if ((tag & 7) == 4)
                    return;

                switch (tag)
                {
                    // A sub-message that already exists is read into rather than replaced, so when
                    // the same field appears twice on the wire, both parts are merged.
                    case 10:
                        if (this.objectInfo_ == null)
                            this.ObjectInfo = new ObjectVersionEx();
                        input.ReadMessage(this.ObjectInfo);
                        break;
                    case 18:
                        // Reads one element for each occurrence of the tag and appends it, so
                        // entries from repeated tags accumulate in wire order.
                        this.properties_.AddEntriesFrom(ref input, _repeated_properties_codec);
                        break;
                    case 26:
                        if (this.acl_ == null)
                            this.Acl = new ACLWithNames();
                        input.ReadMessage(this.Acl);
                        break;
                    case 34:
                        this.oldProperties_.AddEntriesFrom(ref input, _repeated_oldProperties_codec);
                        break;
                    case 42:
                        if (this.oldAcl_ == null)
                            this.OldAcl = new ACLWithNames();
                        input.ReadMessage(this.OldAcl);
                        break;
                    case 50:
                        this.propertyAcls_.AddEntriesFrom(ref input, _repeated_propertyAcls_codec);
                        break;
                    case 58:
                        this.oldPropertyAcls_.AddEntriesFrom(ref input, _repeated_oldPropertyAcls_codec);
                        break;
                    case 66:
                        this.translatedLookupNames_.AddEntriesFrom(ref input, _repeated_translatedLookupNames_codec);
                        break;
                    default:
                        // Tags not listed, including known field numbers with another wire type,
                        // are kept here so they can be written back.
                        this._unknownFields = UnknownFieldSet.MergeFieldFrom(this._unknownFields, ref input);
                        break;
                }
            }
        }
    }
}
