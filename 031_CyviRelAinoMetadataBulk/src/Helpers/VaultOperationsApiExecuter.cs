using System;
using System.Threading;
using CyviRel.VAF.Configuration.Logging;

namespace CyviRel.AinoMetadataBulk.Helpers
{
	internal static class VaultOperationsApiExecuter
	{
		/// <summary>
		/// A single process-wide semaphore limits vault operations to at most 4 running at once,
		/// shared by both overloads.
		/// </summary>
		private static readonly SemaphoreSlim vaultOperationsSemaphore = new(4, 4);

		/// <summary>
		/// Executes a vault operation within a global semaphore.
		/// </summary>
		/// <typeparam name="T">The expected return type of the api call.</typeparam>
		/// <param name="vaultOperationApiCall">Function that contains the api call.</param>
		/// <param name="logger">Context that output log information.</param>
		/// <param name="cts">Cancellation token source used to abort operation.</param>
		/// <returns>The result of the vault operation.</returns>
		internal static T Execute<T>(Func<T> vaultOperationApiCall, ILogger? logger = null, CancellationTokenSource? cts = null)
		{
			bool semaphoreEntered = false;

			try
			{
				// This check is only used for logging. The count can change before Wait is called.
				if (vaultOperationsSemaphore.CurrentCount == 0)
				{
					logger?.Trace($"Waiting to enter vault operation semaphore.");
				}

				// The call waits up to 5 minutes. It throws TimeoutException when the time runs
				// out and OperationCanceledException when the token is cancelled.
				if (vaultOperationsSemaphore.Wait(TimeSpan.FromMinutes(5), cts?.Token ?? CancellationToken.None))
				{
					semaphoreEntered = true;
					logger?.Trace($"Entered vault operation semaphore.");
					return vaultOperationApiCall.Invoke();
				}

				logger?.Warn($"Waiting for semaphore timed out.");
				throw new TimeoutException("Waiting for semaphore timed out.");
			}
			finally
			{
				logger?.Trace($"Released vault operation semaphore.");

				// The semaphore is released only if it was actually entered, so a timeout or
				// cancellation never releases a slot that someone else holds. The trace message
				// above is logged in either case.
				if (semaphoreEntered)
				{
					vaultOperationsSemaphore.Release();
				}
			}
		}

		/// <summary>
		/// Executes a vault operation within a global semaphore.
		/// </summary>
		/// <typeparam name="T">The expected return type of the api call.</typeparam>
		/// <param name="vaultOperationApiCall">Function that contains the api call.</param>
		/// <param name="loggingContext">Context that output log information.</param>
		/// <param name="cts">Cancellation token source used to abort operation.</param>
		/// <returns>The result of the vault operation.</returns>
		internal static T Execute<T>(Func<T> vaultOperationApiCall, ILoggingContext? loggingContext = null, CancellationTokenSource? cts = null)
		{
			// This overload behaves the same as the one above and differs only in its logger type.
			bool semaphoreEntered = false;

			try
			{
				if (vaultOperationsSemaphore.CurrentCount == 0)
				{
					loggingContext?.Trace($"Waiting to enter vault operation semaphore.");
				}

				if (vaultOperationsSemaphore.Wait(TimeSpan.FromMinutes(5), cts?.Token ?? CancellationToken.None))
				{
					semaphoreEntered = true;
					loggingContext?.Trace($"Entered vault operation semaphore.");
					return vaultOperationApiCall.Invoke();
				}

				loggingContext?.Warn($"Waiting for semaphore timed out.");
				throw new TimeoutException("Waiting for semaphore timed out.");
			}
			finally
			{
				loggingContext?.Trace($"Released vault operation semaphore.");

				if (semaphoreEntered)
				{
					vaultOperationsSemaphore.Release();
				}
			}
		}
	}
}
