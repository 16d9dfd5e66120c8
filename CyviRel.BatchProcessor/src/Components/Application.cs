using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRel.BatchProcessor.Configuration.Interfaces;
using CyviRel.BatchProcessor.Helpers.Directives;
using CyviRel.BatchProcessor.Models;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Framework.Applications;
using CyviRel.VAF.AppTasks;
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;

namespace CyviRel.BatchProcessor.Components
{
	/// <summary>
	/// A vault application that runs a batch-processor service: it owns the task manager (the queues the
	/// application declares and the instances' queues), this node's status and what the other nodes report,
	/// and starts and stops the service with the application.
	/// </summary>
	public abstract class BatchProcessorApplication<TConfiguration> : VaultApplication, IBatchProcessorApplication
		where TConfiguration : class, IBatchConfiguration, new()
	{
		protected TaskManager taskManager;
		protected ILogger logger;
		protected DateTime statusLastRequested = DateTime.MinValue;

		/// <summary>The batch-processor service (made by <see cref="CreateServices"/>).</summary>
		public BatchProcessorService<TConfiguration> BatchProcessor { get; protected set; }

		private NodeStatus nodeStatus;

		/// <summary>This node's status, with whether each instance's queue is registered here.</summary>
		public NodeStatus NodeStatus
		{
			get
			{
				var models = BatchProcessor?.InstanceModelManager?.InstanceModels;
				if (nodeStatus != null && models != null)
					nodeStatus.InstanceQueueState = models.ToDictionary(m => m.Key, m => m.Value.AreConcurrentProcessorsRegistered);
				return nodeStatus;
			}
			protected set => nodeStatus = value;
		}

		/// <summary>The latest status each other node reported, by server GUID.</summary>
		public Dictionary<string, StatusBroadcastDirective> OtherInstancesStatus { get; } = new Dictionary<string, StatusBroadcastDirective>();

		/// <summary>When a status was last requested by any node.</summary>
		public DateTime StatusRequested { get; private set; }

		public bool IsTaskManagerReady => taskManager != null && !taskManager.IsShuttingDown;

		public override IEnumerable<IService> Services => BatchProcessor == null ? new List<IService>() : new List<IService> { BatchProcessor };

		/// <summary>Makes the task manager, then (<see cref="VaultApplication.CreateServices"/>) <see cref="BatchProcessor"/> and the application's other services.</summary>
		public override void Initialize(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			logger = LogManager.GetLogger(GetType().FullName);
			taskManager = new TaskManager(applicationContext.PermanentVault);
			taskManager.RegisterQueuesAndProcessors(this);
			base.Initialize(operationContext, applicationContext);
			BatchProcessor.Start(operationContext);
			logger.Info($"{applicationContext.Name} initialized.");
		}

		public override void Uninitialize(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			BatchProcessor?.Dispose();
			taskManager?.Shutdown();
		}

		public override void PrepareToStop(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			BatchProcessor?.UnloadComponents(operationContext);
			taskManager?.Shutdown();
		}

		public bool RegisterQueue(string queueId, List<Processor> processors, TaskQueueSettings settings, MFTaskQueueProcessingBehavior behavior) =>
			taskManager != null && taskManager.RegisterQueue(queueId, processors, settings, behavior);

		public Task<bool> StopQueueAsync(string queueId, bool destroy = false) =>
			taskManager == null ? Task.FromResult(false) : taskManager.StopQueueAsync(queueId, destroy);

		protected void AddTask(string queueId, string taskType, TaskDirective directive) =>
			taskManager.AddTask(ApplicationContext.PermanentVault, queueId, taskType, directive);

		protected void BroadcastTask(string queueId, string taskType, TaskDirective directive) =>
			taskManager.SendBroadcast(ApplicationContext.PermanentVault, queueId, taskType, directive);

		/// <summary>Records the statuses the other nodes sent (this node's own is skipped).</summary>
		protected void UpdateOtherInstancesStatus(IBroadcastProcessingJob<StatusBroadcastDirective> job)
		{
			lock (OtherInstancesStatus)
				foreach (var message in job.Messages.Where(m => m.Directive?.NodeStatus != null))
					if (message.Directive.NodeStatus.ServerGuid != NodeStatus?.ServerGuid)
						OtherInstancesStatus[message.Directive.NodeStatus.ServerGuid] = message.Directive;
		}

		protected void SetStatusRequested(DateTime requestedAt) => StatusRequested = requestedAt;

		/// <summary>Queues the metadata write on the instance's queue; false where the queue is not registered here.</summary>
		public bool QueueSetMetadata(string queueId, TaskDirective directive)
		{
			if (!(taskManager?.IsQueueRegistered(queueId)).GetValueOrDefault(false))
				return false;
			AddTask(queueId, directive is SetMetadataWithMetametadataDirective ? "TaskType.SetMetadataWithMetametadata" : "TaskType.SetMetadata", directive);
			return true;
		}

		/// <summary>Queues the analysis of objects on the instance's queue; false where the queue is not registered here.</summary>
		public bool QueueAnalyzeObjects(string queueId, AnalyzeObjectsDirective directive)
		{
			if (!(taskManager?.IsQueueRegistered(queueId)).GetValueOrDefault(false))
				return false;
			AddTask(queueId, "TaskType.AnalyzeObjects", directive);
			return true;
		}

		/// <summary>The waiting and running tasks of the queue on this node.</summary>
		public int CountTasks(string queueId) => taskManager?.CountTasks(queueId) ?? 0;

		public abstract bool BroadcastRegisterProcessors(string instanceId);
		public abstract bool BroadcastUnregisterProcessors(string instanceId);
		public abstract bool BroadcastCancelToken(string instanceId);
	}
}
