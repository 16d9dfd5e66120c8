using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace CyviRel
{
    [System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class AccessControlListComponent : pb::IMessage<AccessControlListComponent>, pb::IBufferMessage
    {
        private static readonly pb::MessageParser<AccessControlListComponent> _parser = new pb::MessageParser<AccessControlListComponent>(() => new AccessControlListComponent());
        private pb::UnknownFieldSet _unknownFields;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<AccessControlListComponent> Parser { get { return _parser; } }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor
        {
            get { return CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[4]; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AccessControlListComponent()
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AccessControlListComponent(AccessControlListComponent other) : this()
        {
            namedAclId_ = other.namedAclId_;
            hasNamedAcl_ = other.hasNamedAcl_;
            currentUserId_ = other.currentUserId_;
            hasCurrentUser_ = other.hasCurrentUser_;
            permissions_ = other.permissions_.Clone();
            overridabilityPermissions_ = other.overridabilityPermissions_.Clone();
            status_ = other.status_ != null ? other.status_.Clone() : null;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AccessControlListComponent Clone()
        {
            return new AccessControlListComponent(this);
        }

        /// <summary>Field number for the "named_acl_id" field.</summary>
        public const int NamedAclIdFieldNumber = 1;
        private int namedAclId_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int NamedAclId
        {
            get { return namedAclId_; }
            set { namedAclId_ = value; }
        }

        /// <summary>Field number for the "has_named_acl" field.</summary>
        public const int HasNamedAclFieldNumber = 2;
        private bool hasNamedAcl_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasNamedAcl
        {
            get { return hasNamedAcl_; }
            set { hasNamedAcl_ = value; }
        }

        /// <summary>Field number for the "current_user_id" field.</summary>
        public const int CurrentUserIdFieldNumber = 3;
        private int currentUserId_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CurrentUserId
        {
            get { return currentUserId_; }
            set { currentUserId_ = value; }
        }

        /// <summary>Field number for the "has_current_user" field.</summary>
        public const int HasCurrentUserFieldNumber = 4;
        private bool hasCurrentUser_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasCurrentUser
        {
            get { return hasCurrentUser_; }
            set { hasCurrentUser_ = value; }
        }

        /// <summary>Field number for the "permissions" field.</summary>
        public const int PermissionsFieldNumber = 5;
        private static readonly pb::FieldCodec<AccessControlEntry> _repeated_permissions_codec
            = pb::FieldCodec.ForMessage(42, AccessControlEntry.Parser);
        private readonly pbc::RepeatedField<AccessControlEntry> permissions_ = new pbc::RepeatedField<AccessControlEntry>();

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<AccessControlEntry> Permissions
        {
            get { return permissions_; }
        }

        /// <summary>Field number for the "overridability_permissions" field.</summary>
        public const int OverridabilityPermissionsFieldNumber = 6;
        private static readonly pb::FieldCodec<AccessControlEntry> _repeated_overridabilityPermissions_codec
            = pb::FieldCodec.ForMessage(50, AccessControlEntry.Parser);
        private readonly pbc::RepeatedField<AccessControlEntry> overridabilityPermissions_ = new pbc::RepeatedField<AccessControlEntry>();

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<AccessControlEntry> OverridabilityPermissions
        {
            get { return overridabilityPermissions_; }
        }

        /// <summary>Field number for the "status" field.</summary>
        public const int StatusFieldNumber = 7;
        private ACCESSCONTROLLISTCOMPONENTSTATUSFLAGS status_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ACCESSCONTROLLISTCOMPONENTSTATUSFLAGS Status
        {
            get { return status_; }
            set { status_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as AccessControlListComponent);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(AccessControlListComponent other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            if (NamedAclId != other.NamedAclId) return false;
            if (HasNamedAcl != other.HasNamedAcl) return false;
            if (CurrentUserId != other.CurrentUserId) return false;
            if (HasCurrentUser != other.HasCurrentUser) return false;
            if (!permissions_.Equals(other.permissions_)) return false;
            if (!overridabilityPermissions_.Equals(other.overridabilityPermissions_)) return false;
            if (!object.Equals(Status, other.Status)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (NamedAclId != 0) hash ^= NamedAclId.GetHashCode();
            if (HasNamedAcl != false) hash ^= HasNamedAcl.GetHashCode();
            if (CurrentUserId != 0) hash ^= CurrentUserId.GetHashCode();
            if (HasCurrentUser != false) hash ^= HasCurrentUser.GetHashCode();
            hash ^= permissions_.GetHashCode();
            hash ^= overridabilityPermissions_.GetHashCode();
            if (status_ != null) hash ^= Status.GetHashCode();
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
            if (NamedAclId != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(NamedAclId);
            }
            if (HasNamedAcl != false)
            {
                output.WriteRawTag(16);
                output.WriteBool(HasNamedAcl);
            }
            if (CurrentUserId != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(CurrentUserId);
            }
            if (HasCurrentUser != false)
            {
                output.WriteRawTag(32);
                output.WriteBool(HasCurrentUser);
            }
            permissions_.WriteTo(ref output, _repeated_permissions_codec);
            overridabilityPermissions_.WriteTo(ref output, _repeated_overridabilityPermissions_codec);
            if (status_ != null)
            {
                output.WriteRawTag(58);
                output.WriteMessage(Status);
            }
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
            if (NamedAclId != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(NamedAclId);
            }
            if (HasNamedAcl != false)
            {
                size += 1 + 1;
            }
            if (CurrentUserId != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurrentUserId);
            }
            if (HasCurrentUser != false)
            {
                size += 1 + 1;
            }
            size += permissions_.CalculateSize(_repeated_permissions_codec);
            size += overridabilityPermissions_.CalculateSize(_repeated_overridabilityPermissions_codec);
            if (status_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Status);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(AccessControlListComponent other)
        {
            if (other == null)
            {
                return;
            }
            if (other.NamedAclId != 0)
            {
                NamedAclId = other.NamedAclId;
            }
            if (other.HasNamedAcl != false)
            {
                HasNamedAcl = other.HasNamedAcl;
            }
            if (other.CurrentUserId != 0)
            {
                CurrentUserId = other.CurrentUserId;
            }
            if (other.HasCurrentUser != false)
            {
                HasCurrentUser = other.HasCurrentUser;
            }
            permissions_.Add(other.permissions_);
            overridabilityPermissions_.Add(other.overridabilityPermissions_);
            if (other.status_ != null)
            {
                if (status_ == null)
                {
                    Status = new ACCESSCONTROLLISTCOMPONENTSTATUSFLAGS();
                }
                Status.MergeFrom(other.Status);
            }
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
                        NamedAclId = input.ReadInt32();
                        break;
                    }
                    case 16:
                    {
                        HasNamedAcl = input.ReadBool();
                        break;
                    }
                    case 24:
                    {
                        CurrentUserId = input.ReadInt32();
                        break;
                    }
                    case 32:
                    {
                        HasCurrentUser = input.ReadBool();
                        break;
                    }
                    case 42:
                    {
                        permissions_.AddEntriesFrom(ref input, _repeated_permissions_codec);
                        break;
                    }
                    case 50:
                    {
                        overridabilityPermissions_.AddEntriesFrom(ref input, _repeated_overridabilityPermissions_codec);
                        break;
                    }
                    case 58:
                    {
                        if (status_ == null)
                        {
                            Status = new ACCESSCONTROLLISTCOMPONENTSTATUSFLAGS();
                        }
                        input.ReadMessage(Status);
                        break;
                    }
                }
            }
        }
    }
}
