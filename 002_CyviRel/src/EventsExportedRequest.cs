namespace CyviRel
{
	// Summary:
	//     When this request is passed, persistently stored events will be deleted based
	//     on the given parameters. This is done so that when an external system scrapes
	//     events from events API, it can clean up the exported events.
	[System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
	public sealed class EventsExportedRequest : Google.Protobuf.IMessage, Google.Protobuf.IBufferMessage, System.IEquatable<CyviRel.EventsExportedRequest>, Google.Protobuf.IMessage<CyviRel.EventsExportedRequest>, Google.Protobuf.IDeepCloneable<CyviRel.EventsExportedRequest>
	{
		private static readonly Google.Protobuf.MessageParser<EventsExportedRequest> _parser = new Google.Protobuf.MessageParser<EventsExportedRequest>(() => new EventsExportedRequest());

		private Google.Protobuf.UnknownFieldSet _unknownFields;

		public const int OldestExportedEventFieldNumber = 1;
		private long oldestExportedEvent_;

		public const int NewestExportedEventFieldNumber = 2;
		private long newestExportedEvent_;

		public const int ObjectTypeFilterFieldNumber = 3;
		private int objectTypeFilter_;

		public const int ObjectIdfilterFieldNumber = 4;
		private int objectIdfilter_;

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static Google.Protobuf.MessageParser<EventsExportedRequest> Parser
		{
			get { return _parser; }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
		{
			get { return CyvirelInterfacesTypesGenerated2Reflection.Descriptor.MessageTypes[35]; }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor
		{
			get { return Descriptor; }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public EventsExportedRequest()
		{
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public EventsExportedRequest(EventsExportedRequest other) : this()
		{
			oldestExportedEvent_ = other.oldestExportedEvent_;
			newestExportedEvent_ = other.newestExportedEvent_;
			objectTypeFilter_ = other.objectTypeFilter_;
			objectIdfilter_ = other.objectIdfilter_;
			_unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public EventsExportedRequest Clone()
		{
			return new EventsExportedRequest(this);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public long OldestExportedEvent
		{
			get { return oldestExportedEvent_; }
			set { oldestExportedEvent_ = value; }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public long NewestExportedEvent
		{
			get { return newestExportedEvent_; }
			set { newestExportedEvent_ = value; }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public int ObjectTypeFilter
		{
			get { return objectTypeFilter_; }
			set { objectTypeFilter_ = value; }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public int ObjectIdfilter
		{
			get { return objectIdfilter_; }
			set { objectIdfilter_ = value; }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override bool Equals(object other)
		{
			return Equals(other as EventsExportedRequest);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool Equals(EventsExportedRequest other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			if (ReferenceEquals(other, this))
			{
				return true;
			}
			if (OldestExportedEvent != other.OldestExportedEvent) return false;
			if (NewestExportedEvent != other.NewestExportedEvent) return false;
			if (ObjectTypeFilter != other.ObjectTypeFilter) return false;
			if (ObjectIdfilter != other.ObjectIdfilter) return false;
			return Equals(_unknownFields, other._unknownFields);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			int hash = 1;
			if (OldestExportedEvent != 0L) hash ^= OldestExportedEvent.GetHashCode();
			if (NewestExportedEvent != 0L) hash ^= NewestExportedEvent.GetHashCode();
			if (ObjectTypeFilter != 0) hash ^= ObjectTypeFilter.GetHashCode();
			if (ObjectIdfilter != 0) hash ^= ObjectIdfilter.GetHashCode();
			if (_unknownFields != null)
			{
				hash ^= _unknownFields.GetHashCode();
			}
			return hash;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override string ToString()
		{
			return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			output.WriteRawMessage(this);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void Google.Protobuf.IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output)
		{
			if (OldestExportedEvent != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(OldestExportedEvent);
			}
			if (NewestExportedEvent != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(NewestExportedEvent);
			}
			if (ObjectTypeFilter != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(ObjectTypeFilter);
			}
			if (ObjectIdfilter != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(ObjectIdfilter);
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
			if (OldestExportedEvent != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(OldestExportedEvent);
			}
			if (NewestExportedEvent != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(NewestExportedEvent);
			}
			if (ObjectTypeFilter != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ObjectTypeFilter);
			}
			if (ObjectIdfilter != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ObjectIdfilter);
			}
			if (_unknownFields != null)
			{
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(EventsExportedRequest other)
		{
			if (other == null)
			{
				return;
			}
			if (other.OldestExportedEvent != 0L)
			{
				OldestExportedEvent = other.OldestExportedEvent;
			}
			if (other.NewestExportedEvent != 0L)
			{
				NewestExportedEvent = other.NewestExportedEvent;
			}
			if (other.ObjectTypeFilter != 0)
			{
				ObjectTypeFilter = other.ObjectTypeFilter;
			}
			if (other.ObjectIdfilter != 0)
			{
				ObjectIdfilter = other.ObjectIdfilter;
			}
			_unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			input.ReadRawMessage(this);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input)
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
						_unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
						break;
					case 8:
						OldestExportedEvent = input.ReadInt64();
						break;
					case 16:
						NewestExportedEvent = input.ReadInt64();
						break;
					case 24:
						ObjectTypeFilter = input.ReadInt32();
						break;
					case 32:
						ObjectIdfilter = input.ReadInt32();
						break;
				}
			}
		}
	}
	// Summary:
	//     Response for events API.
	[System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
	public sealed class EventsExportedResponse : Google.Protobuf.IMessage, Google.Protobuf.IBufferMessage, System.IEquatable<CyviRel.EventsExportedResponse>, Google.Protobuf.IMessage<CyviRel.EventsExportedResponse>, Google.Protobuf.IDeepCloneable<CyviRel.EventsExportedResponse>
	{
		private static readonly Google.Protobuf.MessageParser<EventsExportedResponse> _parser = new Google.Protobuf.MessageParser<EventsExportedResponse>(() => new EventsExportedResponse());

		private Google.Protobuf.UnknownFieldSet _unknownFields;

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static Google.Protobuf.MessageParser<EventsExportedResponse> Parser
		{
			get { return _parser; }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
		{
			get { return CyvirelInterfacesTypesGenerated2Reflection.Descriptor.MessageTypes[36]; }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor
		{
			get { return Descriptor; }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public EventsExportedResponse()
		{
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public EventsExportedResponse(EventsExportedResponse other) : this()
		{
			_unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public EventsExportedResponse Clone()
		{
			return new EventsExportedResponse(this);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override bool Equals(object other)
		{
			return Equals(other as EventsExportedResponse);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool Equals(EventsExportedResponse other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			if (ReferenceEquals(other, this))
			{
				return true;
			}
			return Equals(_unknownFields, other._unknownFields);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			int hash = 1;
			if (_unknownFields != null)
			{
				hash ^= _unknownFields.GetHashCode();
			}
			return hash;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override string ToString()
		{
			return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			output.WriteRawMessage(this);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void Google.Protobuf.IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output)
		{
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
			if (_unknownFields != null)
			{
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(EventsExportedResponse other)
		{
			if (other == null)
			{
				return;
			}
			_unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			input.ReadRawMessage(this);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input)
		{
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				if ((tag & 7) == 4)
				{
					return;
				}
				_unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
			}
		}
	}
	// Summary:
	//     Ends a WOPI user session. This will close lock the file that the session is
	//     opened for as well.
	[System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
	public sealed class EndWOPIUserSessionRequest : Google.Protobuf.IMessage, Google.Protobuf.IBufferMessage, System.IEquatable<CyviRel.EndWOPIUserSessionRequest>, Google.Protobuf.IMessage<CyviRel.EndWOPIUserSessionRequest>, Google.Protobuf.IDeepCloneable<CyviRel.EndWOPIUserSessionRequest>
	{
		private static readonly Google.Protobuf.MessageParser<EndWOPIUserSessionRequest> _parser = new Google.Protobuf.MessageParser<EndWOPIUserSessionRequest>(() => new EndWOPIUserSessionRequest());

		private Google.Protobuf.UnknownFieldSet _unknownFields;

		public const int KeyFieldNumber = 1;
		private string key_ = "";

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static Google.Protobuf.MessageParser<EndWOPIUserSessionRequest> Parser
		{
			get { return _parser; }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
		{
			get { return CyvirelInterfacesTypesGenerated2Reflection.Descriptor.MessageTypes[33]; }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor
		{
			get { return Descriptor; }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public EndWOPIUserSessionRequest()
		{
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public EndWOPIUserSessionRequest(EndWOPIUserSessionRequest other) : this()
		{
			key_ = other.key_;
			_unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public EndWOPIUserSessionRequest Clone()
		{
			return new EndWOPIUserSessionRequest(this);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public string Key
		{
			get { return key_; }
			set { key_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override bool Equals(object other)
		{
			return Equals(other as EndWOPIUserSessionRequest);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool Equals(EndWOPIUserSessionRequest other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			if (ReferenceEquals(other, this))
			{
				return true;
			}
			if (Key != other.Key) return false;
			return Equals(_unknownFields, other._unknownFields);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			int hash = 1;
			if (Key.Length != 0) hash ^= Key.GetHashCode();
			if (_unknownFields != null)
			{
				hash ^= _unknownFields.GetHashCode();
			}
			return hash;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override string ToString()
		{
			return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			output.WriteRawMessage(this);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void Google.Protobuf.IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output)
		{
			if (Key.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(Key);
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
			if (Key.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Key);
			}
			if (_unknownFields != null)
			{
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(EndWOPIUserSessionRequest other)
		{
			if (other == null)
			{
				return;
			}
			if (other.Key.Length != 0)
			{
				Key = other.Key;
			}
			_unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			input.ReadRawMessage(this);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input)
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
						_unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
						break;
					case 10:
						Key = input.ReadString();
						break;
				}
			}
		}
	}
	// Summary:
	//     Response for EndWOPIUserSessionRequest RPC.
	[System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
	public sealed class EndWOPIUserSessionResponse : Google.Protobuf.IMessage, Google.Protobuf.IBufferMessage, System.IEquatable<CyviRel.EndWOPIUserSessionResponse>, Google.Protobuf.IMessage<CyviRel.EndWOPIUserSessionResponse>, Google.Protobuf.IDeepCloneable<CyviRel.EndWOPIUserSessionResponse>
	{
		private static readonly Google.Protobuf.MessageParser<EndWOPIUserSessionResponse> _parser = new Google.Protobuf.MessageParser<EndWOPIUserSessionResponse>(() => new EndWOPIUserSessionResponse());

		private Google.Protobuf.UnknownFieldSet _unknownFields;

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static Google.Protobuf.MessageParser<EndWOPIUserSessionResponse> Parser
		{
			get { return _parser; }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
		{
			get { return CyvirelInterfacesTypesGenerated2Reflection.Descriptor.MessageTypes[34]; }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor
		{
			get { return Descriptor; }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public EndWOPIUserSessionResponse()
		{
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public EndWOPIUserSessionResponse(EndWOPIUserSessionResponse other) : this()
		{
			_unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public EndWOPIUserSessionResponse Clone()
		{
			return new EndWOPIUserSessionResponse(this);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override bool Equals(object other)
		{
			return Equals(other as EndWOPIUserSessionResponse);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool Equals(EndWOPIUserSessionResponse other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			if (ReferenceEquals(other, this))
			{
				return true;
			}
			return Equals(_unknownFields, other._unknownFields);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			int hash = 1;
			if (_unknownFields != null)
			{
				hash ^= _unknownFields.GetHashCode();
			}
			return hash;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override string ToString()
		{
			return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			output.WriteRawMessage(this);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void Google.Protobuf.IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output)
		{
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
			if (_unknownFields != null)
			{
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(EndWOPIUserSessionResponse other)
		{
			if (other == null)
			{
				return;
			}
			_unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			input.ReadRawMessage(this);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input)
		{
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				if ((tag & 7) == 4)
				{
					return;
				}
				_unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
			}
		}
	}
}
