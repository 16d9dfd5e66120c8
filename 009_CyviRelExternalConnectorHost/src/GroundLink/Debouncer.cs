using System;
using System.Threading;
using System.Threading.Tasks;
using static System.String;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
    /// <summary>
    /// Debouncer that can cancel action if scheduled again before the action is invoked.
    /// </summary>
    public class Debouncer
    {    
        /// <summary>
        /// Whether the debouncer has been disabled.
        /// </summary>
        public virtual bool Disabled => disabled;

        /// <summary>
        /// Schedule an action to be executed after <paramref name="minDelayMs"/> milliseconds. If
        /// a new action is scheduled while waiting, it will replace the previous action and delay
        /// therefore being cancelled.
        /// </summary>
        /// <param name="action">Action to schedule.</param>
        /// <param name="minDelayMs">The delay in milliseconds.</param>
        public virtual void Schedule(Action action, int minDelayMs)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));
            
            lock (myLock)
            {
                // if disabled, drop the invocation
                if (disabled)
                    return;
                // Any pending action is cancelled before the new one is handled, including the
                // immediate path.
                cancelTokenSource?.Cancel();
                
                // A negative delay runs the action synchronously while the lock is held.
                if (minDelayMs < 0)
                {
                    action();
                    return;
                }

                cancelTokenSource = new CancellationTokenSource();
                // A local copy is captured because the field may be replaced by a later Schedule
                // call before this continuation runs.
                var curCancelTokenSource = cancelTokenSource;
                Task.Delay(minDelayMs, cancelTokenSource.Token).ContinueWith(t =>
                {
                    if (!t.IsCanceled)
                        action();
                    // The source is disposed whether the action ran or was cancelled.
                    DisposeCancelationTokenSource(curCancelTokenSource);
                });
            }
        }

        /// <summary>
        /// Invokes the callback immediately (cancelling pending callbacks).
        /// </summary>
        /// <param name="action">Optional action</param>
        public virtual void Immediate(Action action = null)
        {
            // Goes through Schedule; a null action is replaced by a no-op so pending callbacks are
            // still cancelled.
            Schedule(action ?? (() => { }), -1);
        }

        /// <summary>
        /// Cancels pending invocation of callback if exists.
        /// </summary>
        public virtual void Cancel()
        {
            lock (myLock)
            {
                cancelTokenSource?.Cancel();
                // The source is only cancelled here; the pending continuation disposes it.
                cancelTokenSource = null;
            }
        }

        /// <summary>
        /// Disables and cancels the current debounce operation.
        /// </summary>
        public virtual void Disable()
        {
            lock (myLock)
            {
                this.disabled = true;
                // Cancel takes the same lock again, which is fine because C# locks are reentrant.
                this.Cancel();
            }
        }

        /// <summary>
        /// Enables debouncing again.
        /// </summary>
        public virtual void Enable()
        {
            lock (myLock)
                this.disabled = false;
        }

        private void DisposeCancelationTokenSource(CancellationTokenSource cancelTokenSource)
        {
            if (cancelTokenSource == null)
                throw new ArgumentNullException(nameof(cancelTokenSource));

            lock (myLock)
            {
                // The field is cleared only if no newer Schedule has replaced it.
                if (this.cancelTokenSource == cancelTokenSource)
                {
                    this.cancelTokenSource = null;
                }
            }
            // Disposed outside the lock because this source is no longer reachable through the
            // field.
            cancelTokenSource.Dispose();
        }

        private readonly object myLock = new object();
        private volatile CancellationTokenSource cancelTokenSource;
        private volatile bool disabled = false;
    }
}
