using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Common.Types;

namespace CyviRel.Extensibility.ExternalRepositories
{
	/// <summary>How the host's folder crawler walks a repository (a connector may subclass it).</summary>
	[Serializable]
	public class FolderCrawlerOptions
	{
		public virtual int RefreshPeriodInHours { get; }
		public virtual int NewObjectCheckPeriodInHours { get; }
		public virtual bool IndexObjectDataAssociatedWithFolders { get; }

		/// <summary>Folders the crawler skips.</summary>
		public List<FolderIdentity> FolderBlacklist { get; set; } = new List<FolderIdentity>();
	}

	[Serializable]
	public class ParallelIndexingOptions
	{
		public int ParallelIndexers { get; set; } = 1;
		public bool MinimizeObjectDiscoveryWork { get; set; }
	}

	/// <summary>One kind of indexing of a connection.</summary>
	[Serializable]
	public class IndexingOptions
	{
		public bool Enabled { get; set; }
		public bool NotifyServerAboutChangesDuringIndexing { get; set; }
		public FolderCrawlerOptions FolderCrawlerOptions { get; set; } = new FolderCrawlerOptions();
	}

	[Serializable]
	public class CombinedIndexingOptions : IndexingOptions
	{
		public ParallelIndexingOptions ParallelIndexing { get; set; } = new ParallelIndexingOptions();
	}

	/// <summary>Which errors of indexing are reported: all, or fewer the higher the level.</summary>
	public enum ErrorReportingLevel
	{
		All = 0,
		ELL_ALL = All,
		ELL_LIGHTWEIGHT_ERRORS = 1,
		ObjectInvalid = 2,
		Silent = 3,
	}

	/// <summary>How a connection is indexed for search.</summary>
	[Serializable]
	public class SearchIndexOptions
	{
		public IndexingOptions MetadataIndexingOptions { get; set; } = new IndexingOptions();
		public IndexingOptions FiledataIndexingOptions { get; set; } = new IndexingOptions();
		public CombinedIndexingOptions CombinedIndexingOptions { get; set; } = new CombinedIndexingOptions();
		public bool IndexAccessControlLists { get; set; }
		public int ErrorLimitInOneBatch { get; set; } = -1;
		public bool ReactToChangesInObjects { get; set; }
		public ErrorReportingLevel ErrorReportingLevel { get; set; }
		public bool EnforceVersionVisibilityToUserInSearches { get; set; }
		public SearchEngineOptions SearchEngineOptions { get; set; } = new SearchEngineOptions();
		public int IndexJobBatchSize { get; set; }
	}

	public static class SearchIndexOptionsExtensions
	{
		public static bool IsMetadataIndexingEnabled(this SearchIndexOptions options) => options.MetadataIndexingOptions?.Enabled == true;

		public static bool IsFileDataIndexingEnabled(this SearchIndexOptions options) => options.FiledataIndexingOptions?.Enabled == true;

		public static bool IsCombinedIndexingEnabled(this SearchIndexOptions options) => options.CombinedIndexingOptions?.Enabled == true;

		public static bool HasEnabledIndex(this SearchIndexOptions options) =>
			options.IsMetadataIndexingEnabled() || options.IsFileDataIndexingEnabled() || options.IsCombinedIndexingEnabled();
	}

	public enum SearchEngine
	{
		VaultIndex = 0,
		Idol = 1,
		GroundLink = 2,
		Sql = 3,
		CloudSearch = 4,
		AzureSearch = 5,
		NewIdol = 6,
	}

	[Serializable]
	public class SearchEngineOptions
	{
		public SearchEngine Engine { get; set; }
		public IdolOptions Idol { get; set; }
	}

	public enum IdolVersion
	{
		Idol = 0,
		SearchHouston = 1,
		SearchCore = 2,
	}

	/// <summary>The ANSI encoding IDOL reads original content in.</summary>
	public enum IdolAnsiEncoding
	{
		WesternEuropeanEncoding = 0, ArabicEncoding, ArabicIsoEncoding, ArabicMacEncoding, AsciiEncoding, AsciiIbm, ChineseSimplifiedEncoding,
		ChineseTraditionalEncoding, CyrillicDosEncoding, CyrillicEncoding, CyrillicIsoEncoding, CyrillicKoi8Encoding, EasternEuropeanEncoding,
		EasternEuropeanIsoEncoding, EucEncoding, GreekEncoding, GreekIsoEncoding, HebrewEncoding, HebrewIsoEncoding, JisEncoding, KoreanEncoding,
		Latin3Encoding, Latin5Encoding, Latin6Encoding, Latin7Encoding, Latin9Encoding, NorthernEuropeanEncoding, NorthernEuropeanIsoEncoding,
		ShiftJisEncoding, ThaiEncoding, TurkishEncoding, Ucs2Encoding, Utf8Encoding, VietnameseEncoding,
	}

	[Serializable]
	public class SearchEngineContentLimits
	{
		public int MaxFieldLengthKb { get; set; }
		public int SamplingFieldLengthKb { get; set; }
		public int MaxSubFileCount { get; set; }
		public int MaxTotalSubFileLengthKb { get; set; }
		public int MaxTotalFileDataLengthKb { get; set; }
	}

	[Serializable]
	public class IdolSupplementaryOptions
	{
		public int CfsPort { get; set; }
		public IdolAnsiEncoding ImportOriginalEncodingForAnsi { get; set; }
		public string ImportOriginalEncodingForAnsiOverride { get; set; }
		public bool UseLanguageAnalyzer { get; set; }
		public SearchEngineContentLimits ContentLimits { get; set; } = new SearchEngineContentLimits();
		public int DistributedIndexPropagationThreshold { get; set; }
		public List<int> ObjectTypesSearchedSeparately { get; set; } = new List<int>();
		public bool UseCfs { get; set; }
		public int MetadataIndexingBatchSize { get; set; }
		public int FiledataIndexingBatchSize { get; set; }
	}

	/// <summary>Where a connection's IDOL index lives.</summary>
	[Serializable]
	public class IdolOptions
	{
		public string IndexNameOverride { get; set; }
		public IdolVersion Version { get; set; }
		public string Hostname { get; set; }
		public int ServerIndexingPort { get; set; }
		public int ServerAciPort { get; set; }
		public int DistributedAciPort { get; set; }
		public int DistributedAciPortForDah { get; set; }
		public int DistributedAciPortForDih { get; set; }
		public int DistributedIndexingPort { get; set; }
		public IdolSupplementaryOptions SupplementaryOptions { get; set; }
	}

	/// <summary>What a crawler returned for one batch.</summary>
	[Serializable]
	public class CrawlerResponse
	{
		public enum CrawlerIteration
		{
			/// <summary>The batch lists objects as the crawler walked over them.</summary>
			IterationCompleted = 0,

			/// <summary>The batch lists objects that changed (moved past the last position).</summary>
			Move = 1,
		}

		public enum DataAvailability
		{
			AllDataReturned = 0,
			DataNotFullyReturned = 1,
			DataUpdatedAndComplete = 2,
			OnlyMetadataUpdated = 3,
			NoUpdatesAvailable = 4,
		}

		public CrawlerIteration Iteration { get; set; }
		public List<ObjectVersionIdentity> NewAndModifiedObjects { get; set; } = new List<ObjectVersionIdentity>();
		public List<ObjectVersionData> NewAndModifiedObjectsData { get; set; }
		public List<ObjectIdentity> RemovedObjects { get; set; } = new List<ObjectIdentity>();
		public DataAvailability MoreDataAvailable { get; set; }
	}

	/// <summary>How serious a crawler's error is.</summary>
	public enum ErrorLevel
	{
		Information = 0,
		DecreaseDepth = 1,
		Warning = 2,
		Error = 3,
	}

	/// <summary>A crawler of a repository: walks it batch by batch from a position it can save as a string.</summary>
	public interface ICrawler : IDisposable
	{
		bool HasMoreObjects { get; }
		bool CanReturnRemovedObjects { get; }
		bool MoveToPosition(string position);
		string GetCurrentPositionAsString();
		CrawlerResponse GetNextBatch(int preferredBatchSize);
	}

	/// <summary>A crawler that walks the whole repository.</summary>
	public interface IFullCrawler : ICrawler
	{
		void MoveToFirstPosition();
	}

	/// <summary>A crawler that also follows changes from the latest position.</summary>
	public interface IDeltaCrawler : IFullCrawler
	{
		void MoveToLatestPosition();
	}

	/// <summary>A connection with crawlers of its own.</summary>
	public interface ICustomCrawling
	{
		bool IsCrawlingAllowed(string instanceName);
		IDeltaCrawler CreateDeltaCrawler(RepositorySessionInformation sessionInformation);
		IFullCrawler CreateFullCrawler(RepositorySessionInformation sessionInformation);
	}

	public enum CrawlerConsumerFunction
	{
		Mix = 0,
		Fix = 1,
		Ix = 2,
		MixAuxiliary = 3,
	}

	/// <summary>Which indexer a crawler works for.</summary>
	[Serializable]
	public class CrawlerInstanceId
	{
		public string ConnectionId { get; set; }
		public uint PartitionNumber { get; set; }
		public uint PartitionCount { get; set; }
		public CrawlerConsumerFunction ConsumerFunction { get; set; }
		public string CustomIndexerId { get; set; }
	}

	/// <summary>An object for an index, by its identity in the repository.</summary>
	[Serializable]
	public abstract class IndexingResult
	{
		public ObjectVersionIdentity ObjectIdentity { get; set; }
	}

	[Serializable]
	public class CombinedIndexingResult : IndexingResult
	{
		public ObjectDataForIX Object { get; set; }
	}

	[Serializable]
	public class MetadataIndexingResult : IndexingResult
	{
		public ObjectDataForMIX Object { get; set; }
	}

	[Serializable]
	public class FileDataIndexingResult : IndexingResult
	{
		public FileInfoForFIX File { get; set; }
	}

	/// <summary>A batch for an index: its objects, the version after it and whether more is available.</summary>
	[Serializable]
	public class IndexingResults<TResult>
		where TResult : IndexingResult
	{
		public IReadOnlyList<TResult> Results { get; set; } = new List<TResult>();
		public LogicalTimestamp LastSeenVersion { get; set; }
		public IndexerDataAvailability DataAvailability { get; set; }
	}
}
