/*
 * Tells whether an indexer has more data to process. The factories fix the pairing of fields: only
 * CreateAvailable carries a count, while exhausted and aborted results always report zero objects,
 * with None or Aborted availability.
 */
using CyviRel.Common.Types;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
	public class IndexingHasMoreResult
	{
		public static IndexingHasMoreResult CreateAvailable(uint moreObjects)
		{
			return new IndexingHasMoreResult(
				moreObjects: moreObjects,
				dataAvailability: IndexerDataAvailability.MoreAvailable );
		}
		public static IndexingHasMoreResult CreateExhausted()
		{
			return new IndexingHasMoreResult(
				moreObjects: 0,
				dataAvailability: IndexerDataAvailability.None );
		}
		public static IndexingHasMoreResult CreateAborted()
		{
			return new IndexingHasMoreResult(
				moreObjects: 0,
				dataAvailability: IndexerDataAvailability.Aborted );
		}

		public uint MoreObjects { get; }
		public IndexerDataAvailability DataAvailability { get; }

		private IndexingHasMoreResult(uint moreObjects, IndexerDataAvailability dataAvailability)
		{
			this.MoreObjects = moreObjects;
			this.DataAvailability = dataAvailability;
		}
	}
}
