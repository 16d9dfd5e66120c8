/*
 * Holds one batch instance's model: its state, its task processors and its link to the metadata
 * backend. The constructor reads the configuration to pick a monitoring or finite execution-mode
 * component, and the scenario lifecycle methods at the end hand this instance to that component.
 * All job, batch, rate-limit and value-list calls go through one MetadataQueueService, created on
 * first use and cleared by ResetMetadataQueueServiceIfNecessary when its region, key or URIs
 * change. RegisterConcurrentProcessors puts the two processors built by SetupTaskProcessors onto
 * one concurrent queue, so setup has to come first.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyviRel.AinoMetadataBulk.Models;
using CyviRelAPI;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Logging;
using Polly;
using CyviRel.AIVaultAppFramework.Configuration;
using CyviRel.AinoMetadataClient.Model.Job;
using CyviRel.Extensibility.Applications;
using CyviRel.BatchProcessor.Components;
using CyviRel.BatchProcessor.Components.ExecutionMode;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRel.BatchProcessor.Components.State;
using CyviRel.BatchProcessor.Configuration;
using CyviRel.BatchProcessor.Configuration.Interfaces;
using CyviRel.BatchProcessor.Helpers.Directives;
using CyviRel.BatchProcessor.Models;
using CyviRel.AinoMetadataBulk.BatchProcessor.Configuration;
using CyviRel.AIVaultAppFramework.Logging;
using CyviRel.AinoMetadataBulk.BatchProcessor.Components.ExecutionModes;
using CyviRel.AinoMetadataBulk.BatchProcessor.Components.State;
using CyviRel.AinoMetadataBulk.Helpers;
using CyviRel.AinoMetadataBulk.Helpers.Directives;
using CyviRel.AinoMetadataBulk.Logging;
using CyviRel.VAF.AppTasks;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Components
{
    public class AmbInstanceModel : InstanceModel<AmbInstanceState, AmbInstanceStateFactory>
    {
        /// <summary>
        /// Taken by RegisterConcurrentProcessors so that two callers cannot both run the
        /// registration or both set the registered flag.
        /// </summary>
        private readonly object queueRegistrationLockObject;
        public AmbInstanceState AmbState => this.State as AmbInstanceState;
        /// <summary>
        /// Combined with the instance id to name the concurrent queue; for example, instance "A1"
        /// gets the queue id "CyviRel.Amb.Task.A1".
        /// </summary>
        internal static string ConcurrentQueuePrefix { get; } = "CyviRel.Amb.Task.";

        public TaskProcessor BulkGetBatchResultsTaskProcessor { get; set; }

        internal AmbInstanceModelManager AmbInstanceModelManager
        {
            get
            {
                return this.InstanceModelManager as AmbInstanceModelManager;
            }
        }

        /// <summary>
        /// Cached backend service. GetQueueService builds it when it is null, and
        /// ResetMetadataQueueServiceIfNecessary sets it back to null so the next call builds a new
        /// one.
        /// </summary>
        internal MetadataQueueService queueService;

        /// <summary>
        /// Chosen once in the constructor and never replaced, so an execution-mode change in the
        /// configuration needs a new model. UpdateInstanceModelConfig in the manager builds one.
        /// </summary>
        private CyviRel.BatchProcessor.Components.ExecutionMode.ExecutionModeComponentBase<AmbInstanceModel, BatchProcessor.Configuration.AmbConfiguration> ExecutionMode { get; }

        public AmbInstanceModel(String instanceId, IInstanceModelManager instanceModelManager, IBatchConfiguration configuration, Vault vault) :
            base(instanceId, instanceModelManager, configuration, vault)
        {
            this.queueRegistrationLockObject = new object();
            this.Logger = InstanceLoggerFactory.CreateLogger<AmbInstanceModel>(instanceId);
            this.ConcurrentQueueId = ConcurrentQueuePrefix + this.InstanceId;
            // Only MONITORING selects the monitoring component; a null configuration or any other
            // mode gets the finite component.
            if (ConfigCanBeNull?.ExecutionMode == ExecutionModeType.MONITORING)
            {
                var config = ConfigCanBeNull as BatchProcessor.Configuration.AmbConfiguration;
                // If the configuration is not an AmbConfiguration, the cast gives null and the
                // interval falls back to 2 and the offset to 0.
                var monitoringInterval = config?.MonitoringInterval ?? 2;
                var offset = config?.TimeZoneOffset ?? 0;
                this.ExecutionMode = new AmbMonitoringModeComponent(monitoringInterval, offset);
            }
            else
            {
                this.ExecutionMode = new AmbFiniteModeComponent();
            }
        }

        public override void SetupTaskProcessors(Vault vault)
        {
            // Retries and requeues are both set to zero, so the processor makes no second attempt
            // at a failed get-batch-results job. The handler forwards the job to the host service.
            this.BulkGetBatchResultsTaskProcessor = new TaskProcessor<GetBatchResultsDirective>("TaskType.TaskTypeGetBatchResults", GetBatchResultsTask, TransactionMode.Decentralized,
            new TaskProcessorSettings() { MaxRetries = 0, MaxRequeues = 0 });
            
            // The feature flag decides which directive type and handler the set-metadata processor
            // uses. Either choice is stored in SetMetadataTaskProcessor, which is the field
            // RegisterConcurrentProcessors puts on the queue.
            var metaData = CyviRel.AinoMetadataBulk.Helpers.FlaggedFeatures.IsFeatureEnabled(vault, CyviRel.AinoMetadataBulk.Helpers.FlaggedFeatures.OvpvMeta);
            if (metaData) 
            {
                this.SetMetadataTaskProcessor = new TaskProcessor<SetMetadataWithMetametadataDirective>("TaskType.SetMetadataWithMetametadata", this.SetMetadataWithMetametadataTask, TransactionMode.Decentralized,
                new TaskProcessorSettings() { MaxRetries = 0, MaxRequeues = 0 });
            }
            else
            {
                this.SetMetadataTaskProcessor = new TaskProcessor<SetMetadataDirective>("TaskType.SetMetadata", this.SetMetadataTask, TransactionMode.Decentralized,
                    new TaskProcessorSettings() { MaxRetries = 0, MaxRequeues = 0 });
            }
        }

        /// <summary>
        /// Adds to the evaluation totals only while RunState is CalculatingEvaluation; every other
        /// run state adds to the scenario totals.
        /// </summary>
        public virtual void IncrementJobCount(uint count)
        {
            if (this.AmbState.RunState == RunStateEnum.CalculatingEvaluation)
            {
                this.AmbState.AmbEvaluationState.IncrementJobTotal(count, Logger);
            }
            else
            {
                this.AmbState.AmbScenarioState.IncrementJobTotal(count, Logger);
            }
        }

        /// <summary>
        /// Uses the same routing as IncrementJobCount, so the actual counts land in the same state
        /// object as the matching totals.
        /// </summary>
        public virtual void IncrementJobActual(uint count)
        {
            if (this.AmbState.RunState == RunStateEnum.CalculatingEvaluation)
            {
                this.AmbState.AmbEvaluationState.IncrementJobActual(count, Logger);
            }
            else
            {
                this.AmbState.AmbScenarioState.IncrementJobActual(count, Logger);
            }
        }

        /// <summary>
        /// Builds the service from the instance's vault on first use. When the configuration is
        /// missing or not an AmbConfiguration, the HTTP timeout falls back to 600 and the mock
        /// backend is off.
        /// </summary>
        internal MetadataQueueService GetQueueService()
        {
            if (queueService == null)
            {
                queueService = new MetadataQueueService(
                    State.Vault,
                    (ConfigCanBeNull as BatchProcessor.Configuration.AmbConfiguration)?.HttpTimeout ?? 600,
                    Logger,
                    (ConfigCanBeNull as BatchProcessor.Configuration.AmbConfiguration)?.UseMockBackend ?? false);
            }
            return queueService;
        }

        /// <summary>
        /// Runs the job on the host service found through the manager, cast to AmbService, so all
        /// the result handling lives there.
        /// </summary>
        protected void GetBatchResultsTask(ITaskProcessingJob<GetBatchResultsDirective> job)
        {
            var ambService = this.InstanceModelManager.GetHostService() as AmbService;
            ambService.GetBatchResultsTask(job);
        }

        /// <summary>
        /// Clears the Amb-specific state first, then lets the base class reset the shared state.
        /// </summary>
        public override void ResetInstanceState()
        {
            this.AmbState.Reset();
            base.ResetInstanceState();
        }

        /// <summary>
        /// A maxConcurrency of -1 means the configured BackgroundTaskConcurrency is used, or 5 if
        /// it is missing. For example, -1 with a configured 8 gives 8, and an explicit 3 gives 3
        /// whatever the configuration says.
        /// </summary>
        public override void RegisterConcurrentProcessors(IApplicationContext applicationContext, int maxConcurrency = -1)
        {
            lock (this.queueRegistrationLockObject)
            {
                // After a successful registration, later calls only log and return, so calling
                // this again does no harm.
                if (this.AreConcurrentProcessorsRegistered)
                {
                    this.Logger?.Trace($"Processor is already registered.");
                    return;
                }

                int defaultMaxConcurrency = (int)(this.ConfigCanBeNull?.BackgroundTaskConcurrency ?? 5);
                int concurrency = maxConcurrency == -1 ? defaultMaxConcurrency : maxConcurrency;

                // Waits a fixed 10 seconds before each of up to 5 retries, so a registration that
                // keeps failing makes six attempts over about 50 seconds of waiting before the
                // exception escapes.
                var policy = Policy.Handle<Exception>().WaitAndRetry(
                    retryCount: 5,
                    sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(10),
                    onRetry: (exception, timeSpan, retryCount, context) =>
                    {
                        var msg = $"Retry {retryCount}. " +
                                  $"Waiting {timeSpan.TotalSeconds} " +
                                  $"seconds before next attempt.";
                        this.Logger?.Warn(exception, $"{msg}");
                    }
                );

                try
                {
                    policy.Execute(() =>
                    {
                        // A false result from the manager is turned into an exception so that the
                        // retry policy treats it like any other failure and tries again.
                        if (InstanceModelManager.RegisterInstanceConcurrentQueue(
                            this.ConcurrentQueueId,
                            new List<Processor>
                            {
                                this.SetMetadataTaskProcessor,
                                this.BulkGetBatchResultsTaskProcessor
                            },
                            new TaskQueueSettings()
                            {
                                MaxConcurrency = concurrency,
                                TaskPollInterval = TimeSpan.FromSeconds(30)
                            }))
                        {
                            var msg = $"Concurrent processors have been registered with concurrency of " +
                                      $"{concurrency}.";
                            this.Logger?.Debug($"{msg}");
                            // The flag is set only here, after a successful registration, so a
                            // failed run leaves it false and a later call tries again.
                            this.AreConcurrentProcessorsRegistered = true;
                        }
                        else
                        {
                            throw new Exception("Failed to register the concurrent queue.");
                        }
                    });
                }
                catch (Exception ex)
                {
                    // Logged once after all retries are used up, then rethrown so that the caller
                    // sees the registration failure.
                    this.Logger?.Error(ex, $"Failed to register concurrent processor after retries.");
                    throw;
                }
            }
        }

        /// <summary>
        /// Does nothing when the configuration or its LogConfig is null. It acts only when both the
        /// instance and its logging are enabled: it stamps the instance id into the default target
        /// and the dashboard filter, then publishes the settings.
        /// </summary>
        public void ConfigureInstanceLogging()
        {
            if (ConfigCanBeNull == null)
            {
                return;
            }

            var config = ConfigCanBeNull as AmbConfiguration;

            if (config.LogConfig == null)
            {
                return;
            }

            if (config.Enabled && config.LogConfig.Enabled)
            {
                var instanceLoggingConfigurations = config.LogConfig;

                if (instanceLoggingConfigurations != null)
                {
                    instanceLoggingConfigurations.DefaultTargetConfiguration.InstanceId = this.InstanceId;
                    instanceLoggingConfigurations.DashboardTargetConfiguration.FilterString = this.InstanceId;
                }

                // Stored under the instance id, replacing any earlier entry for it. The shared
                // configuration object is changed in place, so UpdateLogConfiguration is called
                // directly; the CurrentLoggingConfig setter only reacts to a new object.
                AmbInstanceModelManager.CurrentLoggingConfig.ConfigByInstanceId[this.InstanceId] = instanceLoggingConfigurations;
                AmbInstanceModelManager.CurrentLoggingConfig.UpdateLogConfiguration();
            }
        }

        /// <summary>
        /// Logs the message with an object reference for readability, then records the error in the
        /// scenario state only, even during evaluation.
        /// </summary>
        public override void AddError(ObjID objId, Exception e)
        {
            var objRef = new ObjectReference(objId);
            Logger?.Error($"{this.InstanceId} - {objRef}: {e.Message}");
            this.State.ScenarioState.AddError(objId, e);
        }

        /// <summary>
        /// With no configuration, the instance never counts as finished. An evaluation is finished
        /// once its managed completion time is set. A scenario also needs JobComplete, so a
        /// recorded completion time alone is not enough.
        /// </summary>
        public override bool IsFinished(bool isEvaluation)
        {
            if (ConfigCanBeNull == null)
            {
                return false;
            }

            if (isEvaluation)
            {
                return this.State.EvaluationState.ManagedCompletionTime > DateTime.MinValue;
            }

            return this.State.ScenarioState.CompletionTime > DateTime.MinValue && this.State.JobComplete;
        }
        
        /// <summary>
        /// The result depends only on whether the instance runs on this node.
        /// </summary>
        protected override bool CheckSearchAndIndexes<TConfig>(BatchProcessorComponent<TConfig> component)
        {
            var targetConfiguration = ConfigCanBeNull.TargetConfiguration;

            return this.State.RunningOnThisNode;
        }

        /// <summary>
        /// Reads the evaluation state while RunState is Evaluating and the scenario state
        /// otherwise. DateTime.MinValue means retrieval has not completed, and the method reports
        /// that as null.
        /// </summary>
        public override DateTime? GetRetrievalCompleteTimestamp(ObjectType objectType)
        {
            var timestamp = (this.State.RunState == RunStateEnum.Evaluating ? this.State.EvaluationState : this.State.ScenarioState).TargetStates.ManagedRetrievalCompletionTime;
            if (timestamp == DateTime.MinValue)
            {
                return null;
            }

            return timestamp;
        }
        /// <summary>
        /// Compares region, API key and both URIs with the cached service's settings. Any
        /// difference drops the cache, so the next GetQueueService builds a new service with the
        /// new settings. The service must already exist, since its ResolvedConfiguration is read.
        /// </summary>
        internal void ResetMetadataQueueServiceIfNecessary(ResolvedConfiguration resolvedConfiguration)
        {
            if (this.queueService.ResolvedConfiguration.Region != resolvedConfiguration.Region ||
                this.queueService.ResolvedConfiguration.ApiKey != resolvedConfiguration.ApiKey ||
                this.queueService.ResolvedConfiguration.MetadataBulkUri != resolvedConfiguration.MetadataBulkUri ||
                this.queueService.ResolvedConfiguration.ExtractUri != resolvedConfiguration.ExtractUri)
            {
                this.queueService = null;
            }
        }

        /// <summary>
        /// This and the following job and batch methods pass straight through to the shared queue
        /// service, creating it first if needed.
        /// </summary>
        public void AddUnprocessedJobs(Application application, List<Job> jobs)
        {
            this.GetQueueService().AddUnprocessedJobs(application, jobs, this);
        }

        public bool HasUnprocessedJobs(out List<CyviRel.AinoMetadataClient.Model.Batch.BatchStatus> batchStatuses)
        {
            return this.GetQueueService().HasUnprocessedJobs(this, out batchStatuses);
        }

        public bool HasValidClient()
        {
            return this.GetQueueService().HasValidClient();
        }

        public EstimationResult EstimateJobs(IApplicationContext applicationContext, List<ObjVer> objVers)
        {
            return this.GetQueueService().EstimateJobs(applicationContext, objVers, this);
        }

        public EstimationResult CreateJobs(IApplicationContext applicationContext, List<ObjVer> objVers)
        {
            return this.GetQueueService().CreateJobs(applicationContext, objVers, this);
        }

        /// <summary>
        /// The async calls pass the instance's cancellation token, so cancelling the instance also
        /// cancels backend calls in progress.
        /// </summary>
        public async Task<CyviRel.AinoMetadataClient.Model.Batch.BatchStatus> GetBatchStatusAsync(string batchId)
        {
            return await this.GetQueueService().GetBatchStatusAsync(batchId, CancellationTokenSource.Token, this.Logger);
        }

        public async Task<List<JobResults>> GetBatchResultAsync(string batchId)
        {
            return await this.GetQueueService().GetBatchResultAsync(batchId, CancellationTokenSource.Token, this.Logger);
        }

        public async Task UpdateQueueAsync(CyviRel.AinoMetadataClient.Model.Job.ReportJobVaultStatusRequest request)
        {
            await this.GetQueueService().UpdateQueueAsync(request, this.CancellationTokenSource.Token, this.Logger);
        }

        public async Task<bool> TryUpdateJobAsync(String batchId, String jobId, CyviRel.AinoMetadataClient.Model.Job.JobVaultState state)
        {
            return await this.GetQueueService().TryUpdateJobAsync(batchId, jobId, state, this.CancellationTokenSource.Token, this.Logger);
        }

        internal async Task<CyviRel.AinoMetadataClient.Model.ValueList.ValueListIndexResponse> AddValueListItemsAsync(ILogger logger, CyviRel.AinoMetadataClient.Model.ValueList.ValueListIndexRequest valueListIndexRequest, System.Threading.CancellationToken token = default)
        {
            // A caller-supplied token is used as given. Only the default token is replaced by the
            // instance's token.
            return await GetQueueService().AddValueListItemsAsync(logger, valueListIndexRequest, token == default ? CancellationTokenSource.Token : token);
        }

        internal async Task<CyviRel.AinoMetadataClient.Model.ValueList.StartValueListOperationResponse> StartValueListOperationAsync(ILogger logger, CyviRel.AinoMetadataClient.Model.ValueList.StartValueListOperationRequest startValueListOperationRequest, System.Threading.CancellationToken token = default)
        {
            return await GetQueueService().StartValueListOperationAsync(logger, startValueListOperationRequest, token == default ? CancellationTokenSource.Token : token);
        }

        internal async Task<CyviRel.AinoMetadataClient.Model.ValueList.EndValueListOperationResponse> EndValueListOperationAsync(ILogger logger, CyviRel.AinoMetadataClient.Model.ValueList.EndValueListOperationRequest endValueListOperationRequest, System.Threading.CancellationToken token = default)
        {
            return await GetQueueService().EndValueListOperationAsync(logger, endValueListOperationRequest, token == default ? CancellationTokenSource.Token : token);
        }

        internal async Task<CyviRel.AinoMetadataClient.Model.RateLimiting.GetRateLimitStatusResponse> IsRateLimitedAsync()
        {
            return await GetQueueService().IsRateLimitedAsync(this.CancellationTokenSource, this.Logger);
        }

        /// <summary>
        /// Starts as true, so an exception or a null response both count as unauthorized. Only a
        /// non-null response can clear it, and only when its status is not 401; for example, a 429
        /// response gives false.
        /// </summary>
        internal async Task<bool> IsUnauthorizedAsync()
        {
            var unauthorized = true;
            try
            {
                var response = await this.IsRateLimitedAsync();
                if (response != null)
                {
                    unauthorized = response.HttpStatusCode == 401;
                }
            }
            catch (Exception)
            {
                var msg = $"An error occured while attempting to validify the client's authorization.";
                this.Logger?.Error($"{msg}");
            }
            this.Logger?.Debug($"Client unauthorized: {unauthorized}.");

            return unauthorized;
        }

        internal void CancelAllBatches()
        {
            this.GetQueueService().CancelAllBatches(this);
        }

        /// <summary>
        /// Each lifecycle method below passes this instance to the execution-mode component chosen
        /// in the constructor, so the behaviour differs between monitoring and finite runs.
        /// </summary>
        internal void CompleteCycle(IOperationContext operationContext, BatchProcessorApplication<AmbConfiguration> application, IBatchProcessorComponent component, Action<IInstanceModel> logAndSendMetrics)
        {
            this.ExecutionMode.CompleteCycle(this, operationContext, application, component, logAndSendMetrics);
        }

        internal void ResumeSearch(IOperationContext operationContext, BatchProcessorApplication<AmbConfiguration> application, Func<string, bool> componentCheck, Func<IInstanceModel, string> logMessageFunction)
        {
            this.ExecutionMode.ResumeSearch(this, operationContext, application, componentCheck, logMessageFunction);
        }

        internal void PauseScenario(IOperationContext operationContext, BatchProcessorApplication<AmbConfiguration> application)
        {
            this.ExecutionMode.PauseScenario(this, operationContext, application);
        }

        internal void StartEvaluation(IOperationContext operationContext, Action sendAnalytics, BatchProcessorApplication<AmbConfiguration> application, Func<string, bool> componentCheck, string msg, Func<IInstanceModel, string> logMessageFunction)
        {
            this.ExecutionMode.StartEvaluation(this, operationContext, sendAnalytics, application, componentCheck, msg, logMessageFunction);
        }

        internal void StopScenario(BatchProcessorApplication<AmbConfiguration> application, string msg)
        {
            this.ExecutionMode.StopScenario(this, application, msg);
        }

        internal void StartScenario(IOperationContext operationContext, Action sendAnalytics, BatchProcessorApplication<AmbConfiguration> application, Func<string, bool> componentCheck, string msg, Func<IInstanceModel, string> logMessageFunction, bool startFromBeginning = true)
        {
            this.ExecutionMode.StartScenario(this, operationContext, sendAnalytics, application, componentCheck, msg, logMessageFunction, startFromBeginning);
        }

        internal void ResumeScenario(IOperationContext operationContext, BatchProcessorApplication<AmbConfiguration> application, Func<IInstanceModel, string> logAndSendMetrics)
        {
            this.ExecutionMode.ResumeScenario(this, operationContext, application, logAndSendMetrics);
        }
    }
}
