/*
 * Defines three protobuf message types for item lookups: a request, a list of requests, and a
 * response that carries matching items and a flag saying whether more results exist. Each type
 * copies, compares, hashes, sizes, writes and parses itself in the protobuf binary format through
 * the Google.Protobuf runtime. Writing goes through WriteRawMessage into InternalWriteTo, and
 * reading goes through ReadRawMessage into InternalMergeFrom. CalculateSize must count exactly the
 * bytes that InternalWriteTo emits. The request list embeds whole requests through
 * LookupItemRequest.Parser, and the request in turn embeds SearchCondition messages. Fields that a
 * reader does not recognise are kept in _unknownFields, so they survive a parse followed by a
 * write.
 */
using System;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

#region Designer generated code

namespace CyviRel
{
	/// <summary>
	/// Lookup request with five fields: a refresh mode, two integer identifiers, a list of search
	/// conditions and an optional results limit. ResultsLimit is the only field that records
	/// whether it was set. The other scalar fields treat zero as "not present".
	/// </summary>
	[global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
	public sealed class LookupItemRequest : pb::IMessage<LookupItemRequest>, pb::IMessage, IEquatable<LookupItemRequest>, pb::IDeepCloneable<LookupItemRequest>, pb::IBufferMessage
	{
		/// <summary>
		/// Shared factory that starts each parse from an empty instance. The request list's codec
		/// also uses it to read each embedded request.
		/// </summary>
		private static readonly pb::MessageParser<LookupItemRequest> _parser = new pb::MessageParser<LookupItemRequest>(() => new LookupItemRequest());

		/// <summary>
		/// The codec writes and reads SearchConditions under tag 34, which is field 4 shifted left
		/// by three bits with wire type 2 (length-delimited) in the low bits.
		/// </summary>
		private static readonly pb::FieldCodec<SearchCondition> _repeated_searchConditions_codec = pb::FieldCodec.ForMessage(34u, SearchCondition.Parser);

		/// <summary>
		/// Value that the ResultsLimit getter returns while its presence bit is clear.
		/// </summary>
		private static readonly uint ResultsLimitDefaultValue = 0u;

		private pb::UnknownFieldSet _unknownFields;

		/// <summary>
		/// Bit 0 records whether ResultsLimit has been set. No other field uses a presence bit, so
		/// the remaining bits are never read.
		/// </summary>
		private int _hasBits0;

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static pb::MessageParser<LookupItemRequest> Parser
		{
			get
			{
				return _parser;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static pbr::MessageDescriptor Descriptor
		{
			get
			{
				// Position of this message in the shared reflection descriptor's message list. It
				// must stay in step with the order of messages there.
				return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[372];
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		pbr::MessageDescriptor pb::IMessage.Descriptor
		{
			get
			{
				return Descriptor;
			}
		}

		public const int ExternalDataSourceRefreshFieldNumber = 1;

		private ExtDBRefreshType externalDataSourceRefresh_;

		public const int ValueListIdFieldNumber = 2;

		private int valueListId_;

		public const int PropertyDefFieldNumber = 3;

		private int propertyDef_;

		public const int SearchConditionsFieldNumber = 4;

		private readonly pbc::RepeatedField<SearchCondition> searchConditions_ = new pbc::RepeatedField<SearchCondition>();

		public const int ResultsLimitFieldNumber = 5;

		private uint resultsLimit_;

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public LookupItemRequest()
		{
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public LookupItemRequest(LookupItemRequest other)
			: this()
		{
			// Copying the presence bits keeps HasResultsLimit the same on the copy. Without it, a
			// cloned request would drop its results limit when written.
			_hasBits0 = other._hasBits0;
			externalDataSourceRefresh_ = other.externalDataSourceRefresh_;
			valueListId_ = other.valueListId_;
			propertyDef_ = other.propertyDef_;
			// Clone gives the copy its own list, so adding conditions to one request does not
			// change the other.
			searchConditions_ = other.searchConditions_.Clone();
			resultsLimit_ = other.resultsLimit_;
			_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public LookupItemRequest Clone()
		{
			return new LookupItemRequest(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public ExtDBRefreshType ExternalDataSourceRefresh
		{
			get
			{
				return externalDataSourceRefresh_;
			}
			set
			{
				externalDataSourceRefresh_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public int ValueListId
		{
			get
			{
				return valueListId_;
			}
			set
			{
				valueListId_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public int PropertyDef
		{
			get
			{
				return propertyDef_;
			}
			set
			{
				propertyDef_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public pbc::RepeatedField<SearchCondition> SearchConditions
		{
			get
			{
				return searchConditions_;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public uint ResultsLimit
		{
			get
			{
				// If the bit is clear, the getter reports the default rather than whatever value
				// is stored, so a stale value left after ClearResultsLimit is never read.
				if ((_hasBits0 & 1) != 0)
				{
					return resultsLimit_;
				}
				return ResultsLimitDefaultValue;
			}
			set
			{
				// Setting any value marks the field present, including 0. A limit of 0 set this
				// way is still written to the wire.
				_hasBits0 |= 1;
				resultsLimit_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool HasResultsLimit
		{
			get
			{
				return (_hasBits0 & 1) != 0;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void ClearResultsLimit()
		{
			// -2 has every bit set except bit 0, so the AND clears only the presence flag. The
			// stored value stays but is hidden by the getter.
			_hasBits0 &= -2;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override bool Equals(object other)
		{
			return Equals(other as LookupItemRequest);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool Equals(LookupItemRequest other)
		{
			// A null or non-LookupItemRequest argument, routed here through Equals(object),
			// compares unequal.
			if (other == null)
			{
				return false;
			}
			if (object.ReferenceEquals(other, this))
			{
				return true;
			}
			if (ExternalDataSourceRefresh != other.ExternalDataSourceRefresh)
			{
				return false;
			}
			if (ValueListId != other.ValueListId)
			{
				return false;
			}
			if (PropertyDef != other.PropertyDef)
			{
				return false;
			}
			// List equality compares the conditions element by element, in order.
			if (!searchConditions_.Equals(other.searchConditions_))
			{
				return false;
			}
			// Only the values returned by the getter are compared, so an unset limit and a limit
			// explicitly set to 0 are equal. The hash agrees, because 0 hashes to 0.
			if (ResultsLimit != other.ResultsLimit)
			{
				return false;
			}
			return Equals(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			// The hash starts at 1 and XORs in each field that differs from its default, so a
			// fresh instance always hashes the same way.
			int num = 1;
			if (ExternalDataSourceRefresh != 0)
			{
				num ^= ExternalDataSourceRefresh.GetHashCode();
			}
			if (ValueListId != 0)
			{
				num ^= ValueListId.GetHashCode();
			}
			if (PropertyDef != 0)
			{
				num ^= PropertyDef.GetHashCode();
			}
			num ^= searchConditions_.GetHashCode();
			if (HasResultsLimit)
			{
				num ^= ResultsLimit.GetHashCode();
			}
			if (_unknownFields != null)
			{
				num ^= _unknownFields.GetHashCode();
			}
			return num;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override string ToString()
		{
			return pb::JsonFormatter.ToDiagnosticString(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void WriteTo(pb::CodedOutputStream output)
		{
			output.WriteRawMessage(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
		{
			// Scalar fields with the value zero are left out of the output. A reader then sees the
			// default, which is the same value.
			if (ExternalDataSourceRefresh != 0)
			{
				// Tag 8 is field 1 with wire type 0 (varint). Tags 16 and 24 below are fields 2
				// and 3 in the same form.
				output.WriteRawTag(8);
				output.WriteEnum((int)ExternalDataSourceRefresh);
			}
			if (ValueListId != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(ValueListId);
			}
			if (PropertyDef != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(PropertyDef);
			}
			// Each condition gets its own tag 34 and a length prefix. An empty list writes
			// nothing.
			searchConditions_.WriteTo(ref output, _repeated_searchConditions_codec);
			// Presence, not value, decides whether to write, so an explicitly set 0 still produces
			// tag 40 (field 5, varint) followed by one zero byte.
			if (HasResultsLimit)
			{
				output.WriteRawTag(40);
				output.WriteUInt32(ResultsLimit);
			}
			if (_unknownFields != null)
			{
				_unknownFields.WriteTo(ref output);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public int CalculateSize()
		{
			// The total must equal the byte count that InternalWriteTo produces, because embedding
			// messages use it for length prefixes.
			int num = 0;
			if (ExternalDataSourceRefresh != 0)
			{
				// Each single-byte tag adds 1 to the varint length. For example, a ValueListId of
				// 300 needs a two-byte varint, so the field costs 3 bytes, while a negative int32
				// always takes 10 varint bytes.
				num += 1 + pb::CodedOutputStream.ComputeEnumSize((int)ExternalDataSourceRefresh);
			}
			if (ValueListId != 0)
			{
				num += 1 + pb::CodedOutputStream.ComputeInt32Size(ValueListId);
			}
			if (PropertyDef != 0)
			{
				num += 1 + pb::CodedOutputStream.ComputeInt32Size(PropertyDef);
			}
			num += searchConditions_.CalculateSize(_repeated_searchConditions_codec);
			if (HasResultsLimit)
			{
				num += 1 + pb::CodedOutputStream.ComputeUInt32Size(ResultsLimit);
			}
			if (_unknownFields != null)
			{
				num += _unknownFields.CalculateSize();
			}
			return num;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(LookupItemRequest other)
		{
			if (other == null)
			{
				return;
			}
			// A zero in the other message counts as unset, so merging cannot reset a nonzero field
			// here back to zero.
			if (other.ExternalDataSourceRefresh != 0)
			{
				ExternalDataSourceRefresh = other.ExternalDataSourceRefresh;
			}
			if (other.ValueListId != 0)
			{
				ValueListId = other.ValueListId;
			}
			if (other.PropertyDef != 0)
			{
				PropertyDef = other.PropertyDef;
			}
			// Repeated fields are appended, not replaced. Merging a request into itself would
			// double its conditions.
			searchConditions_.Add(other.searchConditions_);
			// Unlike the scalar fields above, the limit is copied whenever the other message marks
			// it set, even when its value is 0.
			if (other.HasResultsLimit)
			{
				ResultsLimit = other.ResultsLimit;
			}
			_unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(pb::CodedInputStream input)
		{
			input.ReadRawMessage(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
		{
			uint num;
			// ReadTag returns 0 at the end of the input, which ends the loop.
			while ((num = input.ReadTag()) != 0)
			{
				// Wire type 4 marks the end of a group, which tells the parser that this message,
				// nested as a group, is complete.
				if ((num & 7u) == 4)
				{
					break;
				}
				switch (num)
				{
				default:
					// Any tag not listed below, including a known field number sent with a
					// different wire type, is kept as an unknown field rather than dropped.
					_unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
					break;
				case 8u:
					// The integer read is cast directly, so numbers without a named enum member
					// still come through unchanged.
					ExternalDataSourceRefresh = (ExtDBRefreshType)input.ReadEnum();
					break;
				case 16u:
					ValueListId = input.ReadInt32();
					break;
				case 24u:
					PropertyDef = input.ReadInt32();
					break;
				case 34u:
					// A repeated message field may appear several times in the input, and each
					// occurrence adds more entries.
					searchConditions_.AddEntriesFrom(ref input, _repeated_searchConditions_codec);
					break;
				case 40u:
					// Assigning through the property sets the presence bit, so a parsed 0 still
					// counts as present.
					ResultsLimit = input.ReadUInt32();
					break;
				}
			}
		}
	}

	/// <summary>
	/// Wrapper carrying a list of lookup requests as its single repeated field 1, so that several
	/// requests can travel in one message.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
	public sealed class LookupItemRequestArray : pb::IMessage<LookupItemRequestArray>, pb::IMessage, IEquatable<LookupItemRequestArray>, pb::IDeepCloneable<LookupItemRequestArray>, pb::IBufferMessage
	{
		private static readonly pb::MessageParser<LookupItemRequestArray> _parser = new pb::MessageParser<LookupItemRequestArray>(() => new LookupItemRequestArray());

		/// <summary>
		/// Tag 10 is field 1 with wire type 2. Each element is parsed with the request parser
		/// defined above.
		/// </summary>
		private static readonly pb::FieldCodec<LookupItemRequest> _repeated_value_codec = pb::FieldCodec.ForMessage(10u, LookupItemRequest.Parser);

		private pb::UnknownFieldSet _unknownFields;

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static pb::MessageParser<LookupItemRequestArray> Parser
		{
			get
			{
				return _parser;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static pbr::MessageDescriptor Descriptor
		{
			get
			{
				return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[373];
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		pbr::MessageDescriptor pb::IMessage.Descriptor
		{
			get
			{
				return Descriptor;
			}
		}

		public const int ValueFieldNumber = 1;

		private readonly pbc::RepeatedField<LookupItemRequest> value_ = new pbc::RepeatedField<LookupItemRequest>();

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public LookupItemRequestArray()
		{
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public LookupItemRequestArray(LookupItemRequestArray other)
			: this()
		{
			// The copy gets its own list, so later changes to either list stay separate.
			value_ = other.value_.Clone();
			_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public LookupItemRequestArray Clone()
		{
			return new LookupItemRequestArray(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public pbc::RepeatedField<LookupItemRequest> Value
		{
			get
			{
				return value_;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override bool Equals(object other)
		{
			return Equals(other as LookupItemRequestArray);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool Equals(LookupItemRequestArray other)
		{
			if (other == null)
			{
				return false;
			}
			if (object.ReferenceEquals(other, this))
			{
				return true;
			}
			// Two lists match only when they have the same length and the requests at each
			// position are equal.
			if (!value_.Equals(other.value_))
			{
				return false;
			}
			return Equals(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			int num = 1;
			num ^= value_.GetHashCode();
			if (_unknownFields != null)
			{
				num ^= _unknownFields.GetHashCode();
			}
			return num;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override string ToString()
		{
			return pb::JsonFormatter.ToDiagnosticString(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void WriteTo(pb::CodedOutputStream output)
		{
			output.WriteRawMessage(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
		{
			// With no requests, only unknown fields, if any, are written. An empty list therefore
			// serialises to zero bytes.
			value_.WriteTo(ref output, _repeated_value_codec);
			if (_unknownFields != null)
			{
				_unknownFields.WriteTo(ref output);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public int CalculateSize()
		{
			int num = 0;
			num += value_.CalculateSize(_repeated_value_codec);
			if (_unknownFields != null)
			{
				num += _unknownFields.CalculateSize();
			}
			return num;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(LookupItemRequestArray other)
		{
			if (other == null)
			{
				return;
			}
			// Requests from the other list are appended after the existing ones, keeping their
			// order.
			value_.Add(other.value_);
			_unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(pb::CodedInputStream input)
		{
			input.ReadRawMessage(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				// Stops at an end-group tag, as in the request parser.
				if ((num & 7u) == 4)
				{
					break;
				}
				switch (num)
				{
				case 10u:
					value_.AddEntriesFrom(ref input, _repeated_value_codec);
					break;
				default:
					_unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Lookup result carrying the identifier that was queried, the matching items, and a flag
	/// saying whether more results exist. None of its fields has a presence bit, so false and 0 are
	/// never written.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
	public sealed class LookupItemResponse : pb::IMessage<LookupItemResponse>, pb::IMessage, IEquatable<LookupItemResponse>, pb::IDeepCloneable<LookupItemResponse>, pb::IBufferMessage
	{
		private static readonly pb::MessageParser<LookupItemResponse> _parser = new pb::MessageParser<LookupItemResponse>(() => new LookupItemResponse());

		/// <summary>
		/// Tag 18 is field 2 with wire type 2, matching ItemsFieldNumber. Each item is parsed with
		/// the item data parser.
		/// </summary>
		private static readonly pb::FieldCodec<ValueListItemData> _repeated_items_codec = pb::FieldCodec.ForMessage(18u, ValueListItemData.Parser);

		private pb::UnknownFieldSet _unknownFields;

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static pb::MessageParser<LookupItemResponse> Parser
		{
			get
			{
				return _parser;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static pbr::MessageDescriptor Descriptor
		{
			get
			{
				return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[374];
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		pbr::MessageDescriptor pb::IMessage.Descriptor
		{
			get
			{
				return Descriptor;
			}
		}

		public const int ValueListIdFieldNumber = 1;

		private int valueListId_;

		public const int ItemsFieldNumber = 2;

		public const int HasMoreResultsFieldNumber = 3;

		/// <summary>
		/// Plain bool with no presence tracking. False and absent cannot be told apart on the wire.
		/// </summary>
		private bool hasMoreResults_;

		private readonly pbc::RepeatedField<ValueListItemData> items_ = new pbc::RepeatedField<ValueListItemData>();

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public LookupItemResponse()
		{
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public LookupItemResponse(LookupItemResponse other)
			: this()
		{
			valueListId_ = other.valueListId_;
			items_ = other.items_.Clone();
			hasMoreResults_ = other.hasMoreResults_;
			_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public LookupItemResponse Clone()
		{
			return new LookupItemResponse(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public int ValueListId
		{
			get
			{
				return valueListId_;
			}
			set
			{
				valueListId_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public pbc::RepeatedField<ValueListItemData> Items
		{
			get
			{
				return items_;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool HasMoreResults
		{
			get
			{
				return hasMoreResults_;
			}
			set
			{
				hasMoreResults_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override bool Equals(object other)
		{
			return Equals(other as LookupItemResponse);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool Equals(LookupItemResponse other)
		{
			if (other == null)
			{
				return false;
			}
			if (object.ReferenceEquals(other, this))
			{
				return true;
			}
			if (ValueListId != other.ValueListId)
			{
				return false;
			}
			if (!items_.Equals(other.items_))
			{
				return false;
			}
			if (HasMoreResults != other.HasMoreResults)
			{
				return false;
			}
			return Equals(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			int num = 1;
			if (ValueListId != 0)
			{
				num ^= ValueListId.GetHashCode();
			}
			num ^= items_.GetHashCode();
			// Only true adds to the hash, which keeps the hash consistent with leaving false out
			// of the output.
			if (HasMoreResults)
			{
				num ^= HasMoreResults.GetHashCode();
			}
			if (_unknownFields != null)
			{
				num ^= _unknownFields.GetHashCode();
			}
			return num;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override string ToString()
		{
			return pb::JsonFormatter.ToDiagnosticString(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void WriteTo(pb::CodedOutputStream output)
		{
			output.WriteRawMessage(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
		{
			// Fields are written in field-number order: 1, then 2, then 3.
			if (ValueListId != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(ValueListId);
			}
			items_.WriteTo(ref output, _repeated_items_codec);
			if (HasMoreResults)
			{
				output.WriteRawTag(24);
				output.WriteBool(HasMoreResults);
			}
			if (_unknownFields != null)
			{
				_unknownFields.WriteTo(ref output);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public int CalculateSize()
		{
			int num = 0;
			if (ValueListId != 0)
			{
				num += 1 + pb::CodedOutputStream.ComputeInt32Size(ValueListId);
			}
			num += items_.CalculateSize(_repeated_items_codec);
			if (HasMoreResults)
			{
				// Two bytes cover the one-byte tag 24 and the one-byte encoding of true.
				num += 2;
			}
			if (_unknownFields != null)
			{
				num += _unknownFields.CalculateSize();
			}
			return num;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(LookupItemResponse other)
		{
			if (other == null)
			{
				return;
			}
			if (other.ValueListId != 0)
			{
				ValueListId = other.ValueListId;
			}
			items_.Add(other.items_);
			// Only true is copied, so once a response has HasMoreResults set to true, merging
			// cannot turn it off.
			if (other.HasMoreResults)
			{
				HasMoreResults = other.HasMoreResults;
			}
			_unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(pb::CodedInputStream input)
		{
			input.ReadRawMessage(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				if ((num & 7u) == 4)
				{
					break;
				}
				switch (num)
				{
				default:
					_unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
					break;
				case 8u:
					ValueListId = input.ReadInt32();
					break;
				// Each occurrence of tag 18 appends one item, so items spread across the input are
				// collected in the order they arrive.
				case 18u:
					items_.AddEntriesFrom(ref input, _repeated_items_codec);
					break;
				case 24u:
					// Tag 24 is field 3 with wire type 0. Any nonzero varint reads as true.
					HasMoreResults = input.ReadBool();
					break;
				}
			}
		}
	}
}

#endregion Designer generated code
