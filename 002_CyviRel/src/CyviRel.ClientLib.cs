/*
 * Defines two protocol buffer messages: options for indexing one repository reached through a
 * connection, and settings for a repository indexer. Each class keeps its fields in private
 * backing fields. It writes them in ascending field-number order in InternalWriteTo, predicts
 * their byte count in CalculateSize, and reads them back tag by tag in InternalMergeFrom.
 * Unrecognised fields are kept in _unknownFields so they survive a round trip. Default values
 * (false, 0, empty string, null sub-message, empty list) are not written, so a reader sees them as
 * defaults. Clone copies sub-messages, while MergeFrom overlays only the non-default values of
 * another instance.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace CyviRel
{
	/// <summary>
	/// Options for indexing one repository trough the connection API
	/// </summary>
	[DebuggerDisplay("{ToString(),nq}")]
	public sealed class RepositoryConnectionIndexingOptions : global::Google.Protobuf.IMessage<RepositoryConnectionIndexingOptions>
		, global::Google.Protobuf.IDeepCloneable<RepositoryConnectionIndexingOptions>
		, global::Google.Protobuf.IBufferMessage
	{
		/// <summary>
		/// Holds wire fields whose tag this class does not recognise, so that writing the message
		/// again reproduces them; Equals and GetHashCode include them too.
		/// </summary>
		private UnknownFieldSet _unknownFields;

		/// <summary>
		/// Shared parser; it builds each instance through the factory in _parser and then merges
		/// the input bytes into it.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static global::Google.Protobuf.MessageParser<RepositoryConnectionIndexingOptions> Parser { get { return _parser; } }

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
			// Position 524 in the generated reflection descriptor's message list; this must stay
			// in step with the order of message types in that descriptor, or reflection and JSON
			// formatting would describe a different message.
			get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[524]; }
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor {
			get { return Descriptor; }
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public RepositoryConnectionIndexingOptions() {
		}

		/// <summary>
		/// Copy constructor: the sub-message is cloned rather than shared, the bools are value
		/// copies, and unknown fields are cloned as well.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public RepositoryConnectionIndexingOptions(RepositoryConnectionIndexingOptions other) : this() {
			repositoryConnection_ = other.repositoryConnection_ != null ? other.repositoryConnection_.Clone() : null;
			metadataIndexingEnabled_ = other.metadataIndexingEnabled_;
			fileDataIndexingEnabled_ = other.fileDataIndexingEnabled_;
			combinedIndexingEnabled_ = other.combinedIndexingEnabled_;
			indexAcls_ = other.indexAcls_;
			_unknownFields = global::Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public RepositoryConnectionIndexingOptions Clone() {
			return new RepositoryConnectionIndexingOptions(this);
		}

		/// <summary>Field number for the "RepositoryConnection" field.</summary>
		public const int RepositoryConnectionFieldNumber = 1;
		/// <summary>
		/// Null means the field is absent; it is then left out of the wire output, the size and the
		/// hash.
		/// </summary>
		private global::CyviRel.RepositoryConnection repositoryConnection_;
		/// <summary>
		/// The repository connection
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public global::CyviRel.RepositoryConnection RepositoryConnection {
			get { return repositoryConnection_; }
			set {
				repositoryConnection_ = value;
			}
		}

		/// <summary>Field number for the "MetadataIndexingEnabled" field.</summary>
		public const int MetadataIndexingEnabledFieldNumber = 2;
		/// <summary>
		/// A new instance holds false here, and false is not written, so a reader also sees false
		/// when the field is missing.
		/// </summary>
		private bool metadataIndexingEnabled_;
		/// <summary>
		/// Should the metadata be indexed
		/// The default is enabled
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool MetadataIndexingEnabled {
			get { return metadataIndexingEnabled_; }
			set {
				metadataIndexingEnabled_ = value;
			}
		}

		/// <summary>Field number for the "FileDataIndexingEnabled" field.</summary>
		public const int FileDataIndexingEnabledFieldNumber = 3;
		private bool fileDataIndexingEnabled_;
		/// <summary>
		/// Should the file data be indexed
		/// The default is enabled
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool FileDataIndexingEnabled {
			get { return fileDataIndexingEnabled_; }
			set {
				fileDataIndexingEnabled_ = value;
			}
		}

		/// <summary>Field number for the "CombinedIndexingEnabled" field.</summary>
		public const int CombinedIndexingEnabledFieldNumber = 4;
		private bool combinedIndexingEnabled_;
		/// <summary>
		/// Should the metadata and file data be indexed so that an item can be found with single combined query
		/// The default is disabled
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool CombinedIndexingEnabled {
			get { return combinedIndexingEnabled_; }
			set {
				combinedIndexingEnabled_ = value;
			}
		}

		/// <summary>Field number for the "IndexAcls" field.</summary>
		public const int IndexAclsFieldNumber = 5;
		private bool indexAcls_;
		/// <summary>
		/// Should the item ACLs be indexed
		/// The default is enabled
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool IndexAcls {
			get { return indexAcls_; }
			set {
				indexAcls_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override bool Equals(object other) {
			// The as cast turns any other type into null, which the typed overload answers with
			// false.
			return Equals(other as RepositoryConnectionIndexingOptions);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool Equals(RepositoryConnectionIndexingOptions other) {
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			// object.Equals handles one or both sub-messages being null before it calls the
			// sub-message's own Equals.
			if (!object.Equals(RepositoryConnection, other.RepositoryConnection)) return false;
			if (MetadataIndexingEnabled != other.MetadataIndexingEnabled) return false;
			if (FileDataIndexingEnabled != other.FileDataIndexingEnabled) return false;
			if (CombinedIndexingEnabled != other.CombinedIndexingEnabled) return false;
			if (IndexAcls != other.IndexAcls) return false;
			// Unknown fields take part, so two instances with identical known fields but different
			// unrecognised wire data are unequal.
			return Equals(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override int GetHashCode() {
			// Starts at 1 and XORs in the hash of each non-default field, so default fields leave
			// the hash unchanged, just as they are skipped on the wire. In .NET true hashes to 1,
			// so with only MetadataIndexingEnabled set the result is 1 ^ 1 = 0.
			int hash = 1;
			if (repositoryConnection_ != null) hash ^= RepositoryConnection.GetHashCode();
			if (MetadataIndexingEnabled != false) hash ^= MetadataIndexingEnabled.GetHashCode();
			if (FileDataIndexingEnabled != false) hash ^= FileDataIndexingEnabled.GetHashCode();
			if (CombinedIndexingEnabled != false) hash ^= CombinedIndexingEnabled.GetHashCode();
			if (IndexAcls != false) hash ^= IndexAcls.GetHashCode();
			if (_unknownFields != null) {
				hash ^= _unknownFields.GetHashCode();
			}
			return hash;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override string ToString() {
			// Produces the JSON diagnostic form, which the DebuggerDisplay attribute on the class
			// shows in the debugger.
			return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void WriteTo(pb::CodedOutputStream output) {
			// Hands off to the library, which calls InternalWriteTo through the IBufferMessage
			// interface.
			output.WriteRawMessage(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
			if (repositoryConnection_ != null) {
				// Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2. The
				// sub-message follows as a length prefix and then its bytes.
				output.WriteRawTag(10);
				output.WriteMessage(RepositoryConnection);
			}
			if (MetadataIndexingEnabled != false) {
				// Tags 16, 24, 32 and 40 are fields 2 to 5 with wire type 0 (varint), e.g. (2 <<
				// 3) | 0 = 16; each bool value then takes one byte.
				output.WriteRawTag(16);
				output.WriteBool(MetadataIndexingEnabled);
			}
			if (FileDataIndexingEnabled != false) {
				output.WriteRawTag(24);
				output.WriteBool(FileDataIndexingEnabled);
			}
			if (CombinedIndexingEnabled != false) {
				output.WriteRawTag(32);
				output.WriteBool(CombinedIndexingEnabled);
			}
			if (IndexAcls != false) {
				output.WriteRawTag(40);
				output.WriteBool(IndexAcls);
			}
			if (_unknownFields != null) {
				// Unknown fields are written last, after all known fields.
				_unknownFields.WriteTo(ref output);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public int CalculateSize() {
			// Must mirror InternalWriteTo field for field, since this result becomes the length
			// prefix when the message is nested inside another.
			int size = 0;
			if (repositoryConnection_ != null) {
				// One byte for tag 10, plus the length prefix and body that ComputeMessageSize
				// adds up.
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(RepositoryConnection);
			}
			if (MetadataIndexingEnabled != false) {
				// One tag byte plus one value byte, so all four flags set add 8 bytes in total.
				size += 1 + 1;
			}
			if (FileDataIndexingEnabled != false) {
				size += 1 + 1;
			}
			if (CombinedIndexingEnabled != false) {
				size += 1 + 1;
			}
			if (IndexAcls != false) {
				size += 1 + 1;
			}
			if (_unknownFields != null) {
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(RepositoryConnectionIndexingOptions other) {
			// Null is ignored, so merging null leaves this instance unchanged.
			if (other == null) {
				return;
			}
			// The sub-message is merged into the existing one rather than replaced, and is created
			// first if absent; fields of this connection that other leaves at their defaults
			// therefore survive.
			if (other.repositoryConnection_ != null) {
				if (repositoryConnection_ == null) {
					RepositoryConnection = new global::CyviRel.RepositoryConnection();
				}
				RepositoryConnection.MergeFrom(other.RepositoryConnection);
			}
			// Only true values are copied, so a false in other cannot clear a true here. Merging
			// {Metadata=true} into {Metadata=true, IndexAcls=true} keeps both flags true, and
			// merging an all-false instance changes nothing.
			if (other.MetadataIndexingEnabled != false) {
				MetadataIndexingEnabled = other.MetadataIndexingEnabled;
			}
			if (other.FileDataIndexingEnabled != false) {
				FileDataIndexingEnabled = other.FileDataIndexingEnabled;
			}
			if (other.CombinedIndexingEnabled != false) {
				CombinedIndexingEnabled = other.CombinedIndexingEnabled;
			}
			if (other.IndexAcls != false) {
				IndexAcls = other.IndexAcls;
			}
			// Unknown fields from both instances are combined rather than replaced.
			_unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(pb::CodedInputStream input) {
			// Hands off to the library, which drives InternalMergeFrom; existing values are
			// overlaid, not cleared first.
			input.ReadRawMessage(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop.
			while ((tag = input.ReadTag()) != 0) {
			// Wire type 4 marks the end of a group; returning leaves that tag to the reader of the
			// enclosing group.
			if ((tag & 7) == 4) {
				// Abort on any end group tag.
				return;
			}
			switch(tag) {
					default:
						// Unrecognised tags are stored instead of dropped. This includes known
						// field numbers that arrive with an unexpected wire type, such as field 2
						// sent as tag 18.
						_unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
						break;
					case 10: {
						// When field 1 appears more than once, later occurrences merge into the
						// same instance, following protobuf's rule for singular sub-messages.
						if (repositoryConnection_ == null) {
							RepositoryConnection = new global::CyviRel.RepositoryConnection();
						}
						input.ReadMessage(RepositoryConnection);
						break;
					}
					case 16: {
						// A repeated bool simply overwrites, so the last occurrence wins.
						MetadataIndexingEnabled = input.ReadBool();
						break;
					}
					case 24: {
						FileDataIndexingEnabled = input.ReadBool();
						break;
					}
					case 32: {
						CombinedIndexingEnabled = input.ReadBool();
						break;
					}
					case 40: {
						IndexAcls = input.ReadBool();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Factory used by Parser; each parse starts from a fresh instance holding default values.
		/// </summary>
		private static readonly pb::MessageParser<RepositoryConnectionIndexingOptions> _parser = new pb::MessageParser<RepositoryConnectionIndexingOptions>(() => new RepositoryConnectionIndexingOptions());
	}

	/// <summary>
	/// Settings for indexing a repository.
	/// </summary>
	[DebuggerDisplay("{ToString(),nq}")]
	public sealed class RepositoryIndexerOptions : global::Google.Protobuf.IMessage<RepositoryIndexerOptions>
		, global::Google.Protobuf.IDeepCloneable<RepositoryIndexerOptions>
		, global::Google.Protobuf.IBufferMessage
	{
		/// <summary>
		/// Unrecognised wire fields, kept for round trips and included in Equals and GetHashCode.
		/// </summary>
		private UnknownFieldSet _unknownFields;

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static global::Google.Protobuf.MessageParser<RepositoryIndexerOptions> Parser { get { return _parser; } }

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
			// Position 525 in the same descriptor list, one after the previous class's 524; the
			// same ordering rule applies.
			get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[525]; }
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor {
			get { return Descriptor; }
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public RepositoryIndexerOptions() {
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public RepositoryIndexerOptions(RepositoryIndexerOptions other) : this() {
			configurationName_ = other.configurationName_;
			indexInfo_ = other.indexInfo_ != null ? other.indexInfo_.Clone() : null;
			indexAcls_ = other.indexAcls_;
			partitioningRule_ = other.partitioningRule_ != null ? other.partitioningRule_.Clone() : null;
			searchEngineOptions_ = other.searchEngineOptions_ != null ? other.searchEngineOptions_.Clone() : null;
			objectTypes_ = other.objectTypes_.Clone();
			indexJobBatchSize_ = other.indexJobBatchSize_;
			_unknownFields = global::Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public RepositoryIndexerOptions Clone() {
			return new RepositoryIndexerOptions(this);
		}

		/// <summary>Field number for the "ConfigurationName" field.</summary>
		public const int ConfigurationNameFieldNumber = 1;
		/// <summary>
		/// Starts as the empty string, not null, and the setter keeps it non-null, so the Length
		/// checks elsewhere never meet null.
		/// </summary>
		private string configurationName_ = "";
		/// <summary>
		/// Name of the indexer configuration
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public string ConfigurationName {
			get { return configurationName_; }
			set {
				// CheckNotNull throws ArgumentNullException for null, so the field is cleared by
				// assigning an empty string.
				configurationName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		/// <summary>Field number for the "IndexInfo" field.</summary>
		public const int IndexInfoFieldNumber = 2;
		private global::CyviRel.IndexInfo indexInfo_;
		/// <summary>
		/// Define what to index
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public global::CyviRel.IndexInfo IndexInfo {
			get { return indexInfo_; }
			set {
				indexInfo_ = value;
			}
		}

		/// <summary>Field number for the "IndexAcls" field.</summary>
		public const int IndexAclsFieldNumber = 3;
		private bool indexAcls_;
		/// <summary>
		/// Should item ACLs be indexed.
		/// The default is true.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool IndexAcls {
			get { return indexAcls_; }
			set {
				indexAcls_ = value;
			}
		}

		/// <summary>Field number for the "PartitioningRule" field.</summary>
		public const int PartitioningRuleFieldNumber = 4;
		private global::CyviRel.IndexerPartitioningRule partitioningRule_;
		/// <summary>
		/// How to partion the indexer.
		/// Partitions are indexed in parallel.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public global::CyviRel.IndexerPartitioningRule PartitioningRule {
			get { return partitioningRule_; }
			set {
				partitioningRule_ = value;
			}
		}

		/// <summary>Field number for the "SearchEngineOptions" field.</summary>
		public const int SearchEngineOptionsFieldNumber = 5;
		private global::CyviRel.SearchEngineOptions searchEngineOptions_;
		/// <summary>
		/// Options for the services.
		/// Use the defaults if nothing special is required.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public global::CyviRel.SearchEngineOptions SearchEngineOptions {
			get { return searchEngineOptions_; }
			set {
				searchEngineOptions_ = value;
			}
		}

		/// <summary>Field number for the "ObjectTypes" field.</summary>
		public const int ObjectTypesFieldNumber = 6;
		/// <summary>
		/// Codec for field 6 with tag 50, (6 &lt;&lt; 3) | 2, which is the packed form: the whole
		/// list is written as one length-prefixed run of varints.
		/// </summary>
		private static readonly pb::FieldCodec<int> _repeated_objectTypes_codec
			= pb::FieldCodec.ForInt32(50);
		/// <summary>
		/// Readonly and created here, so ObjectTypes is never null; callers change the contents,
		/// not the list itself.
		/// </summary>
		private readonly pbc::RepeatedField<int> objectTypes_ = new pbc::RepeatedField<int>();
		/// <summary>
		/// Define object types to index. Note that too broad query here can have performance implcations.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public pbc::RepeatedField<int> ObjectTypes {
			// No setter; contents are changed through the list's own Add and Clear.
			get { return objectTypes_; }
		}

		/// <summary>Field number for the "IndexJobBatchSize" field.</summary>
		public const int IndexJobBatchSizeFieldNumber = 7;
		/// <summary>
		/// Zero is the absent value: it is not written, and a reader sees 0 when the field is
		/// missing.
		/// </summary>
		private uint indexJobBatchSize_;
		/// <summary>
		/// Defines the batch size, i.e. how many documents are indexed in one call ot the indexer internals.
		/// Increasing the batch size SLIGHTLY may improve performance as resources are freed faster.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public uint IndexJobBatchSize {
			get { return indexJobBatchSize_; }
			set {
				indexJobBatchSize_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override bool Equals(object other) {
			return Equals(other as RepositoryIndexerOptions);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool Equals(RepositoryIndexerOptions other) {
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			if (ConfigurationName != other.ConfigurationName) return false;
			if (!object.Equals(IndexInfo, other.IndexInfo)) return false;
			if (IndexAcls != other.IndexAcls) return false;
			if (!object.Equals(PartitioningRule, other.PartitioningRule)) return false;
			if (!object.Equals(SearchEngineOptions, other.SearchEngineOptions)) return false;
			// RepeatedField equality compares elements in order, so the same types in a different
			// order make the instances unequal.
			if(!objectTypes_.Equals(other.objectTypes_)) return false;
			if (IndexJobBatchSize != other.IndexJobBatchSize) return false;
			return Equals(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override int GetHashCode() {
			int hash = 1;
			// An empty name is skipped, so it hashes like a fresh instance.
			if (ConfigurationName.Length != 0) hash ^= ConfigurationName.GetHashCode();
			if (indexInfo_ != null) hash ^= IndexInfo.GetHashCode();
			if (IndexAcls != false) hash ^= IndexAcls.GetHashCode();
			if (partitioningRule_ != null) hash ^= PartitioningRule.GetHashCode();
			if (searchEngineOptions_ != null) hash ^= SearchEngineOptions.GetHashCode();
			// XORed in without a check; an empty list contributes the hash of an empty
			// RepeatedField.
			hash ^= objectTypes_.GetHashCode();
			if (IndexJobBatchSize != 0) hash ^= IndexJobBatchSize.GetHashCode();
			if (_unknownFields != null) {
				hash ^= _unknownFields.GetHashCode();
			}
			return hash;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override string ToString() {
			return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void WriteTo(pb::CodedOutputStream output) {
			output.WriteRawMessage(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
			// An empty string counts as default and is skipped; tag 10 is field 1,
			// length-delimited.
			if (ConfigurationName.Length != 0) {
				output.WriteRawTag(10);
				output.WriteString(ConfigurationName);
			}
			if (indexInfo_ != null) {
				// Tags 18, 34 and 42 are fields 2, 4 and 5 with wire type 2, each followed by a
				// length prefix and the sub-message bytes.
				output.WriteRawTag(18);
				output.WriteMessage(IndexInfo);
			}
			if (IndexAcls != false) {
				output.WriteRawTag(24);
				output.WriteBool(IndexAcls);
			}
			if (partitioningRule_ != null) {
				output.WriteRawTag(34);
				output.WriteMessage(PartitioningRule);
			}
			if (searchEngineOptions_ != null) {
				output.WriteRawTag(42);
				output.WriteMessage(SearchEngineOptions);
			}
			// Writes nothing for an empty list; otherwise it writes the packed form under tag 50.
			objectTypes_.WriteTo(ref output, _repeated_objectTypes_codec);
			if (IndexJobBatchSize != 0) {
				// Tag 56 is field 7 as a varint: (7 << 3) | 0.
				output.WriteRawTag(56);
				output.WriteUInt32(IndexJobBatchSize);
			}
			if (_unknownFields != null) {
				_unknownFields.WriteTo(ref output);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public int CalculateSize() {
			int size = 0;
			if (ConfigurationName.Length != 0) {
				// One tag byte plus the length prefix and the UTF-8 bytes; a 10-character ASCII
				// name costs 1 + 1 + 10 = 12 bytes.
				size += 1 + pb::CodedOutputStream.ComputeStringSize(ConfigurationName);
			}
			if (indexInfo_ != null) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(IndexInfo);
			}
			if (IndexAcls != false) {
				size += 1 + 1;
			}
			if (partitioningRule_ != null) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(PartitioningRule);
			}
			if (searchEngineOptions_ != null) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(SearchEngineOptions);
			}
			// Includes the tag and length prefix of the packed run, or adds 0 for an empty list.
			size += objectTypes_.CalculateSize(_repeated_objectTypes_codec);
			if (IndexJobBatchSize != 0) {
				// Varint size grows with the value: 100 takes 1 byte and 200 takes 2, so
				// IndexJobBatchSize = 200 adds 3 bytes including the tag.
				size += 1 + pb::CodedOutputStream.ComputeUInt32Size(IndexJobBatchSize);
			}
			if (_unknownFields != null) {
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(RepositoryIndexerOptions other) {
			if (other == null) {
				return;
			}
			// An empty ConfigurationName in other leaves this instance's name alone.
			if (other.ConfigurationName.Length != 0) {
				ConfigurationName = other.ConfigurationName;
			}
			// IndexInfo, PartitioningRule and SearchEngineOptions are each merged field by field
			// into the existing instance, which is created first when absent.
			if (other.indexInfo_ != null) {
				if (indexInfo_ == null) {
					IndexInfo = new global::CyviRel.IndexInfo();
				}
				IndexInfo.MergeFrom(other.IndexInfo);
			}
			if (other.IndexAcls != false) {
				IndexAcls = other.IndexAcls;
			}
			if (other.partitioningRule_ != null) {
				if (partitioningRule_ == null) {
					PartitioningRule = new global::CyviRel.IndexerPartitioningRule();
				}
				PartitioningRule.MergeFrom(other.PartitioningRule);
			}
			if (other.searchEngineOptions_ != null) {
				if (searchEngineOptions_ == null) {
					SearchEngineOptions = new global::CyviRel.SearchEngineOptions();
				}
				SearchEngineOptions.MergeFrom(other.SearchEngineOptions);
			}
			// Entries of other are appended, not substituted: merging [1, 2] into [2] gives [2, 1,
			// 2], duplicates included.
			objectTypes_.Add(other.objectTypes_);
			if (other.IndexJobBatchSize != 0) {
				IndexJobBatchSize = other.IndexJobBatchSize;
			}
			_unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(pb::CodedInputStream input) {
			input.ReadRawMessage(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
			if ((tag & 7) == 4) {
				// Abort on any end group tag.
				return;
			}
			switch(tag) {
					default:
						_unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
						break;
					case 10: {
						// ReadString decodes the length-prefixed UTF-8 bytes; a later occurrence
						// replaces an earlier name.
						ConfigurationName = input.ReadString();
						break;
					}
					case 18: {
						// As in the other class, repeated occurrences of a sub-message merge into
						// one instance.
						if (indexInfo_ == null) {
							IndexInfo = new global::CyviRel.IndexInfo();
						}
						input.ReadMessage(IndexInfo);
						break;
					}
					case 24: {
						IndexAcls = input.ReadBool();
						break;
					}
					case 34: {
						if (partitioningRule_ == null) {
							PartitioningRule = new global::CyviRel.IndexerPartitioningRule();
						}
						input.ReadMessage(PartitioningRule);
						break;
					}
					case 42: {
						if (searchEngineOptions_ == null) {
							SearchEngineOptions = new global::CyviRel.SearchEngineOptions();
						}
						input.ReadMessage(SearchEngineOptions);
						break;
					}
					// Tag 50 is the packed form and tag 48, (6 << 3) | 0, a single unpacked
					// varint. Both are accepted, and AddEntriesFrom appends to the list in either
					// case.
					case 50:
					case 48: {
						objectTypes_.AddEntriesFrom(ref input, _repeated_objectTypes_codec);
						break;
					}
					case 56: {
						// The last occurrence wins, and any uint value is accepted, including 0.
						IndexJobBatchSize = input.ReadUInt32();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Factory used by Parser; each parse starts from a fresh instance with an empty name, null
		/// sub-messages and an empty list.
		/// </summary>
		private static readonly pb::MessageParser<RepositoryIndexerOptions> _parser = new pb::MessageParser<RepositoryIndexerOptions>(() => new RepositoryIndexerOptions());
	}
}
