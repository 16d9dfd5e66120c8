using System;
using System.Threading;

namespace CyviRel.ExternalConnectorHost
{
	/// <summary>Scoped reader and writer locks: the lock is held until the returned object is disposed.</summary>
	internal static class ReaderWriterLockSlimExtensions
	{
		public static IDisposable Read(this ReaderWriterLockSlim rwLock)
		{
			rwLock.EnterReadLock();
			return new Releaser(rwLock.ExitReadLock);
		}

		public static IDisposable Write(this ReaderWriterLockSlim rwLock)
		{
			rwLock.EnterWriteLock();
			return new Releaser(rwLock.ExitWriteLock);
		}

		/// <exception cref="TimeoutException">The write lock was not free within the time limit.</exception>
		public static IDisposable Write(this ReaderWriterLockSlim rwLock, int timeoutMilliseconds)
		{
			if (!rwLock.TryEnterWriteLock(timeoutMilliseconds))
				throw new TimeoutException("The write lock was not acquired in time.");
			return new Releaser(rwLock.ExitWriteLock);
		}

		private sealed class Releaser : IDisposable
		{
			private Action release;

			public Releaser(Action release)
			{
				this.release = release;
			}

			public void Dispose()
			{
				Interlocked.Exchange(ref release, null)?.Invoke();
			}
		}
	}

	/// <summary>Runs an action under a monitor lock taken within a time limit.</summary>
	internal static class SafeLock
	{
		/// <exception cref="TimeoutException">The lock was not free within the time limit (0: at once).</exception>
		public static void Lock(object lockObject, int lockTimeoutMilliseconds, Action action)
		{
			if (!Monitor.TryEnter(lockObject, lockTimeoutMilliseconds))
				throw new TimeoutException("The lock was not acquired in time.");
			try
			{
				action();
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}
	}
}
