/*
 * Declares the contracts between a batch-processor application, its service, its per-instance
 * components and the instance models that carry each instance's run. The application queues
 * directives onto task queues by ID and broadcasts instance IDs. The service takes those
 * broadcasts as jobs and, through the model manager, finds each instance's model to register its
 * processors, unregister its queue or cancel its token. Each model owns a lock, a cancellation
 * source and a run state that the service changes under that lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CyviRel.BatchProcessor.Components.State;
using CyviRel.BatchProcessor.Configuration.Interfaces;
using CyviRel.BatchProcessor.Helpers.Directives;
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.AppTasks;
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;

namespace CyviRel.BatchProcessor.Components.Interfaces
{
	/// <summary>A vault application that runs batch processors.</summary>
	public interface IBatchProcessorApplication
	{
		IApplicationContext ApplicationContext { get; }
		/// <summary>The user the application's changes are made as.</summary>
		int SystemUserId { get; }
		bool QueueSetMetadata(string queueId, TaskDirective directive);
		bool QueueAnalyzeObjects(string queueId, AnalyzeObjectsDirective directive);
		/// <summary>
		/// Each broadcast carries only an instance ID. The service's matching task looks that ID up
		/// and does nothing for an instance it has no model for.
		/// </summary>
		bool BroadcastRegisterProcessors(string instanceId);
		bool BroadcastUnregisterProcessors(string instanceId);
		bool BroadcastCancelToken(string instanceId);
	}

	/// <summary>The service of a batch-processor application: its configured instances.</summary>
	public interface IBatchProcessorService : IService
	{
		IInstanceModelManager InstanceModelManager { get; }
		void Initialize(string serverGuid, bool isMainNode);
		void RegisterTaskQueuesTask(IBroadcastProcessingJob<InstanceDirective> job);
		void UnregisterTaskQueuesTask(IBroadcastProcessingJob<InstanceDirective> job);
		void CancelInstanceTokenTask(IBroadcastProcessingJob<InstanceDirective> job);
		void SetMetadataTask(ITaskProcessingJob<SetMetadataDirective> job);
		void SetMetadataWithMetametadataTask(ITaskProcessingJob<SetMetadataWithMetametadataDirective> job);
	}

	/// <summary>A configured instance's component.</summary>
	public interface IBatchProcessorComponent
	{
		string InstanceId { get; }
		string Name { get; }
	}

	/// <summary>
	/// The type parameter is covariant, so a factory of a derived state can be used where a factory
	/// of CommonInstanceState is wanted.
	/// </summary>
	public interface IInstanceStateFactory<out TState> where TState : CommonInstanceState
	{
		TState Create(Vault vault, string instanceId);
	}

	/// <summary>An instance's run: its configuration, state, queue and cancellation.</summary>
	public interface IInstanceModel
	{
		string InstanceId { get; }
		string ModelType { get; }
		/// <summary>
		/// This may be null, so read it only after a null check.
		/// </summary>
		IBatchConfiguration ConfigCanBeNull { get; }
		CommonInstanceState State { get; }
		ILogger Logger { get; }
		/// <summary>
		/// The service takes this lock around each pause, play and restart, so code that also takes
		/// it sees the run state and its saved value change together.
		/// </summary>
		object LockObject { get; }
		/// <summary>
		/// This is settable because a restart cancels the current source and puts a fresh one in
		/// its place. Work must take its token from the source in place at the time to see later
		/// cancels.
		/// </summary>
		CancellationTokenSource CancellationTokenSource { get; set; }
		string ConcurrentQueueId { get; }
		bool AreConcurrentProcessorsRegistered { get; set; }
		DateTime NextRun { get; set; }
		bool HasChangedAfterLastMessage { get; set; }
		/// <summary>Objects found by the searches of the current run.</summary>
		long BatchProcessingObjectRetrieved(out string timeUnit);
		void Connect(IApplicationContext applicationContext);
		void Disconnect(IApplicationContext applicationContext);
		void ResetEvaluation();
		void ResetInstanceState();
		void AddError(ObjID objId, Exception e);
		bool IsFinished(bool isEvaluation);
		DateTime CalculateNextRuntimeAccordingToSchedule(int intervalInMinutes);
		/// <summary>
		/// The service's register broadcast calls this with the default of -1 for maxConcurrency.
		/// </summary>
		void RegisterConcurrentProcessors(IApplicationContext applicationContext, int maxConcurrency = -1);
		void SaveRunState();
	}

	/// <summary>The instance models of a service, by instance ID.</summary>
	public interface IInstanceModelManager
	{
		/// <summary>
		/// The dictionary is keyed by instance ID. Removing an instance's configuration takes its
		/// model out of this dictionary.
		/// </summary>
		ConcurrentDictionary<string, IInstanceModel> InstanceModels { get; }
		bool IsMainNode { get; set; }
		string ServerGuid { get; }
		IInstanceModel GetInstanceModel(string instanceId);
		IInstanceModel GetInstanceModel(string instanceId, IBatchConfiguration configuration);
		IInstanceModel UpdateInstanceModelConfig(string instanceId, IBatchConfiguration configuration);
		void CancelBackgroundTasks();
		void SaveRunStates();
		IBatchProcessorService GetHostService();
		bool RegisterInstanceConcurrentQueue(string concurrentQueueId, List<Processor> processors, TaskQueueSettings taskQueueSettings);
		/// <summary>
		/// The service waits on this synchronously, with destroy left false.
		/// </summary>
		Task<bool> UnregisterInstanceConcurrentQueueAsync(string concurrentQueueId, bool destroy = false);
	}
}
