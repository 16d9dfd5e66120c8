using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRel.BatchProcessor.Components.State;
using CyviRel.BatchProcessor.Configuration;
using CyviRel.BatchProcessor.Configuration.Interfaces;
using CyviRel.BatchProcessor.Helpers;
using CyviRel.BatchProcessor.Models;
using CyviRel.Extensibility.Applications;
using CyviRelAPI;

namespace CyviRel.BatchProcessor.Components.ExecutionMode
{
	/// <summary>How an instance's run goes: started, searched (the vault's objects in segments, each segment handed to
	/// the application's analysis), stopped and completed.</summary>
	public abstract class ExecutionModeComponentBase<TModel, TConfiguration>
		where TModel : class, IInstanceModel
		where TConfiguration : class, IBatchConfiguration, new()
	{
		protected readonly object lockObject = new object();

		/// <summary>Hands the segment's objects to the application: estimated (an evaluation) or analyzed.</summary>
		protected abstract void AnalyzeOrEstimateObjectVersions(List<ObjVer> objVers, IOperationContext operationContext,
			IInstanceModel instanceModel, IBatchProcessorApplication application, bool isEvaluation);

		/// <summary>The run's step over the vault's objects (the application decides what it is).</summary>
		protected abstract void RunVaultManagedObjects(TModel instanceModel, IOperationContext operationContext,
			BatchProcessorApplication<TConfiguration> application, ManagedObjectsSearchParams searchParams, Func<TModel, string> logMessageFunction);

		/// <summary>Called by the node status check: finishes the run where it is done.</summary>
		public abstract void CompleteCycle(TModel instanceModel, IOperationContext operationContext, BatchProcessorApplication<TConfiguration> application,
			IBatchProcessorComponent component, Action<TModel> logAndSendMetrics);

		/// <summary>Whether the run step (<see cref="RunVaultManagedObjects"/>) searches the target itself.</summary>
		protected virtual bool SearchesInRunStep => false;

		public static string BuildScenarioCompletedMessage(TModel instanceModel) =>
			$"Scenario completed: {instanceModel.State.ScenarioState.Count} objects.";

		/// <summary>Starts a scenario: the state is prepared, the instance's queue registered on the nodes, and the search started.</summary>
		public virtual void StartScenario(TModel instanceModel, IOperationContext operationContext, Action sendAnalytics,
			BatchProcessorApplication<TConfiguration> application, Func<string, bool> componentCheck, string msg,
			Func<IInstanceModel, string> logMessageFunction, bool startFromBeginning = true)
		{
			instanceModel.Logger?.Info(msg);
			lock (instanceModel.LockObject)
			{
				if (startFromBeginning)
				{
					instanceModel.State.ScenarioState.ClearScenario();
					instanceModel.State.ScenarioState.Reset();
					instanceModel.State.CurrentSegment = 0;
					instanceModel.State.JobComplete = false;
				}
				instanceModel.CancellationTokenSource = new CancellationTokenSource();
				instanceModel.State.ScenarioState.StartTime = DateTime.UtcNow;
				instanceModel.State.RunState = RunStateEnum.Running;
				instanceModel.State.RunningOnThisNode = true;
				instanceModel.SaveRunState();
			}
			sendAnalytics?.Invoke();
			instanceModel.RegisterConcurrentProcessors(application.ApplicationContext);
			application.BroadcastRegisterProcessors(instanceModel.InstanceId);
			RunVaultManagedObjects(instanceModel, operationContext, application,
				new ManagedObjectsSearchParams { IsEvaluation = false, StartFromBeginning = startFromBeginning }, m => logMessageFunction(m));
			if (SearchesInRunStep || instanceModel.State.RunState != RunStateEnum.Running || instanceModel.CancellationTokenSource.IsCancellationRequested)
				return;
			Task.Run(() => ResumeSearch(instanceModel, operationContext, application, componentCheck, logMessageFunction));
		}

		/// <summary>Starts an evaluation: the objects are searched and estimated; nothing is written.</summary>
		public virtual void StartEvaluation(TModel instanceModel, IOperationContext operationContext, Action sendAnalytics,
			BatchProcessorApplication<TConfiguration> application, Func<string, bool> componentCheck, string msg, Func<IInstanceModel, string> logMessageFunction)
		{
			instanceModel.Logger?.Info(msg);
			lock (instanceModel.LockObject)
			{
				instanceModel.State.EvaluationState.ClearScenario();
				instanceModel.State.EvaluationState.Reset();
				instanceModel.CancellationTokenSource = new CancellationTokenSource();
				instanceModel.State.EvaluationState.StartTime = DateTime.UtcNow;
				instanceModel.State.RunState = RunStateEnum.CalculatingEvaluation;
				instanceModel.State.RunningOnThisNode = true;
				instanceModel.SaveRunState();
			}
			sendAnalytics?.Invoke();
			Task.Run(() => ResumeSearch(instanceModel, operationContext, application, componentCheck, logMessageFunction));
		}

		/// <summary>Stops the scenario: its work is cancelled on every node and the instance's queue unregistered.</summary>
		public virtual void StopScenario(TModel instanceModel, BatchProcessorApplication<TConfiguration> application, string msg)
		{
			instanceModel.Logger?.Info(msg);
			lock (instanceModel.LockObject)
			{
				instanceModel.CancellationTokenSource?.Cancel();
				instanceModel.State.RunState = RunStateEnum.Stopped;
				instanceModel.State.IsInScheduledPause = false;
				// Unstarted again: Start (which starts only a scenario without a start time) runs it anew.
				instanceModel.State.ScenarioState.StartTime = default;
				instanceModel.SaveRunState();
			}
			application.BroadcastCancelToken(instanceModel.InstanceId);
			application.BroadcastUnregisterProcessors(instanceModel.InstanceId);
		}

		/// <summary>Pauses the scenario: its writes wait until it is played again.</summary>
		public virtual void PauseScenario(TModel instanceModel, IOperationContext operationContext, BatchProcessorApplication<TConfiguration> application)
		{
			lock (instanceModel.LockObject)
			{
				if (instanceModel.State.RunState != RunStateEnum.Running)
					return;
				instanceModel.State.RunState = RunStateEnum.Paused;
				instanceModel.State.IsInScheduledPause = true;
				instanceModel.SaveRunState();
			}
			instanceModel.Logger?.Info("Paused.");
		}

		/// <summary>Goes on with an interrupted scenario from where its search was.</summary>
		public virtual void ResumeScenario(TModel instanceModel, IOperationContext operationContext, BatchProcessorApplication<TConfiguration> application,
			Func<IInstanceModel, string> logAndSendMetrics) =>
			StartScenario(instanceModel, operationContext, null, application, _ => true, "Resuming scenario.", logAndSendMetrics, false);

		/// <summary>
		/// Searches the vault (the instance's target) in segments from the instance's current segment and hands each
		/// segment's objects to the application; the target's retrieval times are recorded.
		/// </summary>
		public virtual void ResumeSearch(TModel instanceModel, IOperationContext operationContext, BatchProcessorApplication<TConfiguration> application,
			Func<string, bool> componentCheck, Func<IInstanceModel, string> logMessageFunction)
		{
			var isEvaluation = instanceModel.State.RunState == RunStateEnum.CalculatingEvaluation;
			var runState = isEvaluation ? (ScenarioState)instanceModel.State.EvaluationState : instanceModel.State.ScenarioState;
			var targetConfiguration = instanceModel.ConfigCanBeNull?.TargetConfiguration;
			if (targetConfiguration?.VaultConfiguration == null || !targetConfiguration.VaultConfiguration.Enabled)
				return;
			var target = runState.TargetStates.GetTarget(nameof(Vault));
			lock (instanceModel.LockObject)
			{
				instanceModel.State.RunningOnThisNode = true;
				target.ManagedRetrievalStartTime = DateTime.UtcNow;
				target.ManagedRetrievalCompletionTime = DateTime.MinValue;
				runState.TargetStates.UpdateServerWithLocalEntries();
			}
			var vault = application.ApplicationContext.PermanentVault;
			var configuration = targetConfiguration.VaultConfiguration;
			var conditions = configuration.VaultSearchFilterCriteria.GetSearchConditions(vault, false, false);
			var helper = new SegmentedSearchHelper(configuration.SegmentSize, instanceModel.State.CurrentSegment);
			var segment = new List<ObjVer>();
			void Hand()
			{
				var processed = ManagedObjectUtilities.ProcessObjectVersions(segment, application.ApplicationContext, instanceModel, isEvaluation, false, false);
				AnalyzeOrEstimateObjectVersions(processed, operationContext, instanceModel, application, isEvaluation);
				segment.Clear();
			}
			try
			{
				foreach (var found in helper.FindAll(conditions, vault, instanceModel, instanceModel.CancellationTokenSource.Token))
				{
					if (instanceModel.CancellationTokenSource.IsCancellationRequested || !componentCheck(instanceModel.InstanceId))
						return;
					segment.Add(found.ObjVer);
					if (segment.Count == configuration.SegmentSize)
					{
						Hand();
						instanceModel.State.CurrentSegment = helper.CurrentSegment;
					}
				}
				if (instanceModel.CancellationTokenSource.IsCancellationRequested)
					return;
				if (segment.Count > 0)
					Hand();
			}
			catch (Exception e)
			{
				instanceModel.Logger?.Error(e, "The search of the vault failed.");
				return;
			}
			lock (instanceModel.LockObject)
			{
				target.ManagedRetrievalCompletionTime = DateTime.UtcNow;
				runState.TargetStates.UpdateServerWithLocalEntries();
				runState.HasRun = true;
				instanceModel.HasChangedAfterLastMessage = true;
				if (isEvaluation)
				{
					// The evaluation only estimates: its search's end completes it, and the instance stops (Start is offered again).
					runState.CompletionTime = DateTime.UtcNow;
					instanceModel.State.RunState = RunStateEnum.Stopped;
					instanceModel.SaveRunState();
				}
			}
			instanceModel.Logger?.Info($"Search of the vault complete: {runState.Count} objects.");
			if (isEvaluation)
				instanceModel.Logger?.Info(logMessageFunction(instanceModel));
		}

		/// <summary>Counts the tasks of the instance's queue that wait or run (on this node), and keeps the count in the state.</summary>
		protected long UpdateTasksRemaining(TModel instanceModel, IApplicationContext applicationContext)
		{
			long remaining = CyviRel.VAF.AppTasks.TaskManagers.CountTasks(applicationContext.PermanentVault, instanceModel.ConcurrentQueueId);
			lock (instanceModel.LockObject)
				instanceModel.State.TasksRemaining = remaining;
			return remaining;
		}

		/// <summary>Ends the evaluation: its completion is recorded and reported.</summary>
		protected void FinishEvaluation(TModel instanceModel, IBatchProcessorComponent component, IApplicationContext applicationContext, Action<TModel> logAndSendMetrics)
		{
			lock (instanceModel.LockObject)
				instanceModel.State.EvaluationState.CompletionTime = DateTime.UtcNow;
			logAndSendMetrics?.Invoke(instanceModel);
		}

		/// <summary>Ends the scenario: its completion is recorded and reported, the run stops and the queue is unregistered.</summary>
		protected void FinishScenario(TModel instanceModel, IBatchProcessorComponent component, IApplicationContext applicationContext,
			BatchProcessorApplication<TConfiguration> application, Action<TModel> logAndSendMetrics)
		{
			lock (instanceModel.LockObject)
			{
				instanceModel.State.ScenarioState.CompletionTime = DateTime.UtcNow;
				instanceModel.State.JobComplete = true;
			}
			logAndSendMetrics?.Invoke(instanceModel);
		}
	}

	/// <summary>A run that goes through the target once.</summary>
	public abstract class FiniteModeComponent<TModel, TConfiguration> : ExecutionModeComponentBase<TModel, TConfiguration>
		where TModel : class, IInstanceModel
		where TConfiguration : class, IBatchConfiguration, new()
	{
	}

	/// <summary>A run that goes on: every interval it searches the objects new or changed since its last search.</summary>
	public abstract class MonitoringModeComponent<TModel, TConfiguration> : ExecutionModeComponentBase<TModel, TConfiguration>
		where TModel : class, IInstanceModel
		where TConfiguration : class, IBatchConfiguration, new()
	{
		protected readonly int monitoringInterval;
		protected ulong elapsedSeconds;
		protected DateTime lastRunUtc = DateTime.MinValue;

		protected MonitoringModeComponent(int monitoringInterval)
		{
			this.monitoringInterval = Math.Max(1, monitoringInterval);
		}

		/// <summary>Whether the interval passed since the last search (true for the first); the search's time is recorded.</summary>
		protected bool HasNMinutesPassed()
		{
			var now = DateTime.UtcNow;
			if (lastRunUtc != DateTime.MinValue && now - lastRunUtc < TimeSpan.FromMinutes(monitoringInterval))
				return false;
			return true;
		}

		/// <summary>Whether a search of new and changed objects may start: none runs now.</summary>
		protected bool CanSearchLastModified(TModel instanceModel)
		{
			var target = instanceModel.State.ScenarioState.TargetStates.GetTarget(nameof(Vault));
			var canSearch = target.LastModifiedRetrievalStartTime == DateTime.MinValue;
			if (canSearch)
				lastRunUtc = lastRunUtc == DateTime.MinValue ? instanceModel.State.ScenarioState.StartTime : lastRunUtc;
			return canSearch;
		}

		protected override bool SearchesInRunStep => true;

		/// <summary>The first search of a monitoring run: all the target's objects, by the application's step.</summary>
		public override void ResumeSearch(TModel instanceModel, IOperationContext operationContext, BatchProcessorApplication<TConfiguration> application,
			Func<string, bool> componentCheck, Func<IInstanceModel, string> logMessageFunction)
		{
			var isEvaluation = instanceModel.State.RunState == RunStateEnum.CalculatingEvaluation;
			if (isEvaluation)
			{
				base.ResumeSearch(instanceModel, operationContext, application, componentCheck, logMessageFunction);
				return;
			}
			RunVaultManagedObjects(instanceModel, operationContext, application,
				new ManagedObjectsSearchParams { IsEvaluation = false, StartFromBeginning = true }, m => logMessageFunction(m));
			lastRunUtc = DateTime.UtcNow;
		}
	}
}
