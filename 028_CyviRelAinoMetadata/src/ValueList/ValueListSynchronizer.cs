/*
 * Keeps the items of a vault's value lists mirrored to the LLM service on a recurring schedule.
 * StartSafe cancels any waiting or in-progress sync tasks on the value list queue and queues one
 * new task to run 30 seconds later. Each run registers a follow-up task for 1440 minutes later,
 * queued when the job raises ProcessingCompleted, so the chain of runs keeps itself going. A run
 * starts an index operation on the client and picks the value lists behind configured suggestions
 * that map to value-list-based properties. It then sends their items in batches of up to 1000 and
 * ends with a request that marks the operation complete.
 */
using CyviRel.AinoMetadata.Configuration;
using Extensibility = CyviRel.Extensibility;
using VAF = CyviRel.VAF;
using CyviRel.VAF.Common.ApplicationTaskQueue;
using CyviRel.VAF.Configuration.Logging;
using CyviRel.VAF.MultiserverMode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

using CyviRelAPI;
using Newtonsoft.Json;
using CyviRel.ServerBackends.Llm.Client.Extract;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.ServerBackends.Llm.Client;
using CyviRel.Extensibility.Framework.IntelligenceServices;

namespace CyviRel.AinoMetadata.ValueList
{
    /// <summary>
    /// Synchronizes value list data to enable predictions with allowed value lists.
    /// </summary>
    public class ValueListSynchronizer
        : IDisposable
    {
        /// <summary>
        /// Application logger
        /// </summary>
        private readonly ILogger logger
            = LogManager.GetLogger<ValueListSynchronizer>();

        #region Resources

        /// <summary>
        /// The vault connection.
        /// </summary>
        private readonly Vault vault;

        /// <summary>
        /// Token to indicate task interruption.
        /// </summary>
        private readonly CancellationTokenSource cancellationTokenSource
            = new CancellationTokenSource();

        /// <summary>
        /// The structure syncing client.
        /// </summary>
        private readonly ILlmService llmClient;

        /// <summary>
        /// Holds the declaration, whose Suggestions decide which value lists are synchronized, and
        /// the custom configuration exposed through CustomConfiguration.
        /// </summary>
        private readonly IntelligenceServiceConfiguration<AinoMetadataConfiguration> structureConfig;

        #endregion Resources

        #region Configurations
        private AinoMetadataConfiguration CustomConfiguration => this.structureConfig.CustomConfiguration;

        #endregion Configurations

        /// <summary>
        /// Used for queue maintenance.
        /// </summary>
        private readonly ValueListSyncTaskBatchProcessor batchProcessor;

        /// <summary>
        /// Set only by Dispose(bool). RunTaskAsync checks it so that jobs arriving after disposal
        /// do nothing, and Dispose checks it so that cancellation and client disposal happen at
        /// most once.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="application">Application</param>
        internal ValueListSynchronizer
            (AinoMetadataApplication application, IntelligenceServiceConfiguration<AinoMetadataConfiguration> structureConfig, LlmClient llmClient, ValueListSyncTaskBatchProcessor batchProcessor)
        {
            // This single permanent vault connection serves the queue lookups, the property
            // definition reads and the loading of value list items.
            this.vault = application.ApplicationContext.PermanentVault;
            this.structureConfig = structureConfig;
            // The LlmClient argument is stored as the ILlmService interface; Dispose disposes it
            // only if it also implements IDisposable.
            this.llmClient = llmClient;
            this.batchProcessor = batchProcessor;
        }

        /// <summary>
        /// Batch initialization method designed for safety and to never crash.
        /// </summary>
        internal void StartSafe()
        {
            // Every failure is caught and logged, so start-up never throws. If the task search
            // fails, no new task is queued.
            try
            {
                logger.Debug($"Finding previously queued jobs for value list data transmission.");
                // Matches tasks of this synchronizer's type on its queue that are still waiting or
                // in progress, such as a follow-up scheduled by an earlier run.
                var queuedPreviously = TaskQueueAdministrator.FindTasks
                (
                    vault
                    , ValueListSyncTaskBatchProcessor.QueueId
                    , t => t.Type == ValueListSyncTaskBatchProcessor.TaskType
                    , new MFTaskState[]
                        {
                            MFTaskState.MFTaskStateWaiting
                            , MFTaskState.MFTaskStateInProgress
                        }
                );

                foreach (ApplicationTaskInfo queued in queuedPreviously)
                {
                    // Each cancellation has its own try, so one task that cannot be updated does
                    // not stop the other cancellations or the queuing of the new task.
                    try
                    {
                        var job = queued.ToApplicationTask();
                        logger.Trace($"Cancelling queued job for value list data transmission with ",
                            $"task ID = {job.Id}.");
                        // Marks the old task as cancelled with the message Superseded, so the task
                        // queued below takes its place.
                        batchProcessor.UpdateCancelledJobInTaskQueue
                        (
                            job
                            , string.Empty
                            , "Superseded."
                            , true
                        );
                    }
                    catch (Exception e)
                    {
                        logger.Debug(e, $"Failed to delete task.");
                    }
                }
                // This is the number of tasks found, so it also counts any task whose cancellation
                // failed.
                logger.Debug($"Cancelled {queuedPreviously.Count} queued jobs.");

                // Schedules the first run 30 seconds from now in UTC. RunTaskAsync uses the same
                // argument pattern for the daily follow-up.
                var taskId = this.batchProcessor.CreateApplicationTaskSafe
                (
                    true
                    , ValueListSyncTaskBatchProcessor.QueueId
                    , ValueListSyncTaskBatchProcessor.TaskType
                    , null
                    , DateTime.UtcNow.AddSeconds(30)
                    , 5
                    , null
                );
                logger.Info($"Queued initial job for 30 seconds before next value list data transmission ",
                    $"with task ID = {taskId}");
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to complete task initialization process.");
            }
        }

        /// <summary>
        /// Processes a given task in the queue.
        /// </summary>
        /// <param name="job">Job in the task queue to process.</param>
        public async Task RunTaskAsync(VAF.MultiserverMode.TaskProcessorJob job)
        {
            // After Dispose the shared token source has been cancelled and disposed, so the job is
            // not started.
            if (disposed)
                return;

            // Disposed when the method ends, so the task type and app task ID appear as context on
            // every log line of this run, including those written in GatherAndTransmitDataAsync.
            using var contextLogger
                = logger.BeginLoggingContext($"{ValueListSyncTaskBatchProcessor.TaskType} (ID={job.AppTaskId})");

            contextLogger.Info($"Processing for value list data transmission.");

            // Registered before any work starts, so the next run is queued whenever this job
            // raises ProcessingCompleted, even if the transmission below throws partway.
            job.ProcessingCompleted += (s, op) =>
            {
                // Queue next one
                logger.Trace($"Queuing next job for {1440} minutes before next value list ",
                    $"data transmission.");
                // 1440 minutes is 24 hours, so runs repeat daily and each run schedules the next
                // one.
                var taskId = this.batchProcessor.CreateApplicationTaskSafe
                (
                    true
                    , ValueListSyncTaskBatchProcessor.QueueId
                    , ValueListSyncTaskBatchProcessor.TaskType
                    , null
                    , DateTime.UtcNow.AddMinutes(1440)
                    , 5
                    , null
                );
                logger.Trace($"Queued next job for {1440} minutes before next value list ",
                    $"data transmission with task ID = {taskId}.");
            };

            // Checked before the task is marked as assigned, so a job that is already cancelled is
            // not claimed by this processor.
            job.ThrowIfCancellationRequested();
            this.batchProcessor.UpdateTaskAsAssignedToProcessor
            (
                job
                , true
            );
            // Passes the synchronizer's own token, which Dispose cancels, to every client call in
            // the run.
            await GatherAndTransmitDataAsync(contextLogger, job, cancellationTokenSource.Token);
        }


        /// <summary>
        /// Gather value list data and transmits it to an LLM-provider.
        /// </summary>
        private async Task GatherAndTransmitDataAsync
            (
                ILogger contextLogger
                , VAF.MultiserverMode.TaskProcessorJob job
                , CancellationToken cancellationToken
            )
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            contextLogger.Info($"Aino Metadata is building the cloud data set.");

            // The returned operation ID links every batch request and the final completion request
            // of this run.
            var operationId = await this.llmClient.StartValueListIndexOperationAsync(cancellationToken);

            // Written only after the service has returned an operation ID, so this progress text
            // always refers to an operation that has started.
            batchProcessor.UpdateTaskInfo
            (
                job
                , MFTaskState.MFTaskStateInProgress
                , "Registered start of operation."
                , false
            );

            contextLogger.Info($"Aino Metadata is starting cloud update with operation {operationId}.");

            // Starts with no lists. AddListId fills it below and ignores duplicates, so two
            // suggestions mapped to properties on the same value list load that list only once.
            var loader = new ListItemsLoader(vault, contextLogger);

            // Make sure not to exceed the cancel timeout in these loops
            cancellationToken.ThrowIfCancellationRequested();

            // Suggestions with a null or empty Term are dropped before any property lookup.
            var valueListSuggestions = this.structureConfig.Declaration.Suggestions.Where(i => !string.IsNullOrEmpty(i.Term));
            foreach (var mappedValueList in valueListSuggestions)
            {
                // Three filters follow: the suggestion must name a property, that property must be
                // based on a value list, and the value list ID must not be -1.
                if (!mappedValueList.PropertyDefId.HasValue)
                {
                    contextLogger.Trace($"Value list synchronizer skipping mapping ({mappedValueList.Term}) as it is not ",
                        $"mapped to a specific property.");
                    
                    continue;
                }

                // One vault call is made for each suggestion that names a property.
                var propertyDef = vault.PropertyDefOperations.GetPropertyDef(mappedValueList.PropertyDefId.Value);

                if (!propertyDef.BasedOnValueList)
                {
                    contextLogger.Trace($"Value list synchronizer skipping property (ID={propertyDef.ID}) as it is ",
                        $"not based on a value list.");
                    
                    continue;
                }

                var valueListId = propertyDef.ValueList;
                if (valueListId == -1)
                {
                    contextLogger.Trace($"Value list synchronizer skipping property (ID={propertyDef.ID}) as it is ",
                        $"configured to use an invalid value list (ID=-1).");
                    continue;
                }

                contextLogger.Trace($"Fetching value list items for property (ID={propertyDef.ID}).");

                // Make sure not to exceed the cancel timeout in these loops
                cancellationToken.ThrowIfCancellationRequested();
                // Example: suggestions mapped to properties whose value lists are 12, 12 and 30
                // leave the loader with lists 12 and 30, in that order.
                loader.AddListId(valueListId);
            }

            // At this point, we start updating the task queue task to indicate progress;
            // be careful with cancellation after this point.
            this.batchProcessor.UpdateTaskInfo
            (
                job
                , MFTaskState.MFTaskStateInProgress
                , @"Beginning iteration over value list items."
                , false
            );

            // Then, let's iterate over the value list items to synchronize
            while (true)
            {
                // Each call continues from where the loader's previous call stopped, moving across
                // list boundaries, and converts the items into the shape the request needs.
                var batch = loader.LoadItems(1000).Select(x => Convert(x)).ToList();
                
                // If we needed to load less than the batch size, that means there are no more to load.
                if (batch.Count == 0)
                {
                    contextLogger.Info($"Marking operation {operationId} as completed.");
                    // The completion request carries no items, only the operation ID and the
                    // complete flag.
                    await this.llmClient.ValueListIndexAsync(new ValueListIndexRequest()
                    {
                        OperationComplete = true,
                        OperationId = operationId
                    }, cancellationToken);
                    break;
                }

                // batch.First() always has an element here, because an empty batch leaves the loop
                // above.
                contextLogger.Trace($"Processing batch of up to {1000} objects starting with ",
                    $"ValueListID={batch.First().ValueListId}, ",
                    $"ValueListItemID={batch.First().ValueListItemId}. ",
                    $"(Operation ID = {operationId})");

                // Sent before the task info is updated, so the progress text names a batch that
                // has already been delivered.
                await this.llmClient.ValueListIndexAsync(new ValueListIndexRequest()
                {
                    OperationId = operationId,
                    ValueListItems = batch
                }, cancellationToken);

                this.batchProcessor.UpdateTaskInfo
                (
                    job
                    , MFTaskState.MFTaskStateInProgress
                    , $"Processing batch of up to {1000} objects starting with ValueListID=" +
                      $"{batch.First().ValueListId}, ValueListItemID={batch.First().ValueListItemId}."
                    , false
                );
            }

            // Reached only after the completion request succeeds. An exception from any client
            // call skips this line and propagates to the caller of RunTaskAsync.
            contextLogger.Info($"Aino Metadata cloud update operation {operationId} is complete. ",
                $"Took {stopwatch.Elapsed.TotalSeconds} seconds.");
        }

        /// <summary>
        /// Copies only the list ID, item ID and name of each item; no other item fields are sent.
        /// </summary>
        private ValueListIndexRequest.ValueListItem Convert(CyviRelAPI.ValueListItem x)
        {
            return new ValueListIndexRequest.ValueListItem()
            {
                ValueListId = x.ValueListID,
                ValueListItemId = x.ID,
                Name = x.Name
            };
        }

        #region IDisposable
        /// <summary>
        /// Implements proper disposal for the VAF application.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Protected implementation of Dispose pattern.
        /// </summary>
        /// <param name="disposing">True when actually disposing, false when through the finalizer.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
                return;

            if (disposing)
            {
                logger.Debug($"Cancelling value list synchronization task.");

                // Free any other managed objects here.
                this.cancellationTokenSource?.Cancel();
                // Cancel comes before Dispose so that pending client calls see the cancellation.
                // After this the token source cannot be used, which is why RunTaskAsync returns
                // early once disposed is set.
                this.cancellationTokenSource?.Dispose();

                if (llmClient is IDisposable iLlmDisposable)
                    iLlmDisposable.Dispose();
            }

            this.disposed = true;
        }
        #endregion // IDisposable
    }
}
