using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace CyviRel
{
    /// <summary>
    /// Parameters for setting the properties of an object version.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class SetPropertiesParams : IMessage<SetPropertiesParams>, IBufferMessage
    {
        private static readonly MessageParser<SetPropertiesParams> _parser = new MessageParser<SetPropertiesParams>(() => new SetPropertiesParams());
        private UnknownFieldSet _unknownFields;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static MessageParser<SetPropertiesParams> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor
        {
            get { return CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[592]; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public SetPropertiesParams()
        {
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public SetPropertiesParams(SetPropertiesParams other) : this()
        {
            objVer_ = other.objVer_ != null ? other.objVer_.Clone() : null;
            allowModifyingCheckedInObject_ = other.allowModifyingCheckedInObject_;
            failIfNotLatestCheckedInVersion_ = other.failIfNotLatestCheckedInVersion_;
            objectVersionGuid_ = other.objectVersionGuid_;
            setProperties_ = other.setProperties_.Clone();
            isFullSet_ = other.isFullSet_;
            removeProperties_ = other.removeProperties_.Clone();
            options_ = other.options_ != null ? other.options_.Clone() : null;
            aclEnforcingMode_ = other.aclEnforcingMode_;
            acl_ = other.acl_ != null ? other.acl_.Clone() : null;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public SetPropertiesParams Clone()
        {
            return new SetPropertiesParams(this);
        }

        /// <summary>Field number for the "obj_ver" field.</summary>
        public const int ObjVerFieldNumber = 1;
        private ObjVer objVer_;
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public ObjVer ObjVer
        {
            get { return objVer_; }
            set { objVer_ = value; }
        }

        /// <summary>Field number for the "allow_modifying_checked_in_object" field.</summary>
        public const int AllowModifyingCheckedInObjectFieldNumber = 2;
        private bool allowModifyingCheckedInObject_;
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool AllowModifyingCheckedInObject
        {
            get { return allowModifyingCheckedInObject_; }
            set { allowModifyingCheckedInObject_ = value; }
        }

        /// <summary>Field number for the "fail_if_not_latest_checked_in_version" field.</summary>
        public const int FailIfNotLatestCheckedInVersionFieldNumber = 3;
        private bool failIfNotLatestCheckedInVersion_;
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool FailIfNotLatestCheckedInVersion
        {
            get { return failIfNotLatestCheckedInVersion_; }
            set { failIfNotLatestCheckedInVersion_ = value; }
        }

        /// <summary>Field number for the "object_version_guid" field.</summary>
        public const int ObjectVersionGuidFieldNumber = 4;
        private string objectVersionGuid_ = "";
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public string ObjectVersionGuid
        {
            get { return objectVersionGuid_; }
            set { objectVersionGuid_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        /// <summary>Field number for the "set_properties" field.</summary>
        public const int SetPropertiesFieldNumber = 5;
        private static readonly FieldCodec<PropertyValue> _repeated_setProperties_codec
            = FieldCodec.ForMessage(42, PropertyValue.Parser);
        private readonly RepeatedField<PropertyValue> setProperties_ = new RepeatedField<PropertyValue>();
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public RepeatedField<PropertyValue> SetProperties
        {
            get { return setProperties_; }
        }

        /// <summary>Field number for the "is_full_set" field.</summary>
        public const int IsFullSetFieldNumber = 6;
        private bool isFullSet_;
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool IsFullSet
        {
            get { return isFullSet_; }
            set { isFullSet_ = value; }
        }

        /// <summary>Field number for the "remove_properties" field.</summary>
        public const int RemovePropertiesFieldNumber = 7;
        private static readonly FieldCodec<int> _repeated_removeProperties_codec
            = FieldCodec.ForInt32(58);
        private readonly RepeatedField<int> removeProperties_ = new RepeatedField<int>();
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public RepeatedField<int> RemoveProperties
        {
            get { return removeProperties_; }
        }

        /// <summary>Field number for the "options" field.</summary>
        public const int OptionsFieldNumber = 8;
        private OBJECTOPFLAGS options_;
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public OBJECTOPFLAGS Options
        {
            get { return options_; }
            set { options_ = value; }
        }

        /// <summary>Field number for the "acl_enforcing_mode" field.</summary>
        public const int AclEnforcingModeFieldNumber = 9;
        private ACLEnforcingMode aclEnforcingMode_;
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public ACLEnforcingMode AclEnforcingMode
        {
            get { return aclEnforcingMode_; }
            set { aclEnforcingMode_ = value; }
        }

        /// <summary>Field number for the "acl" field.</summary>
        public const int AclFieldNumber = 10;
        private AccessControlList acl_;
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public AccessControlList Acl
        {
            get { return acl_; }
            set { acl_ = value; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as SetPropertiesParams);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool Equals(SetPropertiesParams other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (!object.Equals(ObjVer, other.ObjVer)) return false;
            if (AllowModifyingCheckedInObject != other.AllowModifyingCheckedInObject) return false;
            if (FailIfNotLatestCheckedInVersion != other.FailIfNotLatestCheckedInVersion) return false;
            if (ObjectVersionGuid != other.ObjectVersionGuid) return false;
            if (!setProperties_.Equals(other.setProperties_)) return false;
            if (IsFullSet != other.IsFullSet) return false;
            if (!removeProperties_.Equals(other.removeProperties_)) return false;
            if (!object.Equals(Options, other.Options)) return false;
            if (AclEnforcingMode != other.AclEnforcingMode) return false;
            if (!object.Equals(Acl, other.Acl)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (objVer_ != null) hash ^= ObjVer.GetHashCode();
            if (AllowModifyingCheckedInObject != false) hash ^= AllowModifyingCheckedInObject.GetHashCode();
            if (FailIfNotLatestCheckedInVersion != false) hash ^= FailIfNotLatestCheckedInVersion.GetHashCode();
            if (ObjectVersionGuid.Length != 0) hash ^= ObjectVersionGuid.GetHashCode();
            hash ^= setProperties_.GetHashCode();
            if (IsFullSet != false) hash ^= IsFullSet.GetHashCode();
            hash ^= removeProperties_.GetHashCode();
            if (options_ != null) hash ^= Options.GetHashCode();
            if (AclEnforcingMode != default(ACLEnforcingMode)) hash ^= AclEnforcingMode.GetHashCode();
            if (acl_ != null) hash ^= Acl.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (objVer_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ObjVer);
            }
            if (AllowModifyingCheckedInObject != false)
            {
                output.WriteRawTag(16);
                output.WriteBool(AllowModifyingCheckedInObject);
            }
            if (FailIfNotLatestCheckedInVersion != false)
            {
                output.WriteRawTag(24);
                output.WriteBool(FailIfNotLatestCheckedInVersion);
            }
            if (ObjectVersionGuid.Length != 0)
            {
                output.WriteRawTag(34);
                output.WriteString(ObjectVersionGuid);
            }
            setProperties_.WriteTo(ref output, _repeated_setProperties_codec);
            if (IsFullSet != false)
            {
                output.WriteRawTag(48);
                output.WriteBool(IsFullSet);
            }
            removeProperties_.WriteTo(ref output, _repeated_removeProperties_codec);
            if (options_ != null)
            {
                output.WriteRawTag(66);
                output.WriteMessage(Options);
            }
            if (AclEnforcingMode != default(ACLEnforcingMode))
            {
                output.WriteRawTag(72);
                output.WriteEnum((int)AclEnforcingMode);
            }
            if (acl_ != null)
            {
                output.WriteRawTag(82);
                output.WriteMessage(Acl);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (objVer_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(ObjVer);
            }
            if (AllowModifyingCheckedInObject != false)
            {
                size += 1 + 1;
            }
            if (FailIfNotLatestCheckedInVersion != false)
            {
                size += 1 + 1;
            }
            if (ObjectVersionGuid.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(ObjectVersionGuid);
            }
            size += setProperties_.CalculateSize(_repeated_setProperties_codec);
            if (IsFullSet != false)
            {
                size += 1 + 1;
            }
            size += removeProperties_.CalculateSize(_repeated_removeProperties_codec);
            if (options_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(Options);
            }
            if (AclEnforcingMode != default(ACLEnforcingMode))
            {
                size += 1 + CodedOutputStream.ComputeEnumSize((int)AclEnforcingMode);
            }
            if (acl_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(Acl);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void MergeFrom(SetPropertiesParams other)
        {
            if (other == null)
            {
                return;
            }
            if (other.objVer_ != null)
            {
                if (objVer_ == null)
                {
                    ObjVer = new ObjVer();
                }
                ObjVer.MergeFrom(other.ObjVer);
            }
            if (other.AllowModifyingCheckedInObject != false)
            {
                AllowModifyingCheckedInObject = other.AllowModifyingCheckedInObject;
            }
            if (other.FailIfNotLatestCheckedInVersion != false)
            {
                FailIfNotLatestCheckedInVersion = other.FailIfNotLatestCheckedInVersion;
            }
            if (other.ObjectVersionGuid.Length != 0)
            {
                ObjectVersionGuid = other.ObjectVersionGuid;
            }
            setProperties_.Add(other.setProperties_);
            if (other.IsFullSet != false)
            {
                IsFullSet = other.IsFullSet;
            }
            removeProperties_.Add(other.removeProperties_);
            if (other.options_ != null)
            {
                if (options_ == null)
                {
                    Options = new OBJECTOPFLAGS();
                }
                Options.MergeFrom(other.Options);
            }
            if (other.AclEnforcingMode != default(ACLEnforcingMode))
            {
                AclEnforcingMode = other.AclEnforcingMode;
            }
            if (other.acl_ != null)
            {
                if (acl_ == null)
                {
                    Acl = new AccessControlList();
                }
                Acl.MergeFrom(other.Acl);
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if ((tag & 7) == 4)
                {
                    // Abort on any end group tag.
                    return;
                }
                switch (tag)
                {
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10:
                        {
                            if (objVer_ == null)
                            {
                                ObjVer = new ObjVer();
                            }
                            input.ReadMessage(ObjVer);
                            break;
                        }
                    case 16:
                        {
                            AllowModifyingCheckedInObject = input.ReadBool();
                            break;
                        }
                    case 24:
                        {
                            FailIfNotLatestCheckedInVersion = input.ReadBool();
                            break;
                        }
                    case 34:
                        {
                            ObjectVersionGuid = input.ReadString();
                            break;
                        }
                    case 42:
                        {
                            setProperties_.AddEntriesFrom(ref input, _repeated_setProperties_codec);
                            break;
                        }
                    case 48:
                        {
                            IsFullSet = input.ReadBool();
                            break;
                        }
                    case 58:
                    case 56:
                        {
                            removeProperties_.AddEntriesFrom(ref input, _repeated_removeProperties_codec);
                            break;
                        }
                    case 66:
                        {
                            if (options_ == null)
                            {
                                Options = new OBJECTOPFLAGS();
                            }
                            input.ReadMessage(Options);
                            break;
                        }
                    case 72:
                        {
                            AclEnforcingMode = (ACLEnforcingMode)input.ReadEnum();
                            break;
                        }
                    case 82:
                        {
                            if (acl_ == null)
                            {
                                Acl = new AccessControlList();
                            }
                            input.ReadMessage(Acl);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Parameters for changing the settings of the server endpoint.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class SetServerEndpointSettingsParams : IMessage<SetServerEndpointSettingsParams>, IBufferMessage
    {
        private static readonly MessageParser<SetServerEndpointSettingsParams> _parser = new MessageParser<SetServerEndpointSettingsParams>(() => new SetServerEndpointSettingsParams());
        private UnknownFieldSet _unknownFields;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static MessageParser<SetServerEndpointSettingsParams> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor
        {
            get { return CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[593]; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public SetServerEndpointSettingsParams()
        {
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public SetServerEndpointSettingsParams(SetServerEndpointSettingsParams other) : this()
        {
            useTls_ = other.useTls_;
            modifyOrAddCertificates_ = other.modifyOrAddCertificates_.Clone();
            removeCertificates_ = other.removeCertificates_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public SetServerEndpointSettingsParams Clone()
        {
            return new SetServerEndpointSettingsParams(this);
        }

        /// <summary>Field number for the "use_tls" field.</summary>
        public const int UseTlsFieldNumber = 1;
        private bool useTls_;
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool UseTls
        {
            get { return useTls_; }
            set { useTls_ = value; }
        }

        /// <summary>Field number for the "modify_or_add_certificates" field.</summary>
        public const int ModifyOrAddCertificatesFieldNumber = 2;
        private static readonly FieldCodec<ServerCertificateChangeRequest> _repeated_modifyOrAddCertificates_codec
            = FieldCodec.ForMessage(18, ServerCertificateChangeRequest.Parser);
        private readonly RepeatedField<ServerCertificateChangeRequest> modifyOrAddCertificates_ = new RepeatedField<ServerCertificateChangeRequest>();
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public RepeatedField<ServerCertificateChangeRequest> ModifyOrAddCertificates
        {
            get { return modifyOrAddCertificates_; }
        }

        /// <summary>Field number for the "remove_certificates" field.</summary>
        public const int RemoveCertificatesFieldNumber = 3;
        private static readonly FieldCodec<uint> _repeated_removeCertificates_codec
            = FieldCodec.ForUInt32(26);
        private readonly RepeatedField<uint> removeCertificates_ = new RepeatedField<uint>();
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public RepeatedField<uint> RemoveCertificates
        {
            get { return removeCertificates_; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as SetServerEndpointSettingsParams);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool Equals(SetServerEndpointSettingsParams other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (UseTls != other.UseTls) return false;
            if (!modifyOrAddCertificates_.Equals(other.modifyOrAddCertificates_)) return false;
            if (!removeCertificates_.Equals(other.removeCertificates_)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (UseTls != false) hash ^= UseTls.GetHashCode();
            hash ^= modifyOrAddCertificates_.GetHashCode();
            hash ^= removeCertificates_.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (UseTls != false)
            {
                output.WriteRawTag(8);
                output.WriteBool(UseTls);
            }
            modifyOrAddCertificates_.WriteTo(ref output, _repeated_modifyOrAddCertificates_codec);
            removeCertificates_.WriteTo(ref output, _repeated_removeCertificates_codec);
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (UseTls != false)
            {
                size += 1 + 1;
            }
            size += modifyOrAddCertificates_.CalculateSize(_repeated_modifyOrAddCertificates_codec);
            size += removeCertificates_.CalculateSize(_repeated_removeCertificates_codec);
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void MergeFrom(SetServerEndpointSettingsParams other)
        {
            if (other == null)
            {
                return;
            }
            if (other.UseTls != false)
            {
                UseTls = other.UseTls;
            }
            modifyOrAddCertificates_.Add(other.modifyOrAddCertificates_);
            removeCertificates_.Add(other.removeCertificates_);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if ((tag & 7) == 4)
                {
                    // Abort on any end group tag.
                    return;
                }
                switch (tag)
                {
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8:
                        {
                            UseTls = input.ReadBool();
                            break;
                        }
                    case 18:
                        {
                            modifyOrAddCertificates_.AddEntriesFrom(ref input, _repeated_modifyOrAddCertificates_codec);
                            break;
                        }
                    case 26:
                    case 24:
                        {
                            removeCertificates_.AddEntriesFrom(ref input, _repeated_removeCertificates_codec);
                            break;
                        }
                }
            }
        }
    }
}
