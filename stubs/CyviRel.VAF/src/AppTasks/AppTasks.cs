// Stand-in for the vault application framework (see README): background task queues. A task manager keeps the
// queues an application registers (its [TaskQueue] fields and the queues it registers at run time), runs their
// tasks on worker threads once they are due (sequential queues one at a time, concurrent ones up to their
// concurrency), hands each task to the processor of its type, and delivers broadcasts to the processors of their
// type on this node (the only server node of the stand-in).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using CyviRelAPI;
using Newtonsoft.Json;

namespace CyviRel.VAF.AppTasks
{
	/// <summary>What a task carries to its processor (serialized with the task).</summary>
	[DataContract]
	public class TaskDirective
	{
		public const string TaskType = "";
	}

	public enum TaskProcessingJobResult
	{
		Complete,
		UnspecifiedError,
		/// <summary>The task can't succeed: it is not retried.</summary>
		Fatal,
		RestoredToScheduled,
		Retry
	}

	public enum TransactionMode
	{
		Unsafe,
		Full,
		Decentralized
	}

	public enum BroadcastFilterMode
	{
		None,
		CurrentOrInactiveMainNode
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class TaskQueueAttribute : Attribute
	{
		public MFTaskQueueProcessingBehavior Behavior { get; set; } = MFTaskQueueProcessingBehavior.MFProcessingBehaviorConcurrent;
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class TaskProcessorAttribute : Attribute
	{
		public TaskProcessorAttribute(string queueId, string taskType)
		{
			QueueId = queueId;
			TaskType = taskType;
		}

		public string QueueId { get; }
		public string TaskType { get; }
		public int RestoreToWaitingTimeoutInMinutes { get; set; }
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class BroadcastProcessorAttribute : Attribute
	{
		public BroadcastProcessorAttribute(string queueId, string taskType)
		{
			QueueId = queueId;
			TaskType = taskType;
		}

		public string QueueId { get; }
		public string TaskType { get; }
		public BroadcastFilterMode FilterMode { get; set; }
	}

	/// <summary>How a task ends when its processor throws one of the exception types.</summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public class TaskExceptionBehaviorAttribute : Attribute
	{
		public TaskExceptionBehaviorAttribute(TaskProcessingJobResult result, params Type[] exceptionTypes)
		{
			Result = result;
			ExceptionTypes = exceptionTypes;
		}

		public TaskProcessingJobResult Result { get; }
		public Type[] ExceptionTypes { get; }
	}

	/// <summary>A processor ends its task with this result by throwing it.</summary>
	public class AppTaskException : Exception
	{
		public AppTaskException(TaskProcessingJobResult result, string message, Exception innerException = null)
			: base(message, innerException)
		{
			Result = result;
		}

		public TaskProcessingJobResult Result { get; }
	}

	public class TaskQueueSettings
	{
		public int MaxConcurrency { get; set; } = 1;
		public TimeSpan TaskPollInterval { get; set; } = TimeSpan.FromSeconds(10);
	}

	public class TaskProcessorSettings
	{
		public int MaxRetries { get; set; }
		public int MaxRequeues { get; set; }
	}

	public class TaskInfo
	{
		public string TaskID { get; set; }
		public string QueueID { get; set; }
		public string TaskType { get; set; }
		public MFTaskState State { get; set; }
	}

	public class TaskProcessingJobEventArgs : EventArgs
	{
		public TaskProcessingJobResult Result { get; set; }
	}

	public interface ITaskProcessingJob<out TDirective> where TDirective : TaskDirective
	{
		TDirective Directive { get; }
		TaskInfo TaskInfo { get; }
		CancellationToken AbortJobToken { get; }
		event EventHandler<TaskProcessingJobEventArgs> Completed;
		void Update(int percentComplete, string statusDetails);
	}

	public class BroadcastMessage<TDirective>
	{
		public TDirective Directive { get; set; }
	}

	public interface IBroadcastProcessingJob<TDirective> where TDirective : TaskDirective
	{
		IEnumerable<BroadcastMessage<TDirective>> Messages { get; }
	}

	/// <summary>Handles one type of task of a queue.</summary>
	public abstract class Processor
	{
		protected Processor(string taskType)
		{
			TaskType = taskType;
		}

		public string TaskType { get; }

		internal abstract void Process(TaskManager.QueuedTask task, CancellationToken token);
	}

	public class TaskProcessor : Processor
	{
		protected TaskProcessor(string taskType) : base(taskType)
		{
		}

		internal override void Process(TaskManager.QueuedTask task, CancellationToken token)
		{
		}
	}

	public class TaskProcessor<TDirective> : TaskProcessor where TDirective : TaskDirective
	{
		private readonly Action<ITaskProcessingJob<TDirective>> handler;

		/// <summary>
		/// The stub ignores the transaction mode and only stores the settings: MaxRetries and
		/// MaxRequeues are never read. The framework's processor runs the handler in the chosen
		/// transaction mode and uses these settings to retry or requeue tasks.
		/// </summary>
		public TaskProcessor(string taskType, Action<ITaskProcessingJob<TDirective>> handler, TransactionMode transactionMode = TransactionMode.Unsafe,
			TaskProcessorSettings settings = null) : base(taskType)
		{
			this.handler = handler;
			Settings = settings ?? new TaskProcessorSettings();
		}

		public TaskProcessorSettings Settings { get; }

		internal override void Process(TaskManager.QueuedTask task, CancellationToken token)
		{
			var job = new TaskProcessingJob<TDirective>(task, token);
			try
			{
				handler(job);
				job.OnCompleted(TaskProcessingJobResult.Complete);
			}
			catch
			{
				job.OnCompleted(TaskProcessingJobResult.Fatal);
				throw;
			}
		}
	}

	internal class TaskProcessingJob<TDirective> : ITaskProcessingJob<TDirective> where TDirective : TaskDirective
	{
		private readonly TaskManager.QueuedTask task;

		public TaskProcessingJob(TaskManager.QueuedTask task, CancellationToken token)
		{
			this.task = task;
			AbortJobToken = token;
			Directive = task.Directive == null ? null : (TDirective)JsonConvert.DeserializeObject(task.Directive, typeof(TDirective));
		}

		public TDirective Directive { get; }
		public TaskInfo TaskInfo => task.Info;
		public CancellationToken AbortJobToken { get; }
		public event EventHandler<TaskProcessingJobEventArgs> Completed;

		/// <summary>
		/// In this stub, Update only keeps the percentage and details as an in-memory status string
		/// on the queued task; the framework reports the progress to the server, where it is shown
		/// with the task.
		/// </summary>
		public void Update(int percentComplete, string statusDetails) => task.Status = $"{percentComplete}%: {statusDetails}";

		internal void OnCompleted(TaskProcessingJobResult result) => Completed?.Invoke(this, new TaskProcessingJobEventArgs { Result = result });
	}

	internal class BroadcastProcessingJob<TDirective> : IBroadcastProcessingJob<TDirective> where TDirective : TaskDirective
	{
		public IEnumerable<BroadcastMessage<TDirective>> Messages { get; set; }
	}

	/// <summary>The queues and tasks of an application.</summary>
	public class TaskManager
	{
		internal class QueuedTask
		{
			public TaskInfo Info { get; set; }
			public string Directive { get; set; }
			public DateTime ProcessAfter { get; set; }
			public string Status { get; set; }
			public CancellationTokenSource Abort { get; } = new CancellationTokenSource();
		}

		private class Queue
		{
			public string Id;
			public MFTaskQueueProcessingBehavior Behavior;
			public TaskQueueSettings Settings;
			public Dictionary<string, Processor> Processors = new Dictionary<string, Processor>();
			public List<QueuedTask> Tasks = new List<QueuedTask>();
			public int Running;
			public Timer Timer;
		}

		private readonly object syncRoot = new object();
		private readonly Dictionary<string, Queue> queues = new Dictionary<string, Queue>();
		private int nextTaskId;

		public TaskManager(Vault vault)
		{
			Vault = vault;
			TaskManagers.Add(this);
		}

		public Vault Vault { get; }

		public bool IsShuttingDown { get; private set; }

		/// <summary>Registers the queues the target declares ([TaskQueue] string constants) and its task and broadcast processor methods.</summary>
		public void RegisterQueuesAndProcessors(object target)
		{
			var type = target.GetType();
			foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.FlattenHierarchy))
			{
				var attribute = field.GetCustomAttribute<TaskQueueAttribute>();
				if (attribute != null)
					RegisterQueue((string)field.GetValue(null), new List<Processor>(), new TaskQueueSettings(), attribute.Behavior);
			}
			foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
			{
				var taskProcessor = method.GetCustomAttribute<TaskProcessorAttribute>();
				var broadcastProcessor = method.GetCustomAttribute<BroadcastProcessorAttribute>();
				var queueId = taskProcessor?.QueueId ?? broadcastProcessor?.QueueId;
				if (queueId == null)
					continue;
				var directiveType = method.GetParameters()[0].ParameterType.GetGenericArguments()[0];
				Processor processor = taskProcessor != null
					? (Processor)Activator.CreateInstance(typeof(TaskProcessor<>).MakeGenericType(directiveType), taskProcessor.TaskType,
						Delegate.CreateDelegate(typeof(Action<>).MakeGenericType(typeof(ITaskProcessingJob<>).MakeGenericType(directiveType)), target, method),
						TransactionMode.Unsafe, null)
					: (Processor)Activator.CreateInstance(typeof(BroadcastProcessor<>).MakeGenericType(directiveType), broadcastProcessor.TaskType,
						Delegate.CreateDelegate(typeof(Action<>).MakeGenericType(typeof(IBroadcastProcessingJob<>).MakeGenericType(directiveType)), target, method));
				lock (syncRoot)
					if (queues.TryGetValue(queueId, out var queue))
						queue.Processors[processor.TaskType] = processor;
			}
		}

		public bool RegisterQueue(string queueId, List<Processor> processors, TaskQueueSettings settings, MFTaskQueueProcessingBehavior behavior)
		{
			lock (syncRoot)
			{
				if (IsShuttingDown)
					return false;
				if (!queues.TryGetValue(queueId, out var queue))
				{
					queue = new Queue { Id = queueId, Behavior = behavior, Settings = settings ?? new TaskQueueSettings() };
					queues[queueId] = queue;
					queue.Timer = new Timer(_ => Pump(queue), null, TimeSpan.FromMilliseconds(100), TimeSpan.FromMilliseconds(200));
				}
				foreach (var processor in processors.Where(p => p != null))
					queue.Processors[processor.TaskType] = processor;
				return true;
			}
		}

		public bool IsQueueRegistered(string queueId)
		{
			lock (syncRoot)
				return queues.ContainsKey(queueId);
		}

		/// <summary>Stops the queue: its waiting tasks are dropped, running ones aborted.</summary>
		public Task<bool> StopQueueAsync(string queueId, bool destroy = false)
		{
			lock (syncRoot)
			{
				if (!queues.TryGetValue(queueId, out var queue))
					return Task.FromResult(false);
				queue.Timer.Dispose();
				foreach (var task in queue.Tasks)
					task.Abort.Cancel();
				queues.Remove(queueId);
				return Task.FromResult(true);
			}
		}

		public string AddTask(Vault vault, string taskQueueId, string taskType, TaskDirective taskDirective = null, DateTime? processAfter = null)
		{
			lock (syncRoot)
			{
				if (!queues.TryGetValue(taskQueueId, out var queue))
					throw new InvalidOperationException($"The task queue '{taskQueueId}' is not registered.");
				var task = new QueuedTask
				{
					Info = new TaskInfo { TaskID = (++nextTaskId).ToString(), QueueID = taskQueueId, TaskType = taskType, State = MFTaskState.MFTaskStateWaiting },
					Directive = taskDirective == null ? null : JsonConvert.SerializeObject(taskDirective),
					ProcessAfter = processAfter ?? DateTime.UtcNow
				};
				queue.Tasks.Add(task);
				return task.Info.TaskID;
			}
		}

		/// <summary>Delivers the directive to the queue's broadcast processors of the type (on every node: here, this one).</summary>
		public void SendBroadcast(Vault vault, string queueId, string taskType, TaskDirective directive)
		{
			Processor processor;
			lock (syncRoot)
			{
				if (!queues.TryGetValue(queueId, out var queue) || !queue.Processors.TryGetValue(taskType, out processor))
					return;
			}
			var json = JsonConvert.SerializeObject(directive);
			Task.Run(() =>
			{
				try
				{
					((IBroadcastProcessor)processor).Deliver(json);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine($"Broadcast {taskType} failed: {e}");
				}
			});
		}

		/// <summary>The IDs of the queue's tasks in the state.</summary>
		public List<string> GetTaskIds(string queueId, MFTaskState state)
		{
			lock (syncRoot)
				return queues.TryGetValue(queueId, out var queue)
					? queue.Tasks.Where(t => t.Info.State == state).Select(t => t.Info.TaskID).ToList()
					: new List<string>();
		}

		/// <summary>The number of the queue's tasks that are waiting or running.</summary>
		public int CountTasks(string queueId)
		{
			lock (syncRoot)
				return queues.TryGetValue(queueId, out var queue) ? queue.Tasks.Count : 0;
		}

		public void CancelWaitingTask(Vault vault, string taskId) => Cancel(taskId, MFTaskState.MFTaskStateWaiting);

		public void CancelActiveTask(Vault vault, string taskId, string reason) => Cancel(taskId, MFTaskState.MFTaskStateInProgress);

		private void Cancel(string taskId, MFTaskState state)
		{
			lock (syncRoot)
				foreach (var queue in queues.Values)
					foreach (var task in queue.Tasks.Where(t => t.Info.TaskID == taskId && t.Info.State == state).ToList())
					{
						task.Abort.Cancel();
						if (state == MFTaskState.MFTaskStateWaiting)
							queue.Tasks.Remove(task);
					}
		}

		public void Shutdown()
		{
			lock (syncRoot)
			{
				IsShuttingDown = true;
				foreach (var queue in queues.Values)
				{
					queue.Timer.Dispose();
					foreach (var task in queue.Tasks)
						task.Abort.Cancel();
				}
				queues.Clear();
			}
		}

		private void Pump(Queue queue)
		{
			var due = new List<QueuedTask>();
			lock (syncRoot)
			{
				var limit = queue.Behavior == MFTaskQueueProcessingBehavior.MFProcessingBehaviorSequential ? 1 : Math.Max(1, queue.Settings.MaxConcurrency);
				foreach (var task in queue.Tasks.Where(t => t.Info.State == MFTaskState.MFTaskStateWaiting && t.ProcessAfter <= DateTime.UtcNow).ToList())
				{
					if (queue.Running >= limit)
						break;
					task.Info.State = MFTaskState.MFTaskStateInProgress;
					queue.Running++;
					due.Add(task);
				}
			}
			foreach (var task in due)
				Task.Run(() => Run(queue, task));
		}

		private void Run(Queue queue, QueuedTask task)
		{
			try
			{
				Processor processor;
				lock (syncRoot)
					queue.Processors.TryGetValue(task.Info.TaskType, out processor);
				if (processor == null)
					throw new InvalidOperationException($"No processor for task type '{task.Info.TaskType}' in queue '{queue.Id}'.");
				processor.Process(task, task.Abort.Token);
			}
			catch (Exception e) when (e is OperationCanceledException || (e is AppTaskException a && a.Result == TaskProcessingJobResult.RestoredToScheduled))
			{
				// Restored to scheduled: the task is tried again later (unless the queue was stopped).
				lock (syncRoot)
				{
					if (!task.Abort.IsCancellationRequested)
					{
						task.Info.State = MFTaskState.MFTaskStateWaiting;
						task.ProcessAfter = DateTime.UtcNow + queue.Settings.TaskPollInterval;
						queue.Running--;
						return;
					}
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine($"Task {task.Info.TaskType} ({task.Info.TaskID}) failed: {e}");
			}
			lock (syncRoot)
			{
				queue.Tasks.Remove(task);
				queue.Running--;
			}
		}
	}

	internal interface IBroadcastProcessor
	{
		void Deliver(string directive);
	}

	public class BroadcastProcessor<TDirective> : Processor, IBroadcastProcessor where TDirective : TaskDirective
	{
		private readonly Action<IBroadcastProcessingJob<TDirective>> handler;

		public BroadcastProcessor(string taskType, Action<IBroadcastProcessingJob<TDirective>> handler) : base(taskType)
		{
			this.handler = handler;
		}

		void IBroadcastProcessor.Deliver(string directive) => handler(new BroadcastProcessingJob<TDirective>
		{
			Messages = new[] { new BroadcastMessage<TDirective> { Directive = JsonConvert.DeserializeObject<TDirective>(directive) } }
		});

		internal override void Process(TaskManager.QueuedTask task, CancellationToken token) => ((IBroadcastProcessor)this).Deliver(task.Directive);
	}
}

namespace CyviRel.VAF.AppTasks
{
	public static class TaskHelper
	{
		/// <summary>The IDs of the vault queue's tasks in the state.</summary>
		public static Strings GetTaskIDs(Vault vault, string queueId, MFTaskState state)
		{
			var ids = new Strings();
			foreach (var id in TaskManagers.GetTaskIds(vault, queueId, state))
				ids.Add(-1, id);
			return ids;
		}
	}

	public static class TaskManagers
	{
		private static readonly List<TaskManager> managers = new List<TaskManager>();

		internal static void Add(TaskManager manager)
		{
			lock (managers)
				managers.Add(manager);
		}

		/// <summary>The waiting and running tasks of the vault's queue of that ID.</summary>
		public static int CountTasks(Vault vault, string queueId)
		{
			lock (managers)
				return managers.Where(m => m.Vault?.GetGUID() == vault.GetGUID() && m.IsQueueRegistered(queueId)).Sum(m => m.CountTasks(queueId));
		}

		/// <summary>The IDs of the tasks in the state of the vault's queue of that ID (the server's view of its task queues).</summary>
		public static List<string> GetTaskIds(Vault vault, string queueId, MFTaskState state)
		{
			lock (managers)
				return managers.Where(m => m.Vault?.GetGUID() == vault.GetGUID() && m.IsQueueRegistered(queueId))
					.SelectMany(m => m.GetTaskIds(queueId, state)).ToList();
		}
	}
}
