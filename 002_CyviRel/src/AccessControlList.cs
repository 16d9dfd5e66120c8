using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CyviRel;
using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace CyviRel
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "CommentTypo")]
    [SuppressMessage("ReSharper", "IdentifierTypo")]
    [System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class AccessControlList : pb::IMessage<AccessControlList>, pb::IBufferMessage, IEnumerable<AccessControlEntry>
    {
        private static readonly pb::MessageParser<AccessControlList> _parser = new pb::MessageParser<AccessControlList>(() => new AccessControlList());
        private pb::UnknownFieldSet _unknownFields;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<AccessControlList> Parser { get { return _parser; } }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor
        {
            get { return CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[3]; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AccessControlList()
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AccessControlList(AccessControlList other) : this()
        {
            checkedOutToUser_ = other.checkedOutToUser_;
            isFullyAuthoritative_ = other.isFullyAuthoritative_;
            customComponent_ = other.customComponent_ != null ? other.customComponent_.Clone() : null;
            restrictiveComponents_ = other.restrictiveComponents_.Clone();
            secondaryAccessControlList_ = other.secondaryAccessControlList_ != null ? other.secondaryAccessControlList_.Clone() : null;
            additiveComponents_ = other.additiveComponents_.Clone();
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AccessControlList Clone()
        {
            return new AccessControlList(this);
        }

        /// <summary>Field number for the "checked_out_to_user" field.</summary>
        public const int CheckedOutToUserFieldNumber = 1;
        private int checkedOutToUser_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CheckedOutToUser
        {
            get { return checkedOutToUser_; }
            set { checkedOutToUser_ = value; }
        }

        /// <summary>Field number for the "is_fully_authoritative" field.</summary>
        public const int IsFullyAuthoritativeFieldNumber = 2;
        private bool isFullyAuthoritative_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool IsFullyAuthoritative
        {
            get { return isFullyAuthoritative_; }
            set { isFullyAuthoritative_ = value; }
        }

        /// <summary>Field number for the "custom_component" field.</summary>
        public const int CustomComponentFieldNumber = 3;
        private AccessControlListComponent customComponent_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AccessControlListComponent CustomComponent
        {
            get { return customComponent_; }
            set { customComponent_ = value; }
        }

        /// <summary>Field number for the "restrictive_components" field.</summary>
        public const int RestrictiveComponentsFieldNumber = 4;
        private static readonly pb::FieldCodec<AccessControlListComponentMapEntry> _repeated_restrictiveComponents_codec
            = pb::FieldCodec.ForMessage(34, AccessControlListComponentMapEntry.Parser);
        private readonly pbc::RepeatedField<AccessControlListComponentMapEntry> restrictiveComponents_ = new pbc::RepeatedField<AccessControlListComponentMapEntry>();

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<AccessControlListComponentMapEntry> RestrictiveComponents
        {
            get { return restrictiveComponents_; }
        }

        /// <summary>Field number for the "secondary_access_control_list" field.</summary>
        public const int SecondaryAccessControlListFieldNumber = 5;
        private AccessControlList secondaryAccessControlList_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AccessControlList SecondaryAccessControlList
        {
            get { return secondaryAccessControlList_; }
            set { secondaryAccessControlList_ = value; }
        }

        /// <summary>Field number for the "additive_components" field.</summary>
        public const int AdditiveComponentsFieldNumber = 6;
        private static readonly pb::FieldCodec<AccessControlListComponentMapEntry> _repeated_additiveComponents_codec
            = pb::FieldCodec.ForMessage(50, AccessControlListComponentMapEntry.Parser);
        private readonly pbc::RepeatedField<AccessControlListComponentMapEntry> additiveComponents_ = new pbc::RepeatedField<AccessControlListComponentMapEntry>();

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<AccessControlListComponentMapEntry> AdditiveComponents
        {
            get { return additiveComponents_; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as AccessControlList);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(AccessControlList other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            if (CheckedOutToUser != other.CheckedOutToUser) return false;
            if (IsFullyAuthoritative != other.IsFullyAuthoritative) return false;
            if (!object.Equals(CustomComponent, other.CustomComponent)) return false;
            if (!restrictiveComponents_.Equals(other.restrictiveComponents_)) return false;
            if (!object.Equals(SecondaryAccessControlList, other.SecondaryAccessControlList)) return false;
            if (!additiveComponents_.Equals(other.additiveComponents_)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (CheckedOutToUser != 0) hash ^= CheckedOutToUser.GetHashCode();
            if (IsFullyAuthoritative != false) hash ^= IsFullyAuthoritative.GetHashCode();
            if (customComponent_ != null) hash ^= CustomComponent.GetHashCode();
            hash ^= restrictiveComponents_.GetHashCode();
            if (secondaryAccessControlList_ != null) hash ^= SecondaryAccessControlList.GetHashCode();
            hash ^= additiveComponents_.GetHashCode();
            if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
        {
            if (CheckedOutToUser != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(CheckedOutToUser);
            }
            if (IsFullyAuthoritative != false)
            {
                output.WriteRawTag(16);
                output.WriteBool(IsFullyAuthoritative);
            }
            if (customComponent_ != null)
            {
                output.WriteRawTag(26);
                output.WriteMessage(CustomComponent);
            }
            restrictiveComponents_.WriteTo(ref output, _repeated_restrictiveComponents_codec);
            if (secondaryAccessControlList_ != null)
            {
                output.WriteRawTag(42);
                output.WriteMessage(SecondaryAccessControlList);
            }
            additiveComponents_.WriteTo(ref output, _repeated_additiveComponents_codec);
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (CheckedOutToUser != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CheckedOutToUser);
            }
            if (IsFullyAuthoritative != false)
            {
                size += 1 + 1;
            }
            if (customComponent_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(CustomComponent);
            }
            size += restrictiveComponents_.CalculateSize(_repeated_restrictiveComponents_codec);
            if (secondaryAccessControlList_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(SecondaryAccessControlList);
            }
            size += additiveComponents_.CalculateSize(_repeated_additiveComponents_codec);
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(AccessControlList other)
        {
            if (other == null)
            {
                return;
            }
            if (other.CheckedOutToUser != 0)
            {
                CheckedOutToUser = other.CheckedOutToUser;
            }
            if (other.IsFullyAuthoritative != false)
            {
                IsFullyAuthoritative = other.IsFullyAuthoritative;
            }
            if (other.customComponent_ != null)
            {
                if (customComponent_ == null)
                {
                    CustomComponent = new AccessControlListComponent();
                }
                CustomComponent.MergeFrom(other.CustomComponent);
            }
            restrictiveComponents_.Add(other.restrictiveComponents_);
            if (other.secondaryAccessControlList_ != null)
            {
                if (secondaryAccessControlList_ == null)
                {
                    SecondaryAccessControlList = new AccessControlList();
                }
                SecondaryAccessControlList.MergeFrom(other.SecondaryAccessControlList);
            }
            additiveComponents_.Add(other.additiveComponents_);
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if ((tag & 7) == 4)
                {
                    return;
                }
                switch (tag)
                {
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8:
                    {
                        CheckedOutToUser = input.ReadInt32();
                        break;
                    }
                    case 16:
                    {
                        IsFullyAuthoritative = input.ReadBool();
                        break;
                    }
                    case 26:
                    {
                        if (customComponent_ == null)
                        {
                            CustomComponent = new AccessControlListComponent();
                        }
                        input.ReadMessage(CustomComponent);
                        break;
                    }
                    case 34:
                    {
                        restrictiveComponents_.AddEntriesFrom(ref input, _repeated_restrictiveComponents_codec);
                        break;
                    }
                    case 42:
                    {
                        if (secondaryAccessControlList_ == null)
                        {
                            SecondaryAccessControlList = new AccessControlList();
                        }
                        input.ReadMessage(SecondaryAccessControlList);
                        break;
                    }
                    case 50:
                    {
                        additiveComponents_.AddEntriesFrom(ref input, _repeated_additiveComponents_codec);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a new permission to the <see cref="CustomComponent"/>.
        /// </summary>
        public void Add(AccessControlEntry entry)
        {
            if (this.CustomComponent == null) this.CustomComponent = new AccessControlListComponent();
            this.CustomComponent.Permissions.Add(entry);
        }

        /// <summary>
        /// Gets the enumerator to iterate through permissions.
        /// </summary>
        /// <returns>The enumerator.</returns>
        public IEnumerator<AccessControlEntry> GetEnumerator()
        {
            IEnumerable<AccessControlEntry> enumerable = System.Linq.Enumerable.Empty<AccessControlEntry>();
            if (this.CustomComponent != null)
                enumerable = System.Linq.Enumerable.Concat(enumerable, this.CustomComponent.Permissions);
            foreach (var restrictiveComponent in this.RestrictiveComponents)
                enumerable = System.Linq.Enumerable.Concat(enumerable, restrictiveComponent.Component.Permissions);
            return enumerable.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
