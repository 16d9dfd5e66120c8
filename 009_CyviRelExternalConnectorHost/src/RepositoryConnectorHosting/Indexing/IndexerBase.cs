using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Threading.Tasks;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.ExternalConnectorHost.Json;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions;
using CyviRel.ExternalConnectorHost.Utilities;
using CyviRel.Common.Types;
using CyviRel.Extensibility.ExternalRepositories;
using ExternalQuickIndexingObject = CyviRel.Common.Types.ExternalQuickIndexingObject;
using ExternalRepositoriesHelpers = CyviRel.Extensibility.Hosting.ExternalRepositories.Latest;
using IndexingObject = CyviRel.Common.Types.ObjVer;
using IndexingVersion = CyviRel.Common.Types.ObjVerVersion;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
	/// <summary>
	/// Base class for indexing implementations
	/// </summary>
	/// <typeparam name="TResultObject">Type of the indexer result object</typeparam>
	/// <typeparam name="TAdditionalParameters">Type of additional parameters used by the result conversion</typeparam>
	public abstract class IndexerBase<TResultObject, TAdditionalParameters>
        : IDisposable
        where TResultObject : IndexingResult
        where TAdditionalParameters : IndexerParameterBase<TAdditionalParameters>
    {
        /// <summary>
        /// Constant for results without data
        /// </summary>
        private static readonly ConversionResults NoResults = new ConversionResults();

        // private fields
        private IndexerIdentity identity;
        private HighResolutionTimestampSource timestampSource;

        /// <summary>
        /// Lock for <see cref="timestampSource"/>.
        /// </summary>
        private object timestampLock = new object();

        private CancellationTokenSource cancelToken = new CancellationTokenSource();
        private CancellationToken stopToken;

        private volatile Task<CrawlingResults> crawlerTask;
        private IndexingRequest expectedRequest;
        private bool disposed;

        /// <summary>
        /// Lock for all access to mutable members of <see cref="updateQuickly"/> and <see cref="removeQuickly"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// In order to avoid deadlocks, all code that needs both <see cref="indexingLock"/> and <see cref="quickIndexLock"/>
        /// must acquire them in the same order to avoid deadlocks. <see cref="indexingLock"/> must be
        /// acquired before <see cref="quickIndexLock"/>. Do not forget about struct members like iterators.
        /// </para>
        /// </remarks>
        private object quickIndexLock = new object();
        private Dictionary<ObjectIdentity, QuickUpdateCapture> updateQuickly = new Dictionary<ObjectIdentity, QuickUpdateCapture>(ObjectIdentity.EqualityComparer);
        private Dictionary<ObjectIdentity, QuickUpdateCapture> removeQuickly = new Dictionary<ObjectIdentity, QuickUpdateCapture>(ObjectIdentity.EqualityComparer);

        /// <summary>
        /// Lock for all access to all the mutable members of the indexing process, e.g. <see cref="crawlerTask"/> and <see cref="expectedRequest"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// In order to avoid deadlocks, all code that needs both <see cref="indexingLock"/> and <see cref="quickIndexLock"/>
        /// must acquire them in the same order to avoid deadlocks. <see cref="indexingLock"/> must be
        /// acquired before <see cref="quickIndexLock"/>. All code paths that access either variable group
        /// starts from a <see cref="indexingLock"/>-based path and then continue to quick index based paths.
        /// </para>
        /// </remarks>
        private object indexingLock = new object();

        /// <summary>
        /// Can be used to change RepositoryCrawlerOptions from an callback (in configuration dialogs).
        /// </summary>
        public RepositoryIndexerOptions RepositoryIndexerOptionsCbn { get; set; }

        /// <summary>
		/// Constructs an indexer
		/// </summary>
		/// <param name="identity">Identity of the indexer.</param>
		/// <param name="options">Parameters for the indexer</param>
        /// <param name="optionsFromRepositoryCbn">Options called from the repository-side configuration.</param>
        /// <param name="crawler">The state machine used to crawl the external repository.</param>
        /// <param name="host">Object handling the communication with the external repository.</param>
		protected IndexerBase(IndexerIdentity identity, IndexerOptions options, SearchIndexOptions optionsFromRepositoryCbn, RepositoryCrawler crawler, RepositoryConnectorHost host)
		{
			if (crawler == null)
			{
				throw new ArgumentNullException("crawler");
			}

			this.Host = host;
            this.identity = identity;
            this.IndexerOptions = options;
            this.timestampSource = new HighResolutionTimestampSource(Host.ApplicationHost);
            this.Crawler = crawler;
            // Either the host's stop or CancelIndexing cancels the linked token.
            this.stopToken = CancellationTokenSource.CreateLinkedTokenSource(host.StopToken, cancelToken.Token).Token;

            if (optionsFromRepositoryCbn != null)
            {
                // The repository-side options are derived only when given. Otherwise the property
                // stays null, which the code that reads it tolerates through ?..
                this.RepositoryIndexerOptionsCbn = this.IndexerOptions.GetRepositoryIndexerOptions(this.IndexInfo, optionsFromRepositoryCbn);
            }
            else
            {
                this.RepositoryIndexerOptionsCbn = null;
            }
		}

        /// <summary>
        /// true, if the indexer is using the legacy configuration format; false otherwise
        /// </summary>
        public bool LegacyConfiguration => IndexerOptions.LegacyConfiguration;

        /// <summary>
        /// true, if the configuration mode does not change for repositories with external configuration UIs.
        /// </summary>
        // This must not change after the indexer is started.
        // There is no known scenario where anyone would want a different configuration mode later
        // and correct re-configuration would be very expensive.
        public bool SharedConfiguration => IndexerOptions.SharedConfiguration;

        /// <summary>
        /// The maximum number of errors in one indexing batch. -1 for unlimited errors.
        /// </summary>
        private int ErrorLimitInOneBatch => IndexerOptions.ErrorLimitInOneBatch; // -1 for unlimited errors

        /// <summary>
        /// Parameters for the previous batch
        /// </summary>
        private TAdditionalParameters PreviousParameters { get; set; }

        /// <summary>
        /// Original external repository ID as provided to this class.
        /// </summary>
        /// <remarks>
        /// Multiple connections may alias to the same external connection. If you are reacting to a
        /// configuration change, this is the connection that changed. When talking to the external repository
        /// should use the external repository's internal canonical connection ID. Typically, you should always
        /// call the external repository by identifying it by this value, which may be aliased to a canonical
        /// connection ID.
        /// </remarks>
        protected string RepositoryConnectionId => IndexInfo.ExternalRepository;

        /// <summary>
        /// The connector host that this indexer is communicating with.
        /// </summary>
        protected RepositoryConnectorHost Host { get; private set; }

        protected LoggingOptions LoggingOptions => this.IndexerOptions.LoggingOptions;

        // private properties
        private IndexInfo IndexInfo { get { return this.identity.IndexInfo; } }
        private IndexerPartition Partition { get { return this.identity.Partition; } }

        /// <summary>
        /// Parameters for the indexer
        /// </summary>
        protected IndexerOptions IndexerOptions { get; private set; }

        /// <summary>
        /// The component that handles the crawling. The state machine has been extracted from
        /// the indexer both for simplicity and to allow re-use (the vault configuration UI
        /// needs an exact copy of the crawling algorithm to find out the repository state).
        /// </summary>
        private IRepositoryCrawler Crawler { get; set; }

        /// <summary>
        /// Queries whether the indexer has objects available for the request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="threshold">The threshold.</param>
        /// <returns><see cref="uint.MaxValue"/> if objects are available, 0 otherwise</returns>
        public virtual uint HasMoreObjects(IndexingRequest request, uint threshold)
        {
            if (!IsTimestampValid(request.LastVersion))
            {
                throw new ArgumentException($"Invalid logical timestamp type: {request.LastVersion?.TimestampType}.", "request");
            }

            TestConnectionAvailability();
            // The skew adjustment runs before any comparison with the expected request, so the
            // adjusted request is what must match.
            request = AdjustForServerClockSkew(request);

            var hasObjects = false;

            lock (indexingLock)
            {
                stopToken.ThrowIfCancellationRequested();

                lock (quickIndexLock)
                {
                    // Pending quick updates count only for the operation types this request
                    // accepts.
                    var controlFlags = request.ControlFlags;
                    if (!hasObjects && controlFlags.AcceptModifications && updateQuickly.Count > 0)
                    {
                        hasObjects = true;
                    }

                    if (!hasObjects && controlFlags.AcceptDestructions && removeQuickly.Count > 0)
                    {
                        hasObjects = true;
                    }
                }

                if (!hasObjects && IsCurrentTaskValidNts(request))
                {
                    hasObjects = true;
                }
                else if (!hasObjects)
                {
                    // Resuming has to happen here so that a server request arriving after a
                    // restart can find work. Only a full restart counts as available data.
                    var resumeResult = ResumeNts(request);
                    hasObjects = resumeResult.Item1 == ResumeOutcome.Restarted;
                    request = resumeResult.Item2;
                }

                // Finally, check if the crawler has data available locally.
                if (!hasObjects && Crawler.GetDataAvailabilityForRequest(request) == IndexerDataAvailability.Available)
                {
                    hasObjects = true;
                }
            }

            return hasObjects
                ? uint.MaxValue
                : 0u;
        }

        /// <summary>
		/// Method that retrieves the next object version and properties. Expected to throw TimeoutException if the operation times out.
		/// </summary>
        /// <returns>the next object version and properties</returns>
        public IndexingResults<TResultObject> GetNextBatch(IndexingRequest request, TAdditionalParameters customParameters)
        {
            if (!IsTimestampValid(request.LastVersion))
            {
                throw new ArgumentException($"Invalid logical timestamp type: {request.LastVersion?.TimestampType}.", nameof(request));
            }

            CrawlingResults crawlingResults = null;
            var exceptionsThrown = false;
            IndexerDataAvailability dataAvailability;
            try
            {
                TestConnectionAvailability();
                request = AdjustForServerClockSkew(request);
                request = ResumeIndexing(request, customParameters);
                
                var task = crawlerTask;
                if (task == null)
                {
                    throw new InvalidOperationException("Crawler state not initialized");
                }

                // The wait honours stopToken, so stopping the indexer raises
                // OperationCanceledException here instead of blocking on the crawler.
                task.Wait(stopToken);
                crawlingResults = task.Result;
                exceptionsThrown = true;
            }
            catch (OperationCanceledException)
            {
                // A cancelled wait returns an empty Cancelled batch at the unchanged position, so
                // the server retries from the same place.
                crawlingResults = new CrawlingResults(request.LastVersion) { DataAvailability = IndexerDataAvailability.Cancelled };
            }
            catch (Exception ex)
            {
                var exceptionToThrow = new Exception(
                        string.Format(ErrorStrings.ExtRepIndexingFailed, this.RepositoryConnectionId, Host.GetVaultGuid()),
                        ex is AggregateException ? ex.InnerException.Clean() : ex.Clean());
                
                // Errors that are likely transient are returned as a Cancelled batch. Only other
                // errors are thrown to the server.
                if (ErrorHelper.IsLikelyExternallyTransientError(ex))
                {
                    crawlingResults = new CrawlingResults(request.LastVersion)
                    {
                        DataAvailability = IndexerDataAvailability.Cancelled,
                        Errors = new List<Exception> { exceptionToThrow }
                    };
                }
                else
                {
                    throw exceptionToThrow;
                }
            }

            if (this.IndexerOptions.ShouldReportError(ErrorReportingLevel.ObjectInvalid))
            {
                // At most ErrorLimitInOneBatch errors are reported individually. -1 reports all of
                // them.
                foreach (var error in ErrorLimitInOneBatch == -1
                    ? crawlingResults.Errors
                    : crawlingResults.Errors.Take(ErrorLimitInOneBatch))
                {
                    Host.ApplicationHost.ErrorReporter.ReportError(
                        this.Host.GetConnectionFullNameAndId(this.RepositoryConnectionId),
                        new ApplicationException(
                            string.Format(
                                ErrorStrings.ExtRepIndexingFailedMsg,
                                this.RepositoryConnectionId,
                                Host.GetVaultGuid(),
                                error.Message), error));
                }
            }

            // Reaching the limit adds one warning that further errors were suppressed.
            if (this.IndexerOptions.ShouldReportError(ErrorReportingLevel.ObjectInvalid) && !CanReportErrorTs(crawlingResults.Errors.Count))
            {
                Host.ApplicationHost.ErrorReporter.ReportWarning(
                    this.Host.GetConnectionFullNameAndId(this.RepositoryConnectionId),
                    string.Format(
                        ErrorStrings.TooManyErrorsInIndexing,
                        this.RepositoryConnectionId,
                        Host.GetVaultGuid()));
            }

            dataAvailability = crawlingResults.DataAvailability;
            lock (indexingLock)
            {
                // The next expected request carries the position reached by this batch. That
                // position must match what the server sends next for the prepared task to be
                // reused.
                var crawlerReportedRequest = new IndexingRequest(request, crawlingResults.TimestampAfterCrawling);
                if (!stopToken.IsCancellationRequested)
                {
                    // Available or Undefined immediately prepares the next batch in the
                    // background, so the server's next call can wait on work that is already
                    // running.
                    if (dataAvailability == IndexerDataAvailability.Available
                        || dataAvailability == IndexerDataAvailability.Undefined)
                    {
                        StartNextBatchNts(crawlerReportedRequest, customParameters);
                    }
                    else if (crawlingResults.Errors.Any() && !exceptionsThrown)
                    {
                        ResetCrawlerTaskNts(null);
                    }
                    else if (dataAvailability == IndexerDataAvailability.Cancelled && customParameters.ControlFlags.AcceptModifications)
                    {
                        var extraFlags = new IndexingRequestFlags
                        {
                            AcceptDestructions = true,
                        };

                        StartNextBatchNts(crawlerReportedRequest.OverrideControlFlags(extraFlags), customParameters.OverrideControlFlags(extraFlags));
                    }
                    else if (dataAvailability == IndexerDataAvailability.Cancelled && customParameters.ControlFlags.AcceptDestructions)
                    {
                        var extraFlags = new IndexingRequestFlags
                        {
                            AcceptModifications = true,
                        };

                        StartNextBatchNts(crawlerReportedRequest.OverrideControlFlags(extraFlags), customParameters.OverrideControlFlags(extraFlags));
                    }
                    else if (dataAvailability == IndexerDataAvailability.NoneAvailable && customParameters.ControlFlags.AcceptModifications)
                    {
                        var extraFlags = new IndexingRequestFlags
                        {
                            AcceptDestructions = true,
                        };

                        ResetCrawlerTaskNts(crawlerReportedRequest.OverrideControlFlags(extraFlags));
                    }
                    else
                    {
                        ResetCrawlerTaskNts(null);
                    }
                }
                else
                {
                    ResetCrawlerTaskNts(null);
                    dataAvailability = IndexerDataAvailability.Cancelled;
                }
            }

            return new IndexingResults<TResultObject>
            {
                Results = crawlingResults.Results,
                LastSeenVersion = crawlingResults.TimestampAfterCrawling,
                DataAvailability = dataAvailability
            };
        }

        /// <summary>
        /// Converts a quick indexing object collection into an indexing results object.
        /// </summary>
        /// <param name="indexingRequest">The request that the server issued.</param>
        /// <param name="quickIndexingObjects">The quick indexing objects.</param>
        /// <param name="customParameters">The additional indexer parameters.</param>
        /// <returns>The results.</returns>
        public IndexingResults<TResultObject> ConvertQuickIndexingObjectToIndexingResults(IndexingRequest indexingRequest, ExternalQuickIndexingObjectCollection quickIndexingObjects, TAdditionalParameters customParameters)
        {
            return ConvertQuickIndexingObjectsToIndexingResultsImpl(indexingRequest, this.Partition.Accept(quickIndexingObjects.Select(r => new KeyValuePair<ObjectIdentity, ExternalQuickIndexingObject>(r.ID.ToIdentity(false), r))).Select(kvp => kvp.Value).ToList(), customParameters);
        }

        /// <summary>
        /// Converts a quick indexing files collection into an indexing results object.
        /// </summary>
        /// <param name="indexingRequest">The request that the server issued.</param>
        /// <param name="quickIndexingObjects">The quick indexing files.</param>
        /// <param name="customParameters">The additional indexer parameters.</param>
        /// <param name="includeFullSetOfFileIDs">Set this to true, if all the versions are in the <paramref name="quickIndexingObjects"/>.</param>
        /// <returns>The results.</returns>
        public IndexingResults<TResultObject> ConvertQuickIndexingFilesToIndexingResults(IndexingRequest indexingRequest, ExternalQuickIndexingObjectCollection quickIndexingObjects, TAdditionalParameters customParameters, bool includeFullSetOfFileIDs)
		{
			return ConvertQuickIndexingObjectsToIndexingResultsImpl(indexingRequest, this.Partition.Accept(quickIndexingObjects.Select(r => new KeyValuePair<ObjectIdentity, ExternalQuickIndexingObject>(r.ID.ToIdentity(false), r))).Select(kvp => kvp.Value).ToList(), customParameters);
        }

        /// <summary>
        /// Converts a quick indexing collection into an indexing results object.
        /// </summary>
        /// <param name="indexingRequest">The request that the server issued.</param>
        /// <param name="quickIndexingObjects">Objects that have potentially been quick-indexed.</param>
        /// <param name="customParameters">The additional indexer parameters.</param>
        /// <returns>The results.</returns>
        /// <remarks>
        /// Useful if you store both files and objects in the same repository i.e. a unified index.
        /// If you do not, using the specialized overloads is faster.
        /// </remarks>
        public IndexingResults<TResultObject> ConvertQuickIndexingObjectsToCombinedIndexingResults(IndexingRequest indexingRequest, ExternalQuickIndexingObjectCollection quickIndexingObjects, TAdditionalParameters customParameters)
        {
            return ConvertQuickIndexingObjectsToIndexingResultsImpl(indexingRequest, this.Partition.Accept(quickIndexingObjects.Select(r => new KeyValuePair<ObjectIdentity, ExternalQuickIndexingObject>(r.ID.ToIdentity(false), r))).Select(kvp => kvp.Value).ToList(), customParameters);
        }

        /// <summary>
        /// React to changed objects
        /// </summary>
        /// <param name="args">Changed objects</param>
        /// <remarks>Typically should not be overridden. Derived classes using quick update are expected to call this base implementation.</remarks>
        public void HandleObjectsChangedEvent(ObjectEventArgs args)
        {
            if (!this.IndexerOptions.ReactToChangesInObjects)
            {
                return;
            }

            var updateTime = GetCurrentTimeTs();
            var hasUpdatesQuickly = false;
            var hasDeletesQuickly = false;
            var updatedObjects = new List<ExternalQuickIndexingObject>();
            var removedObjects = new List<ExternalQuickIndexingObject>();

            lock (quickIndexLock)
            {
                foreach (var entry in args.NewObjects)
                {
                    // Every entry in one event shares the same updateTime. Within a single event,
                    // TryAddObjectToCollectedList therefore picks between duplicates of an
                    // identity by SortKey, not by time.
                    TryAddObjectToCollectedList(updateQuickly, entry.CurrentObjectVersionIdentity, entry, updateTime);
                }

                foreach (var entry in args.UpdatedObjects)
                {
                    TryAddObjectToCollectedList(updateQuickly, entry.CurrentObjectVersionIdentity, entry, updateTime);
                    if (entry.HasIdentityChanged)
                    {
                        // When an object's identity changes, its old identity is queued for
                        // removal so the index entry under that identity is deleted. The new
                        // identity is queued for update just above.
                        TryAddObjectToCollectedList(removeQuickly, entry.OriginalObjectVersionIdentity, entry, updateTime);
                    }
                }

                foreach (var entry in args.RemovedObjects)
                {
                    TryAddObjectToCollectedList(removeQuickly, entry.OriginalObjectVersionIdentity, entry, updateTime);
                }

                // The intersection is copied to a list before the loop, because the loop removes
                // keys from the dictionaries being intersected.
                List<ObjectIdentity> common = removeQuickly.Keys.Intersect(updateQuickly.Keys).ToList();
                foreach (var identity in common)
                {
                    QuickUpdateCapture forRemove = removeQuickly[identity];
                    QuickUpdateCapture forUpdate = updateQuickly[identity];

                    // An identity that is pending both for update and for removal is kept only on
                    // the side with the later capture time. If a remove at t=5 follows an update
                    // at t=3, only the removal is sent. On equal times the update would win, but
                    // GetCurrentTimeTs gives each call a distinct time.
                    if (forRemove.Timestamp > forUpdate.Timestamp)
                    {
                        updateQuickly.Remove(identity);
                    }
                    else
                    {
                        removeQuickly.Remove(identity);
                    }
                }

                hasUpdatesQuickly = updateQuickly.Any();
                hasDeletesQuickly = removeQuickly.Any();
                if (hasUpdatesQuickly || hasDeletesQuickly)
                {
                    foreach (var entry in updateQuickly)
                    {
                        var objectIndexingReq = new ExternalQuickIndexingObject();
                        objectIndexingReq.ID = (ObjID)entry.Value.Capture.CurrentObjVer;
                        objectIndexingReq.Timestamp = entry.Value.Timestamp.ToFileTime();
                        updatedObjects.Add(objectIndexingReq);
                    }

                    foreach (var entry in removeQuickly)
                    {
                        var objectIndexingReq = new ExternalQuickIndexingObject();
                        objectIndexingReq.ID = (ObjID)entry.Value.Capture.OriginalObjVer;
                        objectIndexingReq.Timestamp = entry.Value.Timestamp.ToFileTime();
                        removedObjects.Add(objectIndexingReq);
                    }

                    // The queues are emptied only after their contents have been copied into the
                    // request lists. The host call and the notifications below then run outside
                    // quickIndexLock.
                    removeQuickly.Clear();
                    updateQuickly.Clear();
                }
            }

            if (updatedObjects.Count > 0 || removedObjects.Count > 0)
            {
                // This is called outside quickIndexLock, so a host callback that re-enters this
                // indexer cannot deadlock on the lock held here.
                this.Host.QuickIndexModifications(updatedObjects, removedObjects);
            }

            if (hasUpdatesQuickly)
            {
                Host.NotifyIndexers(this.IndexInfo, IndexerEventType.HasObjects);
            }

            if (hasDeletesQuickly)
            {
                Host.NotifyIndexers(this.IndexInfo, IndexerEventType.HasObjectDeletions);
            }
        }

        /// <summary>
        /// Stops indexing
        /// </summary>
        public void CancelIndexing()
        {
            cancelToken.Cancel();
        }

        /// <summary>
        /// Verifies the integrity of a batch. A batch that fails verification is traced.
        /// </summary>
        /// <param name="results">Results of the method</param>
        /// <returns>true for valid batch, false for invalid one</returns>
        protected virtual bool VerifyBatch(CrawlingResults results)
        {
            return true;
        }

        /// <summary>
        /// Class representing the results of the crawling process.
        /// </summary>
        protected class CrawlingResults
        {
            internal CrawlingResults(LogicalTimestamp timestampAfterCrawling)
            {
                if (timestampAfterCrawling == null)
                {
                    throw new ArgumentNullException();
                }

                Results = new List<TResultObject>();
                Errors = new List<Exception>();
                TimestampAfterCrawling = timestampAfterCrawling;
                DataAvailability = IndexerDataAvailability.Undefined;
            }

            internal IReadOnlyList<TResultObject> Results { get; set; }
            internal IReadOnlyList<Exception> Errors { get; set; }
            internal LogicalTimestamp TimestampAfterCrawling { get; private set; }
            internal IndexerDataAvailability DataAvailability { get; set; }

            /// <summary>
            /// Merges the results from another object.
            /// </summary>
            /// <param name="resultsToMerge"></param>
            internal void MergeFrom(CrawlingResults resultsToMerge)
            {
                // Merged results must not move the timestamp backwards. A baseline timestamp has
                // no meaningful CreatedAtUtc, so it can merge with anything. Any other timestamp
                // newer than the incoming one raises an error.
                if (!TimestampAfterCrawling.IsBaseline(LogicalTimestampType.StringBasic) &&
                    TimestampAfterCrawling.Value.String.CreatedAtUtc > resultsToMerge.TimestampAfterCrawling.Value.String.CreatedAtUtc)
                {
                    throw new ArgumentException();
                }

                var errors = new List<Exception>();
                errors.AddRange(Errors);
                errors.AddRange(resultsToMerge.Errors);
                Errors = errors;

                // After a merge, the timestamp and availability are always those of the later
                // results. This is why quick-update results are merged before crawler results in
                // StartNextBatchNts.
                TimestampAfterCrawling = resultsToMerge.TimestampAfterCrawling;
                DataAvailability = resultsToMerge.DataAvailability;

                // Simple case that optimises for the most common cases
                if (!Results.Any())
                {
                    Results = resultsToMerge.Results;
                    return;
                }

                // First, unify the results. Keep the result with the largest sort key and remove duplicates.
                var uniqueCheck = CreateIndexMapping(resultsToMerge.Results);
                var uniqueResults = new List<TResultObject>();
                foreach (var result in Results)
                {
                    var mergedIndex = 0;
                    if (uniqueCheck.TryGetValue(result.ObjectIdentity, out mergedIndex))
                    {
                        // For a duplicate identity, the existing result is kept only when its
                        // SortKey is strictly greater. It is then removed from the mapping, so the
                        // incoming copy is skipped in the second loop. On a tie, the incoming
                        // result is kept.
                        if (resultsToMerge.Results[mergedIndex].ObjectIdentity.SortKey < result.ObjectIdentity.SortKey)
                        {
                            uniqueResults.Add(result);
                            uniqueCheck.Remove(result.ObjectIdentity);
                        }
                    }
                    else
                    {
                        uniqueResults.Add(result);
                    }
                }

                // Incoming results still in the mapping were either unmatched or won the SortKey
                // comparison. They are appended after the surviving existing results.
                foreach (var mergedResult in resultsToMerge.Results)
                {
                    if (uniqueCheck.ContainsKey(mergedResult.ObjectIdentity))
                    {
                        uniqueResults.Add(mergedResult);
                    }
                }

                // Then replace the existing results with the unified results.
                Results = uniqueResults;
            }

            /// <summary>
            /// Creates a dictionary from the object identity of each IndexedObject to its index in the input list.
            /// </summary>
            /// <param name="forMapping"></param>
            /// <returns>the dictionary mapping </returns>
            private static Dictionary<ObjectIdentity, int> CreateIndexMapping(IReadOnlyList<TResultObject> forMapping)
            {
                var result = new Dictionary<ObjectIdentity, int>(ObjectIdentity.EqualityComparer);
                for (int i = 0; i < forMapping.Count; i++)
                {
                    var entry = forMapping[i];
                    // Only the first occurrence of an identity is mapped. Later duplicates in the
                    // same list are not consulted during the merge.
                    if (!result.ContainsKey(entry.ObjectIdentity))
                    {
                        result[entry.ObjectIdentity] = i;
                    }
                }

                return result;
            }

            internal void TraceError(LoggingOptions loggingOptions, string connectionId)
            {
                TraceHelper.TraceError(loggingOptions, connectionId, "Timestamp after crawling \"{0}\"", this.TimestampAfterCrawling);
                TraceHelper.TraceError(loggingOptions, connectionId, "Data availability \"{0}\"", this.DataAvailability);
                TraceHelper.TraceError(loggingOptions, connectionId, "Results:");
                TraceHelper.Indent();
                TraceHelper.TraceErrors(loggingOptions, connectionId, this.Results.Select(r => r.ObjectIdentity));
                TraceHelper.Unindent();
                TraceHelper.TraceError(loggingOptions, connectionId, "Errors:");
                TraceHelper.Indent();
                TraceHelper.TraceErrors(loggingOptions, connectionId, this.Errors);
                TraceHelper.Unindent();
            }

            public bool EnsureUniqueResults(string repositoryConnectionId, LoggingOptions loggingOptions, RepositoryConnectorHost host)
            {
                int sizeBeforeFiltering = this.Results.Count;
                this.Results = IndexingHelper.EnsureUniqueResults(this.Results, repositoryConnectionId, loggingOptions, host);
                return this.Results.Count == sizeBeforeFiltering;
            }
        }

        /// <summary>
        /// Mappable container class for metadata structures and the structures that may be modified.
        /// </summary>
        protected class ConversionResults
        {
            /// <summary>
            /// The results from the conversion.
            /// </summary>
            public IReadOnlyList<TResultObject> Results => this.results;
            /// <summary>
            /// The typed output structures (aliases of the structures of the non-typed index).
            /// </summary>
            public IReadOnlyList<TResultObject> ModifiedObjects => this.modifiedObjects;

            /// <summary>
            /// Instance constructor (initializes everything to an empty collection).
            /// </summary>
            public ConversionResults() : this(new List<TResultObject>(), new List<TResultObject>())
            { 
            }
            /// <summary>
            /// Instance constructor
            /// </summary>
            /// <param name="results"></param>
            /// <param name="modifiedObjects"></param>
            public ConversionResults(List<TResultObject> results, List<TResultObject> modifiedObjects)
            {
                this.results = results;
                this.modifiedObjects = modifiedObjects;
            }

            private List<TResultObject> results;
            private List<TResultObject> modifiedObjects;

            /// <summary>
            /// Adds the conversionResults to this object.
            /// </summary>
            /// <param name="conversionResults"></param>
            public void Add(ConversionResults conversionResults)
            {
                this.results.AddRange(conversionResults.Results);
                this.modifiedObjects.AddRange(conversionResults.ModifiedObjects);
            }
        }

        /// <summary>
        /// Capture of a <see cref="ConnectorCallResult"/> in a locked time.
        /// </summary>
        private class QuickUpdateCapture
        {
            /// <summary>
            /// Instance constructor
            /// </summary>
            /// <param name="capture">The capture.</param>
            /// <param name="timestamp">The time it was captured.</param>
            public QuickUpdateCapture(ConnectorCallResult capture, DateTime timestamp)
            {
                this.Capture = capture;
                this.Timestamp = timestamp;
            }

            /// <summary>
            /// The original capture.
            /// </summary>
            public ConnectorCallResult Capture { get; private set; }
            /// <summary>
            /// The time it was captured.
            /// </summary>
            public DateTime Timestamp { get; private set; }
        }

        /// <summary>
        /// A structure for the output of <see cref="CaptureForQuickIndexingNts"/>.
        /// </summary>
        private class QuickUpdateResult
        {
            /// <summary>
            /// The time after the objects were captured.
            /// </summary>
            public LogicalTimestamp TimestampAfterCapture { get; set; }
            /// <summary>
            /// Any captured objects.
            /// </summary>
            public IReadOnlyList<ConnectorCallResult> CapturedObjects { get; set; }
            /// <summary>
            /// Gets a value indicating whether there were any objects captured.
            /// </summary>
            /// <returns>true if there were any objects.</returns>
            public bool Any()
            {
                return this.CapturedObjects.Any();
            }
        }

		/// <summary>
		/// Handles conversion from result type to an indexer result object.
		/// </summary>
		/// <param name="foundObjects"></param>
		/// <param name="data"></param>
		/// <param name="afterBatch"></param>
		/// <param name="customParameters"></param>
		/// <param name="errorCollector"></param>
		/// <param name="onError"></param>
		/// <returns>the converted indexing result objects</returns>
		protected abstract List<TResultObject> ConvertToIndexerResults(IReadOnlyList<ObjectVersionIdentity> foundObjects, IReadOnlyList<ObjectVersionData> data, LogicalTimestamp afterBatch, TAdditionalParameters customParameters, IndexingErrors errorCollector, ErrorHelper.OnError onError);

        /// <summary>
        /// How do I convert a removed object to an indexer result?
        /// </summary>
        /// <param name="indexingRequest">The request from the server.</param>
        /// <param name="removedObjects">Removed objects.</param>
        /// <param name="afterBatch">The timestamp after the batch.</param>
        /// <param name="customParameters">Additional parameters.</param>
        /// <param name="errorCollector">Place where I can write errors.</param>
        /// <returns>Converted removed objects.</returns>
        protected abstract List<TResultObject> ConvertToRemovedIndexerResults(IndexingRequest indexingRequest, IReadOnlyList<ConnectorCallResult> removedObjects, LogicalTimestamp afterBatch, TAdditionalParameters customParameters, IndexingErrors errorCollector);

		/// <summary>
		/// Retrieves the object id from a result
		/// </summary>
		/// <param name="result">Result object</param>
		/// <returns>The object id</returns>
		protected abstract ObjID GetObjId(TResultObject result);

        /// <summary>
        /// Queries objects for data when the data is available and is not available otherwise.
        /// </summary>
        /// <param name="foundObjects">Input objects.</param>
        /// <param name="data">Additional input data.</param>
        /// <param name="requiredPart">Request flags</param>
        /// <param name="onError">How do I report errors?</param>
        /// <returns>A list of request results containing object metadata and eventually errors as well.</returns>
        protected IEnumerable<MappedObjectInfoAndProperties> GetObjectDataForConversion(IReadOnlyList<ObjectVersionIdentity> foundObjects, IReadOnlyList<ObjectVersionData> data, ObjectDataRequestFlags requiredPart, ErrorHelper.OnError onError)
        {
            var requestInfo = new ObjectDataRequestFlags();

            var requestPart = RequestPartUsage.Desired;
            if (!this.IndexerOptions.ExpectIndexingInfo)
            {
                requestPart = RequestPartUsage.Forbidden;
            }

            // First, for the calls that we already have the data for, map the data using the data method to save time.
            var forAvailableObjects = this.Host.MapObjectDataFromSingleProvider(CallContext.Background, this.RepositoryConnectionId,
                                                                                data, requiredPart, requestPart,
                                                                                onError: ErrorHelper.OnError.Continue);
            // Data errors are kept as final answers, so those objects are not asked for again.
            // Objects that failed with other errors fall through to the provider.
            var mappedObjectDataByIdentity = forAvailableObjects
                                                    .Where(response => response.Successful || response.Error.Type == ErrorType.Data)
                                                    .ToDictionary(response => response.RequestedIdentity, response => response);

            // Then, (preferably) give the rest of the objects to the data provider for the properties.
            var stillUnfulfilled = foundObjects
                                                    .Where(found => !mappedObjectDataByIdentity.ContainsKey(found))
                                                    .ToList();
            var resultResponses = this.Host.GetObjectDataFromSingleProviderIfAvailable(CallContext.Background, this.RepositoryConnectionId, stillUnfulfilled,
                                                                                       requiredPart, requestInfo, requestPart,
                                                                                       onError)
                                                    .ToList();

            // Finally, combine all the results obtained so far.
            return mappedObjectDataByIdentity.Values.Concat(resultResponses);
        }
            
        // Resumes or restarts the indexing process.
        private IndexingRequest ResumeIndexing(IndexingRequest request, TAdditionalParameters customParameters)
        {
            lock (indexingLock)
            {
                stopToken.ThrowIfCancellationRequested();

                IndexingRequest result;
                switch (request.LastVersion.TimestampType)
                {
                    case LogicalTimestampType.None:
                        result = StartNts(request);
                        break;

                    case LogicalTimestampType.String:
                    case LogicalTimestampType.StringBasic:
                        var resumeResult = ResumeNts(request);
                        result = resumeResult.Item2;
                        break;

                    default:
                        throw new ArgumentException("Unkown format " + request.LastVersion.TimestampType + ".");
                }

                if (this.crawlerTask == null)
                {
                   StartNextBatchNts(result, customParameters);
                }

                return result;
            }
        }

        private enum ResumeOutcome
        {
            Resumed,
            CrawlerPositionReset,
            Restarted
        }

        // Resumes the indexing process if possible when <see cref="indexingLock"/> is held.
        private Tuple<ResumeOutcome, IndexingRequest> ResumeNts(IndexingRequest request)
        {
            stopToken.ThrowIfCancellationRequested();

            var lastSeenPosition = request.LastVersion;
            // A baseline StringBasic timestamp always leads to a full restart. Integer timestamps
            // are rejected outright because they cannot carry a serialized crawler position.
            if (!lastSeenPosition.IsBaseline(LogicalTimestampType.StringBasic))
            {
                if (lastSeenPosition.TimestampType == LogicalTimestampType.Integer)
                {
                    throw new ArgumentException(ErrorStrings.InvalidIndexingRequest, nameof(request));
                }

                if (!IsCurrentTaskValidNts(request))
                {
                    // The server echoes back the JSON IndexingState that GetLogicalTimestampNts
                    // wrote. Its crawler position is the only resume point.
                    var state = JsonUtilities.FromJson<IndexingState>(lastSeenPosition.GetTimestampAsString());
                    if (IsCompatible(state))
                    {
                        // This is the path that is followed when the indexing restarts without data reset,
                        // like when the indexer is forced off and restarted without changes to configuration.
                        // This is just an optimization for incremental crawling. Let's see if the active position
                        // is still valid
                        if (this.ResetCrawlerTaskNts(request))
                        {
                            return Tuple.Create(ResumeOutcome.Resumed, request);
                        }

                        // Not really resumed -- the crawl positions were incompatible. However, we can still just
                        // adjust the crawler position (the lucky case) and leave possibly existing results in the
                        // crawler position.
                        if (Crawler.MoveToPosition(state.CrawlerPosition))
                        {
                            return Tuple.Create(ResumeOutcome.CrawlerPositionReset, request);
                        }
                    }
                }
                else
                {
                    return Tuple.Create(ResumeOutcome.Resumed, request);
                }
            }

            // Just restart everything.
            var result = StartNts(request);
            return Tuple.Create(ResumeOutcome.Restarted, result);
        }

        // Starts the indexing process when <see cref="indexingLock"/> is held.
        // Moves the crawler to the first position and resets the crawler task.
        private IndexingRequest StartNts(IndexingRequest request)
        {
            stopToken.ThrowIfCancellationRequested();
            var initialPosition = this.Crawler.MoveToFirstPosition();
            this.ResetCrawlerTaskNts(null);
            return new IndexingRequest(request, this.GetLogicalTimestampNts(initialPosition));
        }

        // Starts the next indexing batch when <see cref="indexingLock"/> is held.
        private void StartNextBatchNts(IndexingRequest request, TAdditionalParameters customParameters)
        {
            stopToken.ThrowIfCancellationRequested();

            // One crawl sequence must use the same custom parameters throughout. Only a reset
            // through ResetCrawlerTaskNts clears the previous parameters.
            if (this.PreviousParameters != null && !this.PreviousParameters.Equals(customParameters))
            {
                throw new ArgumentException(ErrorStrings.IndexerParametersChanged);
            }

            this.PreviousParameters = customParameters;
            this.expectedRequest = request;

            /* the number of requested objects, if the crawler doesn't get exactly that many,
             * the QV will still simply take what's available and request again once it runs
             * out of prepared objects. Basically, the size of batch is solely the amount of
             * data that we are transferring, it has virtually no effect on indexing
             * performance */
            var requestedObjects = customParameters.RequestedObjects;
            var task = Task.Factory.StartNew(
                            () => CrossDomainExceptionStorage.Local.Capture(
                                () =>
                            {
                                // The starting state is NoneAvailable at the request position.
                                // Merging quick-update results and then crawler results moves the
                                // timestamp forward in that order.
                                var crawlingResults = new CrawlingResults(request.LastVersion) { DataAvailability = IndexerDataAvailability.NoneAvailable };
                                var quickUpdateResults = GetResultsFromQuickIndexing(request, customParameters);
                                if (quickUpdateResults != null)
                                {
                                    crawlingResults.MergeFrom(quickUpdateResults);
                                }

                                CrawlingResults resultsFromCrawler = null;
                                // The crawler fills only the room the quick updates left. With 100
                                // requested and 30 quick results, the crawler is asked for 70.
                                if (crawlingResults.Results.Count < requestedObjects)
                                {
                                    resultsFromCrawler = GetResultsFromCrawler(request, (requestedObjects - (uint)crawlingResults.Results.Count), customParameters);
                                    if (resultsFromCrawler != null)
                                    {
                                        crawlingResults.MergeFrom(resultsFromCrawler);
                                    }
                                }

                                if (!VerifyBatch(crawlingResults))
                                {
                                    this.TraceFailedBatch(quickUpdateResults, resultsFromCrawler);
                                }

                                return crawlingResults;
                            }),
                            stopToken);

            crawlerTask = task;
        }

        // Traces a batch that failed verification.
        private void TraceFailedBatch(CrawlingResults quickUpdateResults, CrawlingResults resultsFromCrawler)
        {
            TraceHelper.TraceError(LoggingOptions, this.RepositoryConnectionId, "Indexing batch failed verification when indexing in \"{0}\" mode.", this.IndexInfo.IndexedDataType);
            TraceHelper.Indent();
            if (quickUpdateResults != null)
            {
                TraceHelper.TraceError(LoggingOptions, this.RepositoryConnectionId, "Results from the quick update in the batch were:");
                TraceHelper.Indent();
                quickUpdateResults.TraceError(LoggingOptions, this.RepositoryConnectionId);
                TraceHelper.Unindent();
            }

            if (resultsFromCrawler != null)
            {
                TraceHelper.TraceError(LoggingOptions, this.RepositoryConnectionId, "Results from the crawler in the batch were:");
                TraceHelper.Indent();
                resultsFromCrawler.TraceError(LoggingOptions, this.RepositoryConnectionId);
                TraceHelper.Unindent();
            }

            TraceHelper.Unindent();
        }

        /// <summary>
        /// Returns a number of results from the quick index log which were found in the external repository.
        /// </summary>
		/// <param name="request"></param>
		/// <param name="customParameters"></param>
		/// <returns>the results</returns>
        private CrawlingResults GetResultsFromQuickIndexing(
            IndexingRequest request,
            TAdditionalParameters customParameters)
        {
            // RequestedObjects is a uint. Values above int.MaxValue are clamped so that the cast
            // and the later subtraction stay non-negative.
            var requestedObjects = (int)(customParameters.RequestedObjects > int.MaxValue ? int.MaxValue : customParameters.RequestedObjects);
            var timestampAfterCrawling = request.LastVersion;
            QuickUpdateResult quickUpdatedObjects = null;
            QuickUpdateResult quickDeletedObjects = null;
            lock (indexingLock)
            {
                // indexingLock is taken before quickIndexLock, matching the documented lock order.
                lock (quickIndexLock)
                {
                    // Quick-update entries are drained only for the current task's request. A
                    // stale task leaves them queued for the next valid batch.
                    if (IsCurrentTaskValidNts(request))
                    {
                        if (customParameters.ControlFlags.AcceptModifications)
                        {
                            quickUpdatedObjects = CaptureForQuickIndexingNts(requestedObjects, updateQuickly);
                            if (quickUpdatedObjects != null)
                            {
                                requestedObjects -= quickUpdatedObjects.CapturedObjects.Count;
                                timestampAfterCrawling = quickUpdatedObjects.TimestampAfterCapture;
                            }
                        }

                        if (customParameters.ControlFlags.AcceptDestructions)
                        {
                            // Deletions get only the budget left after modifications. With 100
                            // requested and 60 updates captured, at most 40 removals follow.
                            quickDeletedObjects = CaptureForQuickIndexingNts(requestedObjects, removeQuickly);
                            if (quickDeletedObjects != null)
                            {
                                timestampAfterCrawling = quickDeletedObjects.TimestampAfterCapture;
                            }
                        }
                    }
                }
            }

            IndexerDataAvailability dataAvailability;
            var foundObjects = new List<TResultObject>();
            var errorCollector = new IndexingErrors(this.ErrorLimitInOneBatch, this.IndexerOptions.ErrorReportingLevel);

            // now use the copied over lists and the connectors to acquire object versions (in batch) and properties (one by one)
            try
            {
                if (quickUpdatedObjects != null && quickUpdatedObjects.Any())
                {
                    foundObjects.AddRange(
                        ConvertToIndexerResults(
                            this.Partition.Accept(quickUpdatedObjects.CapturedObjects.Select(r => r.CurrentObjectVersionIdentity)).ToList(),
                            new List<ObjectVersionData>(),
                            quickUpdatedObjects.TimestampAfterCapture,
                            customParameters,
                            errorCollector,
                            ErrorHelper.OnError.Continue));
                }

                if (quickDeletedObjects != null && quickDeletedObjects.Any())
                {
                    foundObjects.AddRange(
                        ConvertToRemovedIndexerResults(
                            request,
                            this.Partition.Accept(quickDeletedObjects.CapturedObjects).ToList(),
                            quickDeletedObjects.TimestampAfterCapture, customParameters, errorCollector));
                }

                if (foundObjects.Any())
                {
                    dataAvailability = IndexerDataAvailability.Available;
                }
                else if (errorCollector.Any())
                {
                    dataAvailability = IndexerDataAvailability.Cancelled;
                }
                else
                {
                    dataAvailability = IndexerDataAvailability.NoneAvailable;
                }
            }
            catch (OperationCanceledException)
            {
                dataAvailability = IndexerDataAvailability.Cancelled;
            }
            catch (Exception ex)
            {
                errorCollector.AddError(ex.Clean());
                dataAvailability = IndexerDataAvailability.Cancelled;
            }

            if (foundObjects.Any() || errorCollector.Any())
            {
                // Found objects always mean Available. Otherwise, errors mean Cancelled. Null is
                // returned when there is neither, so the caller keeps its own NoneAvailable
                // result.
                var safeDataAvailability = foundObjects.Any()
                    ? IndexerDataAvailability.Available
                    : errorCollector.Any()
                    ? IndexerDataAvailability.Cancelled
                    : dataAvailability;
                return new CrawlingResults(timestampAfterCrawling)
                {
                    Results = foundObjects,
                    Errors = errorCollector.Errors,
                    DataAvailability = safeDataAvailability
                };
            }

            return null;
        }

        /// <summary>
        /// Captures a collection of objects from the window of objects and returns an instance of <see cref="QuickUpdateResult"/> containing
        /// the objects and a timestamp for after all of the objects.
        /// </summary>
        /// <param name="requestedObjects">How many objects can we return max.</param>
        /// <param name="quickIndexCollection">The location from which to capture the objects.</param>
        /// <returns>The results, including a timestamp.</returns>
        private QuickUpdateResult CaptureForQuickIndexingNts(int requestedObjects, Dictionary<ObjectIdentity, QuickUpdateCapture> quickIndexCollection)
        {
            if (quickIndexCollection.Count == 0)
            {
                return null;
            }

            // A crawler position is read before the capture even though only the position read
            // after the capture is returned. Each read goes through GetCurrentTimeTs, which waits
            // for a clock tick, so the timestamp after the capture is strictly later than any
            // earlier one.
            var timestampBeforeCapture = GetLogicalTimestampNts();
            List<ConnectorCallResult> quickIndexResult = new List<ConnectorCallResult>();
            // Oldest captures are taken first, so a batch of 3 from 5 pending entries drains the 3
            // earliest notifications and leaves the 2 newest for a later batch. The array is built
            // before anything is removed, because removing entries from a dictionary while
            // enumerating it would throw.
            KeyValuePair<ObjectIdentity, QuickUpdateCapture>[] forCapture = quickIndexCollection.OrderBy(o => o.Value.Timestamp).Take(requestedObjects).ToList().ToArray();
            foreach (var entry in forCapture)
            {
                quickIndexCollection.Remove(entry.Key);
                quickIndexResult.Add(entry.Value.Capture);
            }

            var timestampAfterCapture = GetLogicalTimestampNts();
            var finalResult = new QuickUpdateResult
            {
                TimestampAfterCapture = timestampAfterCapture,
                CapturedObjects = quickIndexResult
            };

            return finalResult;
        }

        /// <summary>
        /// Gets the next batch from the crawler.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="requestedObjects">Requested number of objects.</param>
        /// <param name="customParameters">custom parameters for the batch</param>
        /// <returns>The results from the crawler.</returns>
        private CrawlingResults GetResultsFromCrawler(IndexingRequest request, uint requestedObjects, TAdditionalParameters customParameters)
        {
            if (requestedObjects > int.MaxValue)
            {
                throw new ArgumentException();
            }

            var batchResult = new ConversionResults();
            var errorCollector = new IndexingErrors(ErrorLimitInOneBatch, IndexerOptions.ErrorReportingLevel);
            IndexerDataAvailability dataAvailability;
            var timestampAfterCrawling = request.LastVersion;
            // With an error limit, retries are capped at ten times the limit, so a limit of 5
            // allows 50. Without a limit, including -1 or 0, the cap is the requested object
            // count.
            var remainingAttempts = (int)(ErrorLimitInOneBatch > 0
                ? (uint)(ErrorLimitInOneBatch * 10) : requestedObjects); // If the loop must be altered, this should maybe be taken into account.
            int attempt = 0;
            bool invalidIndexer = false;
            do
            {
                dataAvailability = IndexerDataAvailability.NoneAvailable;
                bool dataFetched = false;
                try
                {
                    RepositoryCrawlerResponse crawlerResponse = new RepositoryCrawlerResponse();
                    LogicalTimestamp timestampAfterCurrentBatch = null;
                    bool hasDeltaCrawler;

                    // This block needs to be locked because of consistency - the exclusive object may be
                    // removed from the crawler while crawler results are iterated through, or similarly
                    // the crawler position may be reset with the results returned later.
                    lock (indexingLock)
                    {
                        stopToken.ThrowIfCancellationRequested();

                        if (IsCurrentTaskValidNts(request))
                        {
                            var newRequest = new IndexingRequest(request, timestampAfterCrawling);
                            // The crawler is asked for a batch only when it cannot answer locally,
                            // or when it reports data available locally. Otherwise the local
                            // availability is returned without a crawl.
                            if (!this.Crawler.TryGetDataAvailabilityLocallyForRequest(newRequest, out var localDataAvailability)
                                || localDataAvailability == IndexerDataAvailability.Available)
                            {
                                var preCrawlingType = this.Crawler.GetCrawlerType();
                                crawlerResponse = this.Crawler.GetNextBatchForRequest(newRequest, (int)(requestedObjects - batchResult.Results.Count));
                                
                                // If the behaviour of the crawler has changed, i.e. the crawler finished the initial
                                // crawling, restart indexing here. If there is no change in the crawler behavior, proceed
                                // as normal.
                                // There is no need to reset the crawler, the crawling type is already set to the new value.
                                invalidIndexer = preCrawlingType != this.Crawler.GetCrawlerType();

                                dataAvailability = crawlerResponse.MoreDataAvailable;
                            }
                            else
                            {
                                dataAvailability = localDataAvailability;
                            }

                            dataFetched = true;
                            timestampAfterCurrentBatch = GetLogicalTimestampNts();
                            hasDeltaCrawler = this.Crawler.HasDeltaCrawler();
                        }
                        else
                        {
                            // The crawler task was replaced or reset while this batch ran, so
                            // crawling stops and returns what has been collected.
                            break;
                        }                      
                    }

                    batchResult.Add(this.ConvertNewAndModifiedObjects(
                        crawlerResponse,
                        timestampAfterCurrentBatch,
                        customParameters,
                        hasDeltaCrawler,
                        errorCollector));
                    batchResult.Add(this.ConvertRemovedObjects(request, crawlerResponse, timestampAfterCurrentBatch,
                                                               customParameters, hasDeltaCrawler,
                                                               errorCollector));

                    timestampAfterCrawling = timestampAfterCurrentBatch;
                    // A successful round resets the retry counter, so the retry cap counts
                    // consecutive failures only.
                    attempt = 0;
                }
                catch (OperationCanceledException)
                {
                    dataAvailability = IndexerDataAvailability.Cancelled;
                }
                catch (Exception ex)
                {
                    // Errors after the crawler has returned data are rethrown, because a retry
                    // would ask again from a position whose results have already been consumed.
                    if (dataFetched)
                    {
                        throw;
                    }
                    errorCollector.AddError(ex.Clean());
                    dataAvailability = IndexerDataAvailability.Cancelled;

                    if (attempt < remainingAttempts)
                    {
                        lock (indexingLock)
                        {
                            if (IsCurrentTaskValidNts(request))
                            {
                                // Make sure crawling restarts and a previously modified positions isn't
                                // left there if crawling mid-position throws. Also make sure that
                                // no unnecessary re-retry are forced.
                                var newRequest = new IndexingRequest(request, timestampAfterCrawling);
                                dataAvailability = this.Crawler.GetDataAvailabilityForRequest(newRequest);

                                if (dataAvailability != IndexerDataAvailability.Available)
                                {
                                    // When no more data is available after a failure, the batch
                                    // ends at the crawler's current position instead of the old
                                    // one. The next request then does not repeat the failed range.
                                    timestampAfterCrawling = GetLogicalTimestampNts();
                                }
                            }
                        }
                    }
                    else
                    {
                        Host.ApplicationHost.ErrorReporter.ReportError(
                            Host.GetConnectionFullNameAndId(this.RepositoryConnectionId),
                            string.Format(ErrorStrings.RetryLimitExceededInIndexing,
                                          remainingAttempts,
                                          this.RepositoryConnectionId,
                                          Host.GetVaultGuid()));

                        lock (indexingLock)
                        {
                            // Make sure crawling restarts and a previously modified positions isn't
                            // left there if crawling mid-position throws.
                            if (IsCurrentTaskValidNts(request))
                            {
                                // Once retries are exhausted, the returned timestamp is moved to
                                // the current crawler position so that the next batch starts from
                                // there.
                                timestampAfterCrawling = GetLogicalTimestampNts();
                            }
                        }
                    }

                    attempt++;
                }
            }

            // The loop continues only while the batch is short, the crawler type is unchanged and
            // more data is reported. Cancelled or NoneAvailable ends it.
            while (batchResult.Results.Count < requestedObjects &&
                    invalidIndexer == false &&
                    dataAvailability == IndexerDataAvailability.Available);

            var combinedResults = CollectUniqueResults(batchResult);
            return new CrawlingResults(timestampAfterCrawling)
            {
                Results = combinedResults,
                Errors = errorCollector.Errors,
                DataAvailability = dataAvailability
            };
        }

        /// <summary>
        /// Collects unique results from the conversion results.
        /// </summary>
        /// <param name="conversionResults">The results to filter.</param>
        /// <returns>The unique results.</returns>
        private IReadOnlyList<TResultObject> CollectUniqueResults(ConversionResults conversionResults)
        {
            // try to remove duplicates, giving precedence to later occurrences of same ObjID
            var uniqueResults = conversionResults.Results.GetUniqueResults().ToList();

            // Capture invariants
            var hostCapture = this.Host;
            var stopTokenCapture = this.stopToken;

            // make sure to notify the server if any of the result objects are modifications
            if (this.IndexerOptions.NotifyServerAboutChangesDuringIndexing &&
                conversionResults.ModifiedObjects.Any() &&
                hostCapture != null)
            {
                stopTokenCapture.ThrowIfCancellationRequested();
                var repositoryConnectionId = this.RepositoryConnectionId;

                // The notification is fire-and-forget. A failure is reported only when the indexer
                // has not been stopped.
                Task.Factory.StartNew(() =>
                {
                    hostCapture.NotifyObjectsChangedInRepository(uniqueResults.Select(mo => mo.ObjectIdentity.ToObjId(this.IndexerOptions.MappedDeclaration, repositoryConnectionId)).ToList());
                }).ContinueWith(resultingTask =>
                {
                    if (stopTokenCapture.IsCancellationRequested)
                    {
                        return;
                    }

                    hostCapture.ApplicationHost.ErrorReporter.ReportError(hostCapture.GetConnectionFullNameAndId(repositoryConnectionId), resultingTask.Exception);
                }, TaskContinuationOptions.OnlyOnFaulted);
            }

            return uniqueResults;
        }

        // private methods
        // Gets the current timestamp at the crawler level when <see cref="indexingLock"/> is held.
        private LogicalTimestamp GetLogicalTimestampNts()
        {
            var currentPosition = Crawler.GetCurrentPositionAsString();
            if (currentPosition == null)
            {
                throw new Exception("Crawler position must not be null. External repository: " + RepositoryConnectionId + ".");
            }

            return GetLogicalTimestampNts(currentPosition);
        }

        // Gets the current timestamp at the crawler level when <see cref="indexingLock"/> is held.
        private LogicalTimestamp GetLogicalTimestampNts(string currentPosition)
        {
            // Version 2 must match the check in IsCompatible. A state written with any other
            // version forces a full restart on resume.
            var state = new IndexingState
            {
                Version = 2,
                CrawlerPosition = currentPosition
            };

            return new LogicalTimestamp(new LogicalTimestampString
            {
                CreatedAtUtc = GetCurrentTimeTs(),
                Timestamp = JsonUtilities.ToJson(state)
            });
        }

        // Gets the current timestamp at the crawler level, taking <see cref="indexingLock"/>.
        private LogicalTimestamp GetLogicalTimestampTs()
        {
            lock (indexingLock)
            {
                return GetLogicalTimestampNts();
            }
        }

        // Starts a crawler task when <see cref="indexingLock"/> is held.
        private bool ResetCrawlerTaskNts(IndexingRequest expectedRequest)
        {
            // Clearing the task and PreviousParameters lets the next StartNextBatchNts accept new
            // custom parameters without raising IndexerParametersChanged.
            crawlerTask = null;
            PreviousParameters = default(TAdditionalParameters);
            // The return value is true only when both the old and the new expected request exist
            // and their LastVersion matches exactly. ResumeNts uses this to recognise that the
            // server repeated the position this indexer last handed out.
            var wasExpected = this.expectedRequest != null && expectedRequest != null
                && this.expectedRequest.LastVersion.Equals(expectedRequest.LastVersion, LogicalTimestamp.TimestampComparison.Exact);
            this.expectedRequest = expectedRequest;
            return wasExpected;
        }

        // Queries whether the current crawler task is valid for the specified request when <see cref="indexingLock"/> is held.
        private bool IsCurrentTaskValidNts(IndexingRequest request)
        {
            // A prepared task is reused only for exactly the request it was started for. Any other
            // LastVersion makes it stale.
            return crawlerTask != null
                    && expectedRequest != null
                    && expectedRequest.Equals(request, LogicalTimestamp.TimestampComparison.Exact);
        }

        // Queries whether the indexer can report more errors at this point in the indexing process (as per ErrorLimitInOneBatch .)
        private bool CanReportErrorTs(int collectedErrors)
        {
            if (ErrorLimitInOneBatch == -1 || collectedErrors < ErrorLimitInOneBatch)
            {
                return true;
            }

            return false;
        }

        // Returns the current timestamp.
        private DateTime GetCurrentTimeTs()
        {
            lock (timestampLock)
            {
                // The thread sleeps until the clock moves past one resolution tick before the time
                // is read. Two callers can therefore never get the same DateTime. Quick-update
                // ordering and CreatedAtUtc comparisons depend on that strict ordering. The lock
                // serialises callers so that two threads cannot wait out the same tick together.
                timestampSource.SleepResolutionTick();
                return timestampSource.GetTimestamp();
            }
        }

        /// <summary>
        /// Converts the new and modified objects, with data included, into conversionresults
        /// </summary>
        /// <param name="response">Response from the crawler</param>
        /// <param name="timestampAfterCrawling">Timestamp after the state machine crawled the batch</param>
        /// <param name="customParameters">Eternal repository specific parameters</param>
        /// <param name="hasDeltaCrawler">Does the repository have one or more delta crawler states?</param>
        /// <param name="errorCollector">Indexing error collection object</param>
        /// <returns>Conversion results</returns>
        private ConversionResults ConvertNewAndModifiedObjects(RepositoryCrawlerResponse response,
                                                                LogicalTimestamp timestampAfterCrawling,
                                                               TAdditionalParameters customParameters,
                                                               bool hasDeltaCrawler,
                                                               IndexingErrors errorCollector)
        {
            // This block converts added or modified objects to indexer result objects.
            try
            {
                var modifiedResults = new List<TResultObject>();
                if (response.NewAndModifiedObjects.Any())
                {
                    // With a delta crawler and a finite reporting level, conversion failures are
                    // thrown. ConvertNewAndModifiedObjects then wraps them, and because
                    // dataFetched is set, GetResultsFromCrawler rethrows them instead of retrying.
                    var onError = hasDeltaCrawler && (int)this.IndexerOptions.ErrorReportingLevel < int.MaxValue ? ErrorHelper.OnError.ThrowAndSilenceAggregates : ErrorHelper.OnError.Continue;

                    // Convert objects to indexer results
                    var partitionedObjects = this.Partition.Accept(response.GetUniqueNewAndModifiedObjectsWithData()).ToList();
                    var indexerResults = this.ConvertToIndexerResults(
                        partitionedObjects.Select(forPartition => forPartition.Key).ToList(),
                        partitionedObjects.Where(forPartition => forPartition.Value != null).Select(forPartition => forPartition.Value).ToList(),
                        timestampAfterCrawling,
                        customParameters,
                         errorCollector,
                        onError);

                    // Only objects reached by a Move iteration count as modifications for server
                    // notification.
                    if (response.Iteration == CrawlerResponse.CrawlerIteration.Move)
                    {
                        modifiedResults.AddRange(indexerResults);
                    }

                    return new ConversionResults(indexerResults, modifiedResults);
                }

                return NoResults;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (TimeoutException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Cancellations and timeouts pass through unchanged so that callers can still tell
                // them apart. Other failures are wrapped.
                throw new ConvertingIndexingResultsFailedException(ex);
            }
        }

        /// <summary>
        /// Converts the removed objects into conversion results
        /// </summary>
        /// <param name="indexingRequest">Indexing request from the server</param>
        /// <param name="response">Crawler response</param>
        /// <param name="timestampAfterCrawling">Current timestamp</param>
        /// <param name="customParameters">Repository specific parameters</param>
        /// <param name="hasDeltaCrawler">Does the repository have one or more delta crawler states?</param>
        /// <param name="errorCollector">Error collector object</param>
        /// <returns>Conversion results</returns>
        private ConversionResults ConvertRemovedObjects(IndexingRequest indexingRequest,
                                                        RepositoryCrawlerResponse response,
                                                        LogicalTimestamp timestampAfterCrawling,
                                                        TAdditionalParameters customParameters,
                                                        bool hasDeltaCrawler,
                                                        IndexingErrors errorCollector)
        {
            if (response.RemovedObjects.Any())
            {
                // Conversion is about as simple for deletions.
                var indexerResults = ConvertToRemovedIndexerResults(
                    indexingRequest,
                    this.Partition.Accept(response.GetRemovedObjectsAsCallResults(IndexerOptions.MappedDeclaration, RepositoryConnectionId)).ToList(),
                    timestampAfterCrawling,
                    customParameters, errorCollector);

                // Every removal also counts as a modification for notification purposes.
                return new ConversionResults(indexerResults, indexerResults);
            }

            return NoResults;
        }

        // Queries whether a timestamp can be converted to an internal indexing state and from there to crawler positions.
        private static bool IsTimestampValid(LogicalTimestamp timestamp)
        {
            return timestamp != null
                && (timestamp.TimestampType == LogicalTimestampType.StringBasic
                    || timestamp.TimestampType == LogicalTimestampType.String
                    || timestamp.TimestampType == LogicalTimestampType.None);
        }

        // Checks if the indexing state is good for this crawler.
        private static bool IsCompatible(IndexingState indexingState)
        {
            // Check that it is possible to move the crawler position to one of the existing states.
            var positionsExist = indexingState.CrawlerPosition != null;
            if (!positionsExist)
            {
                return false;
            }

            if (indexingState.Version != 2)
            {
                return false;
            }

            return true;
        }

        // Attempts to add the <paramref name="newObject"/> to a given dictionary.
        private void TryAddObjectToCollectedList(Dictionary<ObjectIdentity, QuickUpdateCapture> dictionary, ObjectVersionIdentity versionIdentity,
                                                 ConnectorCallResult newObject, DateTime captureTime)
        {
            QuickUpdateCapture internalObj = null;
            if (!dictionary.TryGetValue(versionIdentity, out internalObj))
            {
                dictionary.Add(versionIdentity, new QuickUpdateCapture(newObject, captureTime));
                return;
            }

            long topLocalSortKey;
            if (internalObj.Capture.CurrentObjectVersionIdentity != null)
            {
                topLocalSortKey = internalObj.Capture.CurrentObjectVersionIdentity.SortKey;
            }
            else
            {
                topLocalSortKey = internalObj.Capture.OriginalObjectVersionIdentity.SortKey;
            }

            // An existing entry is replaced only by a strictly higher SortKey. An equal or older
            // version leaves the first capture and its capture time in place. The stored entry is
            // compared by its current identity, or by its original identity for removals that have
            // no current one.
            if (versionIdentity.SortKey > topLocalSortKey)
            {
                dictionary[versionIdentity] = new QuickUpdateCapture(newObject, captureTime);
            }
        }

        /// <summary>
        /// Adjusts the timestamp of the request if the server's clock seems to be skewed too much relative to this machine.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private IndexingRequest AdjustForServerClockSkew(IndexingRequest request)
        {
            var logicalTimestamp = request.LastVersion;
            DateTime indexingRequestTime;
            switch (logicalTimestamp.TimestampType)
            {
                case LogicalTimestampType.String:
                case LogicalTimestampType.StringBasic:
                    indexingRequestTime = logicalTimestamp.Value.String.CreatedAtUtc;
                    break;

                default:
                    return request;
            }

            var currentTimestampTime = this.GetCurrentTimeTs();

            // if the actual timestamp time is later than the suggested -> may cause the crawler to skip some data -> adjust to a time we are sure wasn't in the future
            if (indexingRequestTime > currentTimestampTime)
            {
                Host.ApplicationHost.ErrorReporter.ReportWarning(Host.GetConnectionFullNameAndId(this.RepositoryConnectionId), ErrorStrings.ServerClockSkewDetectedInIndexing);

                // Turn the timestamp back to a minute before the current local time.
                LogicalTimestamp adjustedTimestamp = new LogicalTimestamp(logicalTimestamp);
                adjustedTimestamp.Value.String.CreatedAtUtc = currentTimestampTime.AddMinutes(-1);
                return new IndexingRequest(request, adjustedTimestamp);
            }

            // if the request was valid, don't modify anything
            return request;
        }

        /// <summary>
        /// Tests connection availability and throws an exception if the connection isn't available.
        /// </summary>
        private void TestConnectionAvailability()
        {
            Host.GetConnection(RepositoryConnectionId);
        }

        private IndexingResults<TResultObject> ConvertQuickIndexingObjectsToIndexingResultsImpl(IndexingRequest indexingRequest, IReadOnlyList<ExternalQuickIndexingObject> quickIndexingObjects, TAdditionalParameters customParameters)
        {
            List<TResultObject> results = null;
            // Modifications take precedence. A request accepting both kinds converts every object
            // as a modification.
            if (quickIndexingObjects.Any())
            {
                if (indexingRequest.ControlFlags.AcceptModifications)
                {
                    List<ObjectVersionIdentity> nonDeletedIDs = new List<ObjectVersionIdentity>();
                    List<ObjectVersionData> nonDeletedData = new List<ObjectVersionData>();

                    foreach (var entry in quickIndexingObjects)
                    {
                        nonDeletedIDs.Add(ExternalRepositoriesHelpers.ObjectVersionIdentity(entry.ID.ToIdentity(false)));
                    }

                    var objectDataRequest = new ObjectDataRequestFlags
                    {
                        ObjectInfoRequested = true,
                        AclRequested = this.IndexerOptions.IndexAccessControlLists,
                        PropertyValuesRequested = this.RepositoryIndexerOptionsCbn?.IndexInfo.IndexedDataType != IndexedDataType.Files
                    };

                    var internalRequest = new ObjectDataRequestFlags();
                    var requestPart = RequestPartUsage.Desired;
                    if (!this.IndexerOptions.ExpectIndexingInfo)
                    {
                        requestPart = RequestPartUsage.Forbidden;
                    }

                    // If we can't get data it means whatever it is has already been deleted from the underlying repository. Ignore.
                    var foundResults = Host.GetObjectDataFromSingleProviderIfAvailable(CallContext.Background, this.RepositoryConnectionId,
                                                                                       nonDeletedIDs, objectDataRequest, internalRequest, requestPart,
                                                                                       onError: ErrorHelper.OnError.Continue)
                        .ToList();

                    nonDeletedIDs.Clear();
                    foreach (var foundObject in foundResults)
                    {
                        // Objects that could not be found are dropped. Modification errors only
                        // warn. Any other error except a data error stops the conversion.
                        if (foundObject.Successful)
                        {
                            nonDeletedIDs.Add(foundObject.ObjectInfo.ObjVer.ToIdentity());
                            nonDeletedData.Add(foundObject.Response.Result);
                        }
                        else if (foundObject.Error?.Type == ErrorType.Modification)
                        {
                            Host.ApplicationHost.ErrorReporter.ReportWarning(
                                Host.GetConnectionFullNameAndId(this.RepositoryConnectionId),
                                "Indexer could not access an object in the external repository.\n\n" + foundObject.Error.Exception.ToString());
                        }
                        else if (foundObject.Error?.Type != ErrorType.Data)
                        {
                            throw foundObject.Error.Exception;
                        }
                    }

                    var errorCollector = new IndexingErrors(this.ErrorLimitInOneBatch, this.IndexerOptions.ErrorReportingLevel);
                    results = this.ConvertToIndexerResults(nonDeletedIDs, nonDeletedData, GetLogicalTimestampTs(), customParameters, errorCollector, ErrorHelper.OnError.Continue);
                }
                else if (indexingRequest.ControlFlags.AcceptDestructions)
                {
                    List<ConnectorCallResult> deleted = new List<ConnectorCallResult>();

                    foreach (var removed in quickIndexingObjects)
                    {
                        var identity = ExternalRepositoriesHelpers.ObjectVersionIdentity(removed.ID.ToIdentity(false));
                        var objVer = new IndexingObject(removed.ID, IndexingVersion.Latest());
                        // Deleted objects have only an ID, so the latest version stands in for
                        // both the original and the current version.
                        var result = new ConnectorCallResult(objVer, identity, objVer, identity, null);
                        deleted.Add(result);
                    }
                    {
                        var errorCollector = new IndexingErrors(this.ErrorLimitInOneBatch, this.IndexerOptions.ErrorReportingLevel);
                        results = ConvertToRemovedIndexerResults(indexingRequest, deleted, GetLogicalTimestampTs(), customParameters, errorCollector);
                    }
                }
            }
            else
            {
                results = new List<TResultObject>();
            }

            var resultObject = new IndexingResults<TResultObject>
            {
                Results = results,
                LastSeenVersion = this.GetLogicalTimestampTs(),
                DataAvailability = IndexerDataAvailability.Available
            };

            return resultObject;
        }
        #region IDisposable Support
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            disposed = true;

            if (disposing)
            {
                if (!cancelToken.IsCancellationRequested)
                {
                    cancelToken.Cancel();
                }

                Task<CrawlingResults> crawlerTask;
                // The task is taken under the lock so that no other path can start waiting on it.
                // The wait happens outside the lock, because the task itself takes indexingLock.
                lock (indexingLock)
                {
                    crawlerTask = this.crawlerTask;
                    this.crawlerTask = null;
                }

                if (crawlerTask != null)
                {
                    try
                    {
                        crawlerTask.Wait();
                    }
                    catch (Exception)
                    {
                        // ignore errors here
                    }
                }

                // The token source is disposed only after the task has finished with the linked
                // token.
                cancelToken.Dispose();
                if (Crawler != null)
                {
                    Crawler.Dispose();
                }

                if (crawlerTask != null)
                {
                    crawlerTask.Dispose();                    
                }
            }

            Crawler = null;
            Host = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
