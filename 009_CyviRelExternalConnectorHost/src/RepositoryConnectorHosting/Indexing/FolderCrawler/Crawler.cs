/*
 * Walks a connection's folder tree from its root folder and returns the objects it finds in
 * batches for indexing, skipping blacklisted folders and their subtrees. GetNextBatch pops folders
 * from a processing queue and lists each one through GetFolderContentsForIndexing. It pushes the
 * children back into the queue and drains queued objects into chunks whose missing data is fetched
 * remotely. Every remote call goes through WithContext, which shares one cached connector context
 * and rebuilds it once after a failure. The queue and two failure counters form the position that
 * GetCurrentPosition saves, MoveToPosition restores and MoveToFirstPosition resets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

using ConnectionInfo = CyviRel.Extensibility.ExternalRepositories.ConnectionInfo;
using ErrorType = CyviRel.Extensibility.ExternalRepositories.ErrorType;
using RemoteRef = CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain.RemoteRef<CyviRel.Extensibility.ExternalRepositories.FolderCrawlerOptions>;
using ApplicationException = System.ApplicationException;
using Exception = System.Exception;
using CyviRel.Common.Types;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.Extensibility.Hosting.ExternalRepositories;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing.FolderCrawler
{
	public class Crawler : CustomCrawler<CrawlerPosition>, IFolderContentsForIndexing
	{
		/// <summary>
		/// The limit is checked only between loop iterations, so one slow folder listing or data
		/// fetch can run past it.
		/// </summary>
		const int MaximumBatchProcessingTimeInMilliseconds = 15 * 1000;

		/// <summary>
		/// Filled once from the connection's crawler options. A listed folder is never queued, so
		/// its whole subtree is skipped; if the root itself is listed, the queue stays empty.
		/// </summary>
		HashSet<FolderIdentity> FolderBlacklist { get; } = new HashSet<FolderIdentity>();
		RemoteRef optionsHandle;
		ProcessingQueue processingQueue;
		/// <summary>
		/// Counts objects whose data could not be fetched, while reportedFailedObjects counts those
		/// also appended to the log file. Both count only at ELL_LIGHTWEIGHT_ERRORS or higher, and
		/// the gap between them is reported when crawling completes.
		/// </summary>
		int failedObjects;
		int reportedFailedObjects;
		/// <summary>
		/// When set, folder listings request no object properties or permissions up front. Instead
		/// they require object data on the folder request, and GetObjectDataForIndexing fetches
		/// whatever is still missing.
		/// </summary>
		bool minimizeObjectDiscoveryWork;

		string ExternalRepositoryConnectionId { get; set; }
		ErrorReportingLevel errorReportingLevel = ErrorReportingLevel.ELL_ALL;
		CyviRel.Extensibility.Applications.IApplicationContext ApplicationContext { get; }

		internal Crawler(string connectionId, ConnectionInfo connectionInfo, Extensibility.Applications.IApplicationContext appContext,
			RepositoryConnectorHost host, ErrorReportingLevel errorReportingLevel, RemoteRef optionsHandle,
			bool minimizeObjectDiscoveryWork)
		{
			this.errorReportingLevel = errorReportingLevel;
			this.optionsHandle = optionsHandle;
			ApplicationContext = appContext;
			foreach (var folder in connectionInfo.FolderCrawlerOptions.FolderBlacklist)
				FolderBlacklist.Add(folder);
			ExternalRepositoryConnectionId = connectionId;
			Host = host;
			// An empty queue makes HasMoreObjects false, so GetNextBatch returns an empty response
			// until MoveToFirstPosition or MoveToPosition fills the queue.
			processingQueue = new ProcessingQueue(2);
			this.minimizeObjectDiscoveryWork = minimizeObjectDiscoveryWork;
		}

		private RepositoryConnectorHost Host { get; set; }

		private int CrawlingPositionVersion => processingQueue.StructureVersion;

		// Required or hidden optimization: crawler modifies the indexing queue assuming that a new batch
		// is requested only after all objects from the previous batch were processed.
		public override CrawlerResponse GetNextBatch(int preferredBatchSize)
		{
			if (!HasMoreObjects)
				return new CrawlerResponse();

			if (!processingQueue.ItemsInQueue)
				RestartCrawling();

			CrawlerFolder currentFolder = null;
			try
			{
				Stopwatch sw = new Stopwatch();
				sw.Start();

				List<ObjectVersionData> batch = new List<ObjectVersionData>(preferredBatchSize);
				List<CrawlerObject> unprocessedObjectBatch = new List<CrawlerObject>(preferredBatchSize);

				IFolderContentsForIndexing folderSource = this;
				do
				{
					// A folder is listed only when no objects are waiting, so objects from folders
					// already listed are emitted before more folders are expanded.
					if (!processingQueue.ObjectsInQueue && processingQueue.TryPopFolder(out currentFolder))
					{
						var contents = folderSource.GetFolderContentsForIndexing(currentFolder);

						foreach (var child in contents.Folders)
							processingQueue.PushFolder(child, currentFolder);

						foreach (var o in contents.Objects)
							processingQueue.PushObject(o);

						// Cleared after a successful listing so the catch below names a folder
						// only when listing or queuing that folder failed.
						currentFolder = null;
					}

					while (processingQueue.ObjectsInQueue && unprocessedObjectBatch.Count < preferredBatchSize)
						unprocessedObjectBatch.Add(processingQueue.PopObject());

					// Only full chunks are fetched inside the loop. With size 100, if 10 of the
					// first 100 objects fail, batch holds 90, the loop runs again, and the next
					// chunk can raise it to 190, so a batch may exceed preferredBatchSize.
					if (unprocessedObjectBatch.Count >= preferredBatchSize)
					{
						batch.AddRange(GetNewAndModifiedObjects(unprocessedObjectBatch.Select(o => o.Data)));
						unprocessedObjectBatch.Clear();
					}
				}
				while (processingQueue.ItemsInQueue
							&& batch.Count < preferredBatchSize
							&& (sw.ElapsedMilliseconds < MaximumBatchProcessingTimeInMilliseconds)); // Required for stability: don't waste too much time on computer when data is not immediately returned to M-Files

				processingQueue.RemoveProcessedFolders();

				// Fetches the partial chunk left when the loop stopped on time, an empty queue or
				// a full batch. An empty chunk returns early in GetObjectDataForIndexing without a
				// remote call.
				batch.AddRange(GetNewAndModifiedObjects(unprocessedObjectBatch.Select(o => o.Data)));

				return new CrawlerResponse()
				{
					Iteration = CrawlerResponse.CrawlerIteration.IterationCompleted,
					NewAndModifiedObjects = batch.Select(o => o.Identity).ToList(),
					NewAndModifiedObjectsData = batch,
					MoreDataAvailable = HasMoreObjects ? CrawlerResponse.DataAvailability.DataNotFullyReturned : CrawlerResponse.DataAvailability.AllDataReturned
				};
			}
			catch (Exception e)
			{
				// Wraps the failure with the identity of the folder being listed; failures during
				// object data fetching are rethrown unchanged.
				if (currentFolder?.Identity != null)
					throw new Exception(string.Format(ErrorStrings.FolderCrawlingFailed, currentFolder.Identity.ToString()), e);
				else
					throw;
			}
			finally
			{
				// Runs after failures too, so a batch that drained the queue still triggers the
				// failure summary even if it threw.
				if (!processingQueue.ItemsInQueue)
					CrawlingCompleted();
			}
		}

		/// <summary>
		/// Being an iterator, it fetches nothing until batch.AddRange enumerates it. Entries that
		/// failed are dropped from the result, and the log path is computed once per chunk.
		/// </summary>
		private IEnumerable<ObjectVersionData> GetNewAndModifiedObjects(IEnumerable<ObjectVersionData> allObjects)
		{
			List<ObjectVersionDataResponse> response = GetObjectDataForIndexing(allObjects.ToList()).ToList();
			string errorLogPath = GetLogPath();
			foreach (var r in response)
			{
				// Objects that could not be fetched are skipped. They are counted and written
				//  into a separate log file so that the administrator gets informed about them
				//  when crawling completes.
				if (r.Successful == true)
					yield return r.Result;
				else
				{
					// Below this level failed objects are dropped without being counted or logged.
					if (errorReportingLevel >= ErrorReportingLevel.ELL_LIGHTWEIGHT_ERRORS)
					{
						// Safe because ErrorLoggingLevel.IL_LIGHTWEIGHT_ERRORS currently means that
						//  faulted objects don't report error to Event-log, but are just logged into
						//  external log file.
						failedObjects++;
						// A failed log write is swallowed, so the object counts as failed but not
						// reported, and CrawlingCompleted mentions it separately.
						try
						{
							System.IO.File.AppendAllText(errorLogPath, string.Format(ErrorStrings.FailedCrawlingForSingleObject, r.RequestedIdentity, r.Error));
							reportedFailedObjects++;
						}
						catch { }
					}
				}
			}
		}

		/// <summary>
		/// Keeps the first entry per identity and answers locally for entries that
		/// HasEnoughDataForIndexing accepts. It fetches all the others in one GetObjectData call,
		/// so local results come first and fetched ones follow, not in input order. A retry in
		/// WithContext reruns the whole lambda.
		/// </summary>
		private List<ObjectVersionDataResponse> GetObjectDataForIndexing(IReadOnlyList<ObjectVersionData> inputData)
		{
			return WithContext(context =>
			{
				var data = inputData.GroupBy(d => d.Identity).Select(group => group.First()).ToList();
				var objectsWithEnoughData = data
					.Where(d => HasEnoughDataForIndexing(d, context))
					.ToDictionary(
						d => d.Identity,
						d => new ObjectVersionDataResponse(d.Identity, d));

				var finalResult = new List<ObjectVersionDataResponse>(objectsWithEnoughData.Values);

				// When every entry already has enough data, no remote request is made.
				if (objectsWithEnoughData.Count == data.Count)
					return finalResult;

				var request = new HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties);
				request.SetObjectInfoRequest(RequestPartUsage.Optional);
				request.SetPropertiesRequest(RequestPartUsage.Required);
				request.SetPermissionsRequest(RequestPartUsage.Required);
				finalResult.AddRange(RemoteCallControl.Extended(() =>
					context.Session.GetObjectData(
						data.Where(d => !objectsWithEnoughData.ContainsKey(d.Identity)).Select(d => d.Identity).ToList(),
						request)));

				return finalResult;
			});
		}

		// We need to store position of to be processed folders.
		//  ie. even if system crashes during FirstBatch, the whole crawlerposition should not
		//  be lost.
		//
		// This place being where this information is assembled as it check historical data
		public override CrawlerPosition GetCurrentPosition()
		{
			// Captures the queued folders and objects with the queue's structure version and both
			// failure counters, so a restored crawl resumes mid-tree and keeps its failure totals.
			return new CrawlerPosition(CrawlingPositionVersion, processingQueue.GetFoldersForPosition(), processingQueue.GetObjectsForPosition(),
				failedObjects, reportedFailedObjects);
		}

		// Get the root folder, and overwrite the processing queue
		//
		// Check for the root folder being invalid and throw ConnectorException if so (older versions of API accepted this).
		// Reason for this is _only_ that someone may still have this situation hunkered to the datamodel
		// (ie. they have given '-1' as root folder id)
		public override void MoveToFirstPosition()
		{
			FolderInfo rootFolder = GetRootFolder();

			// A root that is not valid is rejected instead of producing an empty crawl.
			if (!rootFolder.IsValid())
				throw new ConnectorException(ErrorType.ET_INVALID_ARGUMENT, string.Format(ErrorStrings.InvalidRootFolder, ExternalRepositoryConnectionId));

			// Discards any queued work and restarts from the root only.
			processingQueue = new ProcessingQueue(2);

			if (!FolderBlacklist.Contains(rootFolder.Identity))
				processingQueue.PushFolder(CrawlerFolder.Root(rootFolder.Identity), null);

			failedObjects = 0;
			reportedFailedObjects = 0;
		}

		private FolderInfo GetRootFolder()
		{
			return WithContext(context =>
			{
				String rootFolderId = context.Connection.GetConnectionInfo().RootFolderId;
				var request = new HostFolderDataRequest(context.Declaration.Target).SetFolderInfoRequest(RequestPartUsage.Optional);
				// Single throws unless the connector returns exactly one result for the root
				// identity.
				return context.AcquireFolderSource()
					.GetFolderData(new[] { new FolderIdentity(rootFolderId) }, request)
					.Unwrap(r => r.Result)
					.Single().FolderInfo;
			});
		}

		public override void MoveToLatestPosition()
		{
			throw new NotSupportedException();
		}

		public override void MoveToPosition(CrawlerPosition position)
		{
			// The saved position rebuilds the queue itself, given this crawler.
			processingQueue = position.GetPositionForCrawler(this);
			failedObjects = position.FailedObjects;
			reportedFailedObjects = position.ReportedFailedObjects;
		}

		protected override bool ReportError(string msg, ErrorLevel errorLevel)
		{
			// Compares by casting the reporting level to ErrorLevel, so only messages at or above
			// the configured level reach the reporter; true is returned either way.
			if (errorLevel >= (ErrorLevel)errorReportingLevel)
			{
				this.Host.ApplicationHost.ErrorReporter.Report(
					this.Host.GetConnectionFullNameAndId(this.ExternalRepositoryConnectionId),
					msg,
					ProviderErrorReporting.ErrorLevelToEventLogType(errorLevel));
			}
			return true;
		}

		public override bool HasMoreObjects
		{
			get
			{
				if (processingQueue.ItemsInQueue)
					return true;

				return false;
			}
		}
		public override bool CanReturnRemovedObjects => false;

		FolderContents IFolderContentsForIndexing.GetFolderContentsForIndexing(CrawlerFolder folder)
		{
			var folders = new List<CrawlerFolder>();
			var objects = new List<CrawlerObject>();

			Extensibility.ExternalRepositories.FolderContents contents;
			try
			{
				contents = GetFolderContentsFromConnector(folder.Identity);

			}
			catch (ConnectorException e) when (e.HasErrorOfType(new[] { ErrorType.ET_NOT_FOUND, ErrorType.ET_TRANSIENT_NOT_FOUND }))
			{
				// A folder that is not found, including transiently, yields empty contents, so a
				// folder removed after it was queued is skipped instead of failing the batch.
				return new FolderContents(folders, objects);
			}


			var trimmedFolders = contents.Folders.Where(candidate => !FolderBlacklist.Contains(candidate.Identity));
			// Splits a weight of 1 evenly among the kept subfolders, e.g. 4 children get 0.25
			// each. With no children the division gives infinity, but no folder receives it.
			double weight = 1.0 / trimmedFolders.Count();
			foreach (var d in trimmedFolders)
			{
				folders.Add(new CrawlerFolder(d.Identity, folder, false, weight));

				// A subfolder's own object data is indexed only when the options ask for it and
				// the connector supplied that data; it is attributed to the parent folder.
				if (optionsHandle.Target.IndexObjectDataAssociatedWithFolders && d.ObjectData != null)
					objects.Add(new CrawlerObject(d.ObjectData, folder));
			}

			foreach (var d in contents.Objects)
				objects.Add(new CrawlerObject(d, folder));

			// Sorting makes repeated listings of the same folder produce the same order,
			// independent of the connector's ordering.
			folders.Sort(CrawlerFolder.ConsistentOrderComparer);
			objects.Sort();

			return new FolderContents(folders, objects);
		}

		private Extensibility.ExternalRepositories.FolderContents GetFolderContentsFromConnector(FolderIdentity folder)
		{
			return WithContext(context =>
			{
				var objectRequest = new HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties);
				var contentsRequest = new HostFolderContentsRequest(context.Declaration.Target);
				var folderRequest = new HostFolderDataRequest(context.Declaration.Target);

				// Full discovery asks for properties, permissions, object info and location up
				// front, while indexing info stays optional.
				if (!minimizeObjectDiscoveryWork)
				{
					objectRequest.SetPropertiesRequest(RequestPartUsage.Required);
					objectRequest.SetPermissionsRequest(RequestPartUsage.Required);
					// IndexingIno is currently somewhat required because it contains also filesize.
					objectRequest.SetIndexingInfoRequest(RequestPartUsage.Optional);
					objectRequest.SetObjectInfoRequest(RequestPartUsage.Required);
					objectRequest.SetLocationRequest(RequestPartUsage.Required);

					// In legacy compatibility mode, object info is downgraded back to optional.
					if (context.UseLegacyCompatibilityModeForLocationDataIssue())
						objectRequest.SetObjectInfoRequest(RequestPartUsage.Optional);
				}

				// Folder object data is optional with full discovery and required when minimizing
				// work.
				folderRequest.SetObjectDataRequest(!minimizeObjectDiscoveryWork ? RequestPartUsage.Optional : RequestPartUsage.Required, objectRequest);
				return FolderSourceHelper.GetFolderContentsAndCheckAccess(CallContext.Background, folder, contentsRequest, objectRequest, folderRequest, context);
			});
		}

		private void RestartCrawling()
		{
			FolderInfo rootFolder = GetRootFolder();

			if (!rootFolder.IsValid())
				throw new ConnectorException(ErrorType.ET_INVALID_ARGUMENT, string.Format(ErrorStrings.InvalidRootFolder, ExternalRepositoryConnectionId));

			failedObjects = 0;
			reportedFailedObjects = 0;
			processingQueue = new ProcessingQueue(2);

			if (!FolderBlacklist.Contains(rootFolder.Identity))
				processingQueue.PushFolder(CrawlerFolder.Root(rootFolder.Identity), null);
		}

		private void CrawlingCompleted()
		{
			string log = null;
			try
			{
				// For example, with 5 failed and 3 reported, the warning names the log path and
				// adds a note about 2 unreported failures. Any exception is swallowed so
				// completion never fails the batch.
				if (failedObjects > 0)
				{
					log = String.Format(ErrorStrings.FailedObjectsDuringFolderCrawling, failedObjects, GetLogPath());
					if (failedObjects > reportedFailedObjects)
						log += String.Format(ErrorStrings.FailedObjectReportsDuringFolderCrawling, (failedObjects - reportedFailedObjects));
				}
				if (log != null && this.Host != null)
					this.Host.ApplicationHost.ErrorReporter.ReportWarning(this.Host.GetConnectionFullNameAndId(this.ExternalRepositoryConnectionId), log);
			}
			catch (Exception) { }
		}

		private string GetLogPath()
		{
			// One log file per connection in the temp path; it is appended to and not cleared when
			// the counters reset.
			return System.IO.Path.Combine(ApplicationContext.TempPath, $"{ExternalRepositoryConnectionId}-FolderCrawler.log");
		}

		private RepositoryConnectorContext cachedContext;

		private static readonly ObjectDataRequestFlags NoDataRequired = new ObjectDataRequestFlags();

		private static readonly ObjectDataRequestFlags ObjectInfoRequired = new ObjectDataRequestFlags
		{
			ObjectInfoRequested = true
		};

		/// <summary>
		/// Accepts data that is complete when every part is optional, or that has object info when
		/// no other part is used.
		/// </summary>
		private static bool HasEnoughDataForIndexing(ObjectVersionData data, RepositoryConnectorContext context)
		{
			if (data.HasRequiredData(NoDataRequired, RequestPartUsage.Optional, context.ConnectionInfo.PermissionsCapabilities, context.Declaration.Target.AclOptions))
				return true;

			if (data.HasRequiredData(ObjectInfoRequired, RequestPartUsage.None, context.ConnectionInfo.PermissionsCapabilities, context.Declaration.Target.AclOptions))
				return true;

			return false;
		}

		/// <summary>
		/// Allows two attempts. A session-transient ConnectorException or any non-connector
		/// exception disposes the cached context, and the second attempt builds a new one before a
		/// repeat failure is rethrown. Other ConnectorExceptions propagate at once and keep the
		/// context.
		/// </summary>
		private TResult WithContext<TResult>(Func<RepositoryConnectorContext, TResult> func)
		{
			int tries = 2;
			do
			{
				tries--;
				if (cachedContext == null)
					cachedContext = Host.GetBackgroundContext(ExternalRepositoryConnectionId);

				try
				{
					return func(cachedContext);
				}
				catch (ConnectorException e) when (e.ErrorType.IsSessionTransient())
				{
					cachedContext?.Dispose();
					cachedContext = null;
					if (tries == 0)
						throw;
				}
				catch (Exception e) when (!(e is ConnectorException))
				{
					cachedContext?.Dispose();
					cachedContext = null;
					if (tries == 0)
						throw;
				}
			}
			while (tries > 0);

			throw new ApplicationException("Attempts exhausted without error");
		}

		/// <summary>
		/// The cached context is closed and then disposed, and only when disposing managed
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				cachedContext?.Close();
				cachedContext?.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
