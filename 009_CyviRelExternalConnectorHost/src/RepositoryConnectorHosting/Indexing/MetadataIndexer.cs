/*
 * Two indexers on a shared base turn crawled objects into entries for the server's indexes, one
 * for metadata and one for file data. For found objects, each builds request flags, gets the
 * objects' data through GetObjectDataForConversion, passes it through the error collector and maps
 * each remaining item to a result. Removed objects become entries marked Destroyed. In every batch
 * from either method, each entry carries an ignored logical timestamp except the last, which
 * carries afterBatch. GetObjId tells the base the object id of a result.
 */
using System.Collections.Generic;
using System.Linq;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
	/// <summary>Feeds the server's metadata index: each object's information, properties and (where indexed) permissions.</summary>
	public class MetadataIndexer : IndexerBase<MetadataIndexingResult, MetadataIndexingParameters>
	{
		/// <summary>
		/// The identity is made per partition with the Metadata data type; all else is handed to
		/// the base.
		/// </summary>
		public MetadataIndexer(string externalRepository, IndexerPartition partition, IndexerOptions options, SearchIndexOptions optionsFromRepositoryCbn,
			RepositoryCrawler crawler, RepositoryConnectorHost host)
			: base(IndexerIdentity.ForPartition(externalRepository, partition, Common.Types.IndexedDataType.Metadata), options, optionsFromRepositoryCbn, crawler, host)
		{
		}

		protected override List<MetadataIndexingResult> ConvertToIndexerResults(IReadOnlyList<ObjectVersionIdentity> foundObjects, IReadOnlyList<ObjectVersionData> data,
			Common.Types.LogicalTimestamp afterBatch, MetadataIndexingParameters customParameters, IndexingErrors errorCollector, ErrorHelper.OnError onError)
		{
			// Object info and property values are always asked for; the access control list only
			// when the indexer's options index them.
			var flags = new Common.Types.ObjectDataRequestFlags
			{
				ObjectInfoRequested = true,
				PropertyValuesRequested = true,
				AclRequested = this.IndexerOptions.IndexAccessControlLists
			};
			// Each item left after the error collector gives one result, keyed by its object
			// version's identity and carrying its info, properties, list, modified date and
			// repository path.
			var results = errorCollector.CollectAndFilterErrors(this.GetObjectDataForConversion(foundObjects, data, flags, onError))
				.Select(item => new MetadataIndexingResult
				{
					ObjectIdentity = item.ObjectInfo.ObjVer.ToIdentity(),
					Object = new Common.Types.ObjectDataForMIX
					{
						ObjectData = new Common.Types.ObjectVersionExWithProperties(item.ObjectInfo, item.Properties, item.Acl),
						VersionForMIX = Common.Types.LogicalTimestamp.Ignored(),
						LastModifiedForIndexing = item.LastModifiedDateForIndexing,
						RepositoryPath = item.RepositoryPath
					}
				}).ToList();
			// Only the last result holds the timestamp after the batch; an empty batch returns an
			// empty list and sets none.
			if (results.Count > 0)
				results.Last().Object.VersionForMIX = afterBatch;
			return results;
		}

		protected override List<MetadataIndexingResult> ConvertToRemovedIndexerResults(Common.Types.IndexingRequest indexingRequest, IReadOnlyList<ConnectorCallResult> removedObjects,
			Common.Types.LogicalTimestamp afterBatch, MetadataIndexingParameters customParameters, IndexingErrors errorCollector)
		{
			// The connection supplies the display name and icon id that each removed entry carries
			// as repository information.
			var connection = this.Host.GetConnection(this.RepositoryConnectionId, true);
			var results = removedObjects.Select(removed =>
			{
				// A removed object has no data left, so its properties are the mapped error set
				// plus the repository information.
				var properties = MappingHelper.MapErrorToMFilesIncompleteProperties();
				properties.Add(ObjectBaseProperties.GetRepositoryInformation(this.RepositoryConnectionId, connection.CacheableConnection.Declaration.DisplayName,
					connection.CacheableConnection.GetConnectionInfo().IconId));
				var objectData = new Common.Types.ObjectVersionExWithProperties(new Common.Types.ObjectVersionEx(), properties, null);
				// The id is put on the otherwise empty object version, so GetObjId can read it
				// back from the entry.
				objectData.ObjectLevelInfo.ObjID = removed.OriginalObjVer;
				return new MetadataIndexingResult
				{
					ObjectIdentity = removed.OriginalObjectVersionIdentity,
					Object = new Common.Types.ObjectDataForMIX { ObjectData = objectData, Destroyed = true, VersionForMIX = Common.Types.LogicalTimestamp.Ignored() }
				};
			}).ToList();
			if (results.Count > 0)
				results.Last().Object.VersionForMIX = afterBatch;
			return results;
		}

		/// <summary>
		/// For removed entries, this reads the id that ConvertToRemovedIndexerResults set.
		/// </summary>
		protected override Common.Types.ObjID GetObjId(MetadataIndexingResult result) => result.Object.ObjectData.ObjectLevelInfo.ObjID;
	}

	/// <summary>Feeds the server's file data index: each file of each object, with its object's information and permissions.</summary>
	public class FileDataIndexer : IndexerBase<FileDataIndexingResult, FileDataIndexingParameters>
	{
		public FileDataIndexer(string externalRepository, IndexerPartition partition, IndexerOptions options, SearchIndexOptions optionsFromRepositoryCbn,
			RepositoryCrawler crawler, RepositoryConnectorHost host)
			: base(IndexerIdentity.ForPartition(externalRepository, partition, Common.Types.IndexedDataType.FileData), options, optionsFromRepositoryCbn, crawler, host)
		{
		}

		protected override List<FileDataIndexingResult> ConvertToIndexerResults(IReadOnlyList<ObjectVersionIdentity> foundObjects, IReadOnlyList<ObjectVersionData> data,
			Common.Types.LogicalTimestamp afterBatch, FileDataIndexingParameters customParameters, IndexingErrors errorCollector, ErrorHelper.OnError onError)
		{
			// File data needs no property values, so only object info and, where indexed, the
			// access control list are asked for.
			var flags = new Common.Types.ObjectDataRequestFlags
			{
				ObjectInfoRequested = true,
				AclRequested = this.IndexerOptions.IndexAccessControlLists
			};
			var results = new List<FileDataIndexingResult>();
			// One object may give several file entries, or none, so results are added per file.
			foreach (var item in errorCollector.CollectAndFilterErrors(this.GetObjectDataForConversion(foundObjects, data, flags, onError)))
			{
				var identity = item.ObjectInfo.ObjVer.ToIdentity();
				results.AddRange(item.GetAsFileInfoForFix(false, Common.Types.LogicalTimestamp.Ignored(), customParameters.IncludeAllFileIds)
					.Select(file => new FileDataIndexingResult { ObjectIdentity = identity, File = file }));
			}
			// The timestamp goes on the last file of the whole batch, not of each object: objects
			// with 3 and 2 files give 5 entries, and only the fifth carries afterBatch.
			if (results.Count > 0)
				results.Last().File.LogicalVersion = afterBatch;
			return results;
		}

		protected override List<FileDataIndexingResult> ConvertToRemovedIndexerResults(Common.Types.IndexingRequest indexingRequest, IReadOnlyList<ConnectorCallResult> removedObjects,
			Common.Types.LogicalTimestamp afterBatch, FileDataIndexingParameters customParameters, IndexingErrors errorCollector)
		{
			// Each removed object gives a single destroyed entry whose file version names the
			// object version with no file.
			var results = removedObjects.Select(removed => new FileDataIndexingResult
			{
				ObjectIdentity = removed.OriginalObjectVersionIdentity,
				File = new Common.Types.FileInfoForFIX
				{
					ObjFileVersion = new Common.Types.ObjFileVer(removed.OriginalObjVer, null),
					Destroyed = true,
					LogicalVersion = Common.Types.LogicalTimestamp.Ignored()
				}
			}).ToList();
			if (results.Count > 0)
				results.Last().File.LogicalVersion = afterBatch;
			return results;
		}

		/// <summary>
		/// The object id comes from the entry's file version, which removed entries also set.
		/// </summary>
		protected override Common.Types.ObjID GetObjId(FileDataIndexingResult result) => result.File.ObjFileVersion.ObjId;
	}
}
