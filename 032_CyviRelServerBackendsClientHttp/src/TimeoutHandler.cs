using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace CyviRel.ServerBackends.Client.Http
{
	/// <summary>
	/// An HTTP handler that enforces timeouts.
	/// </summary>
	public class TimeoutHandler : DelegatingHandler
	{
		/// <summary>
		/// Gets or sets the default timeout.
		/// </summary>
		public TimeSpan DefaultTimeout { get; set; } = TimeSpan.FromSeconds(100);

		/// <summary>
		/// Sends an HTTP request to the inner handler to send to the server as an asynchronous operation.
		/// </summary>
		/// <param name="request">The HTTP request message to send to the server.</param>
		/// <param name="cancellationToken">A <see cref="CancellationToken"/> to cancel operation.</param>
		/// <returns>Returns <see cref="Task{TResult}"/>. The task object representing the asynchronous operation.</returns>
		protected override async Task<HttpResponseMessage> SendAsync(
			HttpRequestMessage request,
			CancellationToken cancellationToken)
		{
			// The linked source is disposed after the send, and a null source is allowed here.
			using (var cancellationTokenSourceWithTimeout = GetCancellationTokenSource(request, cancellationToken))
			{
				try
				{
					// Without a timeout source, only the caller's token is used.
					return await base.SendAsync(request, cancellationTokenSourceWithTimeout?.Token ?? cancellationToken);
				}
				catch (OperationCanceledException e)
					when (!cancellationToken.IsCancellationRequested)
				{
					// Cancellation that did not come from the caller's token is taken to be the
					// timeout, so it is reported as TimeoutException.
					throw new TimeoutException("Operation was cancelled due to request timeout.", e);
				}
			}
		}

		private CancellationTokenSource GetCancellationTokenSource(
			HttpRequestMessage request, CancellationToken cancellationToken)
		{
			// Let's see if the timeout is specified per-request.
			var timeout = (request.GetTimeout() ?? DefaultTimeout);
			// An infinite timeout creates no token source, so the request is bound only by the
			// caller's token.
			if (timeout == Timeout.InfiniteTimeSpan)
			{
				return null;
			}

			var tokenSource =
				CancellationTokenSource.CreateLinkedTokenSource(
					cancellationToken);

			// The linked token fires on whichever comes first, the caller's cancellation or the
			// timeout.
			tokenSource.CancelAfter(timeout);
			return tokenSource;
		}
	}
}
