using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace CyviRel
{
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class SessionInfo : IMessage<SessionInfo>, IEquatable<SessionInfo>, IDeepCloneable<SessionInfo>, IBufferMessage
    {
        private static readonly MessageParser<SessionInfo> _parser = new MessageParser<SessionInfo>(() => new SessionInfo());
        private UnknownFieldSet _unknownFields;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static MessageParser<SessionInfo> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor
        {
            get { return CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[586]; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public SessionInfo()
        {
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public SessionInfo(SessionInfo other) : this()
        {
            localComputerName_ = other.localComputerName_;
            authenticationType_ = other.authenticationType_;
            serverVersion_ = other.serverVersion_;
            vaultGuid_ = other.vaultGuid_;
            searchEngine_ = other.searchEngine_;
            availableSearchIndexes_ = other.availableSearchIndexes_.Clone();
            serverVaultCapabilities_ = other.serverVaultCapabilities_ != null ? other.serverVaultCapabilities_.Clone() : null;
            serverSessionInfo_ = other.serverSessionInfo_ != null ? other.serverSessionInfo_.Clone() : null;
            serverData_ = other.serverData_ != null ? other.serverData_.Clone() : null;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public SessionInfo Clone()
        {
            return new SessionInfo(this);
        }

        public const int LocalComputerNameFieldNumber = 1;
        private string localComputerName_ = "";

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public string LocalComputerName
        {
            get { return localComputerName_; }
            set { localComputerName_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public const int AuthenticationTypeFieldNumber = 2;
        private AuthType authenticationType_;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public AuthType AuthenticationType
        {
            get { return authenticationType_; }
            set { authenticationType_ = value; }
        }

        public const int ServerVersionFieldNumber = 3;
        private ulong serverVersion_;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public ulong ServerVersion
        {
            get { return serverVersion_; }
            set { serverVersion_ = value; }
        }

        public const int VaultGuidFieldNumber = 4;
        private string vaultGuid_ = "";

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public string VaultGuid
        {
            get { return vaultGuid_; }
            set { vaultGuid_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public const int SearchEngineFieldNumber = 5;
        private SearchEngine searchEngine_;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public SearchEngine SearchEngine
        {
            get { return searchEngine_; }
            set { searchEngine_ = value; }
        }

        public const int AvailableSearchIndexesFieldNumber = 6;
        private static readonly FieldCodec<IndexForSearch> _repeated_availableSearchIndexes_codec = FieldCodec.ForMessage(50u, IndexForSearch.Parser);
        private readonly RepeatedField<IndexForSearch> availableSearchIndexes_ = new RepeatedField<IndexForSearch>();

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public RepeatedField<IndexForSearch> AvailableSearchIndexes
        {
            get { return availableSearchIndexes_; }
        }

        public const int ServerVaultCapabilitiesFieldNumber = 7;
        private ServerVaultCapabilities serverVaultCapabilities_;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public ServerVaultCapabilities ServerVaultCapabilities
        {
            get { return serverVaultCapabilities_; }
            set { serverVaultCapabilities_ = value; }
        }

        public const int ServerSessionInfoFieldNumber = 8;
        private SessionInfoServer serverSessionInfo_;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public SessionInfoServer ServerSessionInfo
        {
            get { return serverSessionInfo_; }
            set { serverSessionInfo_ = value; }
        }

        public const int ServerDataFieldNumber = 9;
        private ServerData serverData_;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public ServerData ServerData
        {
            get { return serverData_; }
            set { serverData_ = value; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as SessionInfo);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool Equals(SessionInfo other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (LocalComputerName != other.LocalComputerName) return false;
            if (AuthenticationType != other.AuthenticationType) return false;
            if (ServerVersion != other.ServerVersion) return false;
            if (VaultGuid != other.VaultGuid) return false;
            if (SearchEngine != other.SearchEngine) return false;
            if (!availableSearchIndexes_.Equals(other.availableSearchIndexes_)) return false;
            if (!object.Equals(ServerVaultCapabilities, other.ServerVaultCapabilities)) return false;
            if (!object.Equals(ServerSessionInfo, other.ServerSessionInfo)) return false;
            if (!object.Equals(ServerData, other.ServerData)) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (LocalComputerName.Length != 0) hash ^= LocalComputerName.GetHashCode();
            if (AuthenticationType != default(AuthType)) hash ^= AuthenticationType.GetHashCode();
            if (ServerVersion != 0UL) hash ^= ServerVersion.GetHashCode();
            if (VaultGuid.Length != 0) hash ^= VaultGuid.GetHashCode();
            if (SearchEngine != default(SearchEngine)) hash ^= SearchEngine.GetHashCode();
            hash ^= availableSearchIndexes_.GetHashCode();
            if (serverVaultCapabilities_ != null) hash ^= ServerVaultCapabilities.GetHashCode();
            if (serverSessionInfo_ != null) hash ^= ServerSessionInfo.GetHashCode();
            if (serverData_ != null) hash ^= ServerData.GetHashCode();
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
            if (LocalComputerName.Length != 0)
            {
                output.WriteRawTag(10);
                output.WriteString(LocalComputerName);
            }
            if (AuthenticationType != default(AuthType))
            {
                output.WriteRawTag(16);
                output.WriteEnum((int)AuthenticationType);
            }
            if (ServerVersion != 0UL)
            {
                output.WriteRawTag(24);
                output.WriteUInt64(ServerVersion);
            }
            if (VaultGuid.Length != 0)
            {
                output.WriteRawTag(34);
                output.WriteString(VaultGuid);
            }
            if (SearchEngine != default(SearchEngine))
            {
                output.WriteRawTag(40);
                output.WriteEnum((int)SearchEngine);
            }
            availableSearchIndexes_.WriteTo(ref output, _repeated_availableSearchIndexes_codec);
            if (serverVaultCapabilities_ != null)
            {
                output.WriteRawTag(58);
                output.WriteMessage(ServerVaultCapabilities);
            }
            if (serverSessionInfo_ != null)
            {
                output.WriteRawTag(66);
                output.WriteMessage(ServerSessionInfo);
            }
            if (serverData_ != null)
            {
                output.WriteRawTag(74);
                output.WriteMessage(ServerData);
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
            if (LocalComputerName.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(LocalComputerName);
            }
            if (AuthenticationType != default(AuthType))
            {
                size += 1 + CodedOutputStream.ComputeEnumSize((int)AuthenticationType);
            }
            if (ServerVersion != 0UL)
            {
                size += 1 + CodedOutputStream.ComputeUInt64Size(ServerVersion);
            }
            if (VaultGuid.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(VaultGuid);
            }
            if (SearchEngine != default(SearchEngine))
            {
                size += 1 + CodedOutputStream.ComputeEnumSize((int)SearchEngine);
            }
            size += availableSearchIndexes_.CalculateSize(_repeated_availableSearchIndexes_codec);
            if (serverVaultCapabilities_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(ServerVaultCapabilities);
            }
            if (serverSessionInfo_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(ServerSessionInfo);
            }
            if (serverData_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(ServerData);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void MergeFrom(SessionInfo other)
        {
            if (other == null)
            {
                return;
            }
            if (other.LocalComputerName.Length != 0)
            {
                LocalComputerName = other.LocalComputerName;
            }
            if (other.AuthenticationType != default(AuthType))
            {
                AuthenticationType = other.AuthenticationType;
            }
            if (other.ServerVersion != 0UL)
            {
                ServerVersion = other.ServerVersion;
            }
            if (other.VaultGuid.Length != 0)
            {
                VaultGuid = other.VaultGuid;
            }
            if (other.SearchEngine != default(SearchEngine))
            {
                SearchEngine = other.SearchEngine;
            }
            availableSearchIndexes_.Add(other.availableSearchIndexes_);
            if (other.serverVaultCapabilities_ != null)
            {
                if (serverVaultCapabilities_ == null)
                {
                    ServerVaultCapabilities = new ServerVaultCapabilities();
                }
                ServerVaultCapabilities.MergeFrom(other.ServerVaultCapabilities);
            }
            if (other.serverSessionInfo_ != null)
            {
                if (serverSessionInfo_ == null)
                {
                    ServerSessionInfo = new SessionInfoServer();
                }
                ServerSessionInfo.MergeFrom(other.ServerSessionInfo);
            }
            if (other.serverData_ != null)
            {
                if (serverData_ == null)
                {
                    ServerData = new ServerData();
                }
                ServerData.MergeFrom(other.ServerData);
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
                    return;
                }
                switch (tag)
                {
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10:
                        LocalComputerName = input.ReadString();
                        break;
                    case 16:
                        AuthenticationType = (AuthType)input.ReadEnum();
                        break;
                    case 24:
                        ServerVersion = input.ReadUInt64();
                        break;
                    case 34:
                        VaultGuid = input.ReadString();
                        break;
                    case 40:
                        SearchEngine = (SearchEngine)input.ReadEnum();
                        break;
                    case 50:
                        availableSearchIndexes_.AddEntriesFrom(ref input, _repeated_availableSearchIndexes_codec);
                        break;
                    case 58:
                        if (serverVaultCapabilities_ == null)
                        {
                            ServerVaultCapabilities = new ServerVaultCapabilities();
                        }
                        input.ReadMessage(ServerVaultCapabilities);
                        break;
                    case 66:
                        if (serverSessionInfo_ == null)
                        {
                            ServerSessionInfo = new SessionInfoServer();
                        }
                        input.ReadMessage(ServerSessionInfo);
                        break;
                    case 74:
                        if (serverData_ == null)
                        {
                            ServerData = new ServerData();
                        }
                        input.ReadMessage(ServerData);
                        break;
                }
            }
        }
    }
}
