using Google.Protobuf;
using Google.Protobuf.Reflection;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace CyviRel
{
	[DebuggerDisplay("{ToString(),nq}")]
	public sealed class GetFolderContentsOrDeltaResponse : IMessage<GetFolderContentsOrDeltaResponse>, IMessage, IEquatable<GetFolderContentsOrDeltaResponse>, IDeepCloneable<GetFolderContentsOrDeltaResponse>, IBufferMessage
	{
		private UnknownFieldSet _unknownFields;

		public const int CurrentVcversionOnServerFieldNumber = 1;

		private long currentVcversionOnServer_;

		public const int ViewsOrDeltaFieldNumber = 2;

		private ViewsOrDelta viewsOrDelta_;

		public const int PropertyFoldersOrDeltaFieldNumber = 3;

		private PropertyFoldersOrDelta propertyFoldersOrDelta_;

		public const int TraditionalFoldersOrDeltaFieldNumber = 4;

		private TraditionalFoldersOrDelta traditionalFoldersOrDelta_;

		public const int ObjectsOrDeltaFieldNumber = 5;

		private ObjectsOrDelta objectsOrDelta_;

		public const int VlItemsDeltaFieldNumber = 6;

		private ValueListItemsDelta vlItemsDelta_;

		public const int JsonExternalViewFoldersOrDeltaFieldNumber = 7;

		public const int MorePropertyFoldersFieldNumber = 8;

		private bool morePropertyFolders_;

		public const int MaxPropertyFoldersLimitFieldNumber = 9;

		private uint maxPropertyFoldersLimit_;

		public const int MoreObjectsFieldNumber = 10;

		private bool moreObjects_;

		public const int MaxObjectsLimitFieldNumber = 11;

		private uint maxObjectsLimit_;

		public const int MoreExternalViewFoldersFieldNumber = 12;

		private bool moreExternalViewFolders_;

		public const int MaxExternalViewFoldersLimitFieldNumber = 13;

		private uint maxExternalViewFoldersLimit_;

		public const int PsearchstatusflagsFieldNumber = 14;

		private SEARCHSTATUSFLAGS psearchstatusflags_;

		public const int SearchOutputInfoFieldNumber = 15;

		private SearchOutputInfo searchOutputInfo_;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public static MessageParser<GetFolderContentsOrDeltaResponse> Parser
		{
			get
			{
				return _parser;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public static MessageDescriptor Descriptor
		{
			get
			{
				return CyvirelInterfacesTypesGenerated2Reflection.Descriptor.MessageTypes[208];
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		MessageDescriptor IMessage.Descriptor
		{
			get
			{
				return Descriptor;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public GetFolderContentsOrDeltaResponse()
		{
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public GetFolderContentsOrDeltaResponse(GetFolderContentsOrDeltaResponse other) : this()
		{
			this.currentVcversionOnServer_ = other.currentVcversionOnServer_;
			this.viewsOrDelta_ = ((other.viewsOrDelta_ != null) ? other.viewsOrDelta_.Clone() : null);
			this.propertyFoldersOrDelta_ = ((other.propertyFoldersOrDelta_ != null) ? other.propertyFoldersOrDelta_.Clone() : null);
			this.traditionalFoldersOrDelta_ = ((other.traditionalFoldersOrDelta_ != null) ? other.traditionalFoldersOrDelta_.Clone() : null);
			this.objectsOrDelta_ = ((other.objectsOrDelta_ != null) ? other.objectsOrDelta_.Clone() : null);
			this.vlItemsDelta_ = ((other.vlItemsDelta_ != null) ? other.vlItemsDelta_.Clone() : null);
			this.jsonExternalViewFoldersOrDelta_ = other.jsonExternalViewFoldersOrDelta_.Clone();
			this.morePropertyFolders_ = other.morePropertyFolders_;
			this.maxPropertyFoldersLimit_ = other.maxPropertyFoldersLimit_;
			this.moreObjects_ = other.moreObjects_;
			this.maxObjectsLimit_ = other.maxObjectsLimit_;
			this.moreExternalViewFolders_ = other.moreExternalViewFolders_;
			this.maxExternalViewFoldersLimit_ = other.maxExternalViewFoldersLimit_;
			this.psearchstatusflags_ = ((other.psearchstatusflags_ != null) ? other.psearchstatusflags_.Clone() : null);
			this.searchOutputInfo_ = ((other.searchOutputInfo_ != null) ? other.searchOutputInfo_.Clone() : null);
			this._unknownFields = UnknownFieldSet.Clone(other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public GetFolderContentsOrDeltaResponse Clone()
		{
			return new GetFolderContentsOrDeltaResponse(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public long CurrentVcversionOnServer
		{
			get
			{
				return this.currentVcversionOnServer_;
			}
			set
			{
				this.currentVcversionOnServer_ = value;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public ViewsOrDelta ViewsOrDelta
		{
			get
			{
				return this.viewsOrDelta_;
			}
			set
			{
				this.viewsOrDelta_ = value;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public PropertyFoldersOrDelta PropertyFoldersOrDelta
		{
			get
			{
				return this.propertyFoldersOrDelta_;
			}
			set
			{
				this.propertyFoldersOrDelta_ = value;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public TraditionalFoldersOrDelta TraditionalFoldersOrDelta
		{
			get
			{
				return this.traditionalFoldersOrDelta_;
			}
			set
			{
				this.traditionalFoldersOrDelta_ = value;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public ObjectsOrDelta ObjectsOrDelta
		{
			get
			{
				return this.objectsOrDelta_;
			}
			set
			{
				this.objectsOrDelta_ = value;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public ValueListItemsDelta VlItemsDelta
		{
			get
			{
				return this.vlItemsDelta_;
			}
			set
			{
				this.vlItemsDelta_ = value;
			}
		}

		private readonly Google.Protobuf.Collections.RepeatedField<ExternalView> jsonExternalViewFoldersOrDelta_ = new Google.Protobuf.Collections.RepeatedField<ExternalView>();

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public Google.Protobuf.Collections.RepeatedField<ExternalView> JsonExternalViewFoldersOrDelta
		{
			get
			{
				return this.jsonExternalViewFoldersOrDelta_;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public bool MorePropertyFolders
		{
			get
			{
				return this.morePropertyFolders_;
			}
			set
			{
				this.morePropertyFolders_ = value;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public uint MaxPropertyFoldersLimit
		{
			get
			{
				return this.maxPropertyFoldersLimit_;
			}
			set
			{
				this.maxPropertyFoldersLimit_ = value;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public bool MoreObjects
		{
			get
			{
				return this.moreObjects_;
			}
			set
			{
				this.moreObjects_ = value;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public uint MaxObjectsLimit
		{
			get
			{
				return this.maxObjectsLimit_;
			}
			set
			{
				this.maxObjectsLimit_ = value;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public bool MoreExternalViewFolders
		{
			get
			{
				return this.moreExternalViewFolders_;
			}
			set
			{
				this.moreExternalViewFolders_ = value;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public uint MaxExternalViewFoldersLimit
		{
			get
			{
				return this.maxExternalViewFoldersLimit_;
			}
			set
			{
				this.maxExternalViewFoldersLimit_ = value;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public SEARCHSTATUSFLAGS Psearchstatusflags
		{
			get
			{
				return this.psearchstatusflags_;
			}
			set
			{
				this.psearchstatusflags_ = value;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public SearchOutputInfo SearchOutputInfo
		{
			get
			{
				return this.searchOutputInfo_;
			}
			set
			{
				this.searchOutputInfo_ = value;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public override bool Equals(object other)
		{
			return this.Equals(other as GetFolderContentsOrDeltaResponse);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public bool Equals(GetFolderContentsOrDeltaResponse other)
		{
			if (other == null)
			{
				return false;
			}
			if (other == this)
			{
				return true;
			}
			if (this.CurrentVcversionOnServer != other.CurrentVcversionOnServer)
			{
				return false;
			}
			if (!object.Equals(this.ViewsOrDelta, other.ViewsOrDelta))
			{
				return false;
			}
			if (!object.Equals(this.PropertyFoldersOrDelta, other.PropertyFoldersOrDelta))
			{
				return false;
			}
			if (!object.Equals(this.TraditionalFoldersOrDelta, other.TraditionalFoldersOrDelta))
			{
				return false;
			}
			if (!object.Equals(this.ObjectsOrDelta, other.ObjectsOrDelta))
			{
				return false;
			}
			if (!object.Equals(this.VlItemsDelta, other.VlItemsDelta))
			{
				return false;
			}
			if (!this.jsonExternalViewFoldersOrDelta_.Equals(other.jsonExternalViewFoldersOrDelta_))
			{
				return false;
			}
			if (this.MorePropertyFolders != other.MorePropertyFolders)
			{
				return false;
			}
			if (this.MaxPropertyFoldersLimit != other.MaxPropertyFoldersLimit)
			{
				return false;
			}
			if (this.MoreObjects != other.MoreObjects)
			{
				return false;
			}
			if (this.MaxObjectsLimit != other.MaxObjectsLimit)
			{
				return false;
			}
			if (this.MoreExternalViewFolders != other.MoreExternalViewFolders)
			{
				return false;
			}
			if (this.MaxExternalViewFoldersLimit != other.MaxExternalViewFoldersLimit)
			{
				return false;
			}
			if (!object.Equals(this.Psearchstatusflags, other.Psearchstatusflags))
			{
				return false;
			}
			if (!object.Equals(this.SearchOutputInfo, other.SearchOutputInfo))
			{
				return false;
			}
			return object.Equals(this._unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			int num = 1;
			if (this.CurrentVcversionOnServer != 0L)
			{
				num ^= this.CurrentVcversionOnServer.GetHashCode();
			}
			if (this.viewsOrDelta_ != null)
			{
				num ^= this.ViewsOrDelta.GetHashCode();
			}
			if (this.propertyFoldersOrDelta_ != null)
			{
				num ^= this.PropertyFoldersOrDelta.GetHashCode();
			}
			if (this.traditionalFoldersOrDelta_ != null)
			{
				num ^= this.TraditionalFoldersOrDelta.GetHashCode();
			}
			if (this.objectsOrDelta_ != null)
			{
				num ^= this.ObjectsOrDelta.GetHashCode();
			}
			if (this.vlItemsDelta_ != null)
			{
				num ^= this.VlItemsDelta.GetHashCode();
			}
			num ^= this.jsonExternalViewFoldersOrDelta_.GetHashCode();
			if (this.MorePropertyFolders)
			{
				num ^= this.MorePropertyFolders.GetHashCode();
			}
			if (this.MaxPropertyFoldersLimit != 0U)
			{
				num ^= this.MaxPropertyFoldersLimit.GetHashCode();
			}
			if (this.MoreObjects)
			{
				num ^= this.MoreObjects.GetHashCode();
			}
			if (this.MaxObjectsLimit != 0U)
			{
				num ^= this.MaxObjectsLimit.GetHashCode();
			}
			if (this.MoreExternalViewFolders)
			{
				num ^= this.MoreExternalViewFolders.GetHashCode();
			}
			if (this.MaxExternalViewFoldersLimit != 0U)
			{
				num ^= this.MaxExternalViewFoldersLimit.GetHashCode();
			}
			if (this.psearchstatusflags_ != null)
			{
				num ^= this.Psearchstatusflags.GetHashCode();
			}
			if (this.searchOutputInfo_ != null)
			{
				num ^= this.SearchOutputInfo.GetHashCode();
			}
			if (this._unknownFields != null)
			{
				num ^= this._unknownFields.GetHashCode();
			}
			return num;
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
			if (this.CurrentVcversionOnServer != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(this.CurrentVcversionOnServer);
			}
			if (this.viewsOrDelta_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(this.ViewsOrDelta);
			}
			if (this.propertyFoldersOrDelta_ != null)
			{
				output.WriteRawTag(26);
				output.WriteMessage(this.PropertyFoldersOrDelta);
			}
			if (this.traditionalFoldersOrDelta_ != null)
			{
				output.WriteRawTag(34);
				output.WriteMessage(this.TraditionalFoldersOrDelta);
			}
			if (this.objectsOrDelta_ != null)
			{
				output.WriteRawTag(42);
				output.WriteMessage(this.ObjectsOrDelta);
			}
			if (this.vlItemsDelta_ != null)
			{
				output.WriteRawTag(50);
				output.WriteMessage(this.VlItemsDelta);
			}
			this.jsonExternalViewFoldersOrDelta_.WriteTo(ref output, GetFolderContentsOrDeltaResponse._repeated_jsonExternalViewFoldersOrDelta_codec);
			if (this.MorePropertyFolders)
			{
				output.WriteRawTag(64);
				output.WriteBool(this.MorePropertyFolders);
			}
			if (this.MaxPropertyFoldersLimit != 0U)
			{
				output.WriteRawTag(72);
				output.WriteUInt32(this.MaxPropertyFoldersLimit);
			}
			if (this.MoreObjects)
			{
				output.WriteRawTag(80);
				output.WriteBool(this.MoreObjects);
			}
			if (this.MaxObjectsLimit != 0U)
			{
				output.WriteRawTag(88);
				output.WriteUInt32(this.MaxObjectsLimit);
			}
			if (this.MoreExternalViewFolders)
			{
				output.WriteRawTag(96);
				output.WriteBool(this.MoreExternalViewFolders);
			}
			if (this.MaxExternalViewFoldersLimit != 0U)
			{
				output.WriteRawTag(104);
				output.WriteUInt32(this.MaxExternalViewFoldersLimit);
			}
			if (this.psearchstatusflags_ != null)
			{
				output.WriteRawTag(114);
				output.WriteMessage(this.Psearchstatusflags);
			}
			if (this.searchOutputInfo_ != null)
			{
				output.WriteRawTag(122);
				output.WriteMessage(this.SearchOutputInfo);
			}
			if (this._unknownFields != null)
			{
				this._unknownFields.WriteTo(ref output);
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public int CalculateSize()
		{
			int num = 0;
			if (this.CurrentVcversionOnServer != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(this.CurrentVcversionOnServer);
			}
			if (this.viewsOrDelta_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(this.ViewsOrDelta);
			}
			if (this.propertyFoldersOrDelta_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(this.PropertyFoldersOrDelta);
			}
			if (this.traditionalFoldersOrDelta_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(this.TraditionalFoldersOrDelta);
			}
			if (this.objectsOrDelta_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(this.ObjectsOrDelta);
			}
			if (this.vlItemsDelta_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(this.VlItemsDelta);
			}
			num += this.jsonExternalViewFoldersOrDelta_.CalculateSize(GetFolderContentsOrDeltaResponse._repeated_jsonExternalViewFoldersOrDelta_codec);
			if (this.MorePropertyFolders)
			{
				num += 2;
			}
			if (this.MaxPropertyFoldersLimit != 0U)
			{
				num += 1 + CodedOutputStream.ComputeUInt32Size(this.MaxPropertyFoldersLimit);
			}
			if (this.MoreObjects)
			{
				num += 2;
			}
			if (this.MaxObjectsLimit != 0U)
			{
				num += 1 + CodedOutputStream.ComputeUInt32Size(this.MaxObjectsLimit);
			}
			if (this.MoreExternalViewFolders)
			{
				num += 2;
			}
			if (this.MaxExternalViewFoldersLimit != 0U)
			{
				num += 1 + CodedOutputStream.ComputeUInt32Size(this.MaxExternalViewFoldersLimit);
			}
			if (this.psearchstatusflags_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(this.Psearchstatusflags);
			}
			if (this.searchOutputInfo_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(this.SearchOutputInfo);
			}
			if (this._unknownFields != null)
			{
				num += this._unknownFields.CalculateSize();
			}
			return num;
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public void MergeFrom(GetFolderContentsOrDeltaResponse other)
		{
			if (other == null)
			{
				return;
			}
			if (other.CurrentVcversionOnServer != 0L)
			{
				this.CurrentVcversionOnServer = other.CurrentVcversionOnServer;
			}
			if (other.viewsOrDelta_ != null)
			{
				if (this.viewsOrDelta_ == null)
				{
					this.ViewsOrDelta = new ViewsOrDelta();
				}
				this.ViewsOrDelta.MergeFrom(other.ViewsOrDelta);
			}
			if (other.propertyFoldersOrDelta_ != null)
			{
				if (this.propertyFoldersOrDelta_ == null)
				{
					this.PropertyFoldersOrDelta = new PropertyFoldersOrDelta();
				}
				this.PropertyFoldersOrDelta.MergeFrom(other.PropertyFoldersOrDelta);
			}
			if (other.traditionalFoldersOrDelta_ != null)
			{
				if (this.traditionalFoldersOrDelta_ == null)
				{
					this.TraditionalFoldersOrDelta = new TraditionalFoldersOrDelta();
				}
				this.TraditionalFoldersOrDelta.MergeFrom(other.TraditionalFoldersOrDelta);
			}
			if (other.objectsOrDelta_ != null)
			{
				if (this.objectsOrDelta_ == null)
				{
					this.ObjectsOrDelta = new ObjectsOrDelta();
				}
				this.ObjectsOrDelta.MergeFrom(other.ObjectsOrDelta);
			}
			if (other.vlItemsDelta_ != null)
			{
				if (this.vlItemsDelta_ == null)
				{
					this.VlItemsDelta = new ValueListItemsDelta();
				}
				this.VlItemsDelta.MergeFrom(other.VlItemsDelta);
			}
			this.jsonExternalViewFoldersOrDelta_.Add(other.jsonExternalViewFoldersOrDelta_);
			if (other.MorePropertyFolders)
			{
				this.MorePropertyFolders = other.MorePropertyFolders;
			}
			if (other.MaxPropertyFoldersLimit != 0U)
			{
				this.MaxPropertyFoldersLimit = other.MaxPropertyFoldersLimit;
			}
			if (other.MoreObjects)
			{
				this.MoreObjects = other.MoreObjects;
			}
			if (other.MaxObjectsLimit != 0U)
			{
				this.MaxObjectsLimit = other.MaxObjectsLimit;
			}
			if (other.MoreExternalViewFolders)
			{
				this.MoreExternalViewFolders = other.MoreExternalViewFolders;
			}
			if (other.MaxExternalViewFoldersLimit != 0U)
			{
				this.MaxExternalViewFoldersLimit = other.MaxExternalViewFoldersLimit;
			}
			if (other.psearchstatusflags_ != null)
			{
				if (this.psearchstatusflags_ == null)
				{
					this.Psearchstatusflags = new SEARCHSTATUSFLAGS();
				}
				this.Psearchstatusflags.MergeFrom(other.Psearchstatusflags);
			}
			if (other.searchOutputInfo_ != null)
			{
				if (this.searchOutputInfo_ == null)
				{
					this.SearchOutputInfo = new SearchOutputInfo();
				}
				this.SearchOutputInfo.MergeFrom(other.SearchOutputInfo);
			}
			this._unknownFields = UnknownFieldSet.MergeFrom(this._unknownFields, other._unknownFields);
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
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				if ((num & 7U) == 4U)
				{
					return;
				}
				switch (num)
				{
				case 8U:
					this.CurrentVcversionOnServer = input.ReadInt64();
					break;
				case 18U:
					if (this.viewsOrDelta_ == null)
					{
						this.ViewsOrDelta = new ViewsOrDelta();
					}
					input.ReadMessage(this.ViewsOrDelta);
					break;
				case 26U:
					if (this.propertyFoldersOrDelta_ == null)
					{
						this.PropertyFoldersOrDelta = new PropertyFoldersOrDelta();
					}
					input.ReadMessage(this.PropertyFoldersOrDelta);
					break;
				case 34U:
					if (this.traditionalFoldersOrDelta_ == null)
					{
						this.TraditionalFoldersOrDelta = new TraditionalFoldersOrDelta();
					}
					input.ReadMessage(this.TraditionalFoldersOrDelta);
					break;
				case 42U:
					if (this.objectsOrDelta_ == null)
					{
						this.ObjectsOrDelta = new ObjectsOrDelta();
					}
					input.ReadMessage(this.ObjectsOrDelta);
					break;
				case 50U:
					if (this.vlItemsDelta_ == null)
					{
						this.VlItemsDelta = new ValueListItemsDelta();
					}
					input.ReadMessage(this.VlItemsDelta);
					break;
				case 58U:
					this.jsonExternalViewFoldersOrDelta_.AddEntriesFrom(ref input, GetFolderContentsOrDeltaResponse._repeated_jsonExternalViewFoldersOrDelta_codec);
					break;
				case 64U:
					this.MorePropertyFolders = input.ReadBool();
					break;
				case 72U:
					this.MaxPropertyFoldersLimit = input.ReadUInt32();
					break;
				case 80U:
					this.MoreObjects = input.ReadBool();
					break;
				case 88U:
					this.MaxObjectsLimit = input.ReadUInt32();
					break;
				case 96U:
					this.MoreExternalViewFolders = input.ReadBool();
					break;
				case 104U:
					this.MaxExternalViewFoldersLimit = input.ReadUInt32();
					break;
				case 114U:
					if (this.psearchstatusflags_ == null)
					{
						this.Psearchstatusflags = new SEARCHSTATUSFLAGS();
					}
					input.ReadMessage(this.Psearchstatusflags);
					break;
				case 122U:
					if (this.searchOutputInfo_ == null)
					{
						this.SearchOutputInfo = new SearchOutputInfo();
					}
					input.ReadMessage(this.SearchOutputInfo);
					break;
				default:
					this._unknownFields = UnknownFieldSet.MergeFieldFrom(this._unknownFields, ref input);
					break;
				}
			}
		}

		private static readonly MessageParser<GetFolderContentsOrDeltaResponse> _parser = new MessageParser<GetFolderContentsOrDeltaResponse>(() => new GetFolderContentsOrDeltaResponse());

		private static readonly FieldCodec<ExternalView> _repeated_jsonExternalViewFoldersOrDelta_codec = FieldCodec.ForMessage<ExternalView>(58U, global::CyviRel.ExternalView.Parser);
	}
}
