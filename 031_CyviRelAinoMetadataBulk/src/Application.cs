using CyviRel.Extensibility.Applications;
using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration;
using System.Collections.Generic;
using CyviRel.BatchProcessor.Components;
using CyviRel.BatchProcessor.Helpers.Directives;
using CyviRel.VAF.AppTasks;
using System;
using System.Linq;
using CyviRel.VAF.Configuration.Logging;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using CyviRel.AinoMetadataBulk.BatchProcessor.Components;
using CyviRel.AinoMetadataBulk.BatchProcessor.Configuration;
using CyviRel.AinoMetadataBulk.Helpers;
using CyviRel.AinoMetadataBulk.Helpers.Directives;
using CyviRel.AinoMetadataBulk.ValueList;
using CyviRel.AinoMetadataBulk.Subscription;
using CyviRel.BatchProcessor.Models;

namespace CyviRel.AinoMetadataBulk
{
    /// <summary>
    /// Core business logic code for this vault application.
    /// </summary>
    public class Application : BatchProcessorApplication<AmbConfiguration>
    {
        /// <summary>
        /// The appguid
        /// </summary>
        public static System.Guid AppGuid { get; } = Guid.Parse("90ec2225-c3ac-4d28-a33a-b6b39ebaa543");

        /// <summary>
        /// Queue that handles broadcast messages.
        /// </summary>
        [TaskQueue(Behavior =
            CyviRelAPI.MFTaskQueueProcessingBehavior.MFProcessingBehaviorSequential)]
        public const string BroadcastQueueId = "MFiles.AinoMetadataBulk.SequentialTask.Broadcast";

        /// <summary>
        /// Queue id for concurrent processing of batch tasks (value list sync, etc.)
        /// </summary>
        [TaskQueue(Behavior =
            CyviRelAPI.MFTaskQueueProcessingBehavior.MFProcessingBehaviorConcurrent)]
        public const string ConcurrentTaskQueueId = "MFiles.AinoMetadataBulk.ConcurrentTask.Q";

        /// <summary>
        /// Task type id for value list synchronization.
        /// </summary>
        public const string ValueListSyncTaskType = "TaskType.AinoMetadataBulkValueListSync";

        /// <summary>
        /// Amount of minutes after which the task is considered timed out.
        /// </summary>
        private const int TaskTimeoutMinutes = 5;

        /// <summary>
        /// Handles the register task queues broadcast on all nodes.
        /// </summary>
        /// <param name="job">Broadcast processing job.</param>
        [BroadcastProcessor(BroadcastQueueId,
                            "TaskType.RegisterTaskQueues",
                             FilterMode = BroadcastFilterMode.CurrentOrInactiveMainNode)]
        internal void RegisterTaskQueues(IBroadcastProcessingJob<InstanceDirective> job)
        {
            // Runs on every node that passes the CurrentOrInactiveMainNode filter, so each node
            // registers its own queues for the instance named in the directive.
            base.BatchProcessor.RegisterTaskQueuesTask(job);
        }

        /// <summary>
        /// Handles the unregister task queues broadcast on all nodes.
        /// </summary>
        /// <param name="job">Broadcast processing job.</param>
        [BroadcastProcessor(BroadcastQueueId,
                            "TaskType.UnregisterTaskQueues",
                             FilterMode = BroadcastFilterMode.CurrentOrInactiveMainNode)]
        internal void UnregisterTaskQueues(IBroadcastProcessingJob<InstanceDirective> job)
        {
            // The counterpart of registration, run on each node that receives the broadcast.
            base.BatchProcessor.UnregisterTaskQueuesTask(job);
        }

        /// <summary>
        /// Handles the cancel instance token broadcast on all nodes.
        /// </summary>
        /// <param name="job">Broadcast processing job.</param>
        [BroadcastProcessor(BroadcastQueueId,
                            "TaskType.CancelInstanceToken",
                             FilterMode = BroadcastFilterMode.CurrentOrInactiveMainNode)]
        internal void CancelInstanceTokenTask(IBroadcastProcessingJob<InstanceDirective> job)
        {
            // Cancellation is delivered by broadcast so that work for the instance stops on every
            // node, not only on the node that sent it.
            base.BatchProcessor.CancelInstanceTokenTask(job);
        }

        /// <summary>
        /// Handles status broadcast from other nodes - we record the details about other nodes so we can handle a main node failure if required.
        /// </summary>
        /// <param name="job">Broadcast processing job.</param>
        [BroadcastProcessor(BroadcastQueueId, "TaskType.StatusReport", FilterMode = BroadcastFilterMode.CurrentOrInactiveMainNode)]
        internal void HandleStatusReportBroadcast(
            IBroadcastProcessingJob<StatusBroadcastDirective> job)
        {
            //update the status of other instances
            base.UpdateOtherInstancesStatus(job);
        }

        /// <summary>
        /// Handles status broadcast request from our node - we respond with our node status.
        /// </summary>
        /// <param name="job">Broadcast processing job.</param>
        [BroadcastProcessor(BroadcastQueueId, "TaskType.StatusRequest", FilterMode = BroadcastFilterMode.CurrentOrInactiveMainNode)]
        internal void HandleStatusRequestBroadcast(
            IBroadcastProcessingJob<StatusBroadcastDirective> job)
        {
            //update the status of other instances
            base.UpdateOtherInstancesStatus(job);

            //record the status requested
            SetStatusRequested(job.Messages.Max(msg => msg.Directive.SentAt));

            //tell the other nodes our status
            SendStatusBroadcast("TaskType.StatusReport");
        }


        /// <summary>
        /// Broadcasts a status request or status report
        /// </summary>
        /// <param name="type">
        /// StatusRequest or StatusReport (only from the main node)
        /// </param>
        public void SendStatusBroadcast(string type)
        {
            // Only these two types have broadcast processors on BroadcastQueueId; any other type
            // would be sent to no handler.
            if (type != "TaskType.StatusRequest" && type != "TaskType.StatusReport")
                throw new ArgumentException();

            try
            {
                // Sending during shutdown is skipped silently rather than treated as an error.
                if (this.taskManager is null || this.taskManager.IsShuttingDown)
                    return;

                var statusEvent = new StatusBroadcastDirective()
                {
                    NodeStatus = this.NodeStatus
                };

                // The directive carries this node's NodeStatus, which receivers pass to
                // UpdateOtherInstancesStatus.
                base.BroadcastTask(BroadcastQueueId, type, statusEvent);

                //record when we last did a request
                if (type == "TaskType.StatusRequest")
                    statusLastRequested = DateTime.UtcNow;
            }
            catch (Exception e)
            {
                // Failures during shutdown are expected and are not logged. This line reads
                // taskManager without a null check, while the check above allows for a null
                // taskManager.
                if (!this.taskManager.IsShuttingDown)
                    this.logger?.Error($"Failed to send status broadcast: {e.Message}");
            }
        }


        /// <summary>
        /// Sends out a broadcast to all server nodes to register queues
        /// </summary>
        /// <param name="instanceId">Instance id</param>
        public override bool BroadcastRegisterProcessors(string instanceId)
        {
            // A broadcast is sent only when the broadcast queue is registered; a null taskManager
            // counts as not registered. The return value tells the caller whether anything was
            // sent.
            if ((this.taskManager?.IsQueueRegistered(BroadcastQueueId)).GetValueOrDefault(false))
            {
                InstanceDirective directive = new()
                {
                    InstanceId = instanceId
                };

                base.BroadcastTask(BroadcastQueueId, "TaskType.RegisterTaskQueues", directive);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Sends out a broadcast to all server nodes to unregister queues
        /// </summary>
        /// <param name="instanceId">Instance id</param>
        public override bool BroadcastUnregisterProcessors(string instanceId)
        {
            // Same guard as registration: false means no node was told to unregister.
            if ((this.taskManager?.IsQueueRegistered(BroadcastQueueId)).GetValueOrDefault(false))
            {
                InstanceDirective directive = new()
                {
                    InstanceId = instanceId
                };

                base.BroadcastTask(BroadcastQueueId, "TaskType.UnregisterTaskQueues", directive);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Sends out a broadcast cancel the instance queue's operation.
        /// </summary>
        /// <param name="instanceId">Instance id</param>
        public override bool BroadcastCancelToken(string instanceId)
        {
            // False means the cancel was not broadcast, so no node's token was cancelled.
            if ((this.taskManager?.IsQueueRegistered(BroadcastQueueId)).GetValueOrDefault(false))
            {
                InstanceDirective directive = new()
                {
                    InstanceId = instanceId
                };

                base.BroadcastTask(BroadcastQueueId, "TaskType.CancelInstanceToken", directive);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the ID of the system user under the that the application should operate.
        /// </summary>
        /// <remarks>Return one of:
        /// <para/>0 - Admin (current windows user).
        /// <para/>-1 - Owner (the person that created the vault).
        /// <para/>-100 - Guest (guest access to the vault, if enabled).
        /// <para/>-101 - Restricted (not for general use).
        /// <para/>-102 - External Connector (meant for external programs, such as generators).
        /// <para/>-103 - Workflow (background process that handles delayed workflow actions).
        /// <para/>-104 - AI_USER (user ID for unauthenticated calls through AI Vault Solution Framework).
        /// </remarks>
        public override int SystemUserId
        {
            get
            {
                // The flagged feature chooses the user: -104 (AI_USER) when enabled, otherwise
                // -102 (External Connector); see the remarks above.
                if (FlaggedFeatures.IsEnabled(Helpers.FlaggedFeatures.AinoUser))
                {
                    return -104;
                }
                else
                {
                    return -102;
                }

            }
        }

        /// <summary>
        /// Gets the current code version.
        /// </summary>
        /// <remarks>
        /// This is automatically populated by a post-build event in the project, so
        /// unless there is some problem with that, it's best not to change this.
        /// </remarks>
        public static string VersionString
        {
            get { return "25.12.57.0"; }
        }

        /// <summary>
        /// The value list synchronizer.
        /// </summary>
        internal ValueListSynchronizer ValueListSynchronizer { get; private set; }

        /// <summary>
        /// Service for fetching client subscription status for registered instances.
        /// </summary>
        internal SubscriptionStatusService SubscriptionStatusService { get; private set; }

        /// <summary>
        /// Used to access the applications flagged features from within the VAF app.
        /// </summary>
        public FlaggedFeatures FlaggedFeatures { get; internal set;  }


        /// <summary>
        /// Public constructor must exist. Do NOT do any work in this constructor
        /// - all construction should be done either by field initializer (see
        /// <see cref="VaultApplicationBase.CommandManager"/> for example) or in the
        /// <see cref="IApplication.Initialize"/> method (for example when expensive operations are required).
        /// </summary>
        public Application()
            : base()
        {
        }

        /// <summary>
        /// Lets an application context be supplied directly, for use without the normal VAF
        /// start-up.
        /// </summary>
        internal Application(IApplicationContext applicationContext) : this()
        {
            ApplicationContext = applicationContext;
        }

        /// <summary>
        /// Specifies Services to start and stop with this application.
        /// </summary>
        public override IEnumerable<IService> Services => new List<IService>(base.Services)
        {
            this.ValueListSynchronizer,
            this.SubscriptionStatusService,
        };

        /// <summary>
        /// VAF may create it's services as part of the started operation context.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        protected override void CreateServices(IOperationContext operationContext)
        {
            // Create the batch processor service.
            // This is separated from the creation of other services, as we are deriving from the BatchProcessorApplication class;
            // With that class, we need to override this method to be able to create our type of batch processor service.

            this.BatchProcessor = new AmbService(operationContext, this);
            
            //Get server guid from server attachment - we may not be able to access it directly from our application context.
            var vaultServerAttachments = this.ApplicationContext.PermanentVault.GetVaultServerAttachments();
            // With no attachments the server guid becomes an empty Guid string. First throws if
            // attachments exist but none is marked IsCurrent.
            var serverGuid =
                vaultServerAttachments.Count > 0
                    ? vaultServerAttachments
                        .Cast<CyviRelAPI.VaultServerAttachment>()
                        .First(v => v.IsCurrent)
                        .ServerID
                    : Guid.Empty.ToString();

            // The node that holds indexing responsibility is treated as the main node.
            var isMainNode = this.ApplicationContext.ServerAccess.ObjectIndexes.HasIndexingResponsibility();
            // ??= keeps an existing NodeStatus, so OnlineSince is not reset when services are
            // created again.
            this.NodeStatus ??= new NodeStatus()
            {
                OnlineSince = DateTime.UtcNow,
                ServerGuid = serverGuid,
                IsMainNode = isMainNode
            };

            // The batch processor must be initialized before the value list synchronizer is built
            // on it below.
            this.BatchProcessor.Initialize(serverGuid, isMainNode);

            // Create a service object to manage value list synchronization.
            this.ValueListSynchronizer = new ValueListSynchronizer(this.ApplicationContext.PermanentVault,
                (AmbService)this.BatchProcessor);

            //Create a service object to manage subscription stattus checks for registered instances.
            this.SubscriptionStatusService =
                new SubscriptionStatusService(this.ApplicationContext.PermanentVault);
        }

        /// <summary>
        /// Called when the application is started to initialize things.
        /// </summary>
        public override void Initialize(IOperationContext operationContext, IApplicationContext applicationContext)
        {
            // FlaggedFeatures must exist before base.Initialize, since SystemUserId reads it.
            this.FlaggedFeatures = new Helpers.FlaggedFeatures(applicationContext.PermanentVault);
            base.Initialize(operationContext, applicationContext);

            // Add in any necessary extensions.
            ValueListSynchronizer.StartSafe(this.taskManager);
            // One instance configured with UseMockBackend is enough to run the subscription
            // service against the mock backend for all instances.
            bool runMockService = false;
            foreach (var keyvalue in this.BatchProcessor.InstanceModelManager.InstanceModels)
            {
                // Assumes every instance model is an AmbInstanceModel; any other type would make
                // model null and throw on the next line.
                AmbInstanceModel model = keyvalue.Value as AmbInstanceModel;
                if (model.ConfigCanBeNull is not null && (model.ConfigCanBeNull as AmbConfiguration).UseMockBackend)
                {
                    runMockService = true;
                }
            }
            // Runs after base.Initialize, which is expected to have created the services through
            // CreateServices.
            this.SubscriptionStatusService.StartSafe(runMockService);

            //Broadcast our status to all other nodes
            this.SendStatusBroadcast("TaskType.StatusReport");

        }


        /// <summary>
        /// Adds a task to the task manager that instructs the node to fetch a vectorizing service batch result.
        /// </summary>
        /// <param name="queueId">Id of the queue we want to the use</param>
        /// <param name="directive">The queue directive</param>
        public bool QueueGetBatchResult(string queueId, GetBatchResultsDirective directive)
        {
            // The task is added only when the target queue is registered on this node; false means
            // nothing was queued.
            if ((this.taskManager?.IsQueueRegistered(queueId)).GetValueOrDefault(false))
            {
                base.AddTask(queueId, "TaskType.TaskTypeGetBatchResults", directive);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Called when the application is stopped.
        /// </summary>
        public override void Uninitialize(IOperationContext operationContext, IApplicationContext applicationContext)
        {
            this.logger?.Info($"{ApplicationDefinition.Name} application uninitializing.");
            base.Uninitialize(operationContext, applicationContext);
            // Services are disposed both here and in PrepareToStop; because they are set to null
            // after disposal, a second call does nothing.
            this.ResetServices();
        }

        /// <summary>
        /// Called when the application is preparing to stop (but before it actually stops).
        /// </summary>
        public override void PrepareToStop(IOperationContext operationContext, IApplicationContext applicationContext)
        {
            this.logger?.Info($"{ApplicationDefinition.Name} application preparing to stop.");
            base.PrepareToStop(operationContext, applicationContext);
            // Services are released before the stop, so sync and subscription work ends early.
            this.ResetServices();
        }

        /// <summary>
        /// Disposes of services and resets them to null.
        /// </summary>
        private void ResetServices()
        {
            // The null-conditional calls allow this to run twice, or before the services were ever
            // created.
            this.ValueListSynchronizer?.Dispose();
            this.SubscriptionStatusService?.Dispose();

            this.ValueListSynchronizer = null;
            this.SubscriptionStatusService = null;
        }

        /// <summary>
        /// Called when some vault-specific action occurs, such as when VAF configuration has been modified for a vault.
        /// </summary>
        public override void NotifyVaultAction(IOperationContext operationContext, string action, string data)
        {
            // Other vault actions are ignored.
            if (action == "VaultSettingsChanged")
            {
                // Update the application with the latest settings data.
                (base.BatchProcessor as AmbService).NotifyAvsChanged(operationContext);
            }
        }

        #region Background processing of value list synchronization

        /// <summary>
        /// Task processor for the value list synchronization.
        /// </summary>
        /// <param name="job">Job for the task.</param>
        [TaskProcessor(ConcurrentTaskQueueId, ValueListSyncTaskType, RestoreToWaitingTimeoutInMinutes = 5)]
        [TaskExceptionBehavior(TaskProcessingJobResult.RestoredToScheduled, typeof(OperationCanceledException))]
        [SuppressMessage("CodeQuality", "IDE0051:Remove unused private members",
            Justification = "This is a part of the task handling mechanism.")]
        private void RunValueListSyncTask(ITaskProcessingJob<TaskDirective> job)
        {
            // The task processor is synchronous, so the async run is blocked on here. If the
            // synchronizer has already been reset, the task completes without doing work. An
            // OperationCanceledException restores the task to scheduled, as the attribute above
            // declares.
            this.ValueListSynchronizer?.RunTaskAsync(job).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        #endregion Background processing of value list synchronization
    }
}
