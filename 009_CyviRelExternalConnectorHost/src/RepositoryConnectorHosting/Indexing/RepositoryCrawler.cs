/*
 * Wraps a connection's full crawler and, where there is one, its delta crawler behind the position
 * strings an indexer keeps. A position is the JSON of CrawlerPositions; the full crawler's part is
 * null once the full crawl has ended. Each request first restores the position held in the
 * IndexingState JSON of its LastVersion timestamp, so the flag saying whether the full crawl is
 * active is set again from that position each time. A batch comes from the full crawler while the
 * full crawl is active, then from the delta crawler, and is filtered to the object types the
 * connection maps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Common.Types;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.ExternalConnectorHost.Json;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
	/// <summary>The crawling an indexer drives, from positions kept in the server's logical timestamps.</summary>
	public interface IRepositoryCrawler : IDisposable
	{
		/// <summary>Starts from the beginning; returns the position there.</summary>
		string MoveToFirstPosition();

		/// <summary>
		/// Returns false for a position that cannot be read or does not fit this crawler.
		/// </summary>
		bool MoveToPosition(string position);

		/// <summary>
		/// The JSON position, with the full crawler's part only while the full crawl is active.
		/// </summary>
		string GetCurrentPositionAsString();

		/// <summary>
		/// NotAvailable when the request's position cannot be restored.
		/// </summary>
		IndexerDataAvailability GetDataAvailabilityForRequest(IndexingRequest request);

		/// <summary>Tells the availability without asking the connector, where that can be known.</summary>
		bool TryGetDataAvailabilityLocallyForRequest(IndexingRequest request, out IndexerDataAvailability dataAvailability);

		/// <summary>
		/// Throws when the request's position cannot be restored.
		/// </summary>
		RepositoryCrawlerResponse GetNextBatchForRequest(IndexingRequest request, int count);

		RepositoryCrawler.CrawlerType GetCrawlerType();

		bool HasDeltaCrawler();
	}

	/// <summary>
	/// Crawls a connection for an indexer: a full crawl over the repository first, then, where the connection has a delta
	/// crawler, the changes since the full crawl began. Its position holds both crawlers' positions (the full one while
	/// the full crawl lasts). Objects of types the connection does not map are left out.
	/// </summary>
	public class RepositoryCrawler : IRepositoryCrawler
	{
		public enum CrawlerType
		{
			Full,
			Delta,
		}

		private readonly MappedRepositoryConnectorDeclaration mappedDeclaration;
		private readonly string connectionId;
		private readonly RemoteRef<DebugOptions> debugOptions;
		private FullCrawler fullCrawler;
		private DeltaCrawler deltaCrawler;
		private bool fullCrawlActive;

		public RepositoryCrawler(ConnectionInfo connectionInfo, MappedRepositoryConnectorDeclaration mappedDeclaration, string connectionId,
			IFullCrawler fullCrawler, RemoteRef<FolderCrawlerOptions> folderCrawlerOptions, RemoteRef<DebugOptions> debugOptions)
			: this(connectionInfo, mappedDeclaration, connectionId, null, fullCrawler, folderCrawlerOptions, debugOptions)
		{
		}

		public RepositoryCrawler(ConnectionInfo connectionInfo, MappedRepositoryConnectorDeclaration mappedDeclaration, string connectionId,
			IDeltaCrawler deltaCrawler, IFullCrawler fullCrawler, RemoteRef<FolderCrawlerOptions> folderCrawlerOptions, RemoteRef<DebugOptions> debugOptions)
		{
			this.mappedDeclaration = mappedDeclaration;
			this.connectionId = connectionId;
			this.debugOptions = debugOptions;
			this.fullCrawler = new FullCrawler(fullCrawler);
			this.deltaCrawler = deltaCrawler != null ? new DeltaCrawler(deltaCrawler) : null;
		}

		public string MoveToFirstPosition()
		{
			// The delta crawler goes to its latest position before the full crawl starts, so it
			// later yields the changes made since the full crawl began.
			this.deltaCrawler?.MoveToLatestPosition();
			this.fullCrawler.MoveToFirstPosition();
			this.fullCrawlActive = true;
			return this.GetCurrentPositionAsString();
		}

		public bool MoveToPosition(string position)
		{
			CrawlerPositions positions;
			try
			{
				positions = JsonUtilities.FromJson<CrawlerPositions>(position);
			}
			catch (Exception)
			{
				// Unreadable JSON counts as a position that does not fit.
				return false;
			}
			// A position must carry a delta part exactly when this crawler has a delta crawler;
			// one saved with a delta part is refused by a crawler without one, and the reverse.
			if (positions == null || (this.deltaCrawler == null) != (positions.DeltaCrawlerPosition == null))
				return false;
			// Without a delta crawler, a position without a full crawl is that of a completed crawl.
			this.fullCrawlActive = positions.FullCrawlerPosition != null;
			// The full crawler is moved only when the position has a full part; a part it refuses
			// makes the whole position invalid.
			if (this.fullCrawlActive && !this.fullCrawler.MoveToPosition(StatefulCrawler.Position.Create(positions.FullCrawlerPosition)))
				return false;
			return this.deltaCrawler == null || this.deltaCrawler.MoveToPosition(StatefulCrawler.Position.Create(positions.DeltaCrawlerPosition));
		}

		public string GetCurrentPositionAsString() =>
			JsonUtilities.ToJson(new CrawlerPositions
			{
				FullCrawlerPosition = this.fullCrawlActive ? this.fullCrawler.GetCurrentPosition().Value : null,
				DeltaCrawlerPosition = this.deltaCrawler?.GetCurrentPosition().Value,
			});

		public IndexerDataAvailability GetDataAvailabilityForRequest(IndexingRequest request)
		{
			// NotAvailable means the position could not be restored; NoneAvailable means it was
			// and nothing is left.
			if (!this.MoveToRequestedPosition(request))
				return IndexerDataAvailability.NotAvailable;
			return this.HasMoreObjects() ? IndexerDataAvailability.Available : IndexerDataAvailability.NoneAvailable;
		}

		public bool TryGetDataAvailabilityLocallyForRequest(IndexingRequest request, out IndexerDataAvailability dataAvailability)
		{
			// Availability is never known locally here, so callers must ask
			// GetDataAvailabilityForRequest.
			dataAvailability = IndexerDataAvailability.Undefined;
			return false;
		}

		public RepositoryCrawlerResponse GetNextBatchForRequest(IndexingRequest request, int count)
		{
			if (!this.MoveToRequestedPosition(request))
				throw new InvalidCrawlerPositionException(request.LastVersion.GetTimestampAsString());
			CrawlerResponse response;
			if (this.fullCrawlActive)
			{
				// Once the full crawler has no more objects after a batch, the full crawl ends;
				// the next saved position drops its full part and later batches come from the
				// delta crawler.
				response = this.fullCrawler.GetNextBatch(this.fullCrawler.GetCurrentPosition(), count);
				if (!this.fullCrawler.HasMoreObjects(this.fullCrawler.GetCurrentPosition()))
					this.fullCrawlActive = false;
			}
			else if (this.deltaCrawler != null)
			{
				response = this.deltaCrawler.GetNextBatch(this.deltaCrawler.GetCurrentPosition(), count);
			}
			else
			{
				// Without a delta crawler and after the full crawl, every batch is empty.
				response = new CrawlerResponse();
			}
			var identities = response.NewAndModifiedObjects ?? new List<ObjectVersionIdentity>();
			var data = response.NewAndModifiedObjectsData;
			// Indices, not identities, are kept so that the same indices pick the matching data:
			// with 4 identities mapped at 0, 2 and 3, data of 4 entries gives data[0], data[2] and
			// data[3], while data of any other count gives an empty list.
			var mapped = Enumerable.Range(0, identities.Count).Where(i => this.IsMapped(identities[i])).ToList();
			TraceHelper.TraceInformationAlways(this.debugOptions.Target.LoggingOptions, this.connectionId,
				"The crawler returned {0} objects ({1} of mapped types) and {2} removed objects.", identities.Count, mapped.Count, response.RemovedObjects?.Count ?? 0);
			return new RepositoryCrawlerResponse
			{
				NewAndModifiedObjects = mapped.Select(i => identities[i]).ToList(),
				NewAndModifiedObjectsData = data != null && data.Count == identities.Count ? mapped.Select(i => data[i]).ToList() : new List<ObjectVersionData>(),
				RemovedObjects = (response.RemovedObjects ?? new List<ObjectIdentity>()).Where(this.IsMapped).ToList(),
				Iteration = response.Iteration,
				MoreDataAvailable = this.HasMoreObjects() ? IndexerDataAvailability.Available : IndexerDataAvailability.NoneAvailable,
			};
		}

		public CrawlerType GetCrawlerType() => this.fullCrawlActive ? CrawlerType.Full : CrawlerType.Delta;

		public bool HasDeltaCrawler() => this.deltaCrawler != null;

		public void Dispose()
		{
			this.fullCrawler?.Dispose();
			this.deltaCrawler?.Dispose();
			this.fullCrawler = null;
			this.deltaCrawler = null;
		}

		/// <summary>
		/// While the full crawl is active, a delta crawler alone means more data will come, since
		/// it continues after the full crawl; otherwise only the delta crawler's own remaining
		/// objects count.
		/// </summary>
		private bool HasMoreObjects() =>
			this.fullCrawlActive ? this.fullCrawler.HasMoreObjects(this.fullCrawler.GetCurrentPosition()) || this.deltaCrawler != null
				: this.deltaCrawler != null && this.deltaCrawler.HasMoreObjects(this.deltaCrawler.GetCurrentPosition());

		/// <summary>
		/// A null or empty type is never mapped, so such objects are dropped.
		/// </summary>
		private bool IsMapped(ObjectIdentity identity) => !string.IsNullOrEmpty(identity?.Type) && this.mappedDeclaration.IsExternalTypeMapped(identity.Type);

		private bool MoveToRequestedPosition(IndexingRequest request)
		{
			var timestamp = request.LastVersion?.GetTimestampAsString();
			// A missing or empty timestamp gives no position to restore.
			if (string.IsNullOrEmpty(timestamp))
				return false;
			var state = JsonUtilities.FromJson<IndexingState>(timestamp);
			// The state's Version is not checked here; only its crawler position is used.
			return state?.CrawlerPosition != null && this.MoveToPosition(state.CrawlerPosition);
		}
	}
}
