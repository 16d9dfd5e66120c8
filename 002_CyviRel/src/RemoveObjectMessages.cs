namespace CyviRel
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using pb = global::Google.Protobuf;
	using pbc = global::Google.Protobuf.Collections;
	using pbr = global::Google.Protobuf.Reflection;

	/// <summary>
	/// Response of the RemoveObjectFile call.
	/// </summary>
	[DebuggerDisplay("{ToString(),nq}")]
	public sealed class RemoveObjectFileResponse : pb::IMessage<RemoveObjectFileResponse>, pb::IBufferMessage
	{
		private static readonly pb::MessageParser<RemoveObjectFileResponse> _parser =
			new pb::MessageParser<RemoveObjectFileResponse>(() => new RemoveObjectFileResponse());

		private static readonly pb::FieldCodec<ObjectVersionEx> _repeated_updatedObjects_codec =
			pb::FieldCodec.ForMessage(18, ObjectVersionEx.Parser);

		private pb::UnknownFieldSet _unknownFields;

		/// <summary>Field number for the "object_version" field.</summary>
		public const int ObjectVersionFieldNumber = 1;
		private ObjectVersionEx objectVersion_;

		/// <summary>Field number for the "updated_objects" field.</summary>
		public const int UpdatedObjectsFieldNumber = 2;
		private readonly pbc::RepeatedField<ObjectVersionEx> updatedObjects_ = new pbc::RepeatedField<ObjectVersionEx>();

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public static pb::MessageParser<RemoveObjectFileResponse> Parser => _parser;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public static pbr::MessageDescriptor Descriptor => CyvirelInterfacesTypesGenerated4Reflection.Descriptor.MessageTypes[242];

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		pbr::MessageDescriptor pb::IMessage.Descriptor => Descriptor;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public RemoveObjectFileResponse()
		{
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public RemoveObjectFileResponse(RemoveObjectFileResponse other) : this()
		{
			objectVersion_ = other.objectVersion_?.Clone();
			updatedObjects_ = other.updatedObjects_.Clone();
			_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public RemoveObjectFileResponse Clone()
		{
			return new RemoveObjectFileResponse(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public ObjectVersionEx ObjectVersion
		{
			get { return objectVersion_; }
			set { objectVersion_ = value; }
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public pbc::RepeatedField<ObjectVersionEx> UpdatedObjects
		{
			get { return updatedObjects_; }
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public override bool Equals(object other)
		{
			return Equals(other as RemoveObjectFileResponse);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public bool Equals(RemoveObjectFileResponse other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			if (ReferenceEquals(other, this))
			{
				return true;
			}
			if (!object.Equals(ObjectVersion, other.ObjectVersion))
			{
				return false;
			}
			if (!updatedObjects_.Equals(other.updatedObjects_))
			{
				return false;
			}
			return object.Equals(_unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			int hash = 1;
			if (objectVersion_ != null)
			{
				hash ^= ObjectVersion.GetHashCode();
			}
			hash ^= updatedObjects_.GetHashCode();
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
			return pb::JsonFormatter.ToDiagnosticString(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public void WriteTo(pb::CodedOutputStream output)
		{
			output.WriteRawMessage(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
		{
			if (objectVersion_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(ObjectVersion);
			}
			updatedObjects_.WriteTo(ref output, _repeated_updatedObjects_codec);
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
			if (objectVersion_ != null)
			{
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectVersion);
			}
			size += updatedObjects_.CalculateSize(_repeated_updatedObjects_codec);
			if (_unknownFields != null)
			{
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public void MergeFrom(RemoveObjectFileResponse other)
		{
			if (other == null)
			{
				return;
			}
			if (other.objectVersion_ != null)
			{
				if (objectVersion_ == null)
				{
					ObjectVersion = new ObjectVersionEx();
				}
				ObjectVersion.MergeFrom(other.ObjectVersion);
			}
			updatedObjects_.Add(other.updatedObjects_);
			_unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public void MergeFrom(pb::CodedInputStream input)
		{
			input.ReadRawMessage(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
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
					case 10:
						if (objectVersion_ == null)
						{
							ObjectVersion = new ObjectVersionEx();
						}
						input.ReadMessage(ObjectVersion);
						break;
					case 18:
						updatedObjects_.AddEntriesFrom(ref input, _repeated_updatedObjects_codec);
						break;
					default:
						_unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
						break;
				}
			}
		}
	}

	/// <summary>
	/// Request of the RemoveObject call.
	/// </summary>
	[DebuggerDisplay("{ToString(),nq}")]
	public sealed class RemoveObjectRequest : pb::IMessage<RemoveObjectRequest>, pb::IBufferMessage
	{
		private static readonly pb::MessageParser<RemoveObjectRequest> _parser =
			new pb::MessageParser<RemoveObjectRequest>(() => new RemoveObjectRequest());

		private pb::UnknownFieldSet _unknownFields;

		/// <summary>Field number for the "obj_id" field.</summary>
		public const int ObjIdFieldNumber = 1;
		private ObjID objId_;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public static pb::MessageParser<RemoveObjectRequest> Parser => _parser;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public static pbr::MessageDescriptor Descriptor => CyvirelInterfacesTypesGenerated4Reflection.Descriptor.MessageTypes[243];

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		pbr::MessageDescriptor pb::IMessage.Descriptor => Descriptor;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public RemoveObjectRequest()
		{
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public RemoveObjectRequest(RemoveObjectRequest other) : this()
		{
			objId_ = other.objId_?.Clone();
			_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public RemoveObjectRequest Clone()
		{
			return new RemoveObjectRequest(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public ObjID ObjId
		{
			get { return objId_; }
			set { objId_ = value; }
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public override bool Equals(object other)
		{
			return Equals(other as RemoveObjectRequest);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public bool Equals(RemoveObjectRequest other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			if (ReferenceEquals(other, this))
			{
				return true;
			}
			if (!object.Equals(ObjId, other.ObjId))
			{
				return false;
			}
			return object.Equals(_unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			int hash = 1;
			if (objId_ != null)
			{
				hash ^= ObjId.GetHashCode();
			}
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
			return pb::JsonFormatter.ToDiagnosticString(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public void WriteTo(pb::CodedOutputStream output)
		{
			output.WriteRawMessage(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
		{
			if (objId_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(ObjId);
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
			if (objId_ != null)
			{
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjId);
			}
			if (_unknownFields != null)
			{
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public void MergeFrom(RemoveObjectRequest other)
		{
			if (other == null)
			{
				return;
			}
			if (other.objId_ != null)
			{
				if (objId_ == null)
				{
					ObjId = new ObjID();
				}
				ObjId.MergeFrom(other.ObjId);
			}
			_unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public void MergeFrom(pb::CodedInputStream input)
		{
			input.ReadRawMessage(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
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
					case 10:
						if (objId_ == null)
						{
							ObjId = new ObjID();
						}
						input.ReadMessage(ObjId);
						break;
					default:
						_unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
						break;
				}
			}
		}
	}

	/// <summary>
	/// Response of the RemoveObject call.
	/// </summary>
	[DebuggerDisplay("{ToString(),nq}")]
	public sealed class RemoveObjectResponse : pb::IMessage<RemoveObjectResponse>, pb::IBufferMessage
	{
		private static readonly pb::MessageParser<RemoveObjectResponse> _parser =
			new pb::MessageParser<RemoveObjectResponse>(() => new RemoveObjectResponse());

		private static readonly pb::FieldCodec<ObjectVersionEx> _repeated_updatedObjects_codec =
			pb::FieldCodec.ForMessage(18, ObjectVersionEx.Parser);

		private pb::UnknownFieldSet _unknownFields;

		/// <summary>Field number for the "object" field.</summary>
		public const int ObjectFieldNumber = 1;
		private ExtObjectInfo object_;

		/// <summary>Field number for the "updated_objects" field.</summary>
		public const int UpdatedObjectsFieldNumber = 2;
		private readonly pbc::RepeatedField<ObjectVersionEx> updatedObjects_ = new pbc::RepeatedField<ObjectVersionEx>();

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public static pb::MessageParser<RemoveObjectResponse> Parser => _parser;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public static pbr::MessageDescriptor Descriptor => CyvirelInterfacesTypesGenerated4Reflection.Descriptor.MessageTypes[244];

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		pbr::MessageDescriptor pb::IMessage.Descriptor => Descriptor;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public RemoveObjectResponse()
		{
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public RemoveObjectResponse(RemoveObjectResponse other) : this()
		{
			object_ = other.object_?.Clone();
			updatedObjects_ = other.updatedObjects_.Clone();
			_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public RemoveObjectResponse Clone()
		{
			return new RemoveObjectResponse(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public ExtObjectInfo Object
		{
			get { return object_; }
			set { object_ = value; }
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public pbc::RepeatedField<ObjectVersionEx> UpdatedObjects
		{
			get { return updatedObjects_; }
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public override bool Equals(object other)
		{
			return Equals(other as RemoveObjectResponse);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public bool Equals(RemoveObjectResponse other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			if (ReferenceEquals(other, this))
			{
				return true;
			}
			if (!object.Equals(Object, other.Object))
			{
				return false;
			}
			if (!updatedObjects_.Equals(other.updatedObjects_))
			{
				return false;
			}
			return object.Equals(_unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			int hash = 1;
			if (object_ != null)
			{
				hash ^= Object.GetHashCode();
			}
			hash ^= updatedObjects_.GetHashCode();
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
			return pb::JsonFormatter.ToDiagnosticString(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public void WriteTo(pb::CodedOutputStream output)
		{
			output.WriteRawMessage(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
		{
			if (object_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(Object);
			}
			updatedObjects_.WriteTo(ref output, _repeated_updatedObjects_codec);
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
			if (object_ != null)
			{
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(Object);
			}
			size += updatedObjects_.CalculateSize(_repeated_updatedObjects_codec);
			if (_unknownFields != null)
			{
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public void MergeFrom(RemoveObjectResponse other)
		{
			if (other == null)
			{
				return;
			}
			if (other.object_ != null)
			{
				if (object_ == null)
				{
					Object = new ExtObjectInfo();
				}
				Object.MergeFrom(other.Object);
			}
			updatedObjects_.Add(other.updatedObjects_);
			_unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public void MergeFrom(pb::CodedInputStream input)
		{
			input.ReadRawMessage(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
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
					case 10:
						if (object_ == null)
						{
							Object = new ExtObjectInfo();
						}
						input.ReadMessage(Object);
						break;
					case 18:
						updatedObjects_.AddEntriesFrom(ref input, _repeated_updatedObjects_codec);
						break;
					default:
						_unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
						break;
				}
			}
		}
	}

	/// <summary>
	/// Request of the RemoveObjects call.
	/// </summary>
	[DebuggerDisplay("{ToString(),nq}")]
	public sealed class RemoveObjectsRequest : pb::IMessage<RemoveObjectsRequest>, pb::IBufferMessage
	{
		private static readonly pb::MessageParser<RemoveObjectsRequest> _parser =
			new pb::MessageParser<RemoveObjectsRequest>(() => new RemoveObjectsRequest());

		private static readonly pb::FieldCodec<ObjID> _repeated_objIds_codec =
			pb::FieldCodec.ForMessage(10, ObjID.Parser);

		private pb::UnknownFieldSet _unknownFields;

		/// <summary>Field number for the "obj_ids" field.</summary>
		public const int ObjIdsFieldNumber = 1;
		private readonly pbc::RepeatedField<ObjID> objIds_ = new pbc::RepeatedField<ObjID>();

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public static pb::MessageParser<RemoveObjectsRequest> Parser => _parser;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public static pbr::MessageDescriptor Descriptor => CyvirelInterfacesTypesGenerated4Reflection.Descriptor.MessageTypes[245];

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		pbr::MessageDescriptor pb::IMessage.Descriptor => Descriptor;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public RemoveObjectsRequest()
		{
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public RemoveObjectsRequest(RemoveObjectsRequest other) : this()
		{
			objIds_ = other.objIds_.Clone();
			_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public RemoveObjectsRequest Clone()
		{
			return new RemoveObjectsRequest(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public pbc::RepeatedField<ObjID> ObjIds
		{
			get { return objIds_; }
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public override bool Equals(object other)
		{
			return Equals(other as RemoveObjectsRequest);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public bool Equals(RemoveObjectsRequest other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			if (ReferenceEquals(other, this))
			{
				return true;
			}
			if (!objIds_.Equals(other.objIds_))
			{
				return false;
			}
			return object.Equals(_unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			int hash = 1;
			hash ^= objIds_.GetHashCode();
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
			return pb::JsonFormatter.ToDiagnosticString(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public void WriteTo(pb::CodedOutputStream output)
		{
			output.WriteRawMessage(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
		{
			objIds_.WriteTo(ref output, _repeated_objIds_codec);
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
			size += objIds_.CalculateSize(_repeated_objIds_codec);
			if (_unknownFields != null)
			{
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public void MergeFrom(RemoveObjectsRequest other)
		{
			if (other == null)
			{
				return;
			}
			objIds_.Add(other.objIds_);
			_unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public void MergeFrom(pb::CodedInputStream input)
		{
			input.ReadRawMessage(this);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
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
					case 10:
						objIds_.AddEntriesFrom(ref input, _repeated_objIds_codec);
						break;
					default:
						_unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
						break;
				}
			}
		}
	}
}
