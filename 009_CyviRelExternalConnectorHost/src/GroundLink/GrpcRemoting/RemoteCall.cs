using System;
using System.Threading;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    /// <summary>
    /// Client side abstraction of remote call.
    /// </summary>
    public class RemoteCall
	{
        /// <summary>
        /// The request data.
        /// </summary>
        private RemotingMessageData requestData;

        /// <summary>
        /// Master task completion source.
        /// </summary>
        private TaskCompletionSource<RemotingMessageData> completionSource = new TaskCompletionSource<RemotingMessageData>();

        /// <summary>
        /// Timer for scheduling timeouts.
        /// </summary>
        private Timer timeoutTimer;

        /// <summary>
        /// The thread prior to calling the this.
        /// </summary>
        private int callingThread;


        /// <summary>
        /// Logger for diagnostic output.
        /// </summary>
        private readonly GroundLinkLogger logger;


        /// <summary>
        /// The call id.
        /// </summary>
        public string Id
        {
            get { return requestData.RequestId; }
        }

        /// <summary>
        /// Has the call been made.
        /// </summary>
        public bool IsInvoked
        {
            // Sent is set before the send, so a second InvokeAsync throws even when the first send
            // failed.
            get { return this.Sent != default(DateTime); }
        }

        /// <summary>
        /// Is the call finished (completed, faulted or cancelled).
        /// </summary>
        public bool IsFinished
        {
            get { return Task.IsCompleted; }
        }

        /// <summary>
        /// Has the call completed successfully.
        /// </summary>
        public bool CompletedSuccessfully
        {
            get { return Task.Status == TaskStatus.RanToCompletion; }
        }

        /// <summary>
        /// Has the call failed due to an exception.
        /// </summary>
        public bool IsFaulted
        {
            get { return Task.IsFaulted; }
        }

        /// <summary>
        /// Was the call cancelled by calling Cancel.
        /// </summary>
        public bool IsCanceled
        {
            // Cancel faults the task with OperationCanceledException instead of moving it to
            // TaskStatus.Canceled. For that reason Task.IsCanceled stays false and cancellation is
            // detected here through the exception type.
            get { return IsFaulted && this.Exception is OperationCanceledException; }
        }

        /// <summary>
        /// Has the call timed out.
        /// </summary>
        public bool IsTimedOut
        {
            get { return IsFaulted && this.Exception is TimeoutException; }
        }

        /// <summary>
        /// The exception result if the remote call failed.
        /// </summary>
        public Exception Exception
        {
            // Task.Exception is an AggregateException; its first inner exception is the one passed
            // to TrySetException.
            get { return IsFaulted ? Task.Exception.InnerExceptions[0] : null; }
        }
        

        /// <summary>
        /// Timestamp when the call was made.
        /// </summary>
        public DateTime Sent { get; private set; }

        /// <summary>
        /// Timestamp when the call returned or was cancelled.
        /// </summary>
        public DateTime Finished { get; private set; }

        /// <summary>
        /// Get how long the call took to complete (until now, if not completed).
        /// </summary>
        public TimeSpan Duration
        {
            get
            {
                // Example: sent at 10:00:00.000 and finished at 10:00:01.250 gives 1250 ms. Both
                // stamps use local DateTime.Now.
                return Finished == default(DateTime)
                    ? DateTime.Now - Sent
                    : Finished - Sent;
            }
        }

        /// <summary>
        /// The call timeout in milliseconds.
        /// </summary>
        public int TimeoutMs { get; private set; }

        /// <summary>
        /// Master task.
        /// </summary>
        public Task<RemotingMessageData> Task
        {
            get { return completionSource.Task;}
        }

        /// <summary>
        /// Get the request connection id.
        /// </summary>
        public string ConnectionId
        {
            get { return requestData.ConnectionId; }
        }

        /// <summary>
        /// Whether the message should be executed asynchronously.
        /// </summary>
        public bool IsAsync 
        {
            get { return requestData.IsAsync; }
        }

        /// <summary>
        /// Get the request method name.
        /// </summary>
        public string MethodName
        {
            get { return requestData.MethodName; }
        }
        

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="request">Request data to send.</param>
        public RemoteCall(RemotingMessageData request, GroundLinkLogger logger = null)
        {
            // The call is keyed by RequestId and routed by Uri, so both must be present on a
            // request message.
            if (request == null)
                throw new ArgumentNullException(nameof(request));

            if (request.Type != RemotingMessageType.Request)
                throw new ArgumentException("Not a request message.", nameof(request));

            if (string.IsNullOrEmpty(request.RequestId))
                throw new ArgumentException("No request id.", nameof(request));

            if (string.IsNullOrEmpty(request.Uri))
                throw new ArgumentException("No request uri.", nameof(request));

            this.requestData = request;
            this.logger = logger;
        }

        
        /// <summary>
        /// Invoke the request and return master task that completes upon result receipt or call timeout.
        /// </summary>
        /// <returns>Master task.</returns>
        public Task<RemotingMessageData> InvokeAsync(GroundLinkMessageSender sender, int timeout = -1, bool isAsync = false)
        {
            if (IsInvoked)
                throw new InvalidOperationException("Call already made.");

            this.Sent = DateTime.Now;
            this.callingThread = Thread.CurrentThread.ManagedThreadId;
            this.TimeoutMs = timeout;
            
            DateTime? deadline = null;

            // Any negative timeout means no deadline and no timer. Example: a timeout of 15000
            // gives a deadline of now + 15 s, and the request carries a Timeout of 00:00:15 so the
            // receiver can compute its own deadline.
            if (timeout > -1)
            {
                deadline = DateTime.Now.AddMilliseconds(timeout);
                requestData.Timeout = TimeSpan.FromMilliseconds(timeout);
            }

            if (logger != null)
            {
                logger.TraceVerbose(GroundLinkTraceCategory.RemoteCall,
                    "    <-- Calling{0}: {1}, Timeout: {2} ms, Request: {3}, Thread: {4}, Connection: {5}",
                    IsAsync ? " Async" : "",
                    this.MethodName,
                    timeout,
                    this.Id,
                    this.callingThread,
                    sender.Connection.Id);
            }

            try
            {
                // The timer starts before the send, so time spent blocked in SendMessage counts
                // toward the timeout. With timeout 0 the task is already faulted before the
                // message goes out.
                ScheduleTimeout();
                sender.SendMessage(requestData, deadline);
            }
            catch (Exception ex)
            {
                // If underlying send fails, fail this call with same reason.
                this.Fail(ex);
                // The caller sees the send failure synchronously, and Task is faulted with the
                // same exception.
                throw;
            }

            return Task;
        }

        /// <summary>
        /// Cancels the call.
        /// </summary>
        public void Cancel()
        {
            var ex = new OperationCanceledException(ErrorStrings.GroundLink_RemoteCallCanceled);

            // Response, timeout, cancel and Fail race through TrySet*. Only the first one wins, so
            // SetFinished runs once.
            if (completionSource.TrySetException(ex))
            {
                SetFinished();
            }
        }

        /// <summary>
        /// Complete the remote call and return the value.
        /// </summary>
        /// <param name="response"></param>
        public void ResponseReceived(RemotingMessageData response)
        {
            if (response == null)
                throw new ArgumentNullException(nameof(response));

            if (response.Type != RemotingMessageType.Response)
                throw new ArgumentException("Not a response message.", nameof(response));

            // Request ids are compared ordinally.
            if (response.RequestId != this.requestData.RequestId)
                throw new ArgumentException("Response is not for the pending request.", nameof(response));

            if (response.IsErrorMessage)
            {
                // An error response faults the task with a plain Exception that holds only the
                // error text.
                this.Fail(new Exception(response.Error));
                return;
            }

            // A response that arrives after a timeout or cancel is ignored here.
            if (completionSource.TrySetResult(response))
            {
                SetFinished();
            }
        }

        /// <summary>
        /// Sets the timeout timer.
        /// </summary>
        private void ScheduleTimeout()
        {
            // No timeout
            if (this.TimeoutMs < 0)
                return;

            // Immediate timeout.
            if (this.TimeoutMs == 0)
            {
                // This completes the task synchronously on the calling thread.
                this.OnTimeout();
                return;
            }

            // Normal timeout scheduling
            this.timeoutTimer = new Timer((s) => OnTimeout(), null, this.TimeoutMs, -1);
        }

        /// <summary>
        /// Fail the call with the specified exception.
        /// </summary>
        /// <param name="ex"></param>
        public void Fail(Exception ex)
        {
            // Fail does nothing if the call already finished.
            if (completionSource.TrySetException(ex))
            {
                SetFinished();
            }
        }

        /// <summary>
        /// Sets failed
        /// </summary>
        private void OnTimeout()
        {
            var ex = new TimeoutException(string.Format(ErrorStrings.GroundLink_RemoteCallTimedOut, this.MethodName, this.TimeoutMs));

            if (this.completionSource.TrySetException(ex))
            {
                SetFinished();
            }
        }

        /// <summary>
        /// Clean up upon call ending (response, timeout or cancelation).
        /// </summary>
        private void SetFinished()
        {
            this.Finished = DateTime.Now;

            // The timer is stopped before it is disposed; it is null when no timeout was set or
            // the timeout was 0.
            timeoutTimer?.Change(-1, -1);
            timeoutTimer?.Dispose();

            if (logger != null)
            {
                var returnType = "    --> ";

                // IsCanceled is checked first because a cancelled call is also faulted.
                if (IsCanceled)
                {
                    returnType += "Canceled";
                }
                else if (IsFaulted)
                {
                    returnType += this.Exception is TimeoutException
                       ? "Timed Out"
                       : "Failed";
                }
                else
                {
                    returnType += "Returned";
                }

                logger.TraceVerbose(GroundLinkTraceCategory.RemoteCall,
                    "{0}{1}: {2} in {3} ms, Request: {4}, Thread: {5} ",
                        returnType,
                        IsAsync ? " Async" : "",
                        this.MethodName,
                        this.Duration.TotalMilliseconds,
                        Id,
                        callingThread);
            }
        }

        /// <summary>
        /// Throws failing exception if call failed.
        /// </summary>
        public void ThrowIfFaulted()
        {
            if (!IsFaulted)
                return;

            // Timeout and cancel exceptions are rethrown as they are so callers can catch them by
            // type. Any other failure is wrapped, with the original kept as the inner exception.
            if (IsTimedOut || IsCanceled)
                throw Exception;

            throw new Exception(ErrorStrings.GroundLink_RemoteCallFailed, Exception);
        }
    }
}
