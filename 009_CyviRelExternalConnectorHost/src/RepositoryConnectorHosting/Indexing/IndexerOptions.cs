/*
 * Holds the settings one indexer runs with; they are built by one of three factories and are
 * read-only from outside the struct. One search-indexer factory takes everything from the
 * repository's search options and sets SharedConfiguration false. The other takes ACL indexing,
 * data type and partition count from vault-level RepositoryIndexerOptions and the rest from
 * repository options, setting SharedConfiguration true. The auxiliary factory fixes every value.
 * GetRepositoryIndexerOptions works the other way, packing these settings and the search options
 * into vault-level options.
 */
using CyviRel.Common.Types;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions;
using CyviRel.Extensibility.ExternalRepositories;
using System;
using System.Linq;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
	public struct IndexerOptions
	{
		public bool SharedConfiguration { get; private set; }

		/// <summary>
		/// Derived rather than stored, so the two flags can never disagree.
		/// </summary>
		public bool LegacyConfiguration { get { return !SharedConfiguration; } }

		public bool IndexAccessControlLists { get; private set; }
		public int ErrorLimitInOneBatch { get; private set; }
		public bool ReactToChangesInObjects { get; private set; }
		public ErrorReportingLevel ErrorReportingLevel { get; }
		public bool NotifyServerAboutChangesDuringIndexing { get; }
		public uint ParallelIndexers { get; }
		public bool MinimizeObjectDiscoveryWork { get; }

		public MappedRepositoryConnectorDeclaration MappedDeclaration { get; private set; }

		/// <summary>
		/// Reads through the remote reference on each access instead of keeping a copy of the
		/// options.
		/// </summary>
		public LoggingOptions LoggingOptions => loggingOptions.Target;

		public bool ExpectIndexingInfo => indexingCapabilities.SupportsIndexingInfo;

		public static IndexerOptions CreateForSearchIndexer(
			IndexedDataType indexedDataType,
			RemoteRef<SearchIndexOptions> optionsFromRepository,
			MappedRepositoryConnectorDeclaration mappedDeclaration,
			RemoteRef<LoggingOptions> loggingOptions,
			IndexingCapabilities indexingCapabilities
		)
		{
			if ( optionsFromRepository == null )
			{
				throw new ArgumentNullException( nameof( optionsFromRepository ) );
			}
			// ParallelIndexers is 1 unless combined indexing is enabled, in which case the
			// combined options' ParallelIndexing count is used; MinimizeObjectDiscoveryWork
			// follows the same rule, with false as the fallback.
			return new IndexerOptions(
				sharedConfiguration: false,
				indexAccessControlLists: optionsFromRepository.Target.IndexAccessControlLists,
				errorLimitInOneBatch: optionsFromRepository.Target.ErrorLimitInOneBatch,
				reactToChangesInObjects: optionsFromRepository.Target.ReactToChangesInObjects,
				errorReportingLevel: optionsFromRepository.Target.ErrorReportingLevel,
				notifyServerAboutChangesDuringIndexing: ShouldNotifyServerAboutChangesDuringIndexing(
					indexedDataType,
					optionsFromRepository.Target),
				parallelIndexers: (uint)( optionsFromRepository.Target.IsCombinedIndexingEnabled() ?
					optionsFromRepository.Target.CombinedIndexingOptions.ParallelIndexing.ParallelIndexers :
					1 ),
				minimizeObjectDiscoveryWork: optionsFromRepository.Target.IsCombinedIndexingEnabled() ?
					optionsFromRepository.Target.CombinedIndexingOptions.ParallelIndexing.MinimizeObjectDiscoveryWork :
					false,
				mappedDeclaration: mappedDeclaration,
				loggingOptions,
				indexingCapabilities );
		}

		public static IndexerOptions CreateForSearchIndexer(
			RepositoryIndexerOptions optionsFromVault,
			MappedRepositoryConnectorDeclaration mappedDeclaration,
			RemoteRef<LoggingOptions> loggingOptions,
			SearchIndexOptions optionsFromRepository,
			IndexingCapabilities indexingCapabilities
		)
		{
			if ( optionsFromVault == null )
			{
				throw new ArgumentNullException( nameof( optionsFromVault ) );
			}
			// Here ParallelIndexers is the vault partitioning rule's count regardless of combined
			// indexing, and the data type that selects the notify flag comes from the vault's
			// IndexInfo.
			return new IndexerOptions(
				sharedConfiguration: true,
				indexAccessControlLists: optionsFromVault.IndexAccessControlLists,
				errorLimitInOneBatch: optionsFromRepository.ErrorLimitInOneBatch,
				reactToChangesInObjects: optionsFromRepository.ReactToChangesInObjects,
				errorReportingLevel: optionsFromRepository.ErrorReportingLevel,
				notifyServerAboutChangesDuringIndexing: ShouldNotifyServerAboutChangesDuringIndexing(
					optionsFromVault.IndexInfo.IndexedDataType,
					optionsFromRepository),
				parallelIndexers: optionsFromVault.PartitioningRule.PartitionCount,
				minimizeObjectDiscoveryWork: optionsFromRepository.IsCombinedIndexingEnabled() ?
					optionsFromRepository.CombinedIndexingOptions.ParallelIndexing.MinimizeObjectDiscoveryWork :
					false,
				mappedDeclaration: mappedDeclaration,
				loggingOptions,
				indexingCapabilities );
		}

		public static IndexerOptions CreateForAuxiliaryIndexer(
			MappedRepositoryConnectorDeclaration mappedDeclaration,
			RemoteRef<LoggingOptions> loggingOptions,
			IndexingCapabilities indexingCapabilities
		)
		{
			// An ErrorLimitInOneBatch of -1 is what IndexingErrors treats as no limit; reporting
			// is Silent, a single indexer runs, and ACL indexing and change reactions are switched
			// on.
			return new IndexerOptions(
				sharedConfiguration: false,
				indexAccessControlLists: true,
				errorLimitInOneBatch: -1,
				reactToChangesInObjects: true,
				errorReportingLevel: ErrorReportingLevel.Silent,
				notifyServerAboutChangesDuringIndexing: false,
				parallelIndexers: 1,
				minimizeObjectDiscoveryWork: false,
				mappedDeclaration: mappedDeclaration,
				loggingOptions,
				indexingCapabilities );
		}

		private IndexerOptions(
			bool sharedConfiguration,
			bool indexAccessControlLists,
			int errorLimitInOneBatch,
			bool reactToChangesInObjects,
			ErrorReportingLevel errorReportingLevel,
			bool notifyServerAboutChangesDuringIndexing,
			uint parallelIndexers,
			bool minimizeObjectDiscoveryWork,
			MappedRepositoryConnectorDeclaration mappedDeclaration,
			RemoteRef<LoggingOptions> loggingOptions,
			IndexingCapabilities indexingCapabilities )
		{
			SharedConfiguration = sharedConfiguration;
			IndexAccessControlLists = indexAccessControlLists;
			ErrorLimitInOneBatch = errorLimitInOneBatch;
			ReactToChangesInObjects = reactToChangesInObjects;
			ErrorReportingLevel = errorReportingLevel;
			NotifyServerAboutChangesDuringIndexing = notifyServerAboutChangesDuringIndexing;
			ParallelIndexers = parallelIndexers;
			MinimizeObjectDiscoveryWork = minimizeObjectDiscoveryWork;
			MappedDeclaration = mappedDeclaration;
			this.loggingOptions = loggingOptions;
			this.indexingCapabilities = indexingCapabilities;
		}

		/// <summary>
		/// Takes the notify flag from the options block that matches the data type; any value other
		/// than Metadata, Filedata or Combined throws, which makes the search-indexer factories
		/// throw as well.
		/// </summary>
		private static bool ShouldNotifyServerAboutChangesDuringIndexing( IndexedDataType indexedDataType, SearchIndexOptions indexOptions )
		{
			switch ( indexedDataType )
			{
				case IndexedDataType.Metadata:
					return indexOptions.MetadataIndexingOptions.NotifyServerAboutChangesDuringIndexing;
				case IndexedDataType.Filedata:
					return indexOptions.FiledataIndexingOptions.NotifyServerAboutChangesDuringIndexing;
				case IndexedDataType.Combined:
					return indexOptions.CombinedIndexingOptions.NotifyServerAboutChangesDuringIndexing;
				default:
					throw new ArgumentException( $"Unexpected indexer data type." );
			}
		}

        /// <summary>
        /// True when the given level is at or above the configured threshold, so raising
        /// ErrorReportingLevel means fewer errors are reported.
        /// </summary>
        public bool ShouldReportError( ErrorReportingLevel errorReportingLevel )
        {
            return errorReportingLevel >= ErrorReportingLevel;
        }

		/// <summary>
		/// RelevantObjectTypes lists the ObjectTypeId of every entry in the mapped declaration's
		/// object type map. The partitioning rule, search engine options and batch size come from
		/// the passed search options. The engine options are resolved against
		/// indexInfo.ExternalRepository.
		/// </summary>
		public RepositoryIndexerOptions GetRepositoryIndexerOptions(
			IndexInfo indexInfo, SearchIndexOptions searcIndexOptions )
		{
			return new RepositoryIndexerOptions()
			{
				IndexInfo = indexInfo,
				IndexAccessControlLists = IndexAccessControlLists,
				PartitioningRule = searcIndexOptions.GetPartitioningRule(),
				SearchEngineOptions = searcIndexOptions.SearchEngineOptions
					.ToSearchEngineOptions( indexInfo.ExternalRepository ),
				RelevantObjectTypes = new IntegerCollection(
					MappedDeclaration.ObjectTypeNameMap
						.Select( ot => ot.Value.ObjectTypeId )
						.ToList()
				),
				IndexJobBatchSize = searcIndexOptions.IndexJobBatchSize
			};
		}

		/// <summary>
		/// Backing storage for LoggingOptions and ExpectIndexingInfo; a default-constructed struct
		/// leaves loggingOptions null, so reading LoggingOptions then throws.
		/// </summary>
		private RemoteRef<LoggingOptions> loggingOptions;
		private IndexingCapabilities indexingCapabilities;
	}
}
