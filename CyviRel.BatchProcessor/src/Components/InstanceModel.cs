using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRel.BatchProcessor.Components.State;
using CyviRel.BatchProcessor.Configuration;
using CyviRel.BatchProcessor.Configuration.Interfaces;
using CyviRel.BatchProcessor.Helpers.Directives;
using CyviRel.BatchProcessor.Models;
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.AppTasks;
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;
using Newtonsoft.Json;

namespace CyviRel.BatchProcessor.Components
{
	/// <summary>An instance's run: its configuration, its state (made by the factory), queue, processors and cancellation.</summary>
	public abstract class InstanceModel<TState, TFactory> : IInstanceModel
		where TState : CommonInstanceState
		where TFactory : IInstanceStateFactory<TState>, new()
	{
		protected InstanceModel(string instanceId, IInstanceModelManager instanceModelManager, IBatchConfiguration configuration, Vault vault)
		{
			InstanceId = instanceId;
			InstanceModelManager = instanceModelManager;
			ConfigCanBeNull = configuration;
			InstanceState = new TFactory().Create(vault, instanceId);
			SetupTaskProcessors(vault);
		}

		public string InstanceId { get; }
		public string ModelType => GetType().Name;
		public IInstanceModelManager InstanceModelManager { get; }
		public IBatchConfiguration ConfigCanBeNull { get; protected set; }
		public TState InstanceState { get; }
		public CommonInstanceState State => InstanceState;
		public ILogger Logger { get; protected set; }
		public object LockObject { get; } = new object();
		public CancellationTokenSource CancellationTokenSource { get; set; } = new CancellationTokenSource();
		public string ConcurrentQueueId { get; protected set; }
		public bool AreConcurrentProcessorsRegistered { get; set; }
		public DateTime NextRun { get; set; }
		public bool HasChangedAfterLastMessage { get; set; }
		/// <summary>The run's rate: objects retrieved per minute (in the run's first hour) or per hour; 0 before it started.</summary>
		public long BatchProcessingObjectRetrieved(out string timeUnit)
		{
			var run = State.RunState == RunStateEnum.CalculatingEvaluation ? (ScenarioState)State.EvaluationState : State.ScenarioState;
			var elapsed = DateTime.UtcNow - run.StartTime;
			timeUnit = elapsed < TimeSpan.FromHours(1) ? "minute" : "hour";
			if (run.StartTime == default || elapsed <= TimeSpan.Zero)
				return 0;
			return (long)(run.Count / (timeUnit == "minute" ? Math.Max(1, elapsed.TotalMinutes) : elapsed.TotalHours));
		}

		/// <summary>The processor of the instance's metadata writes.</summary>
		public TaskProcessor SetMetadataTaskProcessor { get; protected set; }

		/// <summary>Makes the instance's task processors (before its queue is registered).</summary>
		public abstract void SetupTaskProcessors(Vault vault);

		protected void SetMetadataTask(ITaskProcessingJob<SetMetadataDirective> job) => InstanceModelManager.GetHostService().SetMetadataTask(job);

		protected void SetMetadataWithMetametadataTask(ITaskProcessingJob<SetMetadataWithMetametadataDirective> job) =>
			InstanceModelManager.GetHostService().SetMetadataWithMetametadataTask(job);

		public virtual void Connect(IApplicationContext applicationContext)
		{
		}

		public virtual void Disconnect(IApplicationContext applicationContext)
		{
		}

		public abstract void RegisterConcurrentProcessors(IApplicationContext applicationContext, int maxConcurrency = -1);

		public virtual void ResetInstanceState()
		{
			State.Reset();
			State.ScenarioState?.ClearScenario();
			State.EvaluationState?.ClearScenario();
		}

		public void ResetEvaluation()
		{
			State.EvaluationState.ClearScenario();
			State.EvaluationState.Reset();
			if (State.RunState == RunStateEnum.CalculatingEvaluation || State.RunState == RunStateEnum.Evaluating)
				State.RunState = RunStateEnum.Stopped;
			SaveRunState();
		}

		public void SaveRunState() => State.SaveRunState();

		public virtual void AddError(ObjID objId, Exception e) => State.ScenarioState.AddError(objId, e);

		public abstract bool IsFinished(bool isEvaluation);

		/// <summary>Whether this node runs the instance's search (its indexes).</summary>
		protected abstract bool CheckSearchAndIndexes<TConfig>(BatchProcessorComponent<TConfig> component) where TConfig : class, IBatchConfiguration;

		/// <summary>When the search of the target completed, or null while it runs.</summary>
		public abstract DateTime? GetRetrievalCompleteTimestamp(ObjectType objectType);

		/// <summary>Whether a cycle of the run can be completed here: the instance runs (or evaluates) and this node does its search.</summary>
		public bool CanFinish<TModel, TConfig>(BatchProcessorComponent<TConfig> component)
			where TModel : IInstanceModel where TConfig : class, IBatchConfiguration =>
			State.RunState != RunStateEnum.Stopped && CheckSearchAndIndexes(component);

		/// <summary>The next run of a schedule of the interval, from now.</summary>
		public DateTime CalculateNextRuntimeAccordingToSchedule(int intervalInMinutes) => DateTime.UtcNow.AddMinutes(intervalInMinutes);
	}

	/// <summary>The instance models of a service, made and replaced as configurations change.</summary>
	public abstract class InstanceModelManager : IInstanceModelManager
	{
		protected readonly object lockObject = new object();

		protected InstanceModelManager(IBatchProcessorApplication application, string serverGuid, bool isMainNode)
		{
			Application = application;
			ServerGuid = serverGuid;
			IsMainNode = isMainNode;
		}

		public IBatchProcessorApplication Application { get; }
		public IApplicationContext ApplicationContext => Application.ApplicationContext;
		public string ServerGuid { get; }
		public ConcurrentDictionary<string, IInstanceModel> InstanceModels { get; } = new ConcurrentDictionary<string, IInstanceModel>();

		private bool isMainNode;

		/// <summary>Whether this node is the main node; the instances' states follow.</summary>
		public bool IsMainNode
		{
			get => isMainNode;
			set
			{
				isMainNode = value;
				foreach (var model in InstanceModels.Values)
					model.State.IsMainNode = value;
			}
		}

		public IInstanceModel GetInstanceModel(string instanceId) =>
			instanceId != null && InstanceModels.TryGetValue(instanceId, out var model) ? model : null;

		/// <summary>The instance's model for the configuration: made anew where there is none or its configuration differs.</summary>
		public IInstanceModel GetInstanceModel(string instanceId, IBatchConfiguration configuration)
		{
			lock (lockObject)
			{
				var model = GetInstanceModel(instanceId);
				if (model != null && (configuration == null || JsonConvert.SerializeObject(model.ConfigCanBeNull) == JsonConvert.SerializeObject(configuration)))
					return model;
				var updated = UpdateInstanceModelConfig(instanceId, configuration);
				if (model != null)
				{
					updated.CancellationTokenSource = model.CancellationTokenSource;
					updated.AreConcurrentProcessorsRegistered = model.AreConcurrentProcessorsRegistered;
				}
				return updated;
			}
		}

		public abstract IInstanceModel UpdateInstanceModelConfig(string instanceId, IBatchConfiguration configuration);

		public void CancelBackgroundTasks()
		{
			foreach (var model in InstanceModels.Values)
				model.CancellationTokenSource?.Cancel();
		}

		public void SaveRunStates()
		{
			foreach (var model in InstanceModels.Values)
				model.SaveRunState();
		}

		public abstract IBatchProcessorService GetHostService();

		public abstract bool RegisterInstanceConcurrentQueue(string concurrentQueueId, List<Processor> processors, TaskQueueSettings taskQueueSettings);

		public abstract Task<bool> UnregisterInstanceConcurrentQueueAsync(string concurrentQueueId, bool destroy = false);
	}
}
