using CyviRel.Common.Types;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
	/// <summary>What a batch request of an index asks beside the request itself: how many objects, and which changes.</summary>
	public abstract class IndexerParameterBase<T>
		where T : IndexerParameterBase<T>
	{
		public uint RequestedObjects { get; set; }
		public IndexingRequestFlags ControlFlags { get; set; } = new IndexingRequestFlags();

		/// <summary>These parameters, accepting what the flags accept.</summary>
		public T OverrideControlFlags(IndexingRequestFlags controlFlags)
		{
			var copy = (T)this.MemberwiseClone();
			copy.ControlFlags = controlFlags;
			return copy;
		}

		/// <summary>Do the parameters ask for batches of the same content? (The count and the position may change between batches.)</summary>
		public override bool Equals(object obj) => obj != null && obj.GetType() == this.GetType();

		public override int GetHashCode() => this.GetType().GetHashCode();
	}

	public class MetadataIndexingParameters : IndexerParameterBase<MetadataIndexingParameters>
	{
		/// <summary>The last object the server indexed.</summary>
		public ObjID LastObjectId { get; set; }
	}

	public class CombinedIndexingParameters : IndexerParameterBase<CombinedIndexingParameters>
	{
		/// <summary>The last object the server indexed.</summary>
		public ObjID LastObjectId { get; set; }
	}

	public class FileDataIndexingParameters : IndexerParameterBase<FileDataIndexingParameters>
	{
		/// <summary>Does each file list all the files of its object?</summary>
		public bool IncludeAllFileIds { get; set; }

		public override bool Equals(object obj) => base.Equals(obj) && ((FileDataIndexingParameters)obj).IncludeAllFileIds == this.IncludeAllFileIds;

		public override int GetHashCode() => base.GetHashCode() ^ this.IncludeAllFileIds.GetHashCode();
	}

	/// <summary>An indexer's state in the server's logical timestamp: the format's version and the crawler's position.</summary>
	public class IndexingState
	{
		public int Version { get; set; }
		public string CrawlerPosition { get; set; }
	}
}
