using Microsoft.ClearScript;
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;


namespace VAF.ClearScriptV8.Script.Modules
{
	/// <summary>
	/// Provides asynchronous features like callback scripts.
	/// </summary>
	public class AsyncModule : ISystemModule, IDisposable
	{
		public string Path => "mfiles/async";

		private bool isDisposed;

		private readonly PropertyBag exports;
		private TaskCompletionSource<object> CompletionSource { get; set; }
		/// <summary>
		/// True once the script has called requestAsyncCompletion.
		/// </summary>
		public bool AsyncCompletionRequested => this.CompletionSource != null;

		/// <summary>
		/// Timer ids start at 1 and increase atomically across threads.
		/// </summary>
		private volatile int lastTimeoutId = 0;
		private readonly CancellationTokenSource cancelSource = new CancellationTokenSource();
		private readonly ConcurrentDictionary<int, ScheduledCallback> scheduledCallbacksById = new ConcurrentDictionary<int, ScheduledCallback>();

		private class ScheduledCallback : IDisposable
		{
			public int Id { get; private set; }
			public ScriptObject Action { get; private set; }
			public CancellationTokenSource CancelSource { get; private set; }

			public ScheduledCallback(int id, ScriptObject callback, CancellationTokenSource cancelSource)
			{
				this.Id = id;
				this.Action = callback;
				this.CancelSource = cancelSource;
			}

			public void Dispose()
			{
				this.Action = null;
				this.CancelSource.Dispose();
			}
		}


		public AsyncModule()
		{
			this.exports = new PropertyBag(true);
			this.exports.SetPropertyNoCheck("requestAsyncCompletion", new Action(RequestAsyncCompletion));
			this.exports.SetPropertyNoCheck("scriptComplete", new Action(ScriptComplete));
			this.exports.SetPropertyNoCheck("setTimeout", new Func<ScriptObject, int, int>(SetTimeout));
		}


		private int SetTimeout(ScriptObject callback, int delayMs)
		{
			var id = Interlocked.Increment(ref this.lastTimeoutId);
			// Linked to the module's source, so disposing or cancelling that ends all pending
			// timers.
			var source = CancellationTokenSource.CreateLinkedTokenSource(cancelSource.Token);
			var scheduledCallback = new ScheduledCallback(id, callback, source);

			// The continuation runs even when the delay is cancelled; RunCallback checks for
			// cancellation.
			Task.Delay(delayMs, source.Token).ContinueWith((t) => {
				try
				{
					RunCallback(scheduledCallback);
				}
				catch (Exception ex)
				{
					this.CompletionSource?.TrySetException(ex);
				}
			});

			// Registered after the delay starts, so a very short delay may run before this line
			// and leave the entry behind.
			this.scheduledCallbacksById[id] = scheduledCallback;

			return id;
		}


		private void RunCallback(ScheduledCallback callback)
		{
			using (callback)
			{
				// Removed before invoking so clearTimeout on an id that already fired finds
				// nothing.
				this.scheduledCallbacksById.TryRemove(callback.Id, out var _);

				if (callback.CancelSource.IsCancellationRequested == false)
				{
					// Invoked on a thread-pool thread, not on the thread that ran the main script.
					callback.Action.Invoke(false);
				}
			}
		}


		private void ClearTimeout(int timeoutId)
		{
			var exists = this.scheduledCallbacksById.TryGetValue(timeoutId, out var scheduledCallback);

			if (exists)
			{
				scheduledCallback.CancelSource.Cancel();
			}
		}


		/// <summary>
		/// Controls the async scripts. Script will wait for script completion after the main script has completed.
		/// After requesting asynchronous completion the script must call <see cref="ScriptComplete"/> when all async functionality has completed.
		/// </summary>
		private void RequestAsyncCompletion()
		{
			// Repeated requests keep the same source.
			if (this.CompletionSource == null)
				this.CompletionSource = new TaskCompletionSource<object>();
		}


		/// <summary>
		/// Controls the async scripts. Script will wait for script completion after the main script has completed.
		/// Requesting asynchronous completion requires the script to call <see cref="ScriptComplete"/> when all async functionality has completed.
		/// </summary>
		private void ScriptComplete()
		{
			// Called without a prior request, CompletionSource is null and this throws; calling it
			// twice throws too.
			this.CompletionSource.SetResult(true);
		}


		public void WaitForScriptCompletion(CancellationToken token)
		{
			if (this.CompletionSource != null)
			{
				// Blocks until scriptComplete runs or the token is cancelled.
				Task.WaitAny(new Task[] { this.CompletionSource.Task }, token);
				this.CompletionSource.Task.GetAwaiter().GetResult();
			}
		}


		public PropertyBag GetExports()
		{
			return this.exports;
		}


		public virtual void Dispose()
		{
			if (this.isDisposed == false)
			{
				this.isDisposed = true;
				this.cancelSource.Cancel();
				this.cancelSource.Dispose();
				this.scheduledCallbacksById?.Clear();
			}
		}
	}
}
