// Stand-in for the vault application framework (see README): application task queues. Tasks are kept in memory per
// vault (by its GUID) and queue; a task queue manager runs the due tasks of the queues its processors registered,
// polling at its interval once polling is enabled.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CyviRel.VAF.AppTasks;
using CyviRel.VAF.MultiserverMode;
using CyviRelAPI;

namespace CyviRel.VAF.Common.ApplicationTaskQueue
{
	/// <summary>A task in a queue.</summary>
	public class ApplicationTaskInfo
	{
		public string Id { get; set; }
		public string QueueId { get; set; }
		public string Type { get; set; }
		public byte[] Data { get; set; }
		/// <summary>When the task becomes due (UTC).</summary>
		public DateTime ActivationTimestamp { get; set; }
		public MFTaskState State { get; set; }
		public string Remarks { get; set; }
		public bool RetryOnFailure { get; set; }
		public int MaxRetryAttempts { get; set; }
		public int Attempts { get; set; }

		public ApplicationTask ToApplicationTask() => new ApplicationTask(this);
	}

	/// <summary>A task as a processor updates it.</summary>
	public class ApplicationTask
	{
		public ApplicationTask(ApplicationTaskInfo info)
		{
			this.Info = info;
		}

		public ApplicationTaskInfo Info { get; }
		public string Id => Info.Id;
	}

	/// <summary>The tasks of the vaults, by vault GUID and queue.</summary>
	internal static class TaskStore
	{
		private static readonly Dictionary<string, List<ApplicationTaskInfo>> queues = new Dictionary<string, List<ApplicationTaskInfo>>();
		private static int lastId;

		public static List<ApplicationTaskInfo> Queue(Vault vault, string queueId)
		{
			lock (queues)
			{
				var key = vault.GetGUID() + "/" + queueId;
				if (!queues.TryGetValue(key, out var queue))
					queues[key] = queue = new List<ApplicationTaskInfo>();
				return queue;
			}
		}

		public static string NextId() => Interlocked.Increment(ref lastId).ToString();
	}

	public static class TaskQueueAdministrator
	{
		/// <summary>The tasks of the queue in one of the states that the filter accepts.</summary>
		public static List<ApplicationTaskInfo> FindTasks(Vault vault, string queueId, Func<ApplicationTaskInfo, bool> filter, MFTaskState[] states)
		{
			var queue = TaskStore.Queue(vault, queueId);
			lock (queue)
				return queue.Where(t => states.Contains(t.State) && filter(t)).ToList();
		}
	}

	/// <summary>Runs the due tasks of the queues its processors use.</summary>
	public class TaskQueueManager : IDisposable
	{
		private readonly Dictionary<(string Queue, string Type), Action<TaskProcessorJob>> processors = new Dictionary<(string, string), Action<TaskProcessorJob>>();
		private readonly Timer timer;
		private readonly int pollingIntervalInSeconds;
		private int polling;

		/// <param name="pollingIntervalInSeconds">How often the queues are polled.</param>
		/// <param name="disablePolling">Start without polling, until <see cref="EnableTaskPolling"/>.</param>
		public TaskQueueManager(Vault vault, int pollingIntervalInSeconds, bool disablePolling)
		{
			this.Vault = vault;
			this.pollingIntervalInSeconds = pollingIntervalInSeconds;
			this.timer = new Timer(_ => this.RunDueTasks());
			if (!disablePolling)
				this.EnableTaskPolling(true, false);
		}

		public Vault Vault { get; }

		public void EnableTaskPolling(bool enable, bool pollNow)
		{
			var interval = TimeSpan.FromSeconds(this.pollingIntervalInSeconds);
			this.timer.Change(enable ? (pollNow ? TimeSpan.Zero : interval) : Timeout.InfiniteTimeSpan, enable ? interval : Timeout.InfiniteTimeSpan);
		}

		internal void RegisterProcessor(string queueId, string taskType, Action<TaskProcessorJob> processor)
		{
			lock (this.processors)
				this.processors[(queueId, taskType)] = processor;
		}

		/// <summary>Runs each waiting task that is due and has a processor, one at a time.</summary>
		public void RunDueTasks()
		{
			if (Interlocked.Exchange(ref this.polling, 1) == 1)
				return;
			try
			{
				List<KeyValuePair<(string Queue, string Type), Action<TaskProcessorJob>>> registered;
				lock (this.processors)
					registered = this.processors.ToList();
				foreach (var processor in registered)
				{
					var queue = TaskStore.Queue(this.Vault, processor.Key.Queue);
					List<ApplicationTaskInfo> due;
					lock (queue)
						due = queue.Where(t => t.Type == processor.Key.Type && t.State == MFTaskState.MFTaskStateWaiting && t.ActivationTimestamp <= DateTime.UtcNow).ToList();
					foreach (var task in due)
						this.Run(task, processor.Value);
				}
			}
			finally
			{
				this.polling = 0;
			}
		}

		private void Run(ApplicationTaskInfo task, Action<TaskProcessorJob> processor)
		{
			var job = new TaskProcessorJob(this.Vault, task, CancellationToken.None);
			task.Attempts++;
			try
			{
				processor(job);
				task.State = MFTaskState.MFTaskStateCompleted;
			}
			catch (Exception ex)
			{
				task.Remarks = ex.Message;
				bool fatal = ex is AppTaskException appTaskException && appTaskException.Result == TaskProcessingJobResult.Fatal;
				if (!fatal && task.RetryOnFailure && task.Attempts < task.MaxRetryAttempts)
				{
					task.State = MFTaskState.MFTaskStateWaiting;
					task.ActivationTimestamp = DateTime.UtcNow.AddSeconds(this.pollingIntervalInSeconds);
					return;
				}
				task.State = MFTaskState.MFTaskStateFailed;
				return;
			}
			job.OnProcessingCompleted();
		}

		public void Dispose()
		{
			this.timer.Dispose();
		}
	}
}
