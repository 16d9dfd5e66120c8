using Html = Microsoft.AspNetCore.Html;
using CyviRel.AinoMetadata.Dashboard.Helpers;
using CyviRel.AinoMetadata.Dashboard.Models;
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.AppTasks;
using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration.Logging;
using CyviRel.VAF.MultiserverMode;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using VAF = CyviRel.VAF;

namespace CyviRel.AinoMetadata.Dashboard
{
	/// <summary>
	/// Provides request history to the dashboard.
	/// </summary>
	public class DashboardDataStore : IDisposable
    {
        /// <summary>
        /// Upper bound on kept history entries, both in memory and in the shared stored value. When
        /// merging, the newest entries by timestamp are kept.
        /// </summary>
        public const int QueueLength = 1000;

		/// <summary>
		/// Named value type of the shared settings storage.
		/// </summary>
		private const CyviRelAPI.MFNamedValueType SharedSettingsNamedValueType = (CyviRelAPI.MFNamedValueType)7;

		/// <summary>
		/// This lock is static, so every data store in the process shares it, including stores that
		/// belong to different vaults.
		/// </summary>
		private static readonly object dataStoreLock = new object();
		private readonly CyviRelAPI.Vault vault;
		private readonly ILogger logger;
		private readonly string nvsNamespace;
        private readonly CancellationTokenSource cancellationTokenSource;
        private readonly List<ExtractMetadataResult> requestHistoryData;
        private readonly List<ExtractMetadataResult> pendingRequestHistoryUpdates;
        private readonly IDashboardSyncTaskFactory taskFactory;

        /// <summary>
        /// Last time that dashboard data was read from NVS. Shared by all users of this dashboard.
        /// </summary>
        private DateTime lastReadTime;

        /// <summary>
        /// Last time that a task for updating data in NVS was created.
        /// </summary>
        private DateTime lastUpdateTime;

        /// <summary>
        /// Incremental backoff counter to avoid spamming NVS with refresh task
        /// creation attempts in multi-client scenarios.
        /// </summary>
        private uint fetchBackoff;

        /// <summary>
        /// Maximum backoff
        /// </summary>
        private const uint MaxBackoff = 4;

        /// <summary>
        /// Is this instance disposed.
        /// </summary>
        private bool disposed;

		/// <summary>
		/// The language-based <see cref="LabelCache"/>.
		/// </summary>
		public LabelCache LabelCache { get; }

		/// <summary>
		/// M-Files application version.
		/// </summary>
		public string ApplicationVersion { get; }

		/// <summary>
		/// M-Files server version.
		/// </summary>
		public string ServerVersion { get; }

		/// <summary>
		/// GUID of the vault being displayed.
		/// </summary>
		public string VaultGuid { get; }

		/// <summary>
		/// Connection status to Aino Metadata service.
		/// </summary>
		/// <remarks>Marked internal because it is updated from a different class.</remarks>
		public ConnectionStatus ConnectionStatus { get; internal set; }

		/// <summary>
		/// Constructs a new <see cref="DashboardDataStore"/> instance.
		/// 
		/// One data store should be instantiated per vault. Note that a VAF
		/// component may be shared between multiple vaults.
		/// </summary>
		/// <param name="vault">Vault to get data from.</param>
		/// <param name="taskFactory">Factory for creating dashboard synchronization tasks.</param>
		/// <param name="applicationNamespace">Additional namespace to avoid collisions with the same
		/// Shared Named Value on different vaults running the same service instance.</param>
		public DashboardDataStore(CyviRelAPI.Vault vault, IDashboardSyncTaskFactory taskFactory, string applicationNamespace)
		{
			this.vault = vault;
			this.ApplicationVersion = VAF.Common.ApplicationDefinition.Version.ToString();
			this.ServerVersion = vault.GetServerVersionOfVault().Display;
			this.VaultGuid = vault.SessionInfo.VaultGUID;
			this.LabelCache = new LabelCache(vault);
			this.logger = LogManager.GetLogger<DashboardDataStore>();

			this.cancellationTokenSource = new CancellationTokenSource();
			this.taskFactory = taskFactory;
			this.nvsNamespace = applicationNamespace;
			this.lastReadTime = DateTime.MinValue.ToUniversalTime();
			this.lastUpdateTime = DateTime.MinValue.ToUniversalTime();

			this.requestHistoryData = new List<ExtractMetadataResult>();
			this.pendingRequestHistoryUpdates = new List<ExtractMetadataResult>();			
		}

		/// <summary>
		/// Gets the newest request history.
		/// </summary>
		public IReadOnlyCollection<ExtractMetadataResult> RequestHistory
		{
			get
			{
				// The refresh interval grows from one to five minutes as the backoff rises from 0
				// to MaxBackoff. For example, a backoff of 2 means a refresh at most every 3
				// minutes.
				if (DateTime.UtcNow - this.lastReadTime > TimeSpan.FromMinutes(fetchBackoff + 1))
				{
					this.logger.Debug($"Updating request history from NVS.");

					lock (dataStoreLock)
					{
						var namedValues = SharedSettingsHelper.Get(vault, this.nvsNamespace, "RequestHistory", new List<ExtractMetadataResult>());

						// If the shared value is empty, the in-memory list and the backoff stay as
						// they are, but lastReadTime still advances.
						if (namedValues.Count > 0)
						{
							var fetchedIds = namedValues.Select(x => x.Id).ToHashSet();
							// These are local entries the shared value does not yet hold, such as
							// items still waiting for a sync task. They count as new data and
							// reset the backoff.
							var data = requestHistoryData.Where(x => !fetchedIds.Contains(x.Id));

							// If there is no new data, increase backoff by 1, up until the max backoff.
							// Reset to 0 when new data arrives.
							this.fetchBackoff = data.Any() ? 0 : Math.Min(fetchBackoff + 1, MaxBackoff);

							// The merge sorts newest first, while AddRequestHistory appends to the
							// end, so the list order depends on which path touched it last.
							var result = namedValues
								.Concat(data)
								.OrderByDescending(x => x.Timestamp)
								.Take(QueueLength)
								.ToList();

							requestHistoryData.Clear();
							requestHistoryData.AddRange(result);
						}

						this.lastReadTime = DateTime.UtcNow;
					}
				}

				// The returned list should be immutable because Blazor server
				// may render the data concurrently.
				lock (dataStoreLock)
				{
					return requestHistoryData.ToImmutableList();
				}
			}
		}

		/// <summary>
		/// Adds an entry locally and schedules it for syncing to the shared stored value.
		/// </summary>
		public void AddRequestHistory(ExtractMetadataResult item)
        {
			lock (dataStoreLock)
			{
				requestHistoryData.Add(item);

				// This removes the entry with the oldest timestamp, whatever the list order.
				while (requestHistoryData.Count > QueueLength)
					requestHistoryData.Remove(requestHistoryData.OrderBy(x => x.Timestamp).First());

				pendingRequestHistoryUpdates.Add(item);
			}
			
			QueueUpdateIfNecessary();
        }

		/// <summary>
		/// Throttles task creation to at most one per minute. Pending items stay queued until a
		/// later add or Dispose.
		/// </summary>
		private void QueueUpdateIfNecessary()
		{
			// Create new update task every minute if there is data to update
            if (DateTime.UtcNow - lastUpdateTime < TimeSpan.FromMinutes(1))
                return;

            QueueUpdate();
        }

		private void QueueUpdate()
		{
			// With nothing pending, this returns without creating a task or touching
			// lastUpdateTime.
			if (pendingRequestHistoryUpdates.Count == 0)
				return;

			this.logger.Info($"Creating {DashboardSyncTaskBatchProcessor.TaskType} task.");

            lock (dataStoreLock)
            {
                var result = taskFactory.CreateDashboardSyncTask(pendingRequestHistoryUpdates);
				this.logger.Info($"Created {DashboardSyncTaskBatchProcessor.TaskType} task with ID={result}.");
                // Pending items are cleared only after the factory call returns. If that call
                // throws, they remain queued for the next attempt.
                pendingRequestHistoryUpdates.Clear();
                lastUpdateTime = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// Writes data to Shared Named Value.
		/// 
		/// Note that the <paramref name="job"/>.Vault may point to a *different* vault than the one this data store instance is initialized with!
		/// </summary>
		/// <param name="job">Job to execute.</param>
		public void ProcessUpdateTask(TaskProcessorJob job)
        {
            using (var op = this.logger.BeginLoggingContext($"{DashboardSyncTaskBatchProcessor.TaskType} (ID={job.AppTaskId})"))
            {
                op.Info($"Processing task.");

                List<ExtractMetadataResult> incomingTaskData;
                try
                {
                    // Empty task data is treated as an empty list rather than a deserialization
                    // failure.
                    incomingTaskData = job.AppTaskData.Length > 0
                        ? JsonConvert.DeserializeObject<List<ExtractMetadataResult>>(System.Text.Encoding.UTF8.GetString(job.AppTaskData))
                        : new List<ExtractMetadataResult>();
                }
                catch (Exception ex)
                {
                    op.Error(ex, $"Task failed. Failed to deserialize task data: {ex.Message}");
                    // A Fatal result is raised because bad task data will not become valid on
                    // retry.
                    throw new AppTaskException(TaskProcessingJobResult.Fatal, $"Failed to deserialize task data: {ex.Message}", ex);
                }

                if (incomingTaskData.Count == 0)
                {
                    op.Warn($"No data to update.");
                    return;
                }

                try
                {
                    var namespacedName = $"{nvsNamespace}.SharedSettings";
                    var namedValues = job.Vault.NamedValueStorageOperations.GetNamedValues(SharedSettingsNamedValueType, namespacedName);
                    // This snapshot is the baseline for SetNamedValuesIfUnmodified. If another
                    // server changed the value after it was read, the write does not go through.
                    var oldNamedValues = namedValues.Clone();

                    var existingData = namedValues.Contains("RequestHistory")
                        ? JsonConvert.DeserializeObject<List<ExtractMetadataResult>>((string)namedValues["RequestHistory"])
                        : new List<ExtractMetadataResult>();

                    var existingIds = existingData.Select(r => r.Id).ToHashSet();
                    // Existing entries win on a duplicate Id, so replayed tasks do not create
                    // duplicates. The merged list is then cut to the newest QueueLength entries.
                    var updated = existingData
                        .Concat(incomingTaskData.Where(r => !existingIds.Contains(r.Id)))
                        .OrderByDescending(r => r.Timestamp)
                        .Take(QueueLength)
                        .ToList();

                    namedValues["RequestHistory"] = JsonConvert.SerializeObject(updated);

                    op.Info($"Writing Aino Metadata request history to NVS.");

                    job.Vault.NamedValueStorageOperations.SetNamedValuesIfUnmodified(
                        SharedSettingsNamedValueType,
                        namespacedName,
                        namedValues,
                        oldNamedValues);

                }
                catch (Exception ex)
                {
                    op.Error(ex, $"Task failed. Failed to update NVS: {ex.Message}");
                    throw new AppTaskException(TaskProcessingJobResult.UnspecifiedError, $"Failed to update NVS: {ex.Message}", ex);
                }

                op.Info($"Task completed. Writing Aino Metadata request history to NVS done.");
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
				// Flushes pending items as a final sync task, bypassing the one-minute throttle.
				QueueUpdate();

                this.logger.Debug($"Cancelling dashboard synchronization task.");

                cancellationTokenSource?.Cancel();
                cancellationTokenSource?.Dispose();
            }

            disposed = true;
        }
    }
}
