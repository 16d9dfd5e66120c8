// Stand-in for the vault application framework (see README): a processor's side of application task queues: it
// creates tasks in the in-memory queues (registering its handler with the task queue manager for their queue and
// type), updates them, and is handed each due task as a job.
using System;
using System.Threading;
using CyviRel.VAF.Common.ApplicationTaskQueue;
using CyviRelAPI;

namespace CyviRel.VAF.MultiserverMode
{
	/// <summary>A task handed to its processor.</summary>
	public class TaskProcessorJob
	{
		private readonly CancellationToken cancellationToken;

		public TaskProcessorJob(Vault vault, ApplicationTaskInfo task, CancellationToken cancellationToken)
		{
			this.Vault = vault;
			this.Task = task;
			this.cancellationToken = cancellationToken;
		}

		public Vault Vault { get; }
		public ApplicationTaskInfo Task { get; }
		public string AppTaskId => Task.Id;
		public byte[] AppTaskData => Task.Data ?? new byte[0];

		/// <summary>Raised once the task's processing has completed without error.</summary>
		public event EventHandler ProcessingCompleted;

		public void ThrowIfCancellationRequested() => this.cancellationToken.ThrowIfCancellationRequested();

		internal void OnProcessingCompleted() => this.ProcessingCompleted?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>Creates and updates the tasks one handler processes.</summary>
	public class AppTaskBatchProcessor
	{
		private readonly Vault vault;
		private readonly TaskQueueManager taskQueueManager;
		private readonly Action<TaskProcessorJob> handler;

		public AppTaskBatchProcessor(Vault vault, TaskQueueManager taskQueueManager, Action<TaskProcessorJob> handler, CancellationToken cancellationToken)
		{
			this.vault = vault;
			this.taskQueueManager = taskQueueManager;
			this.handler = job =>
			{
				job.ThrowIfCancellationRequested();
				cancellationToken.ThrowIfCancellationRequested();
				handler(job);
			};
		}

		/// <summary>
		/// Adds a task, due at <paramref name="activationTimestamp"/> (at once where it is default); answers its ID, or
		/// null where it could not be added.
		/// </summary>
		public string CreateApplicationTaskSafe(bool retryOnFailure, string queueId, string taskType, byte[] data, DateTime activationTimestamp, int maxRetryAttempts, string remarks)
		{
			try
			{
				this.taskQueueManager.RegisterProcessor(queueId, taskType, this.handler);
				var task = new ApplicationTaskInfo
				{
					Id = TaskStore.NextId(),
					QueueId = queueId,
					Type = taskType,
					Data = data,
					ActivationTimestamp = activationTimestamp == default ? DateTime.UtcNow : activationTimestamp.ToUniversalTime(),
					State = MFTaskState.MFTaskStateWaiting,
					Remarks = remarks,
					RetryOnFailure = retryOnFailure,
					MaxRetryAttempts = maxRetryAttempts,
				};
				var queue = TaskStore.Queue(this.vault, queueId);
				lock (queue)
					queue.Add(task);
				return task.Id;
			}
			catch (Exception)
			{
				return null;
			}
		}

		public void UpdateCancelledJobInTaskQueue(ApplicationTask task, string resultData, string remarks, bool appendRemarks)
		{
			task.Info.State = MFTaskState.MFTaskStateCanceled;
			task.Info.Remarks = appendRemarks && task.Info.Remarks != null ? task.Info.Remarks + " " + remarks : remarks;
		}

		public void UpdateTaskAsAssignedToProcessor(TaskProcessorJob job, bool appendRemarks)
		{
			job.Task.State = MFTaskState.MFTaskStateInProgress;
		}

		public void UpdateTaskInfo(TaskProcessorJob job, MFTaskState state, string remarks, bool appendRemarks)
		{
			job.Task.State = state;
			job.Task.Remarks = appendRemarks && job.Task.Remarks != null ? job.Task.Remarks + " " + remarks : remarks;
		}
	}
}
