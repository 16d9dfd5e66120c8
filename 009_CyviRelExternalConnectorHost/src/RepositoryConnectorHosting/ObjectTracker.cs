using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>
	/// Follows the connections whose objects are in use: the connection each has now and the downloads open on it.
	/// When a connection is replaced or removed, its open downloads stop.
	/// </summary>
	internal class ObjectTracker
	{
		private readonly ConcurrentDictionary<string, CacheableConnection> connections = new ConcurrentDictionary<string, CacheableConnection>();
		private readonly ConcurrentDictionary<DownloadSession, string> downloads = new ConcurrentDictionary<DownloadSession, string>();

		/// <summary>The connection now has the given connection, or none (removed).</summary>
		public void UpdateTrackingState(string connectionId, CacheableConnection connection)
		{
			var previous = this.connections.TryGetValue(connectionId, out var current) ? current : null;
			if (connection == null)
				this.connections.TryRemove(connectionId, out _);
			else
				this.connections[connectionId] = connection;
			if (previous != null && !ReferenceEquals(previous, connection))
			{
				foreach (var download in this.downloads.Where(d => d.Value == connectionId).Select(d => d.Key).ToList())
					download.Cancel();
			}
		}

		internal void Track(DownloadSession download, string connectionId) => this.downloads[download] = connectionId;

		internal void Untrack(DownloadSession download) => this.downloads.TryRemove(download, out _);
	}

	/// <summary>Collects the errors of an operation on several objects.</summary>
	internal class ErrorTrap
	{
		private readonly List<Exception> errors = new List<Exception>();

		public bool HasError
		{
			get
			{
				lock (this.errors)
					return this.errors.Count > 0;
			}
		}

		/// <summary>The error, or all of them as one where there are several; null where there is none.</summary>
		public Exception Error
		{
			get
			{
				lock (this.errors)
					return this.errors.Count == 0 ? null : this.errors.Count == 1 ? this.errors[0] : new AggregateException(this.errors);
			}
		}

		public void TrapError(Exception error)
		{
			if (error == null)
				return;
			lock (this.errors)
				this.errors.Add(error);
		}
	}

	/// <summary>The objects a connector operation created, removed or changed.</summary>
	public class ObjectEventArgs : EventArgs
	{
		public ObjectEventArgs(string externalRepositoryName, ConnectorOperationForEvents operation, IReadOnlyCollection<ConnectorCallResult> newObjects,
			IReadOnlyCollection<ConnectorCallResult> removedObjects, IReadOnlyCollection<ConnectorCallResult> updatedObjects)
		{
			this.ExternalRepositoryName = externalRepositoryName;
			this.Operation = operation;
			this.NewObjects = newObjects;
			this.RemovedObjects = removedObjects;
			this.UpdatedObjects = updatedObjects;
		}

		public string ExternalRepositoryName { get; }
		public ConnectorOperationForEvents Operation { get; }
		public IReadOnlyCollection<ConnectorCallResult> NewObjects { get; }
		public IReadOnlyCollection<ConnectorCallResult> RemovedObjects { get; }
		public IReadOnlyCollection<ConnectorCallResult> UpdatedObjects { get; }
	}
}
