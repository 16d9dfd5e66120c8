/*
 * Keeps the live indexers of each open repository connection in three concurrent dictionaries:
 * metadata, file data and combined. Each dictionary is keyed by index name, partition and
 * auxiliary id. CreateOrUpdateIndexersForConnection builds a connection's indexers into temporary
 * lists and then hands them to UpdateAndDisposeIndexersOfConnection, which swaps them into the
 * dictionaries and disposes the replaced ones on background tasks. The request methods look up an
 * indexer by the key derived from the IndexingRequest and hold a reference count on its handle
 * while calling it. Disposal detaches an indexer only after that count drops to zero. Dispose
 * tears down every connection and then waits for all queued disposal tasks.
 */
using CyviRel.Common;
using CyviRel.Common.Types;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing.FolderCrawler;
using CyviRel.Extensibility.ExternalRepositories;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
    /// <summary>
    /// Indexers created using ConcurrentDictionary.
    /// Locks used to guard access to collections during enumeration when needed.
    /// </summary>
    internal class ContentIndexerCollection : IDisposable
    {
        /// <summary>
        /// Key is only used for indexer dictionaries.
        /// </summary>
        private class IndexerKey : IEquatable<IndexerKey>
        {
            // factory methods ensure IndexerKey.Partition is single instance or partition isn't applicable

            public static IndexerKey FromIndexingRequest(IndexingRequest indexingRequest)
            {
                // A request without a partition maps to IndexerPartition.Single, so unpartitioned
                // requests find the indexers that CreateAndAppendIndexersForIndex stores under
                // that same partition.
                return new IndexerKey(indexingRequest.IndexName,
                    indexingRequest.Partition != null ? new IndexerPartition(indexingRequest.Partition) : IndexerPartition.Single,
                    indexingRequest.AuxiliaryIndexerId);
            }

            /// <summary>
            /// Search indexers are always stored with an explicit partition, so a null partition is
            /// rejected here rather than producing a key that could never match a request key.
            /// </summary>
            public static IndexerKey CreateForSearchIndexer(IndexName indexName, IndexerPartition partition)
            {
                if (partition == null) throw new ArgumentNullException(nameof(partition));
                return new IndexerKey(indexName, partition, null);
            }

            /// <summary>
            /// Auxiliary keys always use the single partition, and their IndexName comes from
            /// CreateAuxiliary for the connection. Requests reach them only by carrying the same
            /// AuxiliaryIndexerId.
            /// </summary>
            public static IndexerKey CreateForAuxiliaryIndexer(string connectionId, string auxiliaryId)
            {
                return new IndexerKey(IndexName.CreateAuxiliary(connectionId), IndexerPartition.Single, auxiliaryId);
            }

            /// <summary>
            /// Null inputs are normalised so that Equals and GetHashCode can read IndexName and
            /// AuxiliaryIndexerId without null checks. An empty auxiliary id is what marks a key as
            /// a built-in search indexer.
            /// </summary>
            private IndexerKey(IndexName indexName, IndexerPartition partition, string auxiliaryIndexerId)
            {
                if (indexName == null) indexName = new IndexName();
                if (auxiliaryIndexerId == null) auxiliaryIndexerId = "";

                IndexName = indexName;
                Partition = partition;
                AuxiliaryIndexerId = auxiliaryIndexerId;
            }

            public IndexName IndexName { get; }
            public IndexerPartition Partition { get; } // if not null, it's a IX for search partition, otherwise it's the auxiliary MIX
            public string AuxiliaryIndexerId { get; } = "";

            /// <summary>
            /// The two flags are exact complements: an empty or null auxiliary id means a built-in
            /// search indexer, and anything else means an auxiliary one.
            /// </summary>
            public bool IsBuiltInSearchIndexer => string.IsNullOrEmpty(AuxiliaryIndexerId);
            public bool IsAuxiliaryIndexer => !string.IsNullOrEmpty(AuxiliaryIndexerId);

            /// <summary>
            /// Reads Partition without a null check, so it expects a key built by one of the
            /// factories. The connection id and partition numbers are copied as they are, and the
            /// consumer function follows from the key's kind.
            /// </summary>
            public CrawlerInstanceId ToCrawlerInstanceId()
            {
                CrawlerInstanceId id = new CrawlerInstanceId
                {
                    ConnectionId = IndexName.RepositoryConnectionId,
                    PartitionNumber = Partition.PartitionId,
                    PartitionCount = Partition.PartitionCount
                };

                // An auxiliary key takes its consumer function from the auxiliary id alone,
                // whatever data type the index name would report.
                if (IsAuxiliaryIndexer)
                {
                    id.ConsumerFunction = CrawlerConsumerFunction.MixAuxiliary;
                    id.CustomIndexerId = AuxiliaryIndexerId;
                }
                else
                {
                    // A data type outside these three cases leaves ConsumerFunction at whatever
                    // value CrawlerInstanceId starts with.
                    switch (IndexName.GetIndexDataType())
                    {
                        case IndexedDataType.Metadata:
                            id.ConsumerFunction = CrawlerConsumerFunction.Mix;
                            break;
                        case IndexedDataType.FileData:
                            id.ConsumerFunction = CrawlerConsumerFunction.Fix;
                            break;
                        case IndexedDataType.Combined:
                            id.ConsumerFunction = CrawlerConsumerFunction.Ix;
                            break;
                    }
                }

                return id;
            }
            
            /// <summary>
            /// Combines the same three parts that Equals compares, so equal keys hash alike as long
            /// as IndexName and IndexerPartition hash consistently with their own Equals.
            /// </summary>
            public override int GetHashCode()
            {
                // 17 + 23 nice prime numbers...
                unchecked
                {
                    // Each step multiplies by 23 and adds the next part's hash, inside unchecked
                    // so that arithmetic overflow wraps around instead of throwing. A null
                    // partition contributes 0.
                    return (((17 * 23) + IndexName.GetHashCode()) * 23 + (Partition?.GetHashCode() ?? 0)) * 23 + (AuxiliaryIndexerId?.GetHashCode() ?? 0);
                }
            }

            /// <summary>
            /// The pattern match excludes null and foreign types, so the typed overload below only
            /// ever receives a non-null key from this path.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (ReferenceEquals(this, obj)) return true;
                if (obj is IndexerKey other) return Equals(other);
                return false;
            }

            /// <summary>
            /// Expects a non-null other. Keys match only when the index name, the presence and
            /// value of the partition, and the auxiliary id all agree. For example, two keys for
            /// the same combined index with partitions (0 of 3) and (1 of 3) are different keys.
            /// </summary>
            public bool Equals(IndexerKey other)
            {
                // indexName must always exist
                if (!IndexName.Equals(other.IndexName)) return false;

                // if one has partition but other doesn't -> not equal
                bool isPartitioned = (this.Partition != null);
                bool otherIsPartitioned = (other.Partition != null);
                // A key with a partition never equals one without, even if the name and auxiliary
                // id match.
                if (isPartitioned != otherIsPartitioned)
                    return false;

                // both have partition
                if (isPartitioned && this.Partition.Equals(other.Partition) == false)
                    return false;

                // Both ids are non-null after the constructor's normalisation, so calling Equals
                // on this one cannot throw.
                if (AuxiliaryIndexerId.Equals(other.AuxiliaryIndexerId,StringComparison.InvariantCulture) == false) return false;

                return true;
            }
        }

        /// <summary>
        /// Wraps an indexer with a reference count guarded by its own monitor. Callers AddRef
        /// before using Indexer and call RemoveRefAndPulse in a finally block. Detach blocks until
        /// every such use has ended and then hands the indexer over for disposal. Once detached,
        /// Indexer is null, so late callers that still hold the handle see null and skip the call.
        /// </summary>
        private class IndexerHandle<T> where T : class
        {
            private object Lock { get; }

            private int RefCount { get; set; }

            public T Indexer { get; private set; }

            public IndexerHandle(T indexer)
            {
                // A handle must start with a real indexer. Null appears only after Detach, and
                // every caller treats null as a detached indexer.
                if (indexer == null) throw new ArgumentException(nameof(indexer));

                Lock = new object();
                RefCount = 0;
                Indexer = indexer;
            }

            /// <summary>
            /// Taking the same lock as Detach means an increment cannot slip in between Detach's
            /// count check and its clearing of Indexer.
            /// </summary>
            public void AddRef()
            {
                lock (Lock)
                {
                    ++RefCount;
                }
            }

            /// <summary>
            /// PulseAll runs only when the count reaches zero, which wakes any thread blocked in
            /// Detach so it can check the count again.
            /// </summary>
            public void RemoveRefAndPulse()
            {
                lock (Lock)
                {
                    --RefCount;

                    if (RefCount == 0)
                    {
                        // notify if someone is waiting detach
                        System.Threading.Monitor.PulseAll(Lock);
                    }
                }
            }

            /// <summary>
            /// Blocks the calling thread for as long as references are outstanding, which is why
            /// disposal runs on background tasks. It returns the indexer exactly once. A second
            /// call returns null.
            /// </summary>
            public T Detach()
            {
                T indexerCopy = null;
                lock (Lock)
                {
                    // The check sits in a loop because a pulse only prompts a recheck. A new
                    // AddRef may have raised the count again before this thread regains the lock.
                    while (RefCount != 0)
                    {
                        // wait that references to indexer have been released
                        System.Threading.Monitor.Wait(Lock);
                    }

                    // The indexer is read and Indexer is cleared under the lock, so any AddRef
                    // that follows finds Indexer null and does not use an indexer that is being
                    // disposed.
                    indexerCopy = Indexer;
                    Indexer = null;
                }

                return indexerCopy;
            }
        }

        /// <summary>
        /// Stores the indexer key parameters and what trigger the creation of the indexers. The repository options are
        /// fetched when indexer creation is confirmed.
        /// </summary>
        private class IndexerParams
        {
            private IndexName indexName;
            /// <summary>
            /// Unknown marks a legacy entry whose enabled data types come from the repository
            /// options rather than from a single configured type.
            /// </summary>
            private IndexedDataType indexedDataType;
            /// <summary>
            /// Holds options only for entries built from a stored configuration. When it is empty,
            /// GetIndexerOptions derives the options from OptionsFromRepository.
            /// </summary>
            private IndexerOptions? indexerOptions;

            /// <summary>
            /// For creation from indexing request.
            /// </summary>
            public static IndexerParams CreateForIndex(IndexName indexName, IndexedDataType indexedDataType,
                IndexerOptions indexerOptions, SearchIndexOptions optionsFromRepository)
            {
                return new IndexerParams(indexName, indexedDataType, indexerOptions, optionsFromRepository);
            }

            /// <summary>
            /// Index created with no configuration name, using legacy repository properties.
            /// </summary>
            public static IndexerParams CreateLegacy(IndexName indexName,
                SearchIndexOptions optionsFromRepository)
            {
                // Legacy entries carry no explicit options and an Unknown data type, so each data
                // type is enabled or not according to OptionsFromRepository.
                return new IndexerParams(indexName, IndexedDataType.Unknown, null, optionsFromRepository);
            }

            private IndexerParams(IndexName indexName, IndexedDataType indexedDataType,
                IndexerOptions? indexerOptions, SearchIndexOptions optionsFromRepository)
            {
                this.indexName = indexName;
                this.indexedDataType = indexedDataType;
                this.indexerOptions = indexerOptions;
                this.OptionsFromRepository = optionsFromRepository;
            }

            /// <summary>
            /// Index name, for the given data type. For legacy just returns the input, which is the same.
            /// </summary>
            public IndexName GetIndexName(IndexedDataType indexedDataType)
            {
                return indexName.WithConfiguration(indexedDataType);
            }

            /// <summary>
            /// IndexerOptions stores the input info, if available. If not, it uses the OptionsFromRepository to create
            /// the options.
            /// </summary>
            public IndexerOptions GetIndexerOptions(IndexedDataType indexedDataType,
                MappedRepositoryConnectorDeclaration mappedDeclaration,
                RemoteRef<LoggingOptions> loggingOptions,
                IndexingCapabilities indexingCapabilities)
            {
                // Stored options win and the remaining arguments are then ignored. Otherwise the
                // options are built from the repository options for the requested data type.
                if (indexerOptions.HasValue) return indexerOptions.Value;
                return IndexerOptions.CreateForSearchIndexer(indexedDataType, 
                    OptionsFromRepository.Wrap(), mappedDeclaration, loggingOptions, indexingCapabilities);
            }

            /// <summary>
            /// SearchIndexOptions stores data from the repository and goes into the indexer (IndexedDataType) created.
            /// </summary>
            public SearchIndexOptions OptionsFromRepository { get; private set; }

            /// <summary>
            /// Checks whether the data type given to the parameter is enabled.
            /// </summary>
            public bool IsIndexingEnabled(IndexedDataType indexedDataType)
            {
                // An entry created for one data type enables only that type. For example, an entry
                // for FileData returns true for FileData and false for Metadata and Combined
                // without reading the repository options. Only an Unknown (legacy) entry falls
                // through to the switch below.
                if (this.indexedDataType == indexedDataType)
                {
                    return true;
                }
                else if (this.indexedDataType != IndexedDataType.Unknown)
                {
                    return false;
                }

                // For a legacy entry, each data type is checked against its own flag in the
                // repository options. A request for any other data type throws ArgumentException
                // naming that type.
                switch (indexedDataType)
                {
                    case IndexedDataType.Metadata:
                        return OptionsFromRepository.IsMetadataIndexingEnabled();
                    case IndexedDataType.FileData:
                        return OptionsFromRepository.IsFileDataIndexingEnabled();
                    case IndexedDataType.Combined:
                        return OptionsFromRepository.IsCombinedIndexingEnabled();
                    default:
                        throw new ArgumentException($"{indexedDataType}");
                }
            }
        }

        /// <summary>
        /// Supplies the connections, server access, error reporter and per-connection events used
        /// throughout.
        /// </summary>
        private readonly RepositoryConnectorHost host;
        private bool disposed = false;

        /// <summary>
        /// One dictionary per indexer kind, all keyed by IndexerKey. Request methods read them
        /// without collectionsEnumerationLock. Rebuilds and Dispose take that lock and replace a
        /// connection's entries by removing and re-adding them. Dispose sets all three to null.
        /// </summary>
        private ConcurrentDictionary<IndexerKey, IndexerHandle<MetadataIndexer>> MetadataIndexers { get; set; }
        private ConcurrentDictionary<IndexerKey, IndexerHandle<FileDataIndexer>> FileDataIndexers { get; set; }
        private ConcurrentDictionary<IndexerKey, IndexerHandle<CombinedIndexer>> CombinedIndexers { get; set; }

        /// <summary>
        /// Not involved in lock, we assume that no one accesses this during "collection enumeration edition".
        /// </summary>
        private List<AuxObjectIndexerSettings> AuxiliaryMetadataIndexerSettings { get; set; } = new List<AuxObjectIndexerSettings>();

        /// <summary>
        /// Lock guarding access to all collections regardless whether they are concurrent or not.
        /// </summary>
        private object collectionsEnumerationLock = new object();


        /// <summary>
        /// All tasks we create for indexer disposal so that we can wait them to be completed when the object is being
        /// disposed.
        /// </summary>
        private List<Task> AsyncTasks { get; set; } = new List<Task>();

        /// <summary>
        /// Guards AsyncTasks only. It is separate from collectionsEnumerationLock so that disposal
        /// tasks can prune the list while a rebuild holds the collection lock.
        /// </summary>
        private object taskListLock = new object();

        /// <summary>
        /// Only creates the three empty dictionaries. No indexers exist until a connection is built
        /// through CreateOrUpdateIndexersForConnection.
        /// </summary>
        public ContentIndexerCollection(RepositoryConnectorHost host, IServerVaultDataAccess serverAccess)
        {
            this.host = host;

            // IMPORTANT: This must be called before connections are utilized
            MetadataIndexers = new ConcurrentDictionary<IndexerKey, IndexerHandle<MetadataIndexer>>();
            FileDataIndexers = new ConcurrentDictionary<IndexerKey, IndexerHandle<FileDataIndexer>>();
            CombinedIndexers = new ConcurrentDictionary<IndexerKey, IndexerHandle<CombinedIndexer>>();
        }

        /// <summary>
        /// Replaces the auxiliary metadata indexer settings and rebuilds every open connection
        /// touched by the old or the new settings. Connections that only the old settings used are
        /// rebuilt without their auxiliary indexers. For example, if the old paths point at
        /// connections A and B and the new ones at B and C, all of A, B and C are rebuilt.
        /// indexerSettings must not be null.
        /// </summary>
        public void SetAuxiliaryIndexersForMetadataIx(List<AuxObjectIndexerSettings> indexerSettings)
        {
            // This is an unexpected situation:
            if (!indexerSettings.Any() && !AuxiliaryMetadataIndexerSettings.Any())
            {
                // We won't create nor remove any auxiliary indexers
                return;
            }

            // 1) Get all connections to update in new auxiliary indexers:
            //    a) Connections of new settings
            //    b) Connections of old settings (to stop indexers if they are to be removed)
            HashSet<string> connectionsToUpdate = new HashSet<string>();
            // Collecting connection ids from the old settings before they are replaced is what
            // lets connections dropped from the settings be rebuilt and lose their auxiliary
            // indexers.
            foreach (Folder path in AuxiliaryMetadataIndexerSettings.SelectMany(p => p.ExternalRepositoryPaths))
                connectionsToUpdate.Add(path.Info.ExternalViewID.RepositoryConnectionId);

            // The new list is stored before any rebuild, because
            // CreateOrUpdateIndexersForConnection reads AuxiliaryMetadataIndexerSettings when it
            // adds auxiliary indexers.
            AuxiliaryMetadataIndexerSettings = indexerSettings;

            foreach (Folder path in AuxiliaryMetadataIndexerSettings.SelectMany(p => p.ExternalRepositoryPaths))
                connectionsToUpdate.Add(path.Info.ExternalViewID.RepositoryConnectionId);

            // 2) Create / update indexers for connections that are open at the moment (also possibly dispose old indexers)
            Dictionary<string, RepositoryConnection> connections = host.GetConnections();

            // Each rebuild recreates all indexers of that connection, search indexers included,
            // not only the auxiliary ones.
            foreach (var connectionId in connectionsToUpdate)
            {
                RepositoryConnection repositoryConnection = null;
                StoredConnection storedConnection = null;
                // A connection has to be both in the host's open connections and available as a
                // stored connection to be rebuilt. Otherwise a warning is reported and its
                // indexers are left as they are.
                if (connections.TryGetValue(connectionId, out repositoryConnection))
                {
                    storedConnection = host.GetConnection(connectionId, false);
                }

                if (storedConnection != null && repositoryConnection != null)
                {
                    CreateOrUpdateIndexersForConnection(repositoryConnection,
                        storedConnection.CacheableConnection,
                        storedConnection.ApplicationContext);
                }
                else
                {
                    // Also reached when the connection is open but the host returns no stored
                    // connection for it.
                    host.ApplicationHost.ErrorReporter.ReportWarning(
                        host.GetConnectionFullNameAndId(connectionId),
                        string.Format(ErrorStrings.AuxiliaryIndexerCannotFindConnection, connectionId));
                }
            }
        }

        /// <summary>
        /// Collects the stored repository options of built-in search indexers under the collection
        /// lock, so that a concurrent rebuild cannot swap entries mid-walk. Auxiliary indexers are
        /// skipped. With getLegacyIndexesOnly set, only indexers flagged LegacyConfiguration are
        /// included.
        /// </summary>
        public RepositoryIndexerOptionsCollection GetConfiguredSearchIndexes(bool getLegacyIndexesOnly)
        {
            RepositoryIndexerOptionsCollection repositoryIndexerOptions = new RepositoryIndexerOptionsCollection();
            lock (collectionsEnumerationLock)
            {
                // Only partition 0 is taken, so a combined index split into three partitions adds
                // one entry, not three. Single-partition metadata and file data indexers are
                // expected to carry PartitionId 0.
                foreach (var indexer in MetadataIndexers
                        .Where(index => index.Key.Partition.PartitionId == 0))
                { // partitions have the same configuration, don't send additional entities
                    // The condition reads the indexer through the handle without a reference
                    // count. It relies on the collection lock to keep disposal from starting while
                    // this loop runs.
                    if (indexer.Key.IsBuiltInSearchIndexer &&
                        (getLegacyIndexesOnly == false || indexer.Value.Indexer.LegacyConfiguration))
                    {
                        // Every built-in search indexer in the dictionary is expected to carry its
                        // repository options. A missing one aborts the whole collection with an
                        // exception instead of returning a partial list.
                        if (indexer.Value.Indexer.RepositoryIndexerOptionsCbn == null)
                            throw new ApplicationException("RepositoryIndexerOptions missing"); // internal logic error
                        repositoryIndexerOptions.Add(indexer.Value.Indexer.RepositoryIndexerOptionsCbn);
                    }
                }

                foreach (var indexer in FileDataIndexers
                        .Where(index => index.Key.Partition.PartitionId == 0))
                { // partitions have the same configuration, don't send additional entities
                    if (indexer.Key.IsBuiltInSearchIndexer &&
                        (getLegacyIndexesOnly == false || indexer.Value.Indexer.LegacyConfiguration))
                    {
                        if (indexer.Value.Indexer.RepositoryIndexerOptionsCbn == null)
                            throw new ApplicationException("RepositoryIndexerOptions missing"); // internal logic error

                        repositoryIndexerOptions.Add(indexer.Value.Indexer.RepositoryIndexerOptionsCbn);
                    }
                }

                foreach (var indexer in CombinedIndexers
                        .Where(index => index.Key.Partition.PartitionId == 0))
                { // partitions have the same configuration, don't send additional entities
                    if (indexer.Key.IsBuiltInSearchIndexer &&
                        (getLegacyIndexesOnly == false || indexer.Value.Indexer.LegacyConfiguration))
                    {
                        if (indexer.Value.Indexer.RepositoryIndexerOptionsCbn == null)
                            throw new ApplicationException("RepositoryIndexerOptions missing"); // internal logic error

                        repositoryIndexerOptions.Add(indexer.Value.Indexer.RepositoryIndexerOptionsCbn);
                    }
                }
            }

            return repositoryIndexerOptions;
        }

        /// <summary>
        /// Returns how many more objects the file data indexer reports for the request, or 0 when
        /// the indexer is missing, detached, unresponsive or cancelled. Other exceptions from the
        /// indexer propagate after the reference is released.
        /// </summary>
        public uint HasMoreObjectsForFiledataIx(IndexingRequest indexingRequest, uint threshold)
        {
            uint moreAvailable = 0;

            // The key is rebuilt from the request, so the request's index name, partition and
            // auxiliary id must match those used when the indexer was created.
            if (FileDataIndexers.TryGetValue(IndexerKey.FromIndexingRequest(indexingRequest), out var indexer))
            {
                try
                {
                    // AddRef sits inside the try so that the finally block always balances it.
                    // Otherwise a Detach waiting on this handle would block forever.
                    indexer.AddRef();
                    if(indexer.Indexer != null)
                        moreAvailable = indexer.Indexer.HasMoreObjects(indexingRequest, threshold);
                }
                catch (UnresponsiveConnectionException)
                {
                    // return no more data, even though there may be
                }
                catch (OperationCanceledException)
                {
                    // indexer was cancelled
                    // return no more data, even though there may be
                }
                finally
                {
                    indexer.RemoveRefAndPulse();
                }
            }
            else if (string.IsNullOrEmpty(indexingRequest.AuxiliaryIndexerId))
            {
                // Only requests without an auxiliary id are warned about. Auxiliary indexers are
                // created only in the metadata dictionary, so a file data lookup for an auxiliary
                // request is expected to miss.
                host.ApplicationHost.ErrorReporter.ReportWarning(
                    host.GetConnectionFullNameAndId(indexingRequest.IndexName.GetAsString()),
                    ErrorStrings.FileDataIndexerIsUnavailable);
            }

            return moreAvailable;
        }

        /// <summary>
        /// Fetches the next batch of file data results from the matching indexer. Failure paths
        /// return an empty result that echoes the request's LastVersion, so the caller's position
        /// does not move.
        /// </summary>
        public IndexingResults<FileDataIndexingResult> GetNextFilesForFiledataIx(IndexingRequest indexingRequest, uint count,
            bool includeFullSetOfFileIds)
        {
            // return empty file list with the same last version as given in request
            LogicalTimestamp lastVersion = indexingRequest.LastVersion;
            // This default is what the caller receives when the indexer is missing, detached or
            // fails. Its DataAvailability is set to NotAvailable on the missing and failure paths.
            var returnValue = new IndexingResults<FileDataIndexingResult> { LastSeenVersion = lastVersion };

            if (FileDataIndexers.TryGetValue(IndexerKey.FromIndexingRequest(indexingRequest), out var indexer))
            {
                try
                {
                    indexer.AddRef();
                    if (indexer.Indexer != null)
                    {
                        FileDataIndexingParameters additionalParams = new FileDataIndexingParameters
                        {
                            RequestedObjects = count,
                            ControlFlags = indexingRequest.ControlFlags,
                            IncludeAllFileIds = includeFullSetOfFileIds
                        };

                        // The indexer's own result replaces the default entirely, including its
                        // LastSeenVersion.
                        returnValue = indexer.Indexer.GetNextBatch(indexingRequest, additionalParams);
                    }
                }
                catch (UnresponsiveConnectionException)
                {
                    // A failure inside GetNextBatch leaves returnValue at the default built above,
                    // so only the availability needs to be marked.
                    returnValue.DataAvailability = IndexerDataAvailability.NotAvailable;
                }
                catch (OperationCanceledException)
                {
                    // indexer was cancelled
                    returnValue.DataAvailability = IndexerDataAvailability.NotAvailable;
                }
                finally
                {
                    indexer.RemoveRefAndPulse();
                }
            }
            else
            {
                // Auxiliary requests miss here silently, as in HasMoreObjectsForFiledataIx. Both
                // cases still return NotAvailable.
                if (string.IsNullOrEmpty(indexingRequest.AuxiliaryIndexerId))
                {
                    host.ApplicationHost.ErrorReporter.ReportWarning(
                        host.GetConnectionFullNameAndId(indexingRequest.IndexName.GetAsString()),
                        ErrorStrings.FileDataIndexerIsUnavailable);
                }

                returnValue.DataAvailability = IndexerDataAvailability.NotAvailable;
            }

            return returnValue;
        }

        /// <summary>
        /// Same shape as the file data variant, but looks in the metadata dictionary, where
        /// auxiliary indexers also live, so auxiliary requests can be served.
        /// </summary>
        public uint HasMoreObjectsForMetadataIx(IndexingRequest indexingRequest, ObjID lastObjectIdForMix, uint threshold)
        {
            uint moreAvailable = 0;

            // Auxiliary requests carry a non-empty AuxiliaryIndexerId, so they produce a key that
            // matches the auxiliary entry from CreateAuxiliaryMetadataIndexer rather than the
            // built-in metadata indexer.
            if (MetadataIndexers.TryGetValue(IndexerKey.FromIndexingRequest(indexingRequest), out var indexer))
            {
                try
                {
                    indexer.AddRef();
                    if (indexer.Indexer != null)
                        moreAvailable = indexer.Indexer.HasMoreObjects(indexingRequest, threshold);
                }
                catch (UnresponsiveConnectionException)
                {
                    // return no more data, even though there may be
                }
                catch (OperationCanceledException)
                {
                    // indexer was cancelled
                    // return no more data, even though there may be
                }
                finally
                {
                    indexer.RemoveRefAndPulse();
                }
            }
            else if (string.IsNullOrEmpty(indexingRequest.AuxiliaryIndexerId))
            {
                host.ApplicationHost.ErrorReporter.ReportWarning(
                    host.GetConnectionFullNameAndId(indexingRequest.IndexName.GetAsString()),
                    ErrorStrings.MetadataIndexerIsUnavailable);
            }

            return moreAvailable;
        }

        /// <summary>
        /// Fetches the next batch of metadata results. lastObjectIdForMetadataIndexing is passed
        /// through as LastObjectId, and a missing, detached or failing indexer yields an empty
        /// result at the request's LastVersion.
        /// </summary>
        public IndexingResults<MetadataIndexingResult> GetNextObjectsForMetadataIx(IndexingRequest indexingRequest, uint count,
            ObjID lastObjectIdForMetadataIndexing)
        {
            // return empty file list with the same last version as given in request
            LogicalTimestamp lastVersion = indexingRequest.LastVersion;
            var returnValue = new IndexingResults<MetadataIndexingResult> { LastSeenVersion = lastVersion };

            if (MetadataIndexers.TryGetValue(IndexerKey.FromIndexingRequest(indexingRequest), out var indexer))
            {
                try
                {
                    indexer.AddRef();
                    // A detached handle skips the call, and the default result is returned with
                    // its DataAvailability left at its initial value.
                    if (indexer.Indexer != null)
                    {
                        MetadataIndexingParameters additionalParams = new MetadataIndexingParameters
                        {
                            RequestedObjects = count,
                            ControlFlags = indexingRequest.ControlFlags,
                            LastObjectId = lastObjectIdForMetadataIndexing
                        };

                        returnValue = indexer.Indexer.GetNextBatch(indexingRequest, additionalParams);
                    }
                }
                catch (UnresponsiveConnectionException)
                {
                    returnValue.DataAvailability = IndexerDataAvailability.NotAvailable;
                }
                catch (OperationCanceledException)
                {
                    // indexer was cancelled
                    returnValue.DataAvailability = IndexerDataAvailability.NotAvailable;
                }
                finally
                {
                    indexer.RemoveRefAndPulse();
                }
            }
            else
            {
                if (string.IsNullOrEmpty(indexingRequest.AuxiliaryIndexerId))
                {
                    host.ApplicationHost.ErrorReporter.ReportWarning(
                        host.GetConnectionFullNameAndId(indexingRequest.IndexName.GetAsString()),
                        ErrorStrings.MetadataIndexerIsUnavailable);
                }

                returnValue.DataAvailability = IndexerDataAvailability.NotAvailable;
            }

            return returnValue;
        }

        /// <summary>
        /// Unlike the count-returning variants, reports one of three states. Available carries the
        /// count, Exhausted means the indexer answered 0, and Aborted covers a missing, detached,
        /// unresponsive or cancelled indexer.
        /// </summary>
        public IndexingHasMoreResult HasMoreObjectsForIx(IndexingRequest indexingRequest, ObjID lastObjectIdForMix, uint threshold)
        {
            IndexingHasMoreResult result;

            if (CombinedIndexers.TryGetValue(IndexerKey.FromIndexingRequest(indexingRequest), out var indexer))
            {
                try
                {
                    indexer.AddRef();
                    if (indexer.Indexer != null)
                    {
                        // For example, an answer of 12 becomes Available(12) and an answer of 0
                        // becomes Exhausted.
                        uint moreAvailable = indexer.Indexer.HasMoreObjects(indexingRequest, threshold);
                        if (moreAvailable > 0)
                        {
                            result = IndexingHasMoreResult.CreateAvailable(moreAvailable);
                        }
                        else
                        {
                            result = IndexingHasMoreResult.CreateExhausted();
                        }
                    }
                    else
                    {
                        // A detached handle means the indexer is being disposed, which is reported
                        // as Aborted rather than Exhausted.
                        result = IndexingHasMoreResult.CreateAborted();
                    }
                }
                catch (UnresponsiveConnectionException)
                {
                    result = IndexingHasMoreResult.CreateAborted();
                }
                catch (OperationCanceledException)
                {
                    // indexer was cancelled
                    // return no more data, even though there may be
                    result = IndexingHasMoreResult.CreateAborted();
                }
                finally
                {
                    indexer.RemoveRefAndPulse();
                }
            }
            else
            {
                // Combined indexers are never auxiliary, so every miss is warned about. This
                // warning identifies the connection by its repository connection id.
                host.ApplicationHost.ErrorReporter.ReportWarning(
                    host.GetConnectionFullNameAndId(indexingRequest.IndexName.RepositoryConnectionId),
                    ErrorStrings.CombinedIndexerIsUnavailable);
                result = IndexingHasMoreResult.CreateAborted();
            }

            return result;
        }

        /// <summary>
        /// Fetches the next batch of combined results for the request's partition. The default
        /// result starts as NotAvailable, so a missing or detached indexer and any caught failure
        /// all return NotAvailable at the request's LastVersion.
        /// </summary>
        public IndexingResults<CombinedIndexingResult> GetNextObjectsForIx(IndexingRequest indexingRequest, uint count,
            ObjID lastObjectIdForMetadataIndexing)
        {
            // return empty file list with the same last version as given in request
            LogicalTimestamp lastVersion = indexingRequest.LastVersion;
            // Setting NotAvailable up front covers the detached case, which no branch below marks.
            var returnValue = new IndexingResults<CombinedIndexingResult>
            {
                LastSeenVersion = lastVersion,
                DataAvailability = IndexerDataAvailability.NotAvailable,
            };

            if (CombinedIndexers.TryGetValue(IndexerKey.FromIndexingRequest(indexingRequest), out var indexer))
            {
                try
                {
                    indexer.AddRef();
                    if (indexer.Indexer != null)
                    {
                        CombinedIndexingParameters additionalParams = new CombinedIndexingParameters
                        {
                            RequestedObjects = count,
                            ControlFlags = indexingRequest.ControlFlags,
                            LastObjectId = lastObjectIdForMetadataIndexing
                        };

                        returnValue = indexer.Indexer.GetNextBatch(indexingRequest, additionalParams);
                    }
                }
                catch (UnresponsiveConnectionException)
                {
                    returnValue.DataAvailability = IndexerDataAvailability.NotAvailable;
                }
                catch (OperationCanceledException)
                {
                    // indexer was cancelled
                    returnValue.DataAvailability = IndexerDataAvailability.NotAvailable;
                }
                finally
                {
                    indexer.RemoveRefAndPulse();
                }
            }
            else
            {
                host.ApplicationHost.ErrorReporter.ReportWarning(
                    host.GetConnectionFullNameAndId(indexingRequest.IndexName.GetAsString()),
                    ErrorStrings.CombinedIndexerIsUnavailable);

                returnValue.DataAvailability = IndexerDataAvailability.NotAvailable;
            }
            
            return returnValue;
        }
        
        /// <summary>
        /// Converts objects already supplied by the caller into metadata indexing results through
        /// the matching indexer, instead of crawling for the next batch.
        /// </summary>
        public IndexingResults<MetadataIndexingResult> GetQuickIndexingObjectDataForMix(
            IndexingRequest indexingRequest, ExternalQuickIndexingObjectCollection quickIndexObjects)
        {
            // return empty file list with the same last version as given in request
            LogicalTimestamp lastVersion = indexingRequest.LastVersion;
            var returnValue = new IndexingResults<MetadataIndexingResult> { LastSeenVersion = lastVersion };

            if (MetadataIndexers.TryGetValue(IndexerKey.FromIndexingRequest(indexingRequest), 
                    out var indexer))
            {
                try
                {
                    indexer.AddRef();
                    if (indexer.Indexer != null)
                    {
                        // RequestedObjects is the size of the supplied collection and LastObjectId
                        // is the ID of its last element, so the collection is expected to hold at
                        // least one object.
                        MetadataIndexingParameters additionalParams = new MetadataIndexingParameters
                        {
                            RequestedObjects = (uint)quickIndexObjects.Count,
                            ControlFlags = indexingRequest.ControlFlags,
                            LastObjectId = quickIndexObjects.Last().ID
                        };

                        returnValue = indexer.Indexer
                            .ConvertQuickIndexingObjectToIndexingResults(indexingRequest,
                                quickIndexObjects, additionalParams);
                    }
                }
                catch (UnresponsiveConnectionException)
                {
                    returnValue.DataAvailability = IndexerDataAvailability.NotAvailable;
                }
                catch (OperationCanceledException)
                {
                    // indexer was cancelled
                    returnValue.DataAvailability = IndexerDataAvailability.NotAvailable;
                }
                finally
                {
                    indexer.RemoveRefAndPulse();
                }
            }
            else
            {
                if (string.IsNullOrEmpty(indexingRequest.AuxiliaryIndexerId))
                {
                    host.ApplicationHost.ErrorReporter.ReportWarning(
                        host.GetConnectionFullNameAndId(indexingRequest.IndexName.GetAsString()),
                        ErrorStrings.MetadataIndexerIsUnavailable);
                }

                returnValue.DataAvailability = IndexerDataAvailability.NotAvailable;
            }

            return returnValue;
        }

        /// <summary>
        /// Converts caller-supplied objects into file data results. A missing indexer returns the
        /// default empty result at the request's LastVersion, with no warning and no availability
        /// change.
        /// </summary>
        public IndexingResults<FileDataIndexingResult> GetQuickIndexingObjectDataForFix(
            IndexingRequest indexingRequest, ExternalQuickIndexingObjectCollection quickIndexObjects, 
            bool includeFullSetOfFileIDs)
        {
            // return empty file list with the same last version as given in request
            LogicalTimestamp lastVersion = indexingRequest.LastVersion;
            var returnValue = new IndexingResults<FileDataIndexingResult> { LastSeenVersion = lastVersion };

            if (FileDataIndexers.TryGetValue(IndexerKey.FromIndexingRequest(indexingRequest), 
                    out var indexer))
            {
                try
                {
                    indexer.AddRef();
                    if (indexer.Indexer != null)
                    {
                        // includeFullSetOfFileIDs is passed both inside the parameters and as a
                        // separate argument to the conversion call.
                        FileDataIndexingParameters additionalParams = new FileDataIndexingParameters
                        {
                            RequestedObjects = (uint)quickIndexObjects.Count,
                            ControlFlags = indexingRequest.ControlFlags,
                            IncludeAllFileIds = includeFullSetOfFileIDs
                        };

                        returnValue = indexer.Indexer.ConvertQuickIndexingFilesToIndexingResults(
                            indexingRequest, quickIndexObjects, additionalParams, includeFullSetOfFileIDs);
                    }
                }
                catch (UnresponsiveConnectionException)
                {
                    returnValue.DataAvailability = IndexerDataAvailability.NotAvailable;
                }
                catch (OperationCanceledException)
                {
                    // indexer was cancelled
                    returnValue.DataAvailability = IndexerDataAvailability.NotAvailable;
                }
                finally
                {
                    indexer.RemoveRefAndPulse();
                }
            }

            // Reached directly when no indexer matches, so this path differs from the batch
            // methods, which mark NotAvailable.
            return returnValue;
        }

        /// <summary>
        /// Converts caller-supplied objects into combined results for the request's partition. As
        /// with the file data variant, a miss returns the default result without a warning.
        /// </summary>
        public IndexingResults<CombinedIndexingResult> GetQuickIndexingObjectDataForIx(
            IndexingRequest indexingRequest, ExternalQuickIndexingObjectCollection quickIndexbjects)
        {
            // return empty file list with the same last version as given in request
            LogicalTimestamp lastVersion = indexingRequest.LastVersion;
            var returnValue = new IndexingResults<CombinedIndexingResult> { LastSeenVersion = lastVersion };

            if (CombinedIndexers.TryGetValue(IndexerKey.FromIndexingRequest(indexingRequest), out var indexer))
            {
                try
                {
                    indexer.AddRef();
                    if (indexer.Indexer != null)
                    {
                        // No LastObjectId is set here, unlike the metadata variant, so only the
                        // count and the control flags reach the indexer.
                        CombinedIndexingParameters additionalParams = new CombinedIndexingParameters
                        {
                            RequestedObjects = (uint)quickIndexbjects.Count,
                            ControlFlags = indexingRequest.ControlFlags
                        };

                        returnValue = indexer.Indexer
                            .ConvertQuickIndexingObjectsToCombinedIndexingResults(indexingRequest,
                                quickIndexbjects, additionalParams);
                    }
                }
                catch (UnresponsiveConnectionException)
                {
                    returnValue.DataAvailability = IndexerDataAvailability.NotAvailable;
                }
                catch (OperationCanceledException)
                {
                    // indexer was cancelled
                    returnValue.DataAvailability = IndexerDataAvailability.NotAvailable;
                }
                finally
                {
                    indexer.RemoveRefAndPulse();
                }
            }

            // Also reached when the indexer is detached or a caught failure occurs. In those cases
            // the availability has been set to NotAvailable only for the failures.
            return returnValue;
        }

        /// <summary>
        /// Rebuilds the indexers of each listed connection that the host reports as open.
        /// Connections that are not open are skipped without a warning and keep whatever indexers
        /// they have.
        /// </summary>
        public void NotifyIndexSettingsUpdated(IEnumerable<string> connectionIds)
        {
            foreach (var connectionId in connectionIds)
            {
                // if connection open -> update indexers
                if (host.TryGetConnection(connectionId, out var storedConnection))
                {
                    // The connection object is recreated as active, with its background-user
                    // accessibility rechecked now, so the rebuild sees the current authentication
                    // state.
                    var repositoryConnection = RepositoryConnection.CreateActive(connectionId,
                        AuthenticationHelper.IsBackgroundUserAccessible(connectionId,
                            storedConnection.CacheableConnection, host.ServerVaultDataAccess));

                    this.CreateOrUpdateIndexersForConnection(repositoryConnection,
                        storedConnection.CacheableConnection, storedConnection.ApplicationContext);
                }
            }
        }

        /// <summary>
        /// Rebuilds every indexer of one connection from its declaration, stored index
        /// configurations and auxiliary settings, and then swaps them in as one step. If the
        /// connection is null, null-valued or cannot open sessions, the lists stay empty, and the
        /// swap removes and disposes all existing indexers of the connection. repositoryConnection
        /// must not be null, since its Id is used in every case.
        /// </summary>
        public void CreateOrUpdateIndexersForConnection(
            RepositoryConnection repositoryConnection,
            CacheableConnection connection,
            CyviRel.Extensibility.Applications.IApplicationContext appContextCbn)
        {
            // Holding the collection lock for the whole rebuild keeps concurrent rebuilds,
            // GetConfiguredSearchIndexes and Dispose from seeing a connection half replaced.
            lock (collectionsEnumerationLock)
            {
                // uses a temp dictionary where indexers are created -> if anything fails we won't replace the old indexers with broken/non-existent ones

                List<Tuple<IndexerKey, IndexerHandle<MetadataIndexer>>> metadataIndexers
                    = new List<Tuple<IndexerKey, IndexerHandle<MetadataIndexer>>>();

                List<Tuple<IndexerKey, IndexerHandle<FileDataIndexer>>> filedataIndexers
                    = new List<Tuple<IndexerKey, IndexerHandle<FileDataIndexer>>>();

                var combinedIndexers
                    = new List<Tuple<IndexerKey, IndexerHandle<CombinedIndexer>>>();

                // The null-conditional yields null for a null connection, and null == false is
                // false, so a null connection skips creation instead of throwing.
                if (connection?.IsNull == false 
                    && connection.CanOpenSessions)
                {
                    RemoteRef<RepositoryConnectorDeclaration> declaration = connection.Declaration.Wrap();
                    MappedRepositoryConnectorDeclaration mappedDeclaration = new MappedRepositoryConnectorDeclaration(declaration);
                    RemoteRef<LoggingOptions> loggingOptions = declaration.Target.DebugOptions.LoggingOptions.Wrap();

                    var connectionInfo = connection.GetConnectionInfo();
                    // A connector without indexing-info support still gets indexers. The warning
                    // is only a diagnostic, limited to DEV and ALPHA execution modes and
                    // suppressed under unit tests.
                    if (connectionInfo.IndexingCapabilities.SupportsIndexingInfo == false && 
                        UnitTestStatus.Testing == false)
                    {
                        // warn about this on in DEV or ALPHA versions in order to prevent unnecessary logs in production
                        string binaryType = FlaggedFeatures.FlaggedFeatureModule.GetServerBinaryExecutionMode().ToUpper();
                        if (binaryType == "DEV" || binaryType == "ALPHA")
                        {
                            host.ApplicationHost.ErrorReporter.ReportWarning(
                                host.GetConnectionFullNameAndId(repositoryConnection.Id),
                                ErrorStrings.RepositoryConnectorDoesNotSupportIndexingInfo);
                        }
                    }

                    // These repository-level options feed the legacy entry, and they are also
                    // passed to every stored configuration as its repository options.
                    SearchIndexOptions indexOption = declaration.Target.SearchIndexOptions;
                    var indexerParams = new List<IndexerParams>();

                    // Evaluated once. It is false when no index is enabled and no auxiliary
                    // settings exist, or when the background user cannot be authenticated, and
                    // then no indexers are created at all.
                    bool canCreateIndexers = CanCreateIndexers(repositoryConnection.Id, connection);

                    // Starts true so that, when the server is not queried (under unit tests), the
                    // legacy index is still created.
                    bool legacyConfigCreated = true;
                    if (canCreateIndexers)
                    {
                        // only query indexer options when not testing
                        if (UnitTestStatus.NotTesting)
                        {
                            // it's faster to query options for a single repository than for all repositories
                            var singleRepoList = new List<RepositoryConnection>();
                            singleRepoList.Add(repositoryConnection);
                            bool hasForUi;
                            // Only entries for this connection are kept, even though the query
                            // result is filtered again by repository id.
                            var legacyOptionsById = host.ServerVaultDataAccess
                                .GetIndexOptionsForRepositories(singleRepoList, out hasForUi)
                                .Where(o => o.IndexInfo.ExternalRepository == repositoryConnection.Id);
                            // Whether a legacy index is created follows the hasForUi flag returned
                            // by the query, not the number of stored configurations.
                            legacyConfigCreated = hasForUi;

                            foreach (var legacyOption in legacyOptionsById)
                            {
                                // Entries without a configuration name are skipped. The legacy
                                // index for them is added separately below, with a null
                                // configuration name and the Legacy configuration type.
                                if (string.IsNullOrEmpty(legacyOption.ConfigurationNameCbn) == false)
                                {
                                    IndexName legacyIndexName = new IndexName
                                    {
                                        ConfigurationName = legacyOption.ConfigurationNameCbn,
                                        RepositoryConnectionId = legacyOption.IndexInfo.ExternalRepository,
                                        IndexConfigurationType = IndexConfigurationType.UserCreated
                                    };

                                    indexerParams.Add(IndexerParams.CreateForIndex(legacyIndexName,
                                            legacyOption.IndexInfo.IndexedDataType,
                                            IndexerOptions.CreateForSearchIndexer(legacyOption, mappedDeclaration, loggingOptions,
                                                indexOption, connectionInfo.IndexingCapabilities), indexOption));
                                }
                            }
                        }

                        // The legacy entry can coexist with user-created ones, each producing its
                        // own indexers under different index names.
                        if (legacyConfigCreated)
                        {
                            IndexName legacyIndexName = new IndexName
                            {
                                ConfigurationName = null,
                                RepositoryConnectionId = repositoryConnection.Id,
                                IndexConfigurationType = IndexConfigurationType.Legacy
                            };

                            indexerParams.Add(IndexerParams.CreateLegacy(legacyIndexName, indexOption));
                        }
                    }

                    // Each IndexerParams yields up to one metadata indexer, one file data indexer
                    // and one or more combined partitions. Each auxiliary setting adds one more
                    // metadata indexer. Crawler failures drop only the affected indexer.
                    if (canCreateIndexers)
                    {
                        // create indexers
                        foreach (var index in indexerParams)
                        {
                            CreateAndAppendIndexersForIndex(index, connection, mappedDeclaration, loggingOptions, 
                                connectionInfo.IndexingCapabilities, 
                                appContextCbn,
                                metadataIndexers, filedataIndexers, combinedIndexers);
                        }

                        // add auxiliary indexers:
                        foreach (var auxSettings in AuxiliaryMetadataIndexerSettings)
                        {
                            // Auxiliary indexers are built for every connection that passes
                            // canCreateIndexers, whether or not the settings' paths refer to this
                            // connection.
                            CreateAuxiliaryMetadataIndexer(appContextCbn, host.ServerVaultDataAccess,
                                repositoryConnection.Id, auxSettings, connection, mappedDeclaration, metadataIndexers);
                        }
                    }
                } // else: there won't be any indexers for the connection

                // Runs even when nothing was created. The empty lists then mean that the
                // connection's existing indexers are removed, unsubscribed from change events and
                // disposed.
                UpdateAndDisposeIndexersOfConnection(repositoryConnection.Id, metadataIndexers, filedataIndexers, combinedIndexers);
            }
        }

        /// <summary>
        /// Returns true only when the declaration enables at least one index or auxiliary settings
        /// exist, and the background user is accessible for the connection. The authentication
        /// check is skipped entirely when there is nothing to index.
        /// </summary>
        private bool CanCreateIndexers(string connectionId, CacheableConnection cacheableConnection)
        {
            bool canCreateIndexers = true;
            // Auxiliary settings alone are enough to require authentication, since auxiliary
            // metadata indexers crawl the connection too.
            if ( cacheableConnection.Declaration.Wrap().Target.SearchIndexOptions.HasEnabledIndex()
                    || AuxiliaryMetadataIndexerSettings.Any())
            {
                // Every enabled index type requires the IdP and if we don't have it, set flag to false
                if (!AuthenticationHelper.IsBackgroundUserAccessible(connectionId, cacheableConnection,
                        host.ServerVaultDataAccess))
                {
                    host.ApplicationHost.ErrorReporter.ReportWarning(
                        host.GetConnectionFullNameAndId(connectionId),
                        ErrorStrings.IndexerUserNotAuthenticatedForEnabledIndex);
                    canCreateIndexers = false;
                }
            }
            else
            {
                // no enabled indexes -> no indexers
                canCreateIndexers = false;
            }
            return canCreateIndexers;
        }

        /// <summary>
        /// Creates the indexers that one IndexerParams enables and appends them to the caller's
        /// temporary lists. Metadata and file data get one Single-partition indexer each, and
        /// combined indexing may produce several partitions. A null crawler silently skips that
        /// indexer, because CreateCrawler has already reported the reason.
        /// </summary>
        private void CreateAndAppendIndexersForIndex(IndexerParams indexerParams, 
            CacheableConnection cacheableConnection, MappedRepositoryConnectorDeclaration mappedDeclaration, 
            RemoteRef<LoggingOptions> loggingOptions, IndexingCapabilities indexingCapabilities,
            CyviRel.Extensibility.Applications.IApplicationContext appContextCbn,
            List<Tuple<IndexerKey, IndexerHandle<MetadataIndexer>>> mixIndexers,
            List<Tuple<IndexerKey, IndexerHandle<FileDataIndexer>>> fixIndexers,
            List<Tuple<IndexerKey, IndexerHandle<CombinedIndexer>>> cixIndexers)
        {
            // --- MIX
            if (indexerParams.IsIndexingEnabled(IndexedDataType.Metadata))
            {
                IndexName indexName = indexerParams.GetIndexName(IndexedDataType.Metadata);
                IndexerOptions indexerOptions = indexerParams.GetIndexerOptions(IndexedDataType.Metadata, mappedDeclaration, loggingOptions, indexingCapabilities);

                // Each data type crawls with its own folder crawler options from the repository
                // options, so metadata and file data indexers of the same index can crawl
                // differently.
                RemoteRef<FolderCrawlerOptions> folderCrawlerOptionsHandle = indexerParams.OptionsFromRepository.MetadataIndexingOptions.FolderCrawlerOptions.Wrap();
                RepositoryCrawler crawler = CreateCrawler(cacheableConnection, indexName, folderCrawlerOptionsHandle,
                    mappedDeclaration, indexerOptions.ErrorReportingLevel, appContextCbn, minimizeObjectDiscoveryWork: false);

                // The key uses the same name that the indexer was built for, so requests for that
                // name with no partition find this entry.
                if (crawler != null)
                {
                    MetadataIndexer indexer = new MetadataIndexer(indexName.RepositoryConnectionId,
                        IndexerPartition.Single, indexerOptions,
                        indexerParams.OptionsFromRepository, crawler, host);

                    // serializable return value..
                    mixIndexers.Add(Tuple.Create(IndexerKey.CreateForSearchIndexer(indexName, IndexerPartition.Single),
                        new IndexerHandle<MetadataIndexer>(indexer)));
                }
            }

            // --- FIX
            if (indexerParams.IsIndexingEnabled(IndexedDataType.FileData))
            {
                IndexName indexName = indexerParams.GetIndexName(IndexedDataType.FileData);
                IndexerOptions indexerOptions = indexerParams.GetIndexerOptions(IndexedDataType.FileData, mappedDeclaration, loggingOptions, indexingCapabilities);

                // Same steps as the metadata block, but using the file data folder crawler options
                // and storing into the file data list.
                RemoteRef<FolderCrawlerOptions> folderCrawlerOptionsHandle = indexerParams.OptionsFromRepository.FiledataIndexingOptions.FolderCrawlerOptions.Wrap();
                RepositoryCrawler crawler = CreateCrawler(cacheableConnection, indexName, folderCrawlerOptionsHandle,
                    mappedDeclaration, indexerOptions.ErrorReportingLevel, appContextCbn, minimizeObjectDiscoveryWork: false);

                if (crawler != null)
                {
                    FileDataIndexer indexer = new FileDataIndexer(indexName.RepositoryConnectionId,
                        IndexerPartition.Single, indexerOptions,
                        indexerParams.OptionsFromRepository, crawler, host);

                    // serializable return value..
                    fixIndexers.Add(Tuple.Create(IndexerKey.CreateForSearchIndexer(indexName, IndexerPartition.Single),
                        new IndexerHandle<FileDataIndexer>(indexer)));
                }
            }

            // --- IX
            if (indexerParams.IsIndexingEnabled(IndexedDataType.Combined))
            {
                // AddRange enumerates the iterator at once, so all partition crawlers and indexers
                // are created here, inside the caller's lock.
                RemoteRef<FolderCrawlerOptions> folderCrawlerOptionsHandle = indexerParams.OptionsFromRepository.CombinedIndexingOptions.FolderCrawlerOptions.Wrap();
                cixIndexers.AddRange(CreateCombinedIndexersForSearch(indexerParams, 
                    cacheableConnection, folderCrawlerOptionsHandle,
                    mappedDeclaration, loggingOptions, indexingCapabilities, appContextCbn));
            }
        }

        /// <summary>
        /// Builds one metadata indexer for an auxiliary setting on the given connection. Its key
        /// carries the setting's IndexerId, so two settings with the same id on one connection
        /// would collide when the lists are appended and make that step throw.
        /// </summary>
        private void CreateAuxiliaryMetadataIndexer(CyviRel.Extensibility.Applications.IApplicationContext applicationContext, IServerVaultDataAccess serverAccess,
                                                    string connectionId, AuxObjectIndexerSettings indexerSettings, CacheableConnection cacheableConnection,
                                                    MappedRepositoryConnectorDeclaration mappedDeclaration,
                                                    List<Tuple<IndexerKey, IndexerHandle<MetadataIndexer>>> indexers)
        {
            // Interval values at or above int.MaxValue are clamped to int.MaxValue before the
            // narrowing cast. For example, 24 stays 24, while a value larger than int.MaxValue
            // becomes int.MaxValue instead of wrapping to a negative number.
            int quickReindexInterval = int.MaxValue;
            int fullReindexInterval = int.MaxValue;
            if (indexerSettings.QuickReindexIntervalInHours < int.MaxValue)
            {
                quickReindexInterval = (int)indexerSettings.QuickReindexIntervalInHours;
            }
            if (indexerSettings.FullReindexIntervalInHours < int.MaxValue)
            {
                fullReindexInterval = (int)indexerSettings.FullReindexIntervalInHours;
            }
            // The crawler options are built from the auxiliary setting itself rather than from the
            // repository's index options.
            RemoteRef<FolderCrawlerOptions> folderCrawlerOptionsHandle = new AuxiliaryCrawlerOptions(
                quickReindexInterval, fullReindexInterval, indexerSettings.IndexFolderObjects
                ).Wrap<FolderCrawlerOptions>();

            // Auxiliary crawlers always report at ErrorReportingLevel.All, unlike search crawlers,
            // which take the level from their indexer options.
            RepositoryCrawler crawler = CreateCrawler(cacheableConnection, IndexName.CreateAuxiliary(connectionId),
                folderCrawlerOptionsHandle, mappedDeclaration, ErrorReportingLevel.All, 
                applicationContext, minimizeObjectDiscoveryWork: false);
            if (crawler != null)
            {
                var connectionInfo = cacheableConnection.GetConnectionInfo();
                RemoteRef<LoggingOptions> loggingOptions = cacheableConnection.Declaration.DebugOptions.LoggingOptions.Wrap();

                // No repository index options are passed, and the options come from the auxiliary
                // factory, so this indexer has no RepositoryIndexerOptionsCbn.
                // GetConfiguredSearchIndexes skips it by its auxiliary key, which is why that does
                // not fail.
                MetadataIndexer indexer = new MetadataIndexer(connectionId, IndexerPartition.Single,
                    IndexerOptions.CreateForAuxiliaryIndexer(mappedDeclaration, loggingOptions, connectionInfo.IndexingCapabilities),
                    /*indexerConfigurationData*/ null, 
                    crawler, host);

                // serializable return value..
                indexers.Add(Tuple.Create(IndexerKey.CreateForAuxiliaryIndexer(connectionId, indexerSettings.IndexerId),
                    new IndexerHandle<MetadataIndexer>(indexer)));
            }
        }

        /// <summary>
        /// Yields one combined indexer per partition, each with its own crawler and key. This is an
        /// iterator, so nothing is created until the result is enumerated.
        /// </summary>
        private IEnumerable<Tuple<IndexerKey, IndexerHandle<CombinedIndexer>>> CreateCombinedIndexersForSearch(IndexerParams indexerParams,
            CacheableConnection connectionHandle,
            RemoteRef<FolderCrawlerOptions> folderCrawlerOptionsHandle,
            MappedRepositoryConnectorDeclaration mappedDeclaration,
            RemoteRef<LoggingOptions> loggingOptions, IndexingCapabilities indexingCapabilities,
            CyviRel.Extensibility.Applications.IApplicationContext appContextCbn)
        {
            IndexName indexName = indexerParams.GetIndexName(IndexedDataType.Combined);
            IndexerOptions indexerOptions = indexerParams.GetIndexerOptions(IndexedDataType.Combined, 
                mappedDeclaration, loggingOptions, indexingCapabilities);

            // A ParallelIndexers value of 0 is treated as 1, so an enabled combined index always
            // gets at least one partition.
            uint partitionCount = indexerOptions.ParallelIndexers;
            if (partitionCount == 0) partitionCount = 1;

            // For example, a partition count of 3 produces partitions (0 of 3), (1 of 3) and (2 of
            // 3). If the crawler for partition 1 fails, only partitions 0 and 2 are yielded, both
            // still declaring a count of 3.
            for (uint partitionId = 0; partitionId < partitionCount; ++partitionId)
            {
                RepositoryCrawler crawler = CreateCrawler(connectionHandle, indexName, folderCrawlerOptionsHandle,
                    indexerOptions.MappedDeclaration, indexerOptions.ErrorReportingLevel, 
                    appContextCbn, indexerOptions.MinimizeObjectDiscoveryWork);

                if (crawler != null)
                {
                    // The partition numbers set here end up in the IndexerKey and in the indexer
                    // itself, so a request must name the same id and count to reach it.
                    IndexerPartition partition = new IndexerPartition(partitionId, partitionCount);

                    CombinedIndexer indexer = new CombinedIndexer(indexName.RepositoryConnectionId,
                        partition, indexerOptions,
                        indexerParams.OptionsFromRepository, crawler, host);

                    // serializable return value..
                    yield return Tuple.Create(IndexerKey.CreateForSearchIndexer(indexName, partition),
                        new IndexerHandle<CombinedIndexer>(indexer));
                }
            }
        }

        /// <summary>
        /// Replaces a connection's entries in all three dictionaries with the given lists, where
        /// null lists mean none. It then adjusts the event subscription and queues disposal of the
        /// removed handles. Removing before adding keeps TryAdd from colliding with old keys of the
        /// same connection.
        /// </summary>
        private void UpdateAndDisposeIndexersOfConnection(
            string connectionId,
            List<Tuple<IndexerKey, IndexerHandle<MetadataIndexer>>> metadataIndexers,
            List<Tuple<IndexerKey, IndexerHandle<FileDataIndexer>>> filedataIndexers,
            List<Tuple<IndexerKey, IndexerHandle<CombinedIndexer>>> combinedIndexers)
        {
            // First remove old indexers...
            // ... memorize.
            var oldMetadataIndexers = RemoveIndexersOfConnection(connectionId, MetadataIndexers);
            var oldFileDataIndexers = RemoveIndexersOfConnection(connectionId, FileDataIndexers);
            var oldCombinedIndexers = RemoveIndexersOfConnection(connectionId, CombinedIndexers);

            // ... add new indexers
            AppendIndexersByConnection(connectionId, metadataIndexers, MetadataIndexers);
            AppendIndexersByConnection(connectionId, filedataIndexers, FileDataIndexers);
            AppendIndexersByConnection(connectionId, combinedIndexers, CombinedIndexers);

            // Comparing before and after means the change-event handler is attached only when a
            // connection goes from no indexers to some, and detached only on the reverse. A
            // rebuild that keeps indexers leaves the single subscription in place. For example,
            // old lists holding one metadata indexer and new lists that are all empty unsubscribe.
            bool hadIndexers = AnyNotEmpty(oldMetadataIndexers, oldFileDataIndexers, oldCombinedIndexers);
            bool nowHasIndexers = AnyNotEmpty(metadataIndexers, filedataIndexers, combinedIndexers);

            // ... connect to events when indexers are created
            if (hadIndexers == false && nowHasIndexers)
            {
                // creating new indexers
                host.ConnectionEvents(connectionId).ObjectsChanged += RepositoryObjectsChanged;
            }
            else if (hadIndexers && nowHasIndexers == false)
            {
                // stopped using indexers for the connection -> disconnecting from event
                host.ConnectionEvents(connectionId).ObjectsChanged -= RepositoryObjectsChanged;
            }

            // 2nd dispose old indexers in own thread
            Task metadata = Task.Run(() =>
            {
                // Disposal runs off the caller's thread because Detach blocks until in-flight
                // requests release their references, and the caller may be holding the collection
                // lock.
                TaskFuncDisposeIndexers<MetadataIndexer, MetadataIndexingResult, MetadataIndexingParameters>(oldMetadataIndexers);
            });
            // Every disposal task is recorded so that Dispose can wait for it. Each task also
            // prunes finished tasks from the list when it starts.
            AddTask(metadata);

            Task data = Task.Run(() =>
            {
                TaskFuncDisposeIndexers<FileDataIndexer, FileDataIndexingResult, FileDataIndexingParameters>(oldFileDataIndexers);
            });
            AddTask(data);

            Task combined = Task.Run(() =>
            {
                TaskFuncDisposeIndexers<CombinedIndexer, CombinedIndexingResult, CombinedIndexingParameters>(oldCombinedIndexers);
            });
            AddTask(combined);
        }

        /// <summary>
        /// When object changes in repository, we create an indexing event to be send to repository.
        /// </summary>
        private void RepositoryObjectsChanged(object sender, ObjectEventArgs args)
        {
            // Forwards a repository change to every indexer of the changed connection in all three
            // dictionaries. After Dispose has nulled the dictionaries, a late event is ignored by
            // the null check in the helper.
            HandleObjectsChangedEvent<MetadataIndexer, MetadataIndexingResult, MetadataIndexingParameters>(args, MetadataIndexers);
            HandleObjectsChangedEvent<FileDataIndexer, FileDataIndexingResult, FileDataIndexingParameters>(args, FileDataIndexers);
            HandleObjectsChangedEvent<CombinedIndexer, CombinedIndexingResult, CombinedIndexingParameters>(args, CombinedIndexers);
        }
        
        /// <summary>
        /// Builds the crawler for one index. When the connector supports custom crawling, its delta
        /// and full crawlers are used, created as the background user. Otherwise a built-in Crawler
        /// does full crawls. Any exception is reported against the connection and turned into a
        /// null return, which callers treat as 'skip this indexer'.
        /// </summary>
        private RepositoryCrawler CreateCrawler(CacheableConnection connection, IndexName indexName,
            RemoteRef<FolderCrawlerOptions> folderCrawlerOptionsHandle,
            MappedRepositoryConnectorDeclaration mappedDeclaration, ErrorReportingLevel errorReportingLevel,
            CyviRel.Extensibility.Applications.IApplicationContext appContext, bool minimizeObjectDiscoveryWork)
        {
            try
            {
                // Another check for crawling enabled ... so that if any code calls this without checking,
                // the crawler is not created so that indexing process doesn't continue either
                if (connection.HasCustomCrawlingSupported &&
                    connection.IsCrawlingAllowed(indexName.RepositoryConnectionId) == false)
                {
                    // For custom crawling connectors, a refusal to crawl this repository yields
                    // null without reporting an error.
                    return null;
                }

                RemoteRef<RepositoryConnectorDeclaration> declaration = connection.Declaration.Wrap();

                IDeltaCrawler deltaCrawler = null;
                // Creation failures are rethrown with the repository's display name and then
                // caught by the outer handler, so they are reported there rather than propagated.
                if (connection.HasCustomCrawlingSupported)
                {
                    // not available for all -> call withUserConfiguration
                    AuthenticationHelperResult<IDeltaCrawler> result;
                    try
                    {
                        // OnError.Throw makes authentication failures raise an exception here,
                        // instead of returning a result without a crawler.
                        result = AuthenticationHelper.ForBackgroundUser(indexName.RepositoryConnectionId, connection, host, OnError.Throw,
                            userConfiguration => connection.CreateDeltaCrawler(userConfiguration));
                    }
                    catch (Exception e)
                    {
                        throw new ApplicationException(string.Format(ErrorStrings.CreatingDeltaCrawlerFailed,
                            declaration.Target.DisplayName), e);
                    }

                    deltaCrawler = result.Result;
                }

                IFullCrawler fullCrawler = null;
                if (connection.HasCustomCrawlingSupported)
                {
                    // not available for all -> call withUserConfiguration
                    AuthenticationHelperResult<IFullCrawler> result;
                    try
                    {
                        result = AuthenticationHelper.ForBackgroundUser(indexName.RepositoryConnectionId, connection, host, OnError.Throw,
                            userConfiguration => connection.CreateFullCrawler(userConfiguration));
                    }
                    catch (Exception e)
                    {
                        throw new ApplicationException(string.Format(ErrorStrings.CreatingFullCrawlerFailed,
                            declaration.Target.DisplayName), e);
                    }

                    fullCrawler = result.Result;
                }

                var connectionInfo = connection.GetConnectionInfo();

                // NOTE: Unlike the others, this does not take a handle to provide user configuration with RepositorySessionInformation 
                // (does not have custom crawling support), instead the host will provide (and it called within authentication helper anyway)
                if (fullCrawler == null)
                {
                    // Also used when the custom full crawler creation returned null, so a
                    // RepositoryCrawler always has a full crawler.
                    fullCrawler = new Crawler(indexName.RepositoryConnectionId, connectionInfo, appContext, 
                        host, errorReportingLevel, 
                        folderCrawlerOptionsHandle, minimizeObjectDiscoveryWork);
                }

                var debugOptionsDeclaration = declaration.Target.DebugOptions.Wrap();

                // The constructor with a delta crawler is chosen only when the connector supplied
                // one.
                if (deltaCrawler != null)
                {
                    return new RepositoryCrawler(connectionInfo, mappedDeclaration, indexName.RepositoryConnectionId,
                        deltaCrawler, fullCrawler, folderCrawlerOptionsHandle, debugOptionsDeclaration);
                }
                else
                {
                    // don't provide the delta crawler to host so that it is still available later on and may support external event management if full crawl fails for something
                    return new RepositoryCrawler(connectionInfo, mappedDeclaration, indexName.RepositoryConnectionId,
                        fullCrawler, folderCrawlerOptionsHandle, debugOptionsDeclaration);
                }
            }
            catch (Exception e)
            {
                // The error is reported per connection and creation continues with the next index
                // or partition.
                host.ApplicationHost.ErrorReporter.ReportError(
                    host.GetConnectionFullNameAndId(indexName.RepositoryConnectionId), e);
            }

            return null;
        }

        /// <summary>
        /// Passes the change event to each matching indexer while holding a reference on its
        /// handle, so a concurrent disposal waits until the call finishes. Walking a
        /// ConcurrentDictionary does not block writers, so entries added or removed during the walk
        /// may or may not be visited.
        /// </summary>
        private static void HandleObjectsChangedEvent<TIndexer, TResultObject, TAdditionalParameters>(
            ObjectEventArgs eventArgs, ConcurrentDictionary<IndexerKey, IndexerHandle<TIndexer>> indexers) where TIndexer : IndexerBase<TResultObject, TAdditionalParameters> where TResultObject : IndexingResult where TAdditionalParameters : IndexerParameterBase<TAdditionalParameters>
        {
            // Guards against events that arrive after Dispose has set the dictionaries to null.
            if (indexers == null) return;

            foreach (var index in indexers)
            {
                // Matching is by the connection id in the key's index name, so every kind and
                // partition of indexer for that connection receives the event.
                if (index.Key.IndexName.RepositoryConnectionId == eventArgs.ExternalRepositoryName)
                {
                    var indexer = index.Value;
                    try
                    {
                        // A detached handle has a null Indexer and is skipped. The finally block
                        // balances the reference in every case.
                        indexer.AddRef();

                        if(indexer.Indexer != null)
                            indexer.Indexer.HandleObjectsChangedEvent(eventArgs);
                    }
                    catch(UnresponsiveConnectionException)
                    {
                        // indexer thread quit
                    }
                    catch (OperationCanceledException)
                    {
                        // indexer thread quit
                    }
                    finally
                    {
                        indexer.RemoveRefAndPulse();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the removed handles of every key whose index name belongs to the connection.
        /// Keys are collected first and removed afterwards, so removal does not happen inside the
        /// enumeration.
        /// </summary>
        private static List<IndexerHandle<T>> RemoveIndexersOfConnection<T>(string connectionId,
                ConcurrentDictionary<IndexerKey, IndexerHandle<T>> indexers) where T : class
        {
            // not thread safe
            var keys = new List<IndexerKey>();
            // Auxiliary keys are matched the same way, through the connection id of their
            // auxiliary index name.
            foreach (var indexer in indexers)
                if (indexer.Key.IndexName.RepositoryConnectionId == connectionId)
                    keys.Add(indexer.Key);

            return RemoveIndexers(keys, indexers);
        }

        /// <summary>
        /// The returned list has one element per requested key. If another thread removed a key
        /// first, TryRemove yields null and that null is kept. DisposeIndexer ignores nulls, so the
        /// list can be disposed as a whole.
        /// </summary>
        private static List<IndexerHandle<T>> RemoveIndexers<T>(List<IndexerKey> indexersToRemove,
            ConcurrentDictionary<IndexerKey, IndexerHandle<T>> indexers) where T : class
        {
            var removedIndexers = new List<IndexerHandle<T>>();

            foreach (var key in indexersToRemove)
            {
                IndexerHandle<T> temp = null;
                // The return value is not checked. A missing key just contributes null.
                indexers.TryRemove(key, out temp);
                removedIndexers.Add(temp);
            }

            return removedIndexers;
        }

        /// <summary>
        /// Adds each new key and handle. A key already present, for example two auxiliary settings
        /// with the same IndexerId on one connection, makes TryAdd fail and throws. A null list
        /// adds nothing, which is how Dispose clears connections.
        /// </summary>
        private static void AppendIndexersByConnection<T>(string connectionId, List<Tuple<IndexerKey, IndexerHandle<T>>> newIndexers,
            ConcurrentDictionary<IndexerKey, IndexerHandle<T>> indexers) where T : class
        {
            if (newIndexers == null) return;

            foreach (var index in newIndexers)
            {
                // Entries added before a failing one remain in the dictionary when the exception
                // propagates.
                if (indexers.TryAdd(index.Item1, index.Item2) == false)
                    throw new ApplicationException(); // newly created collection -> adding of indexer cannot fail
            }
        }

        /// <summary>
        /// Must be called in own thread!
        /// </summary>
        private static void DisposeIndexers<TIndexer, TResultObject, TAdditionalParameters>(List<IndexerHandle<TIndexer>> indexersToDispose) where TIndexer : IndexerBase<TResultObject, TAdditionalParameters> where TResultObject : IndexingResult where TAdditionalParameters : IndexerParameterBase<TAdditionalParameters>
        {
            // Disposes sequentially. Each Detach can block until that indexer's in-flight calls
            // finish, so one busy indexer delays the rest of the list.
            foreach (var indexer in indexersToDispose)
            {
                DisposeIndexer<TIndexer, TResultObject, TAdditionalParameters>(indexer);
            }
        }

        /// <summary>
        /// Cancels and disposes indexer.
        /// </summary>
        /// <param name="indexerToDispose">Can be null.</param>
        private static void DisposeIndexer<TIndexer, TResultObject, TAdditionalParameters>(IndexerHandle<TIndexer> indexerToDispose) where TIndexer : IndexerBase<TResultObject, TAdditionalParameters> where TResultObject : IndexingResult where TAdditionalParameters : IndexerParameterBase<TAdditionalParameters>
        {
            // Null entries come from RemoveIndexers when a key was already gone, and they are
            // skipped.
            if (indexerToDispose == null) return;

            // Cancelling before Detach means Detach waits only for calls that still hold a
            // reference. The request methods above catch OperationCanceledException and report the
            // data as unavailable in that case.
            indexerToDispose.Indexer.CancelIndexing();
            indexerToDispose.Detach().Dispose();
        }
        
        /// <summary>
        /// Treats null lists as empty, so Dispose can pass nulls for the new indexer lists and get
        /// false.
        /// </summary>
        private static bool AnyNotEmpty(params IList[] collections)
        {
            foreach (var collection in collections)
            {
                if (collection != null && collection.Count > 0) return true;
            }

            return false;
        }

        /// <summary>
        /// Called from rebuilds and Dispose while collectionsEnumerationLock is held. Only
        /// taskListLock is taken here.
        /// </summary>
        private void AddTask(Task t)
        {
            lock (taskListLock)
                AsyncTasks.Add(t);
        }

        /// <summary>
        /// Run at the start of each disposal task so that the task list does not grow with every
        /// rebuild.
        /// </summary>
        private void RemoveCompletedTasks()
        {
            lock (taskListLock)
            {
                AsyncTasks.RemoveAll(t => t.IsCompleted);
            }
        }

        /// <summary>
        /// Takes a snapshot under the lock and waits outside it. Disposal tasks call
        /// RemoveCompletedTasks, which needs taskListLock, so waiting while holding it would block
        /// those tasks forever.
        /// </summary>
        private void WaitForAllTasks()
        {
            Task[] allTasks = null;
            lock (taskListLock)
                allTasks = AsyncTasks.ToArray(); // copy tasks list

            // Task.WaitAll rethrows failures of the awaited tasks as an AggregateException. An
            // empty snapshot returns at once.
            Task.WaitAll(allTasks); // don't wait when lock is in use!
        }

        /// <summary>
        /// Runs on a pool thread. It prunes finished tasks and then blocks in DisposeIndexers until
        /// each old indexer is released and disposed.
        /// </summary>
        private void TaskFuncDisposeIndexers<TIndexer, TResultObject, TAdditionalParameters>(List<IndexerHandle<TIndexer>> indexersToDispose) where TIndexer : IndexerBase<TResultObject, TAdditionalParameters> where TResultObject : IndexingResult where TAdditionalParameters : IndexerParameterBase<TAdditionalParameters>
        {
            RemoveCompletedTasks();

            DisposeIndexers<TIndexer, TResultObject, TAdditionalParameters>(indexersToDispose);
        }

        /// <summary>
        /// Clears every connection's indexers, waits for all disposal tasks and then drops the
        /// dictionaries. The flag makes repeated calls do nothing. Afterwards the request methods
        /// would look up null dictionaries, so the collection must not be used once disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // Set before any teardown, so a second call that arrives while the first is still
                // waiting returns immediately.
                disposed = true;

                if (disposing)
                {
                    lock (collectionsEnumerationLock)
                    {
                        // remove all connections
                        var uniqueIndexers = new HashSet<IndexerKey>();
                        // Keys from all three dictionaries are pooled so that every connection is
                        // cleared, even one that only has a file data or combined indexer.
                        foreach (var k in MetadataIndexers.Keys) uniqueIndexers.Add(k);
                        foreach (var k in FileDataIndexers.Keys) uniqueIndexers.Add(k);
                        foreach (var k in CombinedIndexers.Keys) uniqueIndexers.Add(k);

                        // Passing null lists removes the connection's entries, unsubscribes its
                        // change events and queues disposal. Each connection id is processed once
                        // thanks to Distinct.
                        foreach (var connectionId in uniqueIndexers.Select(k => k.IndexName.RepositoryConnectionId).Distinct())
                        {
                            UpdateAndDisposeIndexersOfConnection(connectionId, null, null, null);
                        }
                    }
                }

                // must wait until all indexers have been disposed, no matter if dispose was from finalizer or normally
                WaitForAllTasks();
                AsyncTasks.Clear();

                // The dictionaries are nulled only after every disposal task has finished, because
                // those tasks work on handles that have already been removed from them.
                MetadataIndexers = null;
                FileDataIndexers = null;
                CombinedIndexers = null;
            }
        }
        /// <summary>
        /// Public entry point that performs the full teardown through Dispose(true).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
    }
}
