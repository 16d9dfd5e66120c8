using System;
using System.Collections.Generic;

namespace CyviRel.Common.Types
{
	public enum LogicalTimestampType
	{
		None = 0,
		Integer = 1,
		String = 2,
		StringBasic = 3,
	}

	/// <summary>A string timestamp with the time it was made.</summary>
	[Serializable]
	public class LogicalTimestampString
	{
		public DateTime CreatedAtUtc { get; set; }
		public string Timestamp { get; set; }
	}

	[Serializable]
	public class LogicalTimestampValue
	{
		public long Integer { get; set; }
		public LogicalTimestampString String { get; set; }
	}

	/// <summary>
	/// How far an indexer has come, as the server keeps it between batches: nothing yet (None), a number, or a string
	/// (the indexer's own state) with the time it was made.
	/// </summary>
	[Serializable]
	public class LogicalTimestamp
	{
		public enum TimestampComparison
		{
			Exact,
		}

		public LogicalTimestamp()
		{
		}

		public LogicalTimestamp(LogicalTimestampString value)
		{
			this.TimestampType = LogicalTimestampType.String;
			this.Value.String = value;
		}

		/// <summary>A copy that changes apart from the original.</summary>
		public LogicalTimestamp(LogicalTimestamp other)
		{
			this.TimestampType = other.TimestampType;
			this.Value.Integer = other.Value?.Integer ?? 0;
			if (other.Value?.String != null)
				this.Value.String = new LogicalTimestampString { CreatedAtUtc = other.Value.String.CreatedAtUtc, Timestamp = other.Value.String.Timestamp };
		}

		/// <summary>A timestamp the server does not keep (one of an object inside a batch).</summary>
		public static LogicalTimestamp Ignored() => new LogicalTimestamp();

		public LogicalTimestampType TimestampType { get; set; }
		public LogicalTimestampValue Value { get; set; } = new LogicalTimestampValue();

		/// <summary>Is this the starting point: no timestamp, or one of the given type without a value?</summary>
		public bool IsBaseline(LogicalTimestampType baselineType) =>
			this.TimestampType == LogicalTimestampType.None ||
			this.TimestampType == baselineType && string.IsNullOrEmpty(this.Value?.String?.Timestamp);

		public string GetTimestampAsString() =>
			this.TimestampType == LogicalTimestampType.Integer ? this.Value.Integer.ToString() : this.Value?.String?.Timestamp;

		public bool Equals(LogicalTimestamp other, TimestampComparison comparison) =>
			other != null && this.TimestampType == other.TimestampType &&
			(this.TimestampType == LogicalTimestampType.Integer
				? this.Value.Integer == other.Value.Integer
				: this.Value?.String?.Timestamp == other.Value?.String?.Timestamp &&
				  this.Value?.String?.CreatedAtUtc == other.Value?.String?.CreatedAtUtc);

		public override string ToString() => $"{this.TimestampType}: {this.GetTimestampAsString()}";
	}

	/// <summary>The data an index holds. Each has the spellings its callers use.</summary>
	public enum IndexedDataType
	{
		Unknown = 0,
		Metadata = 1,
		FileData = 2,
		Filedata = FileData,
		Files = FileData,
		Combined = 3,
		IXDT_MIXED = Combined,
	}

	public enum IndexConfigurationType
	{
		Legacy = 0,
		UserCreated = 1,
		Auxiliary = 2,
	}

	/// <summary>An index of a repository connection: the built-in (legacy) one, one of a configuration, or an auxiliary one, for a kind of data.</summary>
	[Serializable]
	public class IndexName : IEquatable<IndexName>
	{
		public string RepositoryConnectionId { get; set; }
		public string ConfigurationName { get; set; }
		public IndexConfigurationType IndexConfigurationType { get; set; }
		public IndexedDataType IndexedDataType { get; set; }

		public static IndexName CreateAuxiliary(string repositoryConnectionId) =>
			new IndexName { RepositoryConnectionId = repositoryConnectionId, IndexConfigurationType = IndexConfigurationType.Auxiliary, IndexedDataType = IndexedDataType.Metadata };

		/// <summary>This index for the given kind of data.</summary>
		public IndexName WithConfiguration(IndexedDataType indexedDataType) =>
			new IndexName { RepositoryConnectionId = this.RepositoryConnectionId, ConfigurationName = this.ConfigurationName, IndexConfigurationType = this.IndexConfigurationType, IndexedDataType = indexedDataType };

		public IndexedDataType GetIndexDataType() => this.IndexedDataType;

		public string GetAsString() => string.IsNullOrEmpty(this.ConfigurationName) ? this.RepositoryConnectionId : this.RepositoryConnectionId + "/" + this.ConfigurationName;

		public bool Equals(IndexName other) =>
			other != null && this.RepositoryConnectionId == other.RepositoryConnectionId && this.ConfigurationName == other.ConfigurationName &&
			this.IndexConfigurationType == other.IndexConfigurationType && this.IndexedDataType == other.IndexedDataType;

		public override bool Equals(object obj) => this.Equals(obj as IndexName);

		public override int GetHashCode() =>
			((this.RepositoryConnectionId?.GetHashCode() ?? 0) * 23 + (this.ConfigurationName?.GetHashCode() ?? 0)) * 23 + (int)this.IndexConfigurationType * 5 + (int)this.IndexedDataType;

		public override string ToString() => this.GetAsString();
	}

	/// <summary>The kind of data indexed from an external repository.</summary>
	[Serializable]
	public class IndexInfo
	{
		public string ExternalRepository { get; set; }
		public IndexedDataType IndexedDataType { get; set; }
	}

	public enum IndexerPartitioningMode
	{
		ByObjectIdentity = 0,
	}

	/// <summary>How many indexers share the objects of an index.</summary>
	[Serializable]
	public class IndexerPartitioningRule
	{
		public static IndexerPartitioningRule Single => new IndexerPartitioningRule { PartitionCount = 1 };

		public IndexerPartitioningMode PartitioningMode { get; set; }
		public uint PartitionCount { get; set; } = 1;
	}

	/// <summary>One indexer's share of an index.</summary>
	[Serializable]
	public class IndexerPartition
	{
		public uint PartitionId { get; set; }
		public IndexerPartitioningRule PartitioningRule { get; set; } = IndexerPartitioningRule.Single;
	}

	/// <summary>What an indexing request accepts: modified objects, destroyed objects, or both.</summary>
	[Serializable]
	public class IndexingRequestFlags
	{
		public bool AcceptModifications { get; set; }
		public bool AcceptDestructions { get; set; }
	}

	/// <summary>A request of the server's indexer for objects of an index after the last version it has seen.</summary>
	[Serializable]
	public class IndexingRequest
	{
		public IndexingRequest()
		{
		}

		/// <summary>The request, after another version.</summary>
		public IndexingRequest(IndexingRequest request, LogicalTimestamp lastVersion)
		{
			this.IndexName = request.IndexName;
			this.Partition = request.Partition;
			this.AuxiliaryIndexerId = request.AuxiliaryIndexerId;
			this.ControlFlags = request.ControlFlags;
			this.LastVersion = lastVersion;
		}

		public IndexName IndexName { get; set; }
		public IndexerPartition Partition { get; set; }
		public string AuxiliaryIndexerId { get; set; }
		public IndexingRequestFlags ControlFlags { get; set; } = new IndexingRequestFlags();
		public LogicalTimestamp LastVersion { get; set; } = new LogicalTimestamp();

		/// <summary>The request accepting what the given flags accept.</summary>
		public IndexingRequest OverrideControlFlags(IndexingRequestFlags controlFlags) => new IndexingRequest(this, this.LastVersion) { ControlFlags = controlFlags };

		/// <summary>Is it the same request of the same index, after the same version?</summary>
		public bool Equals(IndexingRequest other, LogicalTimestamp.TimestampComparison comparison) =>
			other != null && Equals(this.IndexName, other.IndexName) && (this.AuxiliaryIndexerId ?? "") == (other.AuxiliaryIndexerId ?? "") &&
			(this.Partition?.PartitionId ?? 0) == (other.Partition?.PartitionId ?? 0) && this.LastVersion.Equals(other.LastVersion, comparison);
	}

	/// <summary>Whether an indexer has more data. Each has the spellings its callers use.</summary>
	public enum IndexerDataAvailability
	{
		Undefined = 0,
		Available = 1,
		MoreAvailable = Available,
		NoneAvailable = 2,
		None = NoneAvailable,
		Cancelled = 3,
		Aborted = Cancelled,
		NotAvailable = 4,
		DataFullyAvailable = 5,
		OnlyMetadataAvailable = 6,
		NoUpdatesAvailable = 7,
	}

	public enum IndexerEventType
	{
		HasObjects = 0,
		HasObjectDeletions = 1,
	}

	[Serializable]
	public class ObjectIndexMetadata
	{
		public DateTime LastModifiedForIndexing { get; set; }
		public LogicalTimestamp VersionForIX { get; set; }
	}

	/// <summary>An object for the combined index.</summary>
	[Serializable]
	public class ObjectDataForIX
	{
		public ObjID PrimaryId { get; set; }
		public ObjectVersionExWithProperties ObjectData { get; set; }
		public FileIdCollection UpdatedFiles { get; set; }
		public ObjectIndexMetadata IndexMetadata { get; set; }
		public FolderCollection RepositoryPath { get; set; }
		public bool Destroyed { get; set; }
	}

	/// <summary>An object for the metadata index.</summary>
	[Serializable]
	public class ObjectDataForMIX
	{
		public ObjectVersionExWithProperties ObjectData { get; set; }
		public LogicalTimestamp VersionForMIX { get; set; }
		public DateTime LastModifiedForIndexing { get; set; }
		public FolderCollection RepositoryPath { get; set; }
		public bool Destroyed { get; set; }
	}

	/// <summary>A file for the file data index.</summary>
	[Serializable]
	public class FileInfoForFIX
	{
		public ObjFileVer ObjFileVersion { get; set; }
		public bool Destroyed { get; set; }
		public string Extension { get; set; }
		public float RelativeRelevanceScore { get; set; }
		public long LogicalSize { get; set; }
		public FileIdCollection AllFiles { get; set; }
		public LogicalTimestamp LogicalVersion { get; set; }
		public ObjectVersionExWithProperties ObjectData { get; set; }
		public DateTime LastModifiedForIndexing { get; set; }
		public FolderCollection RepositoryPath { get; set; }
	}

	/// <summary>What of an object is asked for.</summary>
	[Serializable]
	public class ObjectDataRequestFlags
	{
		public bool ObjectInfoRequested { get; set; }
		public bool PropertyValuesRequested { get; set; }
		public bool AclRequested { get; set; }
	}

	/// <summary>What of a folder is asked for.</summary>
	[Serializable]
	public class FolderDataRequestFlags
	{
		public bool FolderInfoRequested { get; set; }
		public bool LocationRequested { get; set; }
		public bool AclRequested { get; set; }
	}

	/// <summary>An object the server wants indexed at once (changed or destroyed), with when it learned of it.</summary>
	[Serializable]
	public class ExternalQuickIndexingObject
	{
		public ObjID ID { get; set; }
		public long Timestamp { get; set; }
	}

	[Serializable]
	public class ExternalQuickIndexingObjectCollection : List<ExternalQuickIndexingObject>
	{
	}

	/// <summary>An index of a repository connection as the server sets up its indexing.</summary>
	[Serializable]
	public class RepositoryIndexerOptions
	{
		public IndexInfo IndexInfo { get; set; }
		public string ConfigurationNameCbn { get; set; }
		public bool IndexAccessControlLists { get; set; }
		public IndexerPartitioningRule PartitioningRule { get; set; }
		public SearchEngineOptions SearchEngineOptions { get; set; }
		public IntegerCollection RelevantObjectTypes { get; set; }
		public int IndexJobBatchSize { get; set; }
	}

	[Serializable]
	public class RepositoryIndexerOptionsCollection : List<RepositoryIndexerOptions>
	{
	}

	/// <summary>An auxiliary metadata indexer: the folders it crawls and how often.</summary>
	[Serializable]
	public class AuxObjectIndexerSettings
	{
		public string IndexerId { get; set; }
		public List<Folder> ExternalRepositoryPaths { get; set; } = new List<Folder>();
		public uint QuickReindexIntervalInHours { get; set; }
		public uint FullReindexIntervalInHours { get; set; }
		public bool IndexFolderObjects { get; set; }

		public AuxObjectIndexerSettings DeepCopy()
		{
			var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			using (var stream = new System.IO.MemoryStream())
			{
				formatter.Serialize(stream, this);
				stream.Position = 0;
				return (AuxObjectIndexerSettings)formatter.Deserialize(stream);
			}
		}
	}

	[Serializable]
	public class AuxObjectIndexerSettingsCollection : List<AuxObjectIndexerSettings>
	{
	}

	public enum RepositoryConnectionStatus
	{
		Offline = 0,
		Online = 1,
		Connecting = 2,
		Disconnecting = 3,
	}

	/// <summary>A repository connection as the server sees it.</summary>
	[Serializable]
	public class RepositoryConnection
	{
		public string Id { get; set; }
		public RepositoryConnectionStatus Status { get; set; }
		public bool BackgroundUserAccessible { get; set; }

		public static RepositoryConnection Create(string id, RepositoryConnectionStatus status, bool backgroundUserAccessible) =>
			new RepositoryConnection { Id = id, Status = status, BackgroundUserAccessible = backgroundUserAccessible };

		public static RepositoryConnection CreateActive(string id, bool backgroundUserAccessible) => Create(id, RepositoryConnectionStatus.Online, backgroundUserAccessible);

		public static RepositoryConnection CreateDisabled(string id) => Create(id, RepositoryConnectionStatus.Offline, false);
	}

	/// <summary>Which indexing a repository connection has enabled.</summary>
	[Serializable]
	public class RepositoryConnectionIndexingOptions
	{
		public RepositoryConnection Connection { get; set; }
		public bool MetadataIndexingEnabled { get; set; }
		public bool FiledataIndexingEnabled { get; set; }
		public bool CombinedIndexingEnabled { get; set; }
		public bool IndexAccessControlLists { get; set; }

		public static RepositoryConnectionIndexingOptions Create(RepositoryConnection connection, bool metadataIndexingEnabled, bool filedataIndexingEnabled, bool combinedIndexingEnabled, bool indexAccessControlLists) =>
			new RepositoryConnectionIndexingOptions { Connection = connection, MetadataIndexingEnabled = metadataIndexingEnabled, FiledataIndexingEnabled = filedataIndexingEnabled, CombinedIndexingEnabled = combinedIndexingEnabled, IndexAccessControlLists = indexAccessControlLists };

		public static RepositoryConnectionIndexingOptions CreateDisabled(RepositoryConnection connection) => Create(connection, false, false, false, false);
	}
}
