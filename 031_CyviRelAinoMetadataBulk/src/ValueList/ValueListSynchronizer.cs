/*
 * Runs a recurring vault task that reads the items of the value lists behind configured properties
 * and sends them in batches to a cloud service through the first enabled instance model. StartSafe
 * cancels the waiting and in-progress tasks it finds in the concurrent queue and queues a first
 * run 30 seconds ahead. Each run registers a Completed handler that queues the next run one day
 * later. A run starts a remote operation, collects value list IDs, loads and sends items 1,000 at
 * a time, then ends the operation. Scheduling and progress are written to
 * ValueListSynchronizerState as the run goes, and Dispose cancels a shared token that every run
 * links to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CyviRel.AIVaultAppFramework.Configuration;
using CyviRel.AIVaultAppFramework.Helpers;
using CyviRel.AinoMetadataBulk.BatchProcessor.Components;
using CyviRel.AinoMetadataBulk.BatchProcessor.Configuration;
using CyviRel.AinoMetadataClient.Model;
using CyviRel.AinoMetadataClient.Model.ValueList;
using CyviRel.BatchProcessor.Configuration;
using CyviRel.BatchProcessor.Configuration.Interfaces;
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.AppTasks;
using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration.Logging;
using Newtonsoft.Json.Linq;
using MFAPI = CyviRelAPI;

namespace CyviRel.AinoMetadataBulk.ValueList
{
    /// <summary>
    /// Synchronization service for value list data.
    /// </summary>
    /// <remarks>Construct only one instance for each vault connection, that is, each instance of the application.</remarks>
    /// <remarks>
    /// This class extends MarshalByRefObject so that its lifetime is not bound to a remoting lease timer.
    /// </remarks>
    public class ValueListSynchronizer : MarshalByRefObject, IService, IDisposable
    {
        /// <summary>
        /// 60 * 24 = 1,440 minutes, so each completed run schedules the next one a full day after
        /// its completion time.
        /// </summary>
        private const int UpdateIntervalMinutes = 60 * 24;
        /// <summary>
        /// Caps both how many items LoadItems returns per pass and how many items go into each
        /// AddValueListItemsAsync request.
        /// </summary>
        private const int BatchSize = 1000;
        private const int DefaultRequestTimeoutSeconds = 10 * 60;

        /// <summary>
        /// GUID for the service.
        /// </summary>
        public static readonly Guid ServiceGuid = new Guid("35E9E039-D1C6-4624-A491-B2C35160A6AD");
        private readonly ILogger logger;
        private readonly MFAPI.Vault vault;
        private readonly AmbService ambService;
        /// <summary>
        /// Set once by Dispose(bool). StartSafe and RunTaskAsync check it so that no task is queued
        /// or processed after disposal.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The name of the service.
        /// This name can be used by platform tools to identify the service.
        /// </summary>
        public string Name => "Aino Metadata Agent at Scale Value List Synchronizer";

        /// <summary>
        /// The GUID of the service.
        /// This is used by services infrastructure to uniquely identify the service type.
        /// </summary>
        public Guid Guid => ServiceGuid;

        /// <summary>
        /// Task manager client.
        /// </summary>
        internal TaskManager taskManager;
        /// <summary>
        /// Created in the constructor for this vault. A run writes to it when it starts, after
        /// every batch and when it ends, and StartSafe and the Completed handler record the next
        /// scheduled task in it.
        /// </summary>
        internal ValueListSynchronizerState State { get; private set; }

        //
        // Internal implementation.
        //

        /// <summary>
        /// Cancellation token source.
        /// </summary>
        private readonly CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Create a value list synchronizer.
        /// </summary>
        /// <param name="vault"></param>
        /// <param name="ambService"></param>
        internal ValueListSynchronizer(MFAPI.Vault vault, AmbService ambService)
        {
            this.logger = CyviRel.VAF.Configuration.Logging.LogManager.GetLogger<ValueListSynchronizer>();
            this.vault = vault;
            this.ambService = ambService;
            // ValueListSynchronizerState throws ArgumentNullException for a null vault, so a null
            // vault fails construction here rather than later inside a task.
            this.State = new ValueListSynchronizerState(vault);
        }

        /// <summary>
        /// Start the synchronization service.
        /// </summary>
        /// <param name="taskManager">Task manager.</param>
        internal void StartSafe(TaskManager taskManager)
        {
            // Stored before the checks because the Completed handler in RunTaskAsync queues
            // follow-up runs through this field, not through the argument.
            this.taskManager = taskManager;

            if (null == this.taskManager)
            {
                logger.Warn($"Task manager is not been instantiated; not starting synchronization task.");
                return;
            }

            if (this.disposed)
            {
                logger.Debug($"Value list synchronizer has been disposed; not starting synchronization task.");
                return;
            }

            try
            {
                // Cancel any existing waiting/active job instances so that we don't end up with multiple ways of doing the same thing.
                CancelTasks(MFAPI.MFTaskState.MFTaskStateWaiting, taskId => { this.taskManager.CancelWaitingTask(this.vault, taskId); });
                // In-progress tasks are cancelled with the reason "Superseded.". CancelTasks logs
                // and swallows each failure, so one task that cannot be cancelled does not stop
                // the others or the queuing below.
                CancelTasks(MFAPI.MFTaskState.MFTaskStateInProgress, taskId => { this.taskManager.CancelActiveTask(this.vault, taskId, "Superseded."); });

                // Setup a task to start in 30 seconds
                DateTime startTime = DateTime.UtcNow.AddSeconds(30);


                // The directive is null, so every run is identical and gets all its input from the
                // current configurations and the vault.
                string newTaskId = this.taskManager.AddTask(
                    vault: vault,
                    taskQueueId: Application.ConcurrentTaskQueueId,
                    taskType: "TaskType.AinoMetadataBulkValueListSync",
                    taskDirective: null,
                    processAfter: startTime);
                logger.Info($"Queued initial job for 30 seconds before next value list data transmission " +
                    $"with task ID = {newTaskId}");
                // processingCompleted is left false, so this records only the next task ID and
                // time and leaves any stored Status unchanged.
                this.State.UpdateNextTask(newTaskId, startTime);
            }
            catch (Exception e)
            {
                // A failure anywhere in cancelling or queuing is only logged. In that case no task
                // may be queued, and no synchronization runs until StartSafe is called again.
                logger.Error(e, $"Failed to complete task initialization process.");
            }
        }

        /// <summary>
        /// Cancels every task ID that TaskHelper returns for the concurrent queue in the given
        /// state. Each cancellation gets its own try block, so failures are logged at debug level
        /// and the loop continues.
        /// </summary>
        private void CancelTasks(MFAPI.MFTaskState taskState, Action<string> cancelAction)
        {
            logger.Debug("Finding previously started jobs for value list data transmission.");

            CyviRelAPI.Strings taskIDs = TaskHelper.GetTaskIDs(vault, Application.ConcurrentTaskQueueId, taskState);
            foreach (var taskId in taskIDs.Cast<string>())
            {
                try
                {
                    logger.Trace($"Cancelling {taskState} job for value list data transmission with " +
                        $"task ID = {taskId}.");
                    cancelAction(taskId);
                }
                catch (Exception e)
                {
                    logger.Debug(e, "Failed to delete task.");
                }
            }

            // The count covers every ID that was found, including any whose cancellation failed
            // and was only logged.
            logger.Debug($"Cancelled {taskIDs.Count} {taskState} jobs.");
        }

        /// <summary>
        /// Returns at once if the service is disposed. Otherwise it runs GatherAndTransmitDataAsync
        /// under a token that is cancelled either by the job's abort or by Dispose, and it hands
        /// exceptions to the task framework as AppTaskException or OperationCanceledException.
        /// </summary>
        public async Task RunTaskAsync(CyviRel.VAF.AppTasks.ITaskProcessingJob<CyviRel.VAF.AppTasks.TaskDirective> job)
        {
            if (this.disposed)
            {
                return;
            }

            // Turn on the logger context for this job, use the task ID for correlation.
            using (ILoggingContext contextLogger = logger.BeginLoggingContext($"{"TaskType.AinoMetadataBulkValueListSync"} (ID={job.TaskInfo.TaskID})"))
            {
                contextLogger.Info($"Processing for value list data transmission.");

                // The handler is attached before any work starts. It queues the next run 1,440
                // minutes after the moment it fires, so a job that completes at 10:00 UTC queues
                // the next one for 10:00 UTC the following day. It also marks Status as Idle.
                // Errors are logged and not rethrown, so a failed re-queue leaves no follow-up
                // task.
                job.Completed += (object s, TaskProcessingJobEventArgs op) =>
                {
                    try
                    {
                        logger.Trace($"Queuing next job for {UpdateIntervalMinutes} minutes before next value " +
                            $"list data transmission.");
                        DateTime nextTime = DateTime.UtcNow.AddMinutes(UpdateIntervalMinutes);
                        string nextTaskId = taskManager.AddTask(
                            vault: vault,
                            taskQueueId: Application.ConcurrentTaskQueueId,
                            taskType: "TaskType.AinoMetadataBulkValueListSync",
                            taskDirective: null,
                            processAfter: nextTime);
                        logger.Trace($"Queued next job for {UpdateIntervalMinutes} minutes before next value " +
                            $"list data transmission with task ID = {nextTaskId}.");
                        this.State.UpdateNextTask(nextTaskId, nextTime, true);
                    }
                    catch (Exception e)
                    {
                        logger.Error(e, $"Failed to queue next job for value list data transmission.");
                    }
                };

                // Create a linked token source - use a token that is cancelled if the job is aborted or if our service is shut down.
                using (CancellationTokenSource linkedTokenSource = CancellationTokenSource.CreateLinkedTokenSource(
                    job.AbortJobToken, this.cancellationTokenSource.Token))
                {
                    // A job aborted before this point, or a service disposed before it, throws
                    // OperationCanceledException here without contacting the cloud service or
                    // touching State.
                    linkedTokenSource.Token.ThrowIfCancellationRequested();

                    try
                    {
                        await GatherAndTransmitDataAsync(job, contextLogger, linkedTokenSource.Token);
                    }
                    catch (AppTaskException)
                    {
                        // An app task exception - rethrow.
                        throw;
                    }
                    catch (OperationCanceledException)
                    {
                        // Canceled - rethrow.
                        throw;
                    }
                    catch (Exception e)
                    {
                        // Something else happened - log and rethrow.
                        contextLogger.Error(e, $"Failed to complete value list data transmission.");
                        // Every other failure is wrapped as a Fatal AppTaskException. The task
                        // framework therefore sees only AppTaskException or
                        // OperationCanceledException from this method.
                        throw new AppTaskException(TaskProcessingJobResult.Fatal,
                            "Value list data transmission failed.", e);
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Gets configured value list properties.
        /// When more than one configuration references the same value list property the last one in the list takes precedence.
        /// </summary>
        /// <param name="configurations">Configurations that should be checked for value list properties.</param>
        /// <returns>Configured value list properties that also reference metadata strategies.</returns>
        public IEnumerable<PropertyAndStrategySelection> GetConfiguredValueListProperties(
            IEnumerable<IBatchConfiguration> configurations)
        {
            // Keyed by the resolved vault property ID, so the value written last wins. For
            // example, if configurations A and B both list property 1020, only B's entry remains.
            var result = new Dictionary<int, PropertyAndStrategySelection>();

            foreach (var config in configurations)
            {
                // The type pattern also fails for null, so null entries are skipped together with
                // other configuration types and disabled configurations.
                if (config is not AmbConfiguration ambConfig || !ambConfig.Enabled)
                {
                    continue;
                }

                foreach (var def in ambConfig.AinoMetadataScenarioConfiguration.PropertiesAndStrategies)
                {
                    // As in the loop in GatherAndTransmitDataAsync, a property that fails to
                    // resolve here is logged and skipped.
                    CyviRelAPI.PropertyDef propDef;
                    try
                    {
                        propDef = MFIdentifierHelper.ResolvePropertyDef(def.Property, vault, logger);
                    }
                    catch (Exception e)
                    {
                        logger.Warn(e,
                            $"Value list synchronizer skipping property " +
                            $"(ID={def.Property.UnsafeID}) " +
                            $"as it is not able to be retrieved from the vault.");
                        continue;
                    }
                    result[propDef.ID] = def;
                }
            }

            // Returns the dictionary's value collection rather than a copy.
            return result.Values;
        }

        /// <summary>
        /// Gathers the data set and transmits it to the cloud.
        /// </summary>
        /// <param name="job"></param>
        /// <param name="contextLogger"></param>
        /// <param name="cancellationToken"></param>
        private async Task GatherAndTransmitDataAsync(
            CyviRel.VAF.AppTasks.ITaskProcessingJob<CyviRel.VAF.AppTasks.TaskDirective> job,
            ILogger contextLogger,
            CancellationToken cancellationToken)
        {
            // The elapsed time is logged only when the loop ends through its empty-batch break.
            // The 409 return path and any exception skip that log.
            var timer = System.Diagnostics.Stopwatch.StartNew();
            contextLogger.Info($"Aino Metadata is building the cloud data set.");

            var modelsById = ambService.InstanceModelManager.InstanceModels;
            // Models with a null configuration or a disabled one are excluded. This query is lazy,
            // so Count, First and Select below each evaluate it again against the model
            // dictionary.
            var enabledModels = modelsById.Where(kvp => kvp.Value.ConfigCanBeNull?.Enabled == true).Select(kvp => kvp.Value);
            if (enabledModels.Count() == 0)
            {
                contextLogger.Info("No enabled configurations. Skipping synchronization.");
                return;
            }

            // Both early returns happen before State.StartTask, so a skipped run leaves the stored
            // task, status and progress values unchanged.
            if (!CyviRel.AIVaultAppFramework.Helpers.AinoAvsHelper.TryResolveAinoConfiguration(vault, out var ainoServerConfiguration))
            {
                contextLogger.Info("Aino not configured. Skipping synchronization.");
                return;
            }

            // Marks Status as Running and resets ItemsIndexed to an empty dictionary.
            // ItemsIndexedComplete keeps the previous run's final counts.
            State.StartTask(job.TaskInfo.TaskID);

            // Every request of this run, including the start, the batches and the end, goes
            // through this one model, even when several configurations are enabled.
            var enabledInstanceModel = enabledModels.First() as CyviRel.AinoMetadataBulk.BatchProcessor.Components.AmbInstanceModel;

            StartValueListOperationResponse response;

            response = await enabledInstanceModel.StartValueListOperationAsync(
                logger: contextLogger,
                startValueListOperationRequest: new StartValueListOperationRequest()
                {
                    VaultApplicationVersion = CyviRel.VAF.Common.ApplicationDefinition.Version.ToString()
                },
                token: cancellationToken);
            var operationId = response.OperationId;
            // Stores the new operation ID and sets OperationComplete to false. Both stay that way
            // until EndOperation runs after the last batch.
            State.StartOperation(operationId);

            job.Update(0, $"Registered start of operation.");
            contextLogger.Info($"Aino Metadata is starting cloud update with operation {operationId}.");

            var loader = new ListItemsLoader(vault, contextLogger);

            cancellationToken.ThrowIfCancellationRequested();

            // Get the configured value list properties
            var props = GetConfiguredValueListProperties(enabledModels.Select(x => x.ConfigCanBeNull));

            // Each definition is resolved again here because GetConfiguredValueListProperties
            // returns the configuration entries, not the PropertyDef objects it resolved. A
            // property that fails now is skipped, as it was there.
            foreach (var def in props)
            {
                CyviRelAPI.PropertyDef propDef;
                try
                {
                    propDef = MFIdentifierHelper.ResolvePropertyDef(def.Property, vault, contextLogger);
                }
                catch (Exception e)
                {
                    contextLogger.Warn(e,
                        $"Value list synchronizer skipping property " +
                        $"(ID={def.Property.UnsafeID}) " +
                        $"as it is not able to be retrieved from the vault.");
                    continue;
                }
                using (var propertyWriteLogger = contextLogger.BeginLoggingContext($"Property (ID={propDef.ID})"))
                {
                    // Only properties based on a value list carry a list ID to load, so the others
                    // are skipped before ValueList is read.
                    if (!propDef.BasedOnValueList)
                    {
                        propertyWriteLogger.Trace($"Value list synchronizer skipping property " +
                            $"as it is not based on a value list.");
                        continue;
                    }

                    int valueListId = propDef.ValueList;
                    if (valueListId == -1)
                    {
                        // This probably means we have a "based on value list" where they specify the value list at the
                        //   object level, which we don't do.
                        propertyWriteLogger.Trace($"Value list synchronizer skipping property " +
                            $"as it is configured to use an invalid value list (ID=-1).");
                        continue;
                    }

                    propertyWriteLogger.Trace($"Fetching value list items for property.");
                    cancellationToken.ThrowIfCancellationRequested();
                    // Only registers the list ID with the loader. Items are read later, in
                    // batches, by LoadItems in the loop below.
                    loader.AddListId(valueListId);
                }
            }

            job.Update(0, "Beginning iteration over value list items.");

            // Set values on all
            while (true)
            {
                // Each pass takes up to 1,000 items from the loader and maps them to the service
                // model. An empty batch means everything has been sent. With 2,500 items, for
                // example, the batches are 1,000, 1,000 and 500, and the fourth, empty pass ends
                // the operation.
                var batch = loader.LoadItems(BatchSize).Select(x => Convert(x)).ToList();
                if (batch.Count == 0)
                {
                    contextLogger.Info($"Marking operation {operationId} as completed.");
                    await
                        enabledInstanceModel.EndValueListOperationAsync(
                        logger: contextLogger,
                        endValueListOperationRequest: new EndValueListOperationRequest()
                        {
                            VaultApplicationVersion = CyviRel.VAF.Common.ApplicationDefinition.Version.ToString(),
                            OperationId = operationId
                        },
                        token: cancellationToken);

                    // Runs only after the service has acknowledged the end of the operation. It
                    // stores the loader's final per-ID counts as both the current and the
                    // completed values.
                    State.EndOperation(loader.ItemsLoadedById);

                    // done
                    break;
                }

                contextLogger.Trace($"Processing batch of up to {BatchSize} objects starting with " +
                    $"ValueListID={batch.First().ValueListId}, " +
                    $"ValueListItemID={batch.First().ValueListItemId}. " +
                    $"(Operation ID = {operationId})");

                var result = await enabledInstanceModel.AddValueListItemsAsync(
                    contextLogger,
                    new CyviRel.AinoMetadataClient.Model.ValueList.ValueListIndexRequest()
                    {
                        OperationId = operationId,
                        ValueListItems = batch
                    },
                    cancellationToken);

                // On a 409 conflict the method returns without an exception and without ending the
                // operation or calling EndOperation. OperationComplete therefore stays false, and
                // the completion log below is skipped.
                if (result.HttpStatusCode == 409)
                {
                    contextLogger.Error($"Failed value list sync, a newer operation id exists");
                    return;
                }

                // The percentage comes from the loader's own count of completed items across all
                // registered lists.
                job.Update(
                    loader.GetCompletedPercent(),
                    $"Processing batch of up to {BatchSize} objects starting with ValueListID=" +
                    $"{batch.First().ValueListId}, ValueListItemID={batch.First().ValueListItemId}.");

                // Progress is stored after each accepted batch, so State shows partial counts
                // while a run is still in progress.
                State.SetItemsIndexed(loader.ItemsLoadedById);
            }

            contextLogger.Info($"Aino Metadata cloud update operation {operationId} is complete. " +
                $"Took {timer.Elapsed.TotalSeconds} seconds.");

            return;
        }

        /// <summary>
        /// Copies only the list ID, the item ID and the name. No other item data is sent to the
        /// service.
        /// </summary>
        private CyviRel.AinoMetadataClient.Model.ValueList.ValueListItem Convert(MFAPI.ValueListItem x)
        {
            return new CyviRel.AinoMetadataClient.Model.ValueList.ValueListItem()
            {
                ValueListId = x.ValueListID,
                ValueListItemId = x.ID,
                Name = x.Name
            };
        }

        #region IDisposable Support
        /// <summary>
        /// Dispose of IDisposable members.
        /// </summary>
        /// <param name="disposing">Flag to indicate whether we are disposing (true) or finalizing (false).</param>
        protected virtual void Dispose(bool disposing)
        {
            // Makes Dispose idempotent, so a second call does not cancel or dispose the token
            // source again.
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                logger.Debug($"Cancelling value list synchronization task.");
                // Cancelling this source cancels the linked token of any run in progress, which
                // then stops at its next cancellation check or awaited call.
                this.cancellationTokenSource?.Cancel();
                this.cancellationTokenSource?.Dispose();
            }
            this.disposed = true;
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // There is no finalizer declared here, so this only stops finalization for a subclass
            // that declares one.
            GC.SuppressFinalize(this);
        }
        #endregion IDisposable Support
    }
}
