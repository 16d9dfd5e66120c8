using CyviRel.AinoMetadataBulk.Analytics;
using CyviRel.AinoMetadataBulk.BatchProcessor.Components.State;
using CyviRel.AinoMetadataBulk.BatchProcessor.Configuration;
using CyviRel.AinoMetadataBulk.Helpers.Directives;
using CyviRel.BatchProcessor.Analytics;
using CyviRel.BatchProcessor.Components;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRel.BatchProcessor.Components.State;
using CyviRel.BatchProcessor.Configuration.Interfaces;
using CyviRel.BatchProcessor.Helpers;
using CyviRel.BatchProcessor.Helpers.Directives;
using CyviRel.BatchProcessor.Models;
using CyviRel.BatchProcessor.Scenarios;
using CyviRel.AinoMetadataClient;
using CyviRel.AinoMetadataClient.Model;
using CyviRel.AinoMetadataClient.Model.Batch;
using CyviRel.AinoMetadataClient.Model.Job;
using CyviRel.AinoMetadataBulk.Dashboards;
using CyviRel.AinoMetadataBulk.Helpers;
using CyviRel.AinoMetadataBulk.ValueList;
using CyviRel.AIVaultAppFramework;
using CyviRel.AIVaultAppFramework.Analytics;
using CyviRel.AIVaultAppFramework.Configuration;
using CyviRel.AIVaultAppFramework.Dashboards.Logging.Commands;
using CyviRel.AIVaultAppFramework.Helpers;
using CyviRel.Discovery.Helpers;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Framework.Applications;
using CyviRel.Extensibility.Framework.Common;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRel.VAF;
using CyviRel.VAF.AppTasks;
using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Domain.ClientDirective;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace CyviRel.AinoMetadataBulk.BatchProcessor.Components
{
    /// <summary>
    /// Holds per-instance state in the instance models kept by InstanceModelManager. Components are
    /// looked up by instance id through TryGetComponent and are registered through AddOrReplace.
    /// </summary>
    public class AmbService : BatchProcessorService<AmbConfiguration>
    {
        /// <summary>
        /// Takes its value from the application definition's name rather than from ServiceName
        /// below.
        /// </summary>
        internal static readonly string ServiceDisplayName = CyviRel.VAF.Common.ApplicationDefinition.Name;
        /// <summary>
        /// Fixed identity returned by Guid. It is also passed as the service id whenever this
        /// service calls its own vault extension methods, so changing it changes how those
        /// self-calls are addressed.
        /// </summary>
        public static readonly Guid ServiceGuid = new Guid("8C102048-FC28-4D17-A795-39F9F85AF8A4");
        public static readonly string ServiceName = "M-Files Aino Metadata Agent at Scale";
        /// <summary>
        /// Base period in milliseconds for the background sync in NodeStatusCheck. Dividing it by
        /// checkIntervalMs gives the number of timer ticks between two syncs.
        /// </summary>
        private const uint TwoMinuteIntervalBaseMs = 120000;
        /// <summary>
        /// Sends the start, stop and completion events for evaluations and scenarios, and also
        /// sends any event name that arrives through the SendAnalytics command.
        /// </summary>
        private readonly AnalyticsService AnalyticsService;
        /// <summary>
        /// Supplies the logging dashboard commands added in AddInstanceCommands. It also gets the
        /// first chance to handle every call to ExecuteCustomExtensionMethod.
        /// </summary>
        private readonly LoggingDashboardCommandProvider<AmbConfiguration> loggingDashboardCommandProvider;

        public override Guid Guid => ServiceGuid;
        public override string Name => ServiceName;

        /// <summary>
        /// Uses an as-cast, so it returns null instead of throwing when InstanceModelManager is of
        /// another type. NotifyAvsChanged therefore relies on Initialize having set the manager
        /// returned by AmbInstanceModelManager.GetInstance.
        /// </summary>
        public AmbInstanceModelManager AmbInstanceModelManager
        {
            get
            {
                return InstanceModelManager as AmbInstanceModelManager;
            }
        }

        /// <summary>
        /// Uses a hard cast, which throws InvalidCastException if the vault application is of
        /// another type. The component factories use "as Application", which yields null instead.
        /// </summary>
        protected Application Application
        {
            get
            {
                return (Application)VaultApplication;
            }
        }

        /// <summary>
        /// Builds the analytics sender and the logging command provider once for each service
        /// object. Both are used later by the analytics sends and by the extension method dispatch.
        /// </summary>
        public AmbService(IOperationContext operationContext, Application application)
            : base(operationContext, application)
        {
            AnalyticsService = new AnalyticsService(
                ApplicationContext,
                AIAnalyticsCategories.AinoMetadataBulk
                );

            loggingDashboardCommandProvider = new LoggingDashboardCommandProvider<AmbConfiguration>(this);

        }

        /// <summary>
        /// Connects each instance model the manager holds at the time of the call to the shared
        /// application context. Models created after this call are not connected here.
        /// </summary>
        public override void Connect(IOperationContext operationContext)
        {
            foreach (KeyValuePair<string, IInstanceModel> entry in InstanceModelManager.InstanceModels)
            {
                entry.Value.Connect(this.ApplicationContext);
            }
        }

        /// <summary>
        /// Counterpart of Connect: disconnects each instance model currently held by the manager
        /// from the application context.
        /// </summary>
        public override void Disconnect(IOperationContext operationContext)
        {
            foreach (KeyValuePair<string, IInstanceModel> entry in InstanceModelManager.InstanceModels)
            {
                entry.Value.Disconnect(this.ApplicationContext);
            }
        }

        /// <summary>
        /// Obtains the instance model manager for this server guid and node role. Connect, Start,
        /// the timers and most command handlers dereference InstanceModelManager, so this must run
        /// before them.
        /// </summary>
        public override void Initialize(string serverGuid, bool isMainNode)
        {
            InstanceModelManager = (IInstanceModelManager)AmbInstanceModelManager.GetInstance(this.Application, serverGuid, isMainNode);
        }

        /// <summary>
        /// Saves edited configuration text only after checks made in a fixed order. The instance
        /// must have a component, must not be running a scenario or evaluation, and must already
        /// have a display name entry in configurationIds. The text is parsed and validated before
        /// it is stored, so an Error or Blocker finding leaves storage unchanged. After storing,
        /// the display name entry is updated, the stored version is reloaded and resolved, and
        /// OnConfigurationChange cancels batches and resets state. The reply carries a refreshed
        /// status summary and the new display name.
        /// </summary>
        public override string SaveConfigurationExtensionMethodImpl(IOperationContext operationContext, string instanceId, Dictionary<string, object> inputs)
        {
            try
            {
                // Try to get component with the instance id, if not exists throw an exception
                if (!TryGetComponent<AmbComponent>(instanceId, out var component))
                {
                    throw new ApplicationException("Configuration error: Invalid instance id.");
                }

                var instanceState = (InstanceModelManager.GetInstanceModel(instanceId) as AmbInstanceModel).InstanceState;
                if (instanceState.RunState == RunStateEnum.CalculatingEvaluation || instanceState.RunState == RunStateEnum.Running)
                {
                    throw new Exception("Cannot change settings. Currently running scenario or evaluation.");
                }

                // Check if exists (should)
                if (!configurationIds.TryGetValue(instanceId, out string oldConfigurationDisplayName))
                {
                    throw new ArgumentException($"Configuration instance '{instanceId}' does not exist.");
                }

                // The inputs dictionary must hold a "text" entry. If the key is absent, the
                // indexer throws KeyNotFoundException, which the catch below logs and rethrows. A
                // value that is not a string gives null text.
                var text = inputs["text"] as string;

                // Load the configuration
                var currentConfiguration = ConfigurationManager.LoadConfigurationFromData<AmbConfiguration>(this, text);
                var proposedInstanceDisplayName = currentConfiguration.DisplayName;

                // Validation
                foreach (var finding in (this as ConfigurableService<AmbConfiguration>).ValidateConfiguration(operationContext, instanceId, currentConfiguration))
                {
                    if (finding.Type == ValidationFindingType.Error || finding.Type == ValidationFindingType.Blocker)
                    {
                        throw new ApplicationException("Configuration has errors: " + finding.Description);
                    }
                }

                // Save configuration to storage
                SaveConfigurationExtensionMethodOverride(operationContext, instanceId, inputs);

                // Finally put the display name to the instance name dictionary to make new display name work
                if (!configurationIds.TryUpdate(instanceId, proposedInstanceDisplayName, oldConfigurationDisplayName))
                {
                    throw new ArgumentException($"Update conflict with configuration instance '{instanceId}'.");
                }

                // Load new configuration
                currentConfiguration = ConfigurationManager.LoadConfiguration<AmbConfiguration>(operationContext, this, instanceId);
                ConfigurationManager.ValidateAndResolveConfiguration<AmbConfiguration>(this, proposedInstanceDisplayName, currentConfiguration);

                // Just to make sure ...
                OnConfigurationChange(operationContext, instanceId, currentConfiguration);

                var responseData = new ConfigurationDomainCommandResponse
                {
                    Directives = new List<IClientDirective>()
                };

                // Update status summary.
                var subDomainStatus = (this as ConfigurableService<AmbConfiguration>).GetServiceSubDomainStatus(operationContext, instanceId);
                responseData.Directives.Add(new UpdateStatusSummary
                {
                    StatusSummary = subDomainStatus
                });

                // Update definition.
                responseData.Directives.Add(new UpdateDomain
                {
                    DisplayName = proposedInstanceDisplayName
                });

                // Return the operation response.
                return ConfigurationManager.SerializeObject(this, responseData);
            }
            catch (Exception e)
            {
                // Every failure, including the validation exceptions thrown above, is logged
                // against the instance id and then rethrown unchanged to the caller.
                LogException(instanceId, e, "Exception during saving the configuration.");
                throw;
            }
        }

        /// <summary>
        /// Validates the new configuration again, adds client checks, and only then stops the
        /// running work. Any Error or Blocker finding throws before anything is cancelled or reset,
        /// so a rejected configuration leaves batches and state as they were. On success, in this
        /// order: the value list synchronizer is started, all batches of the instance are
        /// cancelled, the earlier state is reset, instance logging is reconfigured, and the base
        /// class finishes the change.
        /// </summary>
        protected override void OnConfigurationChange(IOperationContext operationContext, string instanceId, AmbConfiguration configuration)
        {
            // Check if exists
            if (!TryGetComponent<AmbComponent>(instanceId, out var component))
            {
                throw new ApplicationException("Configuration error: Invalid instance id.");
            }

            // Get the old instance state and the new instance model
            var oldInstanceModel = InstanceModelManager.GetInstanceModel(instanceId) as AmbInstanceModel;
            var oldInstanceState = oldInstanceModel.InstanceState;
            var instanceModel = InstanceModelManager.GetInstanceModel(instanceId, configuration) as AmbInstanceModel;
            var validationFindings = GetValidationFindings(operationContext, instanceId, configuration).ToList();

            // if there is no valid client, add error
            if (!instanceModel.HasValidClient())
            {
                validationFindings.Add(new ValidationFinding(ValidationFindingType.Error, "Definition", "Aino Advance Vault Settings", "Configuration", "One or more parts of the Aino configuration, within Advanced Vault Settings, are missing."));
            }
            // otherwise, if we have a client, check if it's authorized
            else if (instanceModel.IsUnauthorizedAsync().GetAwaiter().GetResult())
            {
                validationFindings.Add(new ValidationFinding(ValidationFindingType.Error, "Definition", "Aino Advance Vault Settings", "Configuration", "Calls to the API were unauthorized (verify the API key)."));
            }

            foreach (var finding in validationFindings)
            {
                if (finding.Type == ValidationFindingType.Error || finding.Type == ValidationFindingType.Blocker)
                {
                    throw new ApplicationException("Configuration error: " + finding.Description);
                }
            }

            // Starts the value list synchronizer on every accepted change, passing it the
            // synchronizer's own task manager.
            Application.ValueListSynchronizer.StartSafe(Application.ValueListSynchronizer.taskManager);

            // After a configuration change, cancel any running batches and reset the instance's internal state.
            instanceModel.CancelAllBatches();

            // The reset runs after CancelAllBatches, so the state is cleared only once every batch
            // of the instance has been told to stop.
            oldInstanceState.Reset();

            instanceModel.ConfigureInstanceLogging();
            base.OnConfigurationChange(operationContext, instanceId, configuration);
        }

        /// <summary>
        /// Calls GetInstanceModel with the configuration before building the component and discards
        /// the returned model. The component itself receives the manager, the instance id and the
        /// configuration.
        /// </summary>
        protected override CyviRel.Extensibility.Framework.IntelligenceServices.ConfigurableIntelligenceComponent<CyviRel.AinoMetadataBulk.BatchProcessor.Configuration.AmbConfiguration> CreateIntelligenceComponent(string instanceId, CyviRel.AinoMetadataBulk.BatchProcessor.Configuration.AmbConfiguration configuration)
        {
            InstanceModelManager.GetInstanceModel(instanceId, configuration);
            return new AmbComponent(
                VaultApplication as Application,
                instanceId,
                InstanceModelManager as IInstanceModelManager,
                configuration,
                this);
        }

        /// <summary>
        /// Adds or replaces the component for a new configuration while holding
        /// componentsAccessSemaphore, then lets the base class continue. lockTaken records whether
        /// Wait returned, so the finally block releases only a semaphore that this call acquired.
        /// It also skips the release once the service is disposed. An ObjectDisposedException
        /// raised while waiting ends the call without further work.
        /// </summary>
        protected override void OnConfigurationCreate(IOperationContext operationContext, string instanceId, AmbConfiguration configuration)
        {
            // Concurrency guard: if we're being disposed, the teardown path is the one
            // responsible for cleaning up components - we shouldn't resurrect one here.
            if (this.disposed)
            {
                return;
            }

            bool lockTaken = false;
            try
            {
                componentsAccessSemaphore.Wait();
                lockTaken = true;

                var ambIntelligenceComponent = new AmbComponent(
                    VaultApplication as Application,
                    instanceId,
                    InstanceModelManager as IInstanceModelManager,
                    configuration,
                    this);

                AddOrReplace(ambIntelligenceComponent);

                base.OnConfigurationCreate(operationContext, instanceId, configuration);
            }
            catch (ObjectDisposedException)
            {
                // Componented access semaphore was disposed while we were waiting; nothing to do.
                return;
            }
            finally
            {
                if (lockTaken && !this.disposed)
                {
                    componentsAccessSemaphore.Release();
                }
            }
        }

        /// <summary>
        /// Removes the component of a deleted configuration under the same semaphore protocol as
        /// OnConfigurationCreate. The entry is removed from ComponentsByInstance only when
        /// TryGetComponent found one. The base removal runs in both cases.
        /// </summary>
        protected override void OnConfigurationRemove(IOperationContext operationContext, string instanceId)
        {
            // Concurrency guard matching OnConfigurationCreate.
            if (this.disposed)
            {
                return;
            }

            bool lockTaken = false;
            try
            {
                componentsAccessSemaphore.Wait();
                lockTaken = true;

                TryGetComponent<AmbComponent>(instanceId, out AmbComponent component);
                if (component != null)
                {
                    ComponentsByInstance.Remove(instanceId);
                }

                base.OnConfigurationRemove(operationContext, instanceId);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            finally
            {
                if (lockTaken && !this.disposed)
                {
                    componentsAccessSemaphore.Release();
                }
            }
        }

        /// <summary>
        /// Builds the summary dashboard when no instance id is given, and the dashboard of one
        /// instance otherwise. The base dashboard is returned when the id has no AmbInstanceModel
        /// or its configuration is null. lastSelectedInstance is updated on every call, including
        /// summary calls, so moving from the summary to an instance counts as a change of
        /// selection. Any exception is logged and rethrown.
        /// </summary>
        public override string GetDashboardContent(IOperationContext operationContext, string instanceId)
        {
            try
            {
                // string.Equals treats two null values as equal, so repeated summary requests with
                // a null id are not a change, while a switch between null and an empty string is.
                var instanceIdDidChange = !string.Equals(instanceId, lastSelectedInstance);
                lastSelectedInstance = instanceId;

                // We rely on the Timer for calling NodeStatusCheck method to clean up.

                if (string.IsNullOrEmpty(instanceId))
                {
                    // This local list comes straight from configuration storage and is separate
                    // from the configurationIds member used in
                    // SaveConfigurationExtensionMethodImpl.
                    IEnumerable<string> configurationIds = ConfigurationManager.GetAvailableConfigurations(operationContext, this);

                    var instanceDatas = new List<ConfiguredInstanceData<AmbConfiguration>>();
                    foreach (string configurationId in configurationIds)
                    {
                        instanceDatas.Add(this.GetConfiguredInstanceData(operationContext, configurationId));
                    }
                    // Sorts by configuration display name, so instances named Beta and Alpha
                    // appear as Alpha, then Beta on the summary.
                    instanceDatas = instanceDatas.OrderBy(item => item.Configuration.DisplayName).ToList();

                    var dashboard = AmbDashboardGenerator.CreateSummaryDashboard(
                        this.Application,
                        instanceDatas,
                        // Since we only have the instance GUID here, we need pass it as serviceGuid parameter
                        // to Aino dashboard generator.
                        ServiceGuid,
                        InstanceModelManager,
                        ApplicationContext
                        );

                    return dashboard.ToString();
                }

                // If the instance model doesn't exist, return base dashboard
                if (!(InstanceModelManager.GetInstanceModel(instanceId) is AmbInstanceModel instanceModel))
                {
                    return base.GetDashboardContent(operationContext, instanceId);
                }

                var instanceData = this.GetConfiguredInstanceData(operationContext, instanceId);

                // If instance configuration is null, return base dashboard
                if (instanceData.Configuration == null)
                {
                    return base.GetDashboardContent(operationContext, instanceId);
                }

                // Logging is reconfigured only when the selected instance differs from the one in
                // the previous call, so repeated refreshes of the same dashboard do not
                // reconfigure it.
                if (instanceIdDidChange)
                {
                    // When changing dashboards, report the debug level and a count of the resources
                    instanceModel.ConfigureInstanceLogging();
                }

                var instanceDashboard = AmbDashboardGenerator.CreateInstanceDashboard(
                    this,
                    instanceId,
                    instanceData,
                    instanceModel,
                    serverAttachments,
                    operationContext
                    );
                return instanceDashboard.ToString();
            }
            catch (Exception ex)
            {
                LogException(instanceId, ex, "Exception during getting dashboard content.");
                throw;
            }
        }

        /// <summary>
        /// Background tasks are cancelled before run states are saved. Both steps happen before the
        /// base class unloads the components.
        /// </summary>
        public override void UnloadComponents(IOperationContext operationContext)
        {
            InstanceModelManager.CancelBackgroundTasks();
            InstanceModelManager.SaveRunStates();
            base.UnloadComponents(operationContext);
        }

        /// <summary>
        /// Rebuilds a component for each stored configuration that passes
        /// LoadAndValidateConfiguration, and restarts interrupted work. An instance found Running
        /// gets its concurrent processors registered locally, and the registration is broadcast
        /// with its configuration id. The two timers are created with a due time of zero, so
        /// NodeStatusCheck and VaultResumeCheck run once at once and then every checkIntervalMs.
        /// </summary>
        public override void Start(IOperationContext operationContext)
        {
            var configurationIds = ConfigurationManager.GetAvailableConfigurations(operationContext, this);

            foreach (var configurationId in configurationIds)
            {
                // Load vault wide configurations but not to cache yet to avoid memory leaks
                CyviRel.AinoMetadataBulk.BatchProcessor.Configuration.AmbConfiguration instanceConfiguration = this.LoadAndValidateConfiguration(
                    operationContext,
                    configurationId,
                    out var wasConfigurationUpdated);

                // If configuration failed to validate, skip it and go on with the others.
                if (instanceConfiguration == null)
                {
                    // A configuration that fails to load or validate gets no component here. The
                    // loop goes on, so one bad configuration does not block the others.
                    continue;
                }

                var ambIntelligenceComponent = new AmbComponent(
                    VaultApplication as Application,
                    configurationId,
                    InstanceModelManager as IInstanceModelManager,
                    instanceConfiguration,
                    this);

                AddOrReplace(ambIntelligenceComponent);

                var instanceModel = InstanceModelManager.GetInstanceModel(configurationId) as AmbInstanceModel;

                // Both Running and CalculatingEvaluation pass this test, but only Running
                // registers processors below. VaultResumeCheck later resumes searches for both
                // states.
                if (instanceModel.State.RunState == RunStateEnum.Running || instanceModel.State.RunState == RunStateEnum.CalculatingEvaluation)
                {
                    var config = instanceConfiguration.TargetConfiguration;

                    // If scenario was interrupted we need to kick off internal queues.
                    if (instanceModel.State.RunState != RunStateEnum.CalculatingEvaluation)
                    {
                        instanceModel.Logger?.Info($"Resuming scenario...");
                        instanceModel.RegisterConcurrentProcessors(this.ApplicationContext); //creates instance queues
                        Application.BroadcastRegisterProcessors(configurationId);
                    }
                }
            }


            // Create mainly for this purpose: we can only check that the node is enabled after the app has started
            nodeStatusCheck = new System.Threading.Timer(state => NodeStatusCheck(operationContext), null, 0, checkIntervalMs);
            vaultResumeTimer = new System.Threading.Timer(state => VaultResumeCheck(), null, 0, checkIntervalMs);
        }

        /// <summary>
        /// Timer callback that asks each running instance on this node to resume its vault search
        /// by calling this service's ResumeVaultSearch command through the vault extension method
        /// API. An instance that is not on the main node, or that was resumed, adds true; an
        /// exception adds false and ends the loop. The timer disposes itself when the list is all
        /// true or empty; otherwise the next tick tries again. Example: instance A on another node
        /// plus instance B running here with a successful call gives [true, true], so the timer
        /// stops. If B's call throws, the list is [true, false] and the timer keeps firing.
        /// </summary>
        private void VaultResumeCheck()
        {
            if (disposed)
            {
                return;
            }

            List<bool> vaultSearchResumeSetSuccessful = new List<bool> { };
            bool entered = false;
            try
            {
                // resumeSemaphore keeps two ticks from running this resume loop at the same time.
                // entered records whether it was acquired, so the finally block releases only what
                // this tick took.
                resumeSemaphore.Wait();
                entered = true;

                foreach (KeyValuePair<string, IInstanceModel> entry in InstanceModelManager.InstanceModels)
                {
                    var instanceId = entry.Key;

                    if (!(entry.Value is AmbInstanceModel instanceModel)) { continue; }

                    var instanceState = instanceModel.State;

                    // Instances whose model holds no AmbConfiguration are skipped without adding
                    // an entry, so they neither keep the timer alive nor stop it.
                    if (!(instanceModel.ConfigCanBeNull is AmbConfiguration)) { continue; }

                    // Skip instance models that are running on a different node (or we don't yet know about it)
                    if (!instanceState.IsMainNode)
                    {
                        vaultSearchResumeSetSuccessful.Add(true);
                        continue;
                    }

                    // If there is a run state, call resume to update PowerSearches and the like
                    if (instanceState.RunState == RunStateEnum.Running
                            || instanceState.RunState == RunStateEnum.CalculatingEvaluation)
                    {
                        // A new CancellationTokenSource is installed before resuming, so a token
                        // cancelled by an earlier stop does not make GetBatchResultsAsync and the
                        // task handlers skip the resumed work.
                        instanceModel.CancellationTokenSource = new CancellationTokenSource();

                        // call to set the resume vault managed properties code
                        var data = new InstanceDirective { InstanceId = instanceId };
                        // The directive is serialized twice: once into the "data" value, and again
                        // as part of the whole input dictionary that forms the method argument.
                        // ResumeVaultManagedCommand deserializes an InstanceDirective from the
                        // "data" entry of its inputs.
                        var input = new Dictionary<string, object> { { "data", JsonConvert.SerializeObject(data) } };
                        var result = this.ApplicationContext.PermanentVault.ExtensionMethodOperations.ExecuteVaultExtensionMethodEx(
                            Application.AppGuid.ToString(),
                            Guid.ToString(),
                            instanceId,
                            CommandHelper.GetActionCommand("ResumeVaultSearch"),
                            JsonConvert.SerializeObject(input));
                        instanceModel?.Logger?.Debug($"Called ExecuteVaultExtensionMethodEx, result: {result}");
                        vaultSearchResumeSetSuccessful.Add(true);
                    }
                }
            }
            catch (Exception)
            {
                vaultSearchResumeSetSuccessful.Add(false);
            }
            finally
            {
                if (entered && !disposed)
                {
                    resumeSemaphore.Release();
                }
            }

            // An empty list also stops the timer. This happens when no instance on the main node
            // was in a running state and none was on another node.
            if (vaultSearchResumeSetSuccessful.All(x => x) || vaultSearchResumeSetSuccessful.Count == 0)
            {
                vaultResumeTimer.Dispose();
            }
        }

        /// <summary>
        /// Once a minute check if the app is running on the main node and/or the last status
        /// request was not accepted as complete.
        /// This works around the odd case where we lose network connectivity right after we've sent
        /// a follow up request and we never receive it because we are disconnected at that time.
        /// The server considers the node unregistered until it has seen there are not completes.
        /// </summary>
        /// <param name="operationContext"></param>
        private void NodeStatusCheck(IOperationContext operationContext)
        {
            // lockObject serializes overlapping timer ticks, so the counter update, the status
            // broadcast and the cycle completion of one tick all finish before the next tick
            // starts.
            lock (lockObject)
            {
                // Number of ticks between background syncs. Example: with checkIntervalMs at 60000
                // this is 2, so the sync task starts on ticks 0, 2, 4 and so on; with 30000 it is
                // 4.
                uint two_minute_interval = (uint)(TwoMinuteIntervalBaseMs / checkIntervalMs);
                if (elapsedSeconds % two_minute_interval == 0)
                {
                    // Syncing PermanentVault is expensive - done via a worker thread
                    System.Threading.Tasks.Task.Run(() =>
                    {
                        try
                        {
                            bool toBeMainNode = ApplicationContext.ServerAccess.ObjectIndexes.HasIndexingResponsibility();
                            // Main-node status follows the server's indexing responsibility. The
                            // list of attached server ids is stored in serverAttachments, which
                            // GetDashboardContent passes to the instance dashboard.
                            InstanceModelManager.IsMainNode = toBeMainNode;

                            serverAttachments = ApplicationContext.PermanentVault.GetVaultServerAttachments().Cast<VaultServerAttachment>()
                                .Select(x => x.ServerID)
                                .ToList();
                        }
                        catch (Exception)
                        {
                            // Allow the task to recover on a subsequent try; the ServerAccess object is
                            // declared under component lifecycles and has varying stability in certain situations.
                        }
                    });
                }

                // elapsedSeconds counts timer ticks, not seconds. It is reset to zero when it
                // reaches ulong.MaxValue instead of overflowing.
                elapsedSeconds++;
                if (elapsedSeconds == ulong.MaxValue)
                {
                    elapsedSeconds = 0;
                }

                // Request a status update from all of the nodes, including this node.
                // Running nodes will send back a status update. Stopped nodes will be silent.
                this.Application.SendStatusBroadcast("TaskType.StatusRequest");

                // Only components whose instance model holds an enabled AmbConfiguration are
                // considered. CanFinish decides for each component whether its current cycle can
                // complete, and CompleteCycle receives LogAndSendAnalytics as its completion
                // callback. An error in one instance is logged, and the loop goes on to the next.
                foreach (AmbComponent component in this.GetComponentsOfType<AmbComponent>())
                {
                    if (InstanceModelManager.GetInstanceModel(component.InstanceId) is AmbInstanceModel instanceModel
                        && instanceModel.ConfigCanBeNull is AmbConfiguration configuration
                        && configuration.Enabled)
                    {
                        try
                        {
                            if (!instanceModel.CanFinish<AmbInstanceModel, AmbConfiguration>(component))
                            {
                                continue;
                            }

                            instanceModel.CompleteCycle(
                                operationContext,
                                Application,
                                component,
                                im => LogAndSendAnalytics(instanceModel)
                                );
                        }
                        catch (ThreadAbortException)
                        {
                            // Swallow the thread aborted exception
                        }
                        catch (Exception ex)
                        {
                            instanceModel.Logger?.Error(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Completion callback for CompleteCycle; the run state at the time of the call chooses the
        /// event. CalculatingEvaluation sends EvaluationComplete with duration and count. Running
        /// sends ScenarioComplete with duration, count, objects changed in the current batch, error
        /// count and properties added. Any other state sends nothing. Durations are measured from
        /// the state's StartTime to DateTime.Now.
        /// </summary>
        private void LogAndSendAnalytics(AmbInstanceModel instanceModel)
        {
            // Log that this cycle is finished.
            bool isEval = instanceModel.State.RunState == RunStateEnum.CalculatingEvaluation;
            bool isScenario = instanceModel.State.RunState == RunStateEnum.Running;

            var instanceState = instanceModel.AmbState;

            var scenarioState = instanceState.ScenarioState as ScenarioState;

            if (isEval)
            {
                instanceModel.Logger?.Info($"{MessageHelper.BuildEvaluationCompletedMessage(instanceModel)}");

                AnalyticsService.CreateEvent(AnalyticsEvents.EvaluationComplete)
                .WithMetric(AnalyticsMetrics.Duration, instanceState.EvaluationState.StartTime.ToDurationMetric(DateTime.Now))
                .WithMetric(AnalyticsMetrics.Count, instanceState.EvaluationState.Count)
                .Send();
            }
            else if (isScenario)
            {
                instanceModel.Logger?.Info($"{MessageHelper.BuildScenarioCompletedMessage(instanceModel)}");

                AnalyticsService.CreateEvent(AnalyticsEvents.ScenarioComplete)
                    .WithMetric(AnalyticsMetrics.Duration, instanceState.ScenarioState.StartTime.ToDurationMetric(DateTime.Now))
                    .WithMetric(AnalyticsMetrics.Count, instanceState.ScenarioState.Count)
                    .WithMetric(AnalyticsMetrics.ObjectsModified, scenarioState.ObjectsMetadataChangedInCurrentBatch)
                    .WithMetric(AnalyticsMetrics.ErrorCount, instanceState.ScenarioState.Errors.Count)
                    .WithMetric(AnalyticsMetrics.PropertiesAddedViaIML, scenarioState.IntelligenceServicesPropertiesAdded)
                    .Send();
            }
        }

        /// <summary>
        /// Collects findings for a proposed configuration instead of throwing, and
        /// SaveConfigurationExtensionMethodImpl and OnConfigurationChange treat Error and Blocker
        /// findings as fatal. A null configuration yields an empty list. The checks cover an
        /// unchanged display name, a non-placeholder display name, target and scenario custom
        /// validation, batch limits, the HilConfiguration property, duplicate properties,
        /// instruction length, the vault settings when a real backend is used, and the base class
        /// validation. Any exception is logged and rethrown.
        /// </summary>
        public override IEnumerable<ValidationFinding> GetValidationFindings(IOperationContext operationContext, string instanceId, AmbConfiguration newConfiguration)
        {
            try
            {
                var findings = new List<ValidationFinding>();

                if (newConfiguration == null)
                {
                    return findings;
                }

                // Unfortunately VAF does not always give an instanceId (it often passes an empty string or null).
                // We're using the configuration file's name (an invariant) instead.
                var oldDisplayName =
                    (this as ConfigurableService<AmbConfiguration>)
                        .GetDisplayName(operationContext, instanceId, true)
                        .ToLowerInvariant();

                // Check if the display name is changed, if it differs and already saved, throw exception
                if (!String.IsNullOrEmpty(oldDisplayName)
                    && !oldDisplayName.Equals("<New Configuration>".ToLowerInvariant())
                    && !oldDisplayName.Equals(newConfiguration.DisplayName.ToLowerInvariant()))
                {
                    findings.Add(new ValidationFinding(ValidationFindingType.Error, "Declaration", "Display Name", "Configuration", "Display name cannot be changed."));
                }

                // Validate custom validation
                findings.AddRange((this as ConfigurableService<AmbConfiguration>).RunCustomValidation(operationContext, instanceId, newConfiguration));

                // This test is case-sensitive and matches only the exact placeholder text, unlike
                // the lower-cased comparison above.
                if (string.IsNullOrEmpty(newConfiguration.DisplayName) || newConfiguration.DisplayName.Equals("<New Configuration>"))
                {
                    findings.Add(new ValidationFinding(ValidationFindingType.Error, "Declaration", "Instance Display Name", "Configuration", "Please specify value for display name."));
                }

                var targetTypeConfiguration = newConfiguration.TargetConfiguration as ITargetConfiguration;
                findings.AddRange(targetTypeConfiguration.RunCustomValidation(this.Application, operationContext));

                var scenarioStrategy = newConfiguration.AinoMetadataScenarioConfiguration;
                findings.AddRange(scenarioStrategy.RunCustomValidation(this.Application, operationContext));

                if (!ValidateBatchLimits(newConfiguration))
                {
                    findings.Add(new ValidationFinding(ValidationFindingType.Error, "Declaration", "MaxBatch, JobsPerBatch, FilesPerJob", "Configuration", $"MaxBatch, JobsPerBatch, and FilesPerJob each need to be 1 or greater."));
                }

                if (!HumanInTheLoopHelper.IsValid(newConfiguration.HilConfiguration, operationContext.TransactionVault, out string message))
                {
                    findings.Add(new ValidationFinding(ValidationFindingType.Error, "Declaration", "Document Review property.", "Configuration", message));
                }

                if (newConfiguration.AinoMetadataScenarioConfiguration.PropertiesAndStrategies?.Count > 0)
                {

                    // Entries with an empty property are left out, the rest are grouped by
                    // resolved property definition ID, and each group with more than one entry
                    // gives one finding. Example: three entries that resolve to IDs 1020, 1020 and
                    // 1030 give a single duplicate finding for 1020. Resolution uses the permanent
                    // vault, while the names in the message come from the transaction vault.
                    var duplicateProperties =
                        newConfiguration.AinoMetadataScenarioConfiguration.PropertiesAndStrategies.Where(
                            propConfig => !propConfig.Property.IsNullOrEmpty())
                            .GroupBy(propConfig =>
                                MFIdentifierHelper.ResolvePropertyDef(
                                    propConfig.Property,
                                    this.Application.ApplicationContext.PermanentVault,
                                    null).ID)
                            .Where(g => g.Count() > 1);

                    foreach (var g in duplicateProperties)
                    {
                        var propDef = operationContext.TransactionVault.PropertyDefOperations.GetPropertyDefAdmin(g.Key);
                        findings.Add(new ValidationFinding(ValidationFindingType.Error,
                                                          "PropertyAndStrategySelection",
                                                          propDef.SemanticAliases.Value,
                                                          "Property Definition",
                                                          $"There are duplicate properties configured: {propDef.PropertyDef.Name}."));
                    }

                    // An instruction is too long only when it exceeds MaxInstructionLengthInChars.
                    // With a limit of 500, a 500-character instruction passes and a 501-character
                    // one fails. Blank or whitespace-only instructions are never checked.
                    foreach (var propertyAndSetting in newConfiguration.AinoMetadataScenarioConfiguration.PropertiesAndStrategies)
                    {
                        var instruction = propertyAndSetting?.Instruction;
                        if (!string.IsNullOrWhiteSpace(instruction) && instruction.Length > newConfiguration.MaxInstructionLengthInChars)
                        {
                            findings.Add(new ValidationFinding(ValidationFindingType.Error, "Declaration", propertyAndSetting.Property.Alias, "Instruction", $"The instruction must be less than " +
                                     string.Format("{0} characters.", newConfiguration.MaxInstructionLengthInChars)));
                        }
                    }

                }

                // get ResolvedConfiguration only if not using mock backend
                if (!newConfiguration.UseMockBackend)
                {
                    // When the mock backend flag is set, this vault settings check is skipped, so
                    // a configuration can validate without those settings.
                    if (!this.IsAvsAinoConfigValid())
                    {
                        findings.Add(new ValidationFinding(ValidationFindingType.Error, "Definition", "Aino Advance Vault Settings", "Configuration", "One or more parts of the Aino configuration, within Advanced Vault Settings, are missing."));
                    }
                }

                // updated call to base class method to fit new linear validation methodology
                findings.AddRange(base.RunCustomValidation(operationContext, instanceId, newConfiguration));

                return findings;
            }
            catch (Exception e)
            {
                LogException(instanceId, e, "Exception during validation on the new configuration.");
                throw;
            }
        }

        /// <summary>
        /// Succeeds only when the configuration resolves from the registration vault. The resolved
        /// value is discarded here, unlike in NotifyAvsChanged, which keeps it.
        /// </summary>
        private bool IsAvsAinoConfigValid()
        {
            return AinoAvsHelper.TryResolveAinoConfiguration(this.GetRegistrationVault(), out _);
        }

        /// <summary>
        /// Returns true only when MaxBatches and JobsPerBatch are both at least 1; a null
        /// configuration returns false. Example: MaxBatches 0 with JobsPerBatch 5 fails.
        /// </summary>
        private bool ValidateBatchLimits(AmbConfiguration newConfiguration)
        {
            if (newConfiguration == null)
            {
                return false;
            }

            return newConfiguration.MaxBatches >= 1 && newConfiguration.JobsPerBatch >= 1;
        }

        /// <summary>
        /// Adds the logging commands first, then one command for each entry in
        /// CommandHelper.AmbConfiguredCommands. Each entry's key is the command name and its value
        /// is the confirmation message.
        /// </summary>
        protected override void AddInstanceCommands(List<IConfigurationDomainCommand> subDomainCommands, string instanceId)
        {
            subDomainCommands.AddRange(loggingDashboardCommandProvider.GetCommands(instanceId));

            foreach (var command in CommandHelper.AmbConfiguredCommands)
            {
                subDomainCommands.Add(AddNewCommand(command.Key, command.Value, instanceId));
            }
        }

        /// <summary>
        /// Both the command id and the extension method call use
        /// CommandHelper.GetActionCommand(command). That is the same id
        /// ExecuteCustomExtensionMethod compares incoming method names against. The display name is
        /// the raw command key, and a confirmation prompt is attached only when the message is
        /// non-empty.
        /// </summary>
        protected override ConfigurationDomainCommand AddNewCommand(string command, string message, string instanceId)
        {
            var extensionMethodSource = new ExtendedVaultExtensionMethodSource();
            extensionMethodSource.Read = this.GetExtendedVaultExtensionMethodCall(instanceId, CommandHelper.GetActionCommand(command));

            var ccommand = new ConfigurationDomainCommand
            {
                ID = CommandHelper.GetActionCommand(command),
                ExtensionMethod = new MethodSourceDefinition(extensionMethodSource),
                DisplayName = command,
                Locations = new List<ICommandLocation>(),
            };

            if (!string.IsNullOrEmpty(message))
            {
                ccommand.ConfirmMessage = message;
            }

            return ccommand;
        }

        /// <summary>
        /// Sends an analytics event name through the vault extension method API to this service's
        /// SendAnalytics command, where ExecuteCustomExtensionMethod creates and sends the event.
        /// The returned result is not used.
        /// </summary>
        private void SendAnalytics(string instanceId, string analyticsEvent)
        {
            var input = new Dictionary<string, object>()
                {
                    { "data", analyticsEvent }
                };
            var result = ApplicationContext.PermanentVault.ExtensionMethodOperations.ExecuteVaultExtensionMethodEx(
                Application.AppGuid.ToString(),
                ServiceGuid.ToString(),
                instanceId,
                CommandHelper.GetActionCommand("SendAnalytics"),
                JsonConvert.SerializeObject(input));
        }

        /// <summary>
        /// Handles one polling round for a batch and is called synchronously from the
        /// GetBatchResults command, with the instance and batch named by the directive in
        /// inputs["data"]. It fetches the status and the job results, applies each error-free job
        /// to the vault, and reports the collected vault states. It then reads the status again to
        /// record the success count and to decide whether to queue another round. A null status or
        /// result at any fetch requeues the same directive and ends this round.
        /// </summary>
        private async Task GetBatchResultsAsync(Dictionary<string, object> inputs)
        {
            GetBatchResultsDirective data = JsonConvert.DeserializeObject<GetBatchResultsDirective>(inputs["data"] as string);

            string instanceId = data.InstanceId;
            var instanceModel = InstanceModelManager.GetInstanceModel(instanceId) as AmbInstanceModel;
            instanceModel?.Logger?.Trace($"Received GetBatchResultsAsync call.");

            Vault vault = this.ApplicationContext.PermanentVault;

            // A component that no longer exists is rebuilt from the instance model's configuration
            // before the round continues.
            if (!TryGetComponent<AmbComponent>(instanceId, out AmbComponent component))
            {
                instanceModel?.Logger?.Warn($"No component available, creating first.");

                var configuration = instanceModel.ConfigCanBeNull as AmbConfiguration;

                var ambIntelligenceComponent = new AmbComponent(
                    Application,
                    instanceId,
                    InstanceModelManager as IInstanceModelManager,
                    configuration,
                    this);

                AddOrReplace(ambIntelligenceComponent);
            }

            // The token is read once here. A cancel that arrives later in the round is seen only
            // by ProcessJobResult, which checks the token source again for each job that has
            // suggestions.
            CancellationToken cancellationToken = instanceModel.CancellationTokenSource.Token;

            // Make a cancellation check
            if (cancellationToken.IsCancellationRequested)
            {
                instanceModel?.Logger?.Warn($"Cancellation was requested, can't proceed with analysis");
                return;
            }

            Dictionary<int, PropertyDef> propertyDefs = MFIdentifierHelper.CachedPropertyDefs;
            Dictionary<int, int[]> classDefs = MFIdentifierHelper.CachedClassWorkflowIds;

            AmbActorWithMetadata actorWithMetametadata = null;
            AmbActor actor = null;

            // Check feature flag status and instantiate necessary Actor object only once:
            if (FlaggedFeatures.IsFeatureEnabled(vault, FlaggedFeatures.OvpvMeta))
            {
                actorWithMetametadata = new AmbActorWithMetadata(instanceModel, Application, propertyDefs, classDefs);
            }
            else
            {
                actor = new AmbActor(instanceModel, Application, propertyDefs, classDefs);
            }

            // Stop watch for measuring the timing off the GetBatchStatusAsync and GetBatchResultAsync calls.
            Stopwatch stopWatch = Stopwatch.StartNew();

            // Get status
            Task<BatchStatus> statusesTask = instanceModel.GetBatchStatusAsync(data.BatchId);
            BatchStatus statuses = await statusesTask;

            if (statuses == null)
            {
                instanceModel?.Logger?.Warn($"Failed to get batch status, requeuing.");
                Application.QueueGetBatchResult(instanceModel.ConcurrentQueueId, data);
                return;
            }

            instanceModel?.Logger?.Trace($"Pre-result: {statuses.GetString()}");

            // Get file updates and check against Vault
            Task<List<JobResults>> jobResultsTask = instanceModel.GetBatchResultAsync(data.BatchId);
            var jobResults = await jobResultsTask;

            if (jobResults == null)
            {
                instanceModel?.Logger?.Warn($"Failed to get batch results, requeuing.");
                Application.QueueGetBatchResult(instanceModel.ConcurrentQueueId, data);
                return;
            }

            instanceModel?.Logger?.Trace($"{jobResults.Count} job results received.");

            // jobVaultStatuses collects the reports sent in a single update below.
            // jobsReturningObjectNotFound only gathers the ids of NotFound jobs.
            var jobVaultStatuses = new List<JobVaultStatus>();
            var jobsReturningObjectNotFound = new List<string>();

            // None (no error) jobs are applied to the vault. NotFound jobs are only collected and get no
            // vault status report. Every other error is reported as NotDeliverable.
            foreach (var job in jobResults)
            {
                if (job.ErrorCode == ExtractionErrorCode.None)
                {
                    jobVaultStatuses.Add(ProcessJobResult(vault, instanceModel, data, job, actor, actorWithMetametadata));
                }
                else
                {
                    instanceModel?.Logger?.Error($"{job.ErrorMessage}");

                    if (job.ErrorCode == ExtractionErrorCode.NotFound)
                    {
                        jobsReturningObjectNotFound.Add(job.JobId);
                    }
                    else
                    {
                        lock (instanceModel.LockObject)
                        {
                            jobVaultStatuses.Add(new JobVaultStatus { JobId = job.JobId, VaultState = JobVaultState.NotDeliverable });
                        }
                    }
                }
            }

            // submit any metadata we do have
            if (jobVaultStatuses.Any())
            {
                // The vault states are reported only when at least one exists, so a round in which
                // every job was NotFound sends no update.
                var request = new ReportJobVaultStatusRequest
                {
                    BatchId = data.BatchId,
                    JobVaultStatusReports = jobVaultStatuses,
                    VaultApplicationVersion = ApplicationDefinition.Version.ToString()
                };

                await instanceModel.UpdateQueueAsync(request);
            }

            // Get status
            statusesTask = instanceModel.GetBatchStatusAsync(data.BatchId);
            statuses = await statusesTask;

            if (statuses == null)
            {
                instanceModel?.Logger?.Warn($"Failed to get batch status, requeuing.");
                Application.QueueGetBatchResult(instanceModel.ConcurrentQueueId, data);
                return;
            }

            lock (instanceModel.LockObject)
            {
                // Modifications is set to the number of jobs the service reports as Success for
                // this batch. It is not added to a running total.
                if (statuses.JobVaultStates.TryGetValue(JobVaultState.Success, out var val))
                {
                    // Example: a status with 40 Success vault states sets Modifications to 40,
                    // even if an earlier round set 25. With no Success key the previous value
                    // stays.
                    instanceModel.AmbState.AmbScenarioState.MetadataBatches.Modifications = val;
                }
            }

            stopWatch.Stop();

            // Add timing metrics, if configuration flag is set.
            if (instanceModel.ConfigCanBeNull.ShowMetricLogs)
            {
                Metric metric = new Metric
                {
                    Server = instanceModel.State.ServerGuid,
                    MetricName = "AmbServce.GetBatchResultsAsync",
                    ElapsedDuration = stopWatch.ElapsedMilliseconds
                };

                instanceModel.State.Metrics.AddMetric(metric);
            }

            instanceModel?.Logger?.Trace($"{statuses.GetString()}");

            // If there are still active jobs, return one to the queue to try again.
            if (statuses.JobStates.TryGetValue(JobState.Queued, out var remaining) ||
                statuses.JobStates.TryGetValue(JobState.Pending, out remaining) ||
                statuses.JobStates.TryGetValue(JobState.InProgress, out remaining) ||
                statuses.JobVaultStates.TryGetValue(JobVaultState.Pending, out remaining))
            {
                // Only the presence of a state key matters, not its count: a Queued, Pending or
                // InProgress job state, or a Pending vault state, queues the whole directive for
                // another round. When none is present, no further round is queued for this batch.
                Application.QueueGetBatchResult(instanceModel.ConcurrentQueueId, data);
            }

            instanceModel?.Logger?.Trace($"Run state: {Enum.GetName(typeof(RunStateEnum), instanceModel.State.RunState)}");
        }

        /// <summary>
        /// This applies one job's suggestions to its object version and returns the vault state to
        /// report. Any exception gives NotDeliverable, together with an analytics event.
        /// </summary>
        private JobVaultStatus ProcessJobResult(Vault vault, AmbInstanceModel instanceModel, GetBatchResultsDirective data, JobResults job, AmbActor actor,
            AmbActorWithMetadata actorWithMetametadata)
        {
            // Log properties retrieval
            ObjVer objVer = PropertyDataTypeHelper.GetObjVer(job.ObjVer);

            var apiObjRef = new ObjectReference(objVer.ObjID);
            using (var loggingContext = instanceModel?.Logger?.BeginLoggingContext($"{apiObjRef}"))
            {
                loggingContext?.Info($"Applying results to an object.");

                try
                {
                    // A null object version is reported as UnknownFailure, while an exception
                    // thrown while reading ends in NotDeliverable through the outer catch.
                    ObjectVersionAndProperties objectVersionAndProperties = vault.ObjectOperations.GetObjectVersionAndProperties(objVer, false);

                    loggingContext?.Trace($"Properties retrieved.");

                    //make sure we have something to indicate that this process is done
                    if (objectVersionAndProperties == null)
                    {
                        loggingContext?.Error($"Couldn't get properties from server");
                        return new JobVaultStatus { JobId = job.JobId, VaultState = JobVaultState.UnknownFailure };
                    }

                    // The remote reference is released in the inner finally on every path out of
                    // the inner try, including the early returns below.
                    RemoteRef<ObjectVersionAndProperties> ovap = new RemoteRef<ObjectVersionAndProperties>(objectVersionAndProperties);

                    try
                    {
                        // Load the suggestions into the result
                        MetadataResult mdrCombined = new MetadataResult(job.Suggestions.Select(s => PropertyDataTypeHelper.ToMetadataSuggestion(s)).Where(s => s != null));

                        loggingContext?.Trace($"Combined {mdrCombined.Suggestions.Count} suggestions", $"from {job.Suggestions.Count()}");

                        if (mdrCombined.Suggestions.Any())
                        {
                            // Cancellation is checked only when there is something to write, so a
                            // cancelled job without suggestions is still reported as Success.
                            if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested)
                            {
                                return new JobVaultStatus { JobId = job.JobId, VaultState = JobVaultState.NotDeliverable };
                            }

                            if (actor != null)
                            {
                                return ActWithDefaultActor(vault, instanceModel, actor, mdrCombined, objectVersionAndProperties, job, data.BatchId, loggingContext);
                            }
                            else
                            {
                                return ActWithMetametadata(vault, instanceModel, actorWithMetametadata, mdrCombined, objectVersionAndProperties, job, data.BatchId,
                                    loggingContext);
                            }
                        }
                        else
                        {
                            // No suggestions were required.
                            return new JobVaultStatus { JobId = job.JobId, VaultState = JobVaultState.Success };
                        }
                    }
                    finally
                    {
                        ovap.Release();
                    }
                }
                catch (Exception ex)
                {
                    // A failure in reading or acting is logged, sent to analytics through the
                    // SendAnalytics extension method, and reported as NotDeliverable. The other
                    // jobs of the batch round still go on.
                    instanceModel?.Logger?.Error(ex, $"Failed to get properties.");
                    SendAnalytics(instanceModel.InstanceId, AnalyticsEvents.BatchSingleJobFailed);
                    return new JobVaultStatus { JobId = job.JobId, VaultState = JobVaultState.NotDeliverable };
                }
            }
        }

        /// <summary>
        /// Writes the combined suggestions to one object version through the default actor and
        /// turns the actor's result into the vault state reported for the job.
        /// </summary>
        private JobVaultStatus ActWithDefaultActor(Vault vault, AmbInstanceModel instanceModel, AmbActor actor, MetadataResult mdrCombined,
            ObjectVersionAndProperties ovap, JobResults job, string batchId, ILoggingContext loggingContext)
        {
            loggingContext?.Trace($"Using actor without metametadata.");
            var result = actor.Act(vault, instanceModel, mdrCombined, ovap, loggingContext, batchId, job.JobId);

            // A null result from Act is reported as UnknownFailure. Any other result is reported as
            // Success.
            if (result != null)
            {
                return new JobVaultStatus { JobId = job.JobId, VaultState = JobVaultState.Success };
            }

            return new JobVaultStatus { JobId = job.JobId, VaultState = JobVaultState.UnknownFailure };
        }

        /// <summary>
        /// Uses the same result mapping as ActWithDefaultActor, but goes through the actor that
        /// also carries metametadata: a non-null Act result is Success and null is UnknownFailure.
        /// </summary>
        private JobVaultStatus ActWithMetametadata(Vault vault, AmbInstanceModel instanceModel, AmbActorWithMetadata actor, MetadataResult mdrCombined,
            ObjectVersionAndProperties ovap, JobResults job, string batchId, ILoggingContext loggingContext)
        {
            loggingContext?.Trace($"Using actor with metametadata.");
            var result = actor.Act(vault, instanceModel, mdrCombined, ovap, loggingContext, batchId, job.JobId);

            if (result != null)
            {
                return new JobVaultStatus { JobId = job.JobId, VaultState = JobVaultState.Success };
            }

            return new JobVaultStatus { JobId = job.JobId, VaultState = JobVaultState.UnknownFailure };
        }

        /// <summary>
        /// Handles the ResumeVaultSearch command, which ExecuteCustomExtensionMethod runs on a
        /// background task. It marks the instance as running on this node, then resumes the vault
        /// search for an evaluation or a scenario unless retrieval has already finished. For a
        /// scenario whose retrieval finished while local batches remain, it queues the first local
        /// batch so polling restarts. Any other run state only sets the node flag.
        /// </summary>
        private void ResumeVaultManagedCommand(IOperationContext operationContext, Dictionary<string, object> inputs)
        {
            // Handle the case where Vault triggers close to startup events on a freshly enlisted or main node
            if (inputs == null || inputs.Keys.Count == 0 || !inputs.ContainsKey("data"))
            {
                return;
            }

            var directive = JsonConvert.DeserializeObject<InstanceDirective>(inputs["data"] as string);

            var instanceId = directive.InstanceId;
            var instanceModel = InstanceModelManager.GetInstanceModel(instanceId) as AmbInstanceModel;

            var runState = instanceModel.State.RunState;

            var evaluating = runState == RunStateEnum.CalculatingEvaluation;

            Func<IInstanceModel, string> getCompletedMessage;

            var logger = instanceModel.Logger;

            lock (instanceModel.LockObject)
            {
                // The node flag is set under the instance lock before any early return below, so
                // it is set even when the search is skipped.
                instanceModel.State.RunningOnThisNode = true;
            }

            if (evaluating)
            {
                EvaluationState evaluationState = instanceModel.State.EvaluationState as EvaluationState;

                if (evaluationState.ManagedRetrievalCompletionTime > DateTime.MinValue)
                {
                    // This resume search handler was already called. It is invoked on initial enlistment in addition to when the
                    // Vault search actually completes, so we don't want to interrupt a running search.
                    logger?.Debug($"Skipping ResumeVaultManagedCommand - retrieval was already complete.");
                    return;
                }

                getCompletedMessage = MessageHelper.BuildEvaluationCompletedMessage;
                // The component predicate ignores its argument and checks the captured instance
                // id.
                instanceModel.ResumeSearch(operationContext, Application, id => HasComponent<AmbComponent>(instanceId), getCompletedMessage);
            }
            else if (runState == RunStateEnum.Running)
            {
                AmbScenarioState scenarioState = instanceModel.AmbState.AmbScenarioState;

                if (scenarioState.ManagedRetrievalCompletionTime > DateTime.MinValue)
                {
                    // This resume search handler was already called. It is invoked on initial enlistment in addition to when the
                    // Vault search actually completes, so we don't want to interrupt a running search.
                    logger?.Debug($"Skipping ResumeVaultManagedCommand - retrieval was already complete.");

                    if (scenarioState.MetadataBatches.BatchesLocal.Count > 0)
                    {
                        // If the node was previously shut down while waiting on batches, ensure that polling resumes
                        var inFlightBatchId = scenarioState.MetadataBatches.BatchesLocal.First();

                        logger?.Debug($"Queuing batch {inFlightBatchId} to resume polling.");
                        var jobData = new GetBatchResultsDirective { BatchId = inFlightBatchId, InstanceId = instanceModel.InstanceId };
                        Application.QueueGetBatchResult(instanceModel.ConcurrentQueueId, jobData);
                    }

                    return;
                }

                getCompletedMessage = MessageHelper.BuildScenarioCompletedMessage;
                instanceModel.ResumeSearch(operationContext, Application, id => HasComponent<AmbComponent>(instanceId), getCompletedMessage);
            }
        }

        /// <summary>
        /// Allows Aino to pass an observable enumerable list of SysObjVers discovered during a PowerSearch.
        /// </summary>
        /// <param name="objVers">The list of vault objects.</param>
        /// <param name="operationContext">Contextual information.</param>
        /// <param name="instanceModel">The instance model.</param>
        /// <param name="applicationContext">The application context.</param>
        public void AmbObjectVersions(List<ObjVer> objVers, IOperationContext operationContext, IInstanceModel instanceModel, IApplicationContext applicationContext, bool isEvaluation)
        {
            // One directive is reused for the whole call. Object version strings are added until
            // AnalyzeBatchSize is reached, then the directive is queued and its list is cleared
            // for the next group.
            AnalyzeObjectsDirective analyzeObjectsDirective = new AnalyzeObjectsDirective
            {
                InstanceId = instanceModel.InstanceId
            };

            // queued totals the objects handed to the queue, and at the end it is added to
            // TotalQueuedOperations under the instance lock. In evaluation mode nothing is queued,
            // so it stays zero.
            int queued = 0;

            // Handle the necessary object versions
            foreach (ObjVer item in objVers)
            {
                var objectReference = new ObjectReference(item.ObjID);
                analyzeObjectsDirective.ObjectsToAnalyze.Add(MFUtils.ObjVerString(item));
                instanceModel.Logger?.Trace($"Processing {objectReference}");

                // If the batch size is reached, submit the discovered objects in a batch.
                if (analyzeObjectsDirective.ObjectsToAnalyze.Count == instanceModel.ConfigCanBeNull.AnalyzeBatchSize && !isEvaluation)
                {
                    // A group is queued only outside evaluation, and only while processors are
                    // registered and the instance is not cancelled; otherwise the method returns
                    // at once. Example: with AnalyzeBatchSize 100 and 250 object versions outside
                    // evaluation, two groups of 100 go out here and the last 50 go after the loop,
                    // adding 250 to TotalQueuedOperations.
                    if (!instanceModel.AreConcurrentProcessorsRegistered)
                    {
                        return;
                    }

                    if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested)
                    {
                        return;
                    }

                    int numberOfObjects = analyzeObjectsDirective.ObjectsToAnalyze.Count;

                    this.Application.QueueAnalyzeObjects(instanceModel.ConcurrentQueueId, analyzeObjectsDirective);

                    instanceModel.Logger?.Debug($"Queuing analysis of {numberOfObjects} objects.");

                    queued += numberOfObjects;

                    analyzeObjectsDirective.ObjectsToAnalyze.Clear();
                }
            }

            // If there are still objects to be submitted, send them now.
            if (analyzeObjectsDirective.ObjectsToAnalyze.Count > 0 && !isEvaluation)
            {
                // The leftover group passes the same registration and cancellation guards as the
                // full groups before it is queued.
                int numberOfObjects = analyzeObjectsDirective.ObjectsToAnalyze.Count;

                if (!instanceModel.AreConcurrentProcessorsRegistered)
                {
                    return;
                }

                if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested)
                {
                    return;
                }

                this.Application.QueueAnalyzeObjects(instanceModel.ConcurrentQueueId, analyzeObjectsDirective);

                instanceModel.Logger?.Debug($"Queuing analysis of {numberOfObjects} objects.");

                queued += numberOfObjects;
            }

            lock (instanceModel.LockObject)
            {
                instanceModel.State.TotalQueuedOperations += queued;
            }
        }

        /// <summary>
        /// Returns the application GUIDs to listen to for a configuration. A null configuration
        /// gives an empty list; any other gives a one-item list holding the well-known metadata
        /// application GUID.
        /// </summary>
        public List<Guid> GetConfiguredApplicationGuids(AmbConfiguration configuration)
        {
            // Handle any null configurations
            // - Do not resolve the mappings twice, only once per configuration
            // - In most cases this should just be the Aino.Metadata application Guid
            var applications = new HashSet<Guid>();

            if (configuration == null)
            {
                // list of apps to listen for events from.
                return applications.ToList();
            }

            applications.Add(WellKnownVaultApps.AinoMetadata.Guid);
            return applications.ToList();
        }

        /// <summary>
        /// Resolves the vault settings once from the permanent vault and passes the result to every
        /// instance model, each of which may reset its metadata queue service with it. The boolean
        /// returned by the resolve is ignored.
        /// </summary>
        internal void NotifyAvsChanged(IOperationContext operationContext)
        {
            // get cached configuration, only called from avs changed.
            AinoAvsHelper.TryResolveAinoConfiguration(Application.ApplicationContext.PermanentVault, out var cachedResolvedConfig);

            foreach (KeyValuePair<string, IInstanceModel> entry in AmbInstanceModelManager.InstanceModels)
            {
                if (InstanceModelManager.GetInstanceModel(entry.Key) is AmbInstanceModel inst)
                {
                    // Invoke refresh of the queue service using up to date configuration (cache).
                    inst.ResetMetadataQueueServiceIfNecessary(cachedResolvedConfig);
                }
            }
        }

        public override bool RegisterInstanceConcurrentQueue(string queueId, List<CyviRel.VAF.AppTasks.Processor> processors, TaskQueueSettings settings)
        {
            // Every instance queue is registered with the concurrent processing behaviour, so the
            // jobs of one queue can run in parallel.
            return Application.RegisterQueue(queueId, processors, settings, MFTaskQueueProcessingBehavior.MFProcessingBehaviorConcurrent);
        }

        /// <summary>
        /// Send cancel task and stop the queue.
        /// </summary>
        /// <param name="queueId">The queue id.</param>
        /// <param name="destroy">Whether to destroy the queue.</param>
        public async Task<bool> UnregisterInstanceConcurrentQueueAsync(string queueId, bool destroy = false)
        {
            return await this.Application.StopQueueAsync(queueId, destroy);
        }

        /// <summary>
        /// Task handler that writes one job's property values to its object version and reports the
        /// outcome to the queue service. The target is parsed from the directive and, when a
        /// repository name is present, gets the external repository fields. While the instance is
        /// in a scheduled pause, the thread sleeps in ten-second steps. A non-null SetMetadata
        /// result is reported as Success and null as UnknownFailure, each report awaited
        /// synchronously.
        /// </summary>
        public override void SetMetadataTask(ITaskProcessingJob<SetMetadataDirective> job)
        {
            SetMetadataDirective directive = job.Directive;
            string instanceId = directive.InstanceId;

            var instance = InstanceModelManager.GetInstanceModel(instanceId) as AmbInstanceModel;

            instance.Logger?.Trace($"Received SetMetadataTask call.");

            ObjVer target = MFUtils.ParseObjVerString(directive.ObjVerString);

            if (!string.IsNullOrEmpty(directive.ExternalRepositoryName))
            {
                target.ExternalRepositoryName = directive.ExternalRepositoryName;
                target.ExternalRepositoryObjectID = directive.ExternalRepositoryObjectId;
                target.VersionEx = new ObjVerVersionClass
                {
                    ExternalRepositoryVersionID = directive.VersionExExternalRepositoryVersionId,
                    ExternalRepositoryVersionSortKey = directive.VersionExExternalRepositoryVersionSortKey,
                    ExternalRepositoryVersionSortKeyAsString = directive.VersionExExternalRepositoryVersionSortKeyAsString,
                    Type = (MFObjVerVersionType)directive.VersionExType,
                    Version = directive.VersionExVersion
                };
            }

            List<PropertyValue> properties = new List<PropertyValue>();

            foreach (DirectiveHelper.PropertyValueJA value in directive.ChangedPropertyValues)
            {
                properties.Add(value.Deserialize());
            }

            // The pause flag is read again every 10000 ms, and there is no limit on how long the
            // wait can last.
            while (instance.State.IsInScheduledPause)
            {
                // If there is an active scheduled pause, suspend the write
                Thread.Sleep(10000);
            }

            Dictionary<int, PropertyDef> propertyDefs = MFIdentifierHelper.CachedPropertyDefs;
            Dictionary<int, int[]> classDefs = MFIdentifierHelper.CachedClassWorkflowIds;
            AmbActor actor = new AmbActor(instance, this.Application, propertyDefs, classDefs);

            // An exception anywhere in this block ends the task without reporting a job state from
            // here.
            try
            {
                // Stop watch for measuring the SetMetadata() API call.
                Stopwatch stopWatch = Stopwatch.StartNew();

                var apiObjRef = new ObjectReference(target.ObjID);
                using (var loggingContext = instance.Logger?.BeginLoggingContext($"{apiObjRef}"))
                {
                    var objectVersionAndProperties = AmbActorHelper.SetMetadata(
                        this.VaultApplication.ApplicationContext.PermanentVault,
                        instance,
                        loggingContext,
                        target,
                        properties,
                        actor,
                        directive.IsOverwrite);

                    stopWatch.Stop();

                    // Add timing metrics, if configuration flag is set.
                    if (instance.ConfigCanBeNull.ShowMetricLogs)
                    {
                        Metric metric = new Metric
                        {
                            Server = instance.State.ServerGuid,
                            MetricName = "AmbActorHelper.SetMetadata",
                            ElapsedDuration = stopWatch.ElapsedMilliseconds
                        };

                        instance.State.Metrics.AddMetric(metric);
                    }

                    if (objectVersionAndProperties != null)
                    {
                        // Report success to server
                        if (instance.TryUpdateJobAsync(
                            directive.BatchId,
                            directive.JobId,
                            JobVaultState.Success
                        ).ConfigureAwait(false).GetAwaiter().GetResult())
                        {
                            loggingContext?.Trace($"Successfully reported success to queue.");
                        }
                        else
                        {
                            loggingContext?.Trace($"Failed to report success to queue.");
                        }
                    }
                    else
                    {
                        // Report failure to server
                        if (instance.TryUpdateJobAsync(
                                directive.BatchId,
                                directive.JobId,
                                JobVaultState.UnknownFailure
                        ).ConfigureAwait(false).GetAwaiter().GetResult())
                        {
                            loggingContext?.Trace($"Successfully reported failure to queue.");
                        }
                        else
                        {
                            loggingContext?.Trace($"Failed to report failure to queue.");
                        }
                    }
                }
            }
            catch (Exception)
            {
                // swallow this
            }
        }

        // Duplicated from SetMetadataTask, leaving the above intact in case
        // something preventing the new functionality was missed.
        public override void SetMetadataWithMetametadataTask(ITaskProcessingJob<SetMetadataWithMetametadataDirective> job)
        {
            // Follows the same steps as SetMetadataTask, but uses property values that carry
            // metadata, the metametadata actor and SetMetadataWithMetadata. Its timing metric is
            // recorded under its own name.
            SetMetadataWithMetametadataDirective data = job.Directive;
            string instanceId = data.InstanceId;

            var instance = InstanceModelManager.GetInstanceModel(instanceId) as AmbInstanceModel;

            instance.Logger?.Trace($"Received SetMetadataTask call.");

            ObjVer target = MFUtils.ParseObjVerString(data.ObjVerString);

            if (!string.IsNullOrEmpty(data.ExternalRepositoryName))
            {
                target.ExternalRepositoryName = data.ExternalRepositoryName;
                target.ExternalRepositoryObjectID = data.ExternalRepositoryObjectId;
                target.VersionEx = new ObjVerVersionClass
                {
                    ExternalRepositoryVersionID = data.VersionExExternalRepositoryVersionId,
                    ExternalRepositoryVersionSortKey = data.VersionExExternalRepositoryVersionSortKey,
                    ExternalRepositoryVersionSortKeyAsString = data.VersionExExternalRepositoryVersionSortKeyAsString,
                    Type = (MFObjVerVersionType)data.VersionExType,
                    Version = data.VersionExVersion
                };
            }

            List<PropertyValueWithMetadata> properties = new List<PropertyValueWithMetadata>();

            foreach (DirectiveHelper.PropertyValueWithMetadataJA value in data.ChangedPropertyValues)
            {
                // Below will set the XMMDS on the object 
                properties.Add(value.Deserialize());
            }

            while (instance.State.IsInScheduledPause)
            {
                // If there is an active scheduled pause, suspend the write
                System.Threading.Thread.Sleep(10000);
            }

            Dictionary<int, PropertyDef> propertyDefs = MFIdentifierHelper.CachedPropertyDefs;
            Dictionary<int, int[]> classDefs = MFIdentifierHelper.CachedClassWorkflowIds;
            AmbActorWithMetadata actor = new AmbActorWithMetadata(instance, this.Application, propertyDefs, classDefs);

            try
            {
                // Stop watch for measuring the SetMetadata() API call.
                Stopwatch stopWatch = Stopwatch.StartNew();

                var apiObjRef = new ObjectReference(target.ObjID);
                using (var loggingContext = instance.Logger?.BeginLoggingContext($"{apiObjRef}"))
                {
                    var objectVersionAndProperties =
                        AmbActorHelper.SetMetadataWithMetadata(
                            this.VaultApplication.ApplicationContext.PermanentVault,
                            instance,
                            loggingContext,
                            target,
                            properties,
                            actor,
                            data.IsOverwrite);

                    stopWatch.Stop();

                    // Add timing metrics, if configuration flag is set.
                    if (instance.ConfigCanBeNull.ShowMetricLogs)
                    {
                        Metric metric = new Metric
                        {
                            Server = instance.State.ServerGuid,
                            MetricName = "AmbActorHelper.SetMetadataWithMetadata",
                            ElapsedDuration = stopWatch.ElapsedMilliseconds
                        };

                        instance.State.Metrics.AddMetric(metric);
                    }

                    if (objectVersionAndProperties != null)
                    {
                        // Report success to server
                        if (instance.TryUpdateJobAsync(
                            data.BatchId,
                            data.JobId,
                            JobVaultState.Success
                        ).ConfigureAwait(false).GetAwaiter().GetResult())
                        {
                            loggingContext?.Trace($"Successfully reported success to queue.");
                        }
                        else
                        {
                            loggingContext?.Trace($"Failed to report success to queue.");
                        }
                    }
                    else
                    {
                        // Report failure to server
                        if (instance.TryUpdateJobAsync(
                                data.BatchId,
                                data.JobId,
                                JobVaultState.UnknownFailure
                        ).ConfigureAwait(false).GetAwaiter().GetResult())
                        {
                            loggingContext?.Trace($"Successfully reported failure to queue.");
                        }
                        else
                        {
                            loggingContext?.Trace($"Failed to report failure to queue.");
                        }
                    }
                }
            }
            catch (Exception)
            {
                // swallow this
            }
        }

        /// <summary>
        /// Queued task handler for one batch poll that does no polling itself. When the instance is
        /// cancelled or no longer Running, it returns without queuing anything again, which ends
        /// polling for the batch. Otherwise it calls this service's GetBatchResults command through
        /// the vault extension method API, the command id that ExecuteCustomExtensionMethod
        /// dispatches to GetBatchResultsAsync. The result of that call is not used.
        /// </summary>
        public void GetBatchResultsTask(ITaskProcessingJob<GetBatchResultsDirective> job)
        {
            GetBatchResultsDirective data = job.Directive;

            string instanceId = data.InstanceId;
            var instanceModel = InstanceModelManager.GetInstanceModel(instanceId) as AmbInstanceModel;
            instanceModel?.Logger?.Debug($"Received GetBatchResultsTask call for {data.BatchId}.");

            // Cancel before processing
            if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested)
            {
                instanceModel?.Logger?.Info($"Cancellation was requested, skipping remaining GetBatchResultsTask calls");

                // Do not requeue the job here, to stop the work
                return;
            }
            if (instanceModel.State.RunState != RunStateEnum.Running)
            {
                instanceModel?.Logger?.Info($"Instance is not running, skipping GetBatchResultsTask call");

                // Do not requeue the job here, to stop the work
                return;
            }

            // The new directive copies only the instance id and the batch id from the queued one.
            var getBatchResultsDirective = new GetBatchResultsDirective() { InstanceId = instanceId, BatchId = data.BatchId };
            Dictionary<string, object> input = new Dictionary<string, object>()
            {
                { "data", JsonConvert.SerializeObject(getBatchResultsDirective) }
            };

            var vaultApplication = this.VaultApplication;
            var vault = vaultApplication.ApplicationContext.PermanentVault;
            var result = vault.ExtensionMethodOperations.ExecuteVaultExtensionMethodEx(
                Application.AppGuid.ToString(),
                this.Guid.ToString(),
                instanceId,
                CommandHelper.GetActionCommand("GetBatchResults"),
                JsonConvert.SerializeObject(input));
        }

        /// <summary>
        /// Dispatches dashboard and internal commands by method id. Logging commands are tried
        /// first, and a method whose name contains no configured command key goes to the base
        /// class. The guards that follow return an empty string when the component, the instance
        /// model, its configuration or its state is absent. Every command also refreshes the
        /// dashboard first; that result is returned unless Refresh, GetBatchResults or
        /// SendAnalytics returns its own value.
        /// </summary>
        public override string ExecuteCustomExtensionMethod(IOperationContext operationContext, string instanceId, string method, Dictionary<string, object> inputs)
        {
            string logResult;

            if (this.loggingDashboardCommandProvider.TryExecuteLoggingExtensionMethod(operationContext, instanceId, method, inputs, out logResult))
            {
                return logResult;
            }

            // Contains is a substring test, so any method id that includes a configured key passes
            // this filter. The exact comparisons against GetActionCommand further down then choose
            // the branch.
            if (!CommandHelper.AmbConfiguredCommands.Keys.Any(x => method.Contains(x)))
            {
                return base.ExecuteCustomExtensionMethod(operationContext, instanceId, method, inputs);
            }

            if (!TryGetComponent<AmbComponent>(instanceId, out AmbComponent component))
            {
                return string.Empty;
            }

            var model = InstanceModelManager.GetInstanceModel(instanceId);
            if (!(model is AmbInstanceModel instanceModel))
            {
                return string.Empty;
            }

            if (!(instanceModel.ConfigCanBeNull is AmbConfiguration configuration))
            {
                return string.Empty;
            }

            var instanceState = instanceModel.InstanceState;
            if (instanceState == null)
            {
                return string.Empty;
            }


            var config = configuration.TargetConfiguration;

            var scenarioState = instanceState.ScenarioState as ScenarioState;


            // The refresh runs before the branch, so the result returned for most commands
            // reflects the state before the command took effect.
            string result = this.RefreshDashboard(instanceId);

            if (method == CommandHelper.GetActionCommand("Refresh"))
            {
                return this.RefreshDashboardAndCommandsImpl(operationContext, instanceId);
            }
            else if (method == CommandHelper.GetActionCommand("Evaluate"))
            {
                // A new evaluation starts only when one is not already being calculated. In both
                // cases the run state is then set to CalculatingEvaluation under the lock.
                if (instanceModel.State.RunState != RunStateEnum.CalculatingEvaluation)
                {
                    instanceModel.StartEvaluation(
                        operationContext,
                        () => AnalyticsService.CreateEvent(AnalyticsEvents.EvaluationStart).Send(),
                        Application,
                        id => HasComponent<AmbComponent>(instanceModel.InstanceId),
                        "Starting new evaluation.",
                        MessageHelper.BuildEvaluationCompletedMessage);
                }
                else
                {
                    instanceModel.Logger?.Info($"Previous batch process in progress");
                }

                lock (instanceModel.LockObject)
                {
                    instanceModel.State.RunState = RunStateEnum.CalculatingEvaluation;
                }
            }
            else if (method == CommandHelper.GetActionCommand("ResetMetrics"))
            {
                // Clears the collected timing metrics, such as those added by GetBatchResultsAsync
                // and the SetMetadata task handlers.
                instanceModel.State.Metrics.Clear();

                // Return a JSON string we can pass to something upstream as part of the Status Summary item.
                return result;
            }
            else if (method == CommandHelper.GetActionCommand("Start"))
            {
                // The check here of ScheduledRunStart will prevent the start button from destroying an in progress scheduled run
                if (scenarioState.StartTime == default && instanceModel.HasValidClient())
                {
                    // Every value-list property used by an enabled instance must be fully indexed.
                    // Otherwise the command throws and no scenario is started.
                    if (!ValueListMatching(instanceModel))
                    {
                        instanceModel.Logger?.Warn($"Value list properties are not yet synchronized.");
                        throw new System.ApplicationException("Value list properties are not yet synchronized, please wait until the are in sync before starting scenario");
                    }

                    // The scenario is started from the beginning, and only then is the run state
                    // set to Running under the instance lock. An instance that is already running
                    // only logs a warning.
                    if (instanceState.RunState != RunStateEnum.Running)
                    {
                        instanceModel.StartScenario(
                            operationContext,
                            () => AnalyticsService.CreateEvent(AnalyticsEvents.ScenarioStart).Send(),
                            Application,
                            id => HasComponent<AmbComponent>(instanceModel.InstanceId),
                            "Starting new scenario.",
                            MessageHelper.BuildScenarioCompletedMessage,
                            startFromBeginning: true);
                        lock (instanceModel.LockObject)
                        {
                            instanceModel.State.RunState = RunStateEnum.Running;
                        }
                    }
                    else
                    {
                        instanceModel.Logger?.Warn($"Scenario is already running.");
                    }
                }
            }
            else if (method == CommandHelper.GetActionCommand("StopEvaluation"))
            {
                // Each stop command cancels first, then sends its stop event, and sets the run
                // state to Stopped last, under the lock.
                this.StopEvaluation(instanceModel, "Stop evaluation.");

                AnalyticsService.CreateEvent(AnalyticsEvents.EvaluationStop).Send();

                lock (instanceModel.LockObject)
                {
                    instanceModel.State.RunState = RunStateEnum.Stopped;
                }
            }
            else if (method == CommandHelper.GetActionCommand("StopScenario"))
            {
                instanceModel.StopScenario(this.Application, "Stop scenario.");

                AnalyticsService.CreateEvent(AnalyticsEvents.ScenarioStop).Send();

                lock (instanceModel.LockObject)
                {
                    instanceModel.State.RunState = RunStateEnum.Stopped;
                }
            }
            else if (method == CommandHelper.GetActionCommand("ResumeVaultSearch"))
            {
                // The resume runs on a background task so the command returns at once. The resume
                // timer is then disposed, so VaultResumeCheck makes no further calls.
                _ = System.Threading.Tasks.Task.Run(() => ResumeVaultManagedCommand(operationContext, inputs));
                vaultResumeTimer?.Dispose();
                return result;
            }
            else if (method == CommandHelper.GetActionCommand("GetBatchResults"))
            {

                if (inputs == null || inputs.Keys.Count == 0 || !inputs.ContainsKey("data"))
                {
                    return string.Empty;
                }

                // The polling round is awaited synchronously, so this command returns only after
                // GetBatchResultsAsync has finished or queued the batch again.
                GetBatchResultsAsync(inputs).GetAwaiter().GetResult();

                return string.Empty;
            }
            else if (method == CommandHelper.GetActionCommand("SendAnalytics"))
            {
                if (inputs == null || inputs.Keys.Count == 0 || !inputs.ContainsKey("data"))
                {
                    return string.Empty;
                }

                // The "data" value is used as the event name, which is what SendAnalytics puts
                // there.
                var analyticsEvent = inputs["data"].ToString();

                AnalyticsService.CreateEvent(analyticsEvent).Send();

                return string.Empty;
            }

            // Return a JSON string we can pass to something upstream as part of the Status Summary item.
            return result;
        }

        /// <summary>
        /// Resets the evaluation and cancels the instance token together under the instance lock,
        /// then broadcasts a cancel for the instance id. GetBatchResultsTask and AmbObjectVersions
        /// check that token and skip their work after this.
        /// </summary>
        internal void StopEvaluation(IInstanceModel instanceModel, string msg)
        {
            instanceModel.Logger?.Info($"{msg}");

            lock (instanceModel.LockObject)
            {
                instanceModel.ResetEvaluation();

                instanceModel.CancellationTokenSource?.Cancel();
            }

            this.Application.BroadcastCancelToken(instanceModel.InstanceId);
        }

        /// <summary>
        /// Returns false as soon as a value-list property used by any enabled instance has a value
        /// list absent from the synchronizer's indexed-complete map, or when that map is null and
        /// such a property exists. The given instance only supplies the logger. Properties not
        /// based on a value list, or with value list ID -1, are ignored, and properties that fail
        /// to resolve are skipped. Example: properties on value lists 101 and 102 with only 101
        /// indexed give false; with no such properties the result is true.
        /// </summary>
        private bool ValueListMatching(AmbInstanceModel instanceModel)
        {
            var itemsIndexedComplete = Application.ValueListSynchronizer.State.ItemsIndexedComplete;

            var instances = InstanceModelManager.InstanceModels
                .Where(kvp => kvp.Value.ConfigCanBeNull?.Enabled == true) // only enabled instances
                .Select(kvp => kvp.Value);

            var propertyAndStrategies = Application.ValueListSynchronizer.GetConfiguredValueListProperties(instances.Select(x => x.ConfigCanBeNull));

            var valueLists = new ListItemsLoader(ApplicationContext.PermanentVault, instanceModel.Logger);

            foreach (var propertyStrategy in propertyAndStrategies)
            {
                PropertyDef propertyDef;

                try
                {
                    propertyDef = MFIdentifierHelper.ResolvePropertyDef(propertyStrategy.Property, ApplicationContext.PermanentVault, instanceModel.Logger);
                }
                catch (Exception ex)
                {
                    // this can happen at times with leftover value list strategies
                    // e.g. if you remove a value list property on a strategy in the 
                    // middle of a scenario (or right before the dashboard refresh
                    // happens)
                    instanceModel.Logger.Warn(ex, $"Value list indexed comparison skipping property ",
                                                  $"(ID={propertyStrategy.Property.UnsafeID}) ",
                                                  $"as it is not able to be retrieved from the vault.");
                    continue;
                }

                int valueListID = propertyDef.ValueList;

                if (propertyDef.BasedOnValueList && valueListID != -1)
                {
                    if (itemsIndexedComplete == null || !itemsIndexedComplete.ContainsKey(valueListID))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
