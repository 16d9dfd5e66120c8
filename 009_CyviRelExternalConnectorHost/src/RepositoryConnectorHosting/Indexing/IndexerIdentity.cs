/*
 * Names one indexer as a pair: the connection and data type it indexes (IndexInfo) and the slice
 * of objects it owns (Partition). ForPartition builds that pair, storing the connection id as
 * IndexInfo.ExternalRepository.
 */
using CyviRel.Common.Types;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
	public struct IndexerIdentity
	{
		public static IndexerIdentity ForPartition(
			string connectionId,
			IndexerPartition partition,
			IndexedDataType dataType)
		{
			return new IndexerIdentity()
			{
				IndexInfo = new IndexInfo()
				{
					ExternalRepository = connectionId,
					IndexedDataType = dataType
				},
				Partition = partition
			};
		}

		public IndexInfo IndexInfo { get; set; }
		public IndexerPartition Partition { get; set; }
	}
}
