/*
 * Carries out one node's side of a batch-processor service. Broadcast jobs register, unregister or
 * cancel the queue and token of each named instance through the instance model manager.
 * Extension-method calls pause, resume or restart one instance. Run-state changes are made under
 * the model's lock and saved to the vault straight away. Removing an instance's configuration
 * cancels its work and unregisters its queue before the base class handles the removal. Unloading
 * and disposing stop the timers, and disposing also cancels the manager's background tasks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRel.BatchProcessor.Configuration.Interfaces;
using CyviRel.BatchProcessor.Helpers.Directives;
using CyviRel.BatchProcessor.Models;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Framework.Applications;
using CyviRel.Extensibility.Framework.IntelligenceServices;
using CyviRel.VAF.AppTasks;

namespace CyviRel.BatchProcessor.Components
{
	/// <summary>
	/// The service of a batch-processor application: its configured instances (through the instance model
	/// manager), the broadcasts that register, unregister and cancel an instance's queue on each node, the
	/// instance's metadata-writing tasks, and the run commands every instance has: "ActionPlayCmd" (a paused
	/// run goes on), "ActionPauseCmd" (a running one pauses: its writes wait) and "ActionRestartCmd" (the
	/// instance's state is reset).
	/// </summary>
	public abstract class BatchProcessorService<TConfiguration> : ConfigurableService<TConfiguration>, IBatchProcessorService, IDisposable
		where TConfiguration : class, IBatchConfiguration, new()
	{
		protected readonly object lockObject = new object();
		protected readonly SemaphoreSlim resumeSemaphore = new SemaphoreSlim(1, 1);
		protected Timer nodeStatusCheck;
		protected Timer vaultResumeTimer;
		/// <summary>The period of the node status check and the vault resume check.</summary>
		protected uint checkIntervalMs = 60000;
		protected ulong elapsedSeconds;
		protected List<string> serverAttachments = new List<string>();
		protected string lastSelectedInstance;

		protected BatchProcessorService(IOperationContext operationContext, VaultApplication application)
			: base(operationContext, application)
		{
		}

		public IInstanceModelManager InstanceModelManager { get; protected set; }

		public abstract void Initialize(string serverGuid, bool isMainNode);

		public abstract void SetMetadataTask(ITaskProcessingJob<SetMetadataDirective> job);

		public abstract void SetMetadataWithMetametadataTask(ITaskProcessingJob<SetMetadataWithMetametadataDirective> job);

		/// <summary>Registers the instance's concurrent queue with its processors on this node.</summary>
		public abstract bool RegisterInstanceConcurrentQueue(string queueId, List<Processor> processors, TaskQueueSettings settings);

		public void RegisterTaskQueuesTask(IBroadcastProcessingJob<InstanceDirective> job)
		{
			// A message for an instance that has no model here is skipped through the
			// null-conditional call.
			foreach (var message in job.Messages)
				InstanceModelManager.GetInstanceModel(message.Directive.InstanceId)?.RegisterConcurrentProcessors(ApplicationContext);
		}

		public void UnregisterTaskQueuesTask(IBroadcastProcessingJob<InstanceDirective> job)
		{
			foreach (var message in job.Messages)
			{
				var model = InstanceModelManager.GetInstanceModel(message.Directive.InstanceId);
				if (model == null)
					continue;
				// The wait blocks until the queue is unregistered, so the flag below turns false
				// only after the queue is gone.
				InstanceModelManager.UnregisterInstanceConcurrentQueueAsync(model.ConcurrentQueueId).GetAwaiter().GetResult();
				model.AreConcurrentProcessorsRegistered = false;
			}
		}

		public void CancelInstanceTokenTask(IBroadcastProcessingJob<InstanceDirective> job)
		{
			// This only cancels. The cancelled source stays in place until a restart replaces it.
			foreach (var message in job.Messages)
				InstanceModelManager.GetInstanceModel(message.Directive.InstanceId)?.CancellationTokenSource?.Cancel();
		}

		public override string ExecuteExtensionMethod(IOperationContext operationContext, string instance, string method, string input)
		{
			// A null or empty instance needs no lookup: no command applies, and the call goes
			// straight to the base.
			var model = string.IsNullOrEmpty(instance) ? null : InstanceModelManager.GetInstanceModel(instance);
			if (model != null)
			{
				switch (method)
				{
					case "ActionPauseCmd":
						lock (model.LockObject)
						{
							// Pause acts only on a running instance. The new state and the
							// scheduled-pause flag are set and the run state is saved under the
							// lock, so the stored value matches memory.
							if (model.State.RunState == RunStateEnum.Running)
							{
								model.State.RunState = RunStateEnum.Paused;
								model.State.IsInScheduledPause = true;
								model.SaveRunState();
							}
						}
						model.Logger?.Info("Paused.");
						break;
					case "ActionPlayCmd":
						lock (model.LockObject)
						{
							// Play is the mirror of pause: it acts only on a paused instance and
							// clears the scheduled-pause flag.
							if (model.State.RunState == RunStateEnum.Paused)
							{
								model.State.RunState = RunStateEnum.Running;
								model.State.IsInScheduledPause = false;
								model.SaveRunState();
							}
						}
						model.Logger?.Info("Resumed.");
						break;
					case "ActionRestartCmd":
						// The old source is cancelled before the lock is taken, so work using its
						// token stops. The reset and the new source are then set together under
						// the lock, so code taking the lock never sees reset state paired with the
						// cancelled token.
						model.CancellationTokenSource?.Cancel();
						lock (model.LockObject)
						{
							model.ResetInstanceState();
							model.CancellationTokenSource = new CancellationTokenSource();
						}
						model.Logger?.Info("Restarted: the instance's state was reset.");
						break;
				}
			}
			// Every call, whether it is a known command or not, also goes to the base class.
			return base.ExecuteExtensionMethod(operationContext, instance, method, input);
		}

		/// <summary>A removed instance's run ends: its work is cancelled, its queue stopped and its model dropped.</summary>
		protected override void OnConfigurationRemove(IOperationContext operationContext, string instanceId)
		{
			// TryRemove makes the teardown happen once. A second removal of the same ID finds no
			// model and only reaches the base.
			if (InstanceModelManager.InstanceModels.TryRemove(instanceId, out var model))
			{
				model.CancellationTokenSource?.Cancel();
				InstanceModelManager.UnregisterInstanceConcurrentQueueAsync(model.ConcurrentQueueId).GetAwaiter().GetResult();
			}
			base.OnConfigurationRemove(operationContext, instanceId);
		}

		public override void UnloadComponents(IOperationContext operationContext)
		{
			// The timers are disposed here and again in Dispose; a second Dispose on a Timer does
			// nothing.
			nodeStatusCheck?.Dispose();
			vaultResumeTimer?.Dispose();
			base.UnloadComponents(operationContext);
		}

		public void Dispose()
		{
			// The flag makes repeated Dispose calls return at once, so background tasks are
			// cancelled only on the first call.
			if (disposed)
				return;
			disposed = true;
			nodeStatusCheck?.Dispose();
			vaultResumeTimer?.Dispose();
			InstanceModelManager?.CancelBackgroundTasks();
		}
	}

	/// <summary>A configured instance's component: its configuration, the service and the instance models.</summary>
	public abstract class BatchProcessorComponent<TConfiguration> : ConfigurableIntelligenceComponent<TConfiguration>, IBatchProcessorComponent
		where TConfiguration : class, IBatchConfiguration
	{
		/// <summary>
		/// InstanceModelManager is left null here, so a derived component must set it before using
		/// it.
		/// </summary>
		protected BatchProcessorComponent(string instanceId, TConfiguration configuration, IBatchProcessorService hostService, IApplicationContext applicationContext)
			: base(instanceId, configuration)
		{
			HostService = hostService;
			ApplicationContext = applicationContext;
		}

		public IBatchProcessorService HostService { get; }
		public IApplicationContext ApplicationContext { get; }
		public IInstanceModelManager InstanceModelManager { get; protected set; }
	}
}
