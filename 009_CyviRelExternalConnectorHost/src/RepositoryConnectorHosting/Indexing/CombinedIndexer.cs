using CyviRel.Extensibility.ExternalRepositories;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using exHelp = CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.ExtensionMethods;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
    /// <summary>
    /// Handle indexing both objects and folders, deleted objects and folders.
    /// </summary>
    public class CombinedIndexer : IndexerBase<CombinedIndexingResult, CombinedIndexingParameters>
    {
        /// <summary>
        /// Create an instance of <see cref="CombinedIndexer" />
        /// </summary>
        /// <param name="externalRepository">The external repository this indexer works for.</param>
        /// <param name="partition">The indexer partition, for which the index data is handled.</param>
        /// <param name="options">Indexing options.</param>
        /// <param name="optionsFromRepositoryCbn">The search index options.</param>
        /// <param name="crawler">The repository (objects/folders) crawler instance.</param>
        /// <param name="host">The host instance where the connection is handled.</param>
        public CombinedIndexer(
            string externalRepository,
            IndexerPartition partition,
            IndexerOptions options,
            SearchIndexOptions optionsFromRepositoryCbn,
            RepositoryCrawler crawler,
            RepositoryConnectorHost host) : base(
                IndexerIdentity.ForPartition(externalRepository, partition, CyviRel.Common.Types.IndexedDataType.IXDT_MIXED),
                options,
                optionsFromRepositoryCbn,
                crawler,
                host
                )
        { }

        /// <summary>
        /// Build combined indexing results from objects, data and configuration.
        /// </summary>
        /// <param name="foundObjects">Object identities </param>
        /// <param name="data">Object data</param>
        /// <param name="afterBatch">Position we have reached after the batch has been fetched</param>
        /// <param name="customParameters">Custom parameters</param>
        /// <param name="errorCollector">Collects received errors.</param>
        /// <param name="onError">What to do if and when occurring errors.</param>
        /// <returns></returns>
        protected override List<CombinedIndexingResult> ConvertToIndexerResults(
            IReadOnlyList<ObjectVersionIdentity> foundObjects,
            IReadOnlyList<ObjectVersionData> data,
            Common.Types.LogicalTimestamp afterBatch,
            CombinedIndexingParameters customParameters,
            IndexingErrors errorCollector,
            ErrorHelper.OnError onError
            )
        {
            var flags = new Common.Types.ObjectDataRequestFlags()
            {
                ObjectInfoRequested = true,
                PropertyValuesRequested = true,
                AclRequested = IndexerOptions.IndexAccessControlLists
            };

            // Every entry starts with an ignored version; only the last one gets the real
            // timestamp below.
            Common.Types.LogicalTimestamp versionLogicalTimestamp = Common.Types.LogicalTimestamp.Ignored();

            var objectData = new List<CombinedIndexingResult>();
            // Items whose data fetch failed are filtered out by the error collector, so the result
            // may have fewer entries than foundObjects.
            foreach(var item in errorCollector.CollectAndFilterErrors(GetObjectDataForConversion(foundObjects, data, flags, onError)))
            {
                var metadata = new Common.Types.ObjectIndexMetadata()
                {
                    LastModifiedForIndexing = item.LastModifiedDateForIndexing,
                    VersionForIX = versionLogicalTimestamp
                };
                var ixData = new Common.Types.ObjectDataForIX()
                {
                    PrimaryId = item.ObjectInfo.ObjectLevelInfo.ObjID,
                    ObjectData = new Common.Types.ObjectVersionExWithProperties(
                        item.ObjectInfo,
                        item.Properties,
                        item.Acl),
                    UpdatedFiles = new Common.Types.FileIdCollection(item.ObjectInfo.Files.Select(f => f.FileVersion.FileId).ToList()),
                    IndexMetadata = metadata,
                    RepositoryPath = item.RepositoryPath
                };
                var result = new CombinedIndexingResult()
                {
                    ObjectIdentity = item.ObjectInfo.ObjVer.ToIdentity(),
                    Object = ixData
                };
                objectData.Add(result);
            }

            // An empty batch carries no timestamp, so nothing is flushed for it.
            if(objectData.Count > 0)
            {
                // Carry the version timestamp after the batch for flushing the indexer.
                objectData.Last().Object.IndexMetadata.VersionForIX = afterBatch;
            }

            return objectData;
        }

        /// <summary>
        /// Handle deleted objects.
        /// </summary>
        /// <param name="indexingRequest">The indexing request instance.</param>
        /// <param name="removedObjects">The objects have been removed.</param>
        /// <param name="afterBatch">Position after the batch has been fetched.</param>
        /// <param name="customParameters">Custom parameters.</param>
        /// <param name="errorCollector">Collects report of connector call results.</param>
        /// <returns></returns>
        protected override List<CombinedIndexingResult> ConvertToRemovedIndexerResults(
            Common.Types.IndexingRequest indexingRequest,
            IReadOnlyList<ConnectorCallResult> removedObjects,
            Common.Types.LogicalTimestamp afterBatch,
            CombinedIndexingParameters customParameters,
            IndexingErrors errorCollector
            )
        {
            StoredConnection connection = null;
            // Throws if the connection is gone, so a removed connection aborts the whole
            // deleted-objects batch.
            connection = Host.GetConnection(RepositoryConnectionId, throwExceptionIfNotFound: true);

            Common.Types.LogicalTimestamp versionLogicalTimestamp = Common.Types.LogicalTimestamp.Ignored();

            var objectData = new List<CombinedIndexingResult>();
            foreach(ConnectorCallResult result in removedObjects)
            {
                var metadata = new Common.Types.ObjectIndexMetadata()
                {
                    VersionForIX = versionLogicalTimestamp
                };
                var objectVersionEx = new Common.Types.ObjectVersionExWithProperties();
                // The same for every item; it is read again on each pass.
                string icon = connection.CacheableConnection.GetConnectionInfo().IconId;
                var properties = MappingHelper.MapErrorToMFilesIncompleteProperties();
                properties.Add(ObjectBaseProperties.GetRepositoryInformation(RepositoryConnectionId, connection.CacheableConnection.Declaration.DisplayName, icon));
                // Deleted objects get placeholder "incomplete" properties plus repository info,
                // since their real data is no longer available.
                objectVersionEx = new Common.Types.ObjectVersionExWithProperties(new Common.Types.ObjectVersionEx(), properties, null);
                // The replaced object's ID is set to the original one so the index entry matches
                // the earlier record.
                objectVersionEx.ObjectLevelInfo.ObjID = result.OriginalObjVer;

                var ixData = new Common.Types.ObjectDataForIX()
                {
                    PrimaryId = result.OriginalObjVer,
                    ObjectData = objectVersionEx,
                    Destroyed = true,
                    IndexMetadata = metadata,
                    RepositoryPath = null
                };
                var combinedResult = new CombinedIndexingResult()
                {
                    ObjectIdentity = result.OriginalObjectVersionIdentity,
                    Object = ixData
                };
                objectData.Add(combinedResult);
            }

            if(objectData.Count > 0)
            {
                // Carry the version timestamp after the batch for flushing the indexer.
                objectData.Last().Object.IndexMetadata.VersionForIX = afterBatch;
            }

            return objectData;
        }

        /// <summary>
        /// <see cref="IndexerBase{TResult, TParameters}.VerifyBatch(IndexerBase{TResult, TParameters}.CrawlingResults)" />
        /// </summary>
        /// <param name="results"></param>
        /// <returns></returns>
        protected override bool VerifyBatch(IndexerBase<CombinedIndexingResult, CombinedIndexingParameters>.CrawlingResults results)
        {
            // Rejects the batch when its results are not unique for this connection.
            return results.EnsureUniqueResults(RepositoryConnectionId, LoggingOptions, Host);
        }

        /// <summary>
        /// <see cref="IndexerBase{TResult, TParameters}.GetObjId(TResult)" />
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        protected override Common.Types.ObjID GetObjId(CombinedIndexingResult result)
        {
            return result.Object.PrimaryId;
        }
    }
}
