/*
 * Keeps a registry of remote applications keyed by RemoteAppIdentifier, guarded by a reader-writer
 * lock so lookups can run in parallel while additions and removals are exclusive. Entries can be
 * found or removed by identifier, or by the remoting id in their info, which scans all values. The
 * file also declares data contract types for reporting application and connection status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using CyviRel.GroundLink;
using CyviRel.GroundLink.DataObjects;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{ 
	public class RemoteApplications
	{
		/// <summary>
		/// Accessed only under lockObj: a read lock for lookups and a write lock for changes.
		/// </summary>
		private readonly Dictionary<RemoteAppIdentifier, RemoteApplication> apps = new Dictionary<RemoteAppIdentifier, RemoteApplication>();
		private readonly ReaderWriterLockSlim lockObj = new ReaderWriterLockSlim();
		public RemoteApplication AddOrReplace(RemoteApplicationInfo appInfo, GroundApplication app, IGrpcRemotingConnection connection, bool newApp, GroundApplicationCapabilities capabilities)
		{
			var appId  = new RemoteAppIdentifier(appInfo);
			var remoteApp = new RemoteApplication(appInfo, app, connection, newApp, capabilities);

			return AddOrReplace(appId, remoteApp);
		}
		/// <summary>
		/// Returns the entry that was replaced, or null when the identifier was new, so the caller
		/// can deal with the old application.
		/// </summary>
		public RemoteApplication AddOrReplace(RemoteAppIdentifier appId, RemoteApplication remoteApp)
		{
			RemoteApplication existing;
			using (lockObj.Write())
			{
				apps.TryGetValue(appId, out existing);
				apps[appId] = remoteApp;
			}

			return existing;
		}
		/// <summary>
		/// A linear scan; if several entries share a remoting id, the first in dictionary
		/// enumeration order wins.
		/// </summary>
		public RemoteApplication FindByRemotingId(string remotingId)
		{
			using (lockObj.Read())
				return apps.Values.FirstOrDefault(d => d.Info.RemotingId == remotingId);
		}
		public RemoteApplication FindByAppInfo(RemoteApplicationInfo appInfo)
		{
			return this.Find(new RemoteAppIdentifier(appInfo));
		}
		public RemoteApplication Find(RemoteAppIdentifier appId)
		{
			using (lockObj.Read())
			{
				if (apps.TryGetValue(appId, out var value))
					return value;
			}
			return null;
		}
		/// <summary>
		/// Returns a copied array so callers can iterate after the lock is released.
		/// </summary>
		public RemoteApplication[] All()
		{
			using (lockObj.Read())
				return apps.Values.ToArray();
		}
		/// <summary>
		/// The search and the removal happen under one write lock, so no other thread can change
		/// the entry in between; at most one entry is removed per call.
		/// </summary>
		public RemoteApplication RemoveByRemotingId(string remotingId)
		{
			RemoteApplication removed;
			using (lockObj.Write())
			{
				removed = apps.Values.FirstOrDefault(d => d.Info.RemotingId == remotingId);
				if (removed != null)
					apps.Remove(new RemoteAppIdentifier(removed.Info));
			}

			return removed;
		}
		public RemoteApplication RemoveByAppInfo(RemoteApplicationInfo appInfo)
		{
			return this.Remove(new RemoteAppIdentifier(appInfo));
		}
		/// <summary>
		/// Returns the removed entry, or null when none matched.
		/// </summary>
		public RemoteApplication Remove(RemoteAppIdentifier appId)
		{
			RemoteApplication removed;
			using (lockObj.Write())
			{
				apps.TryGetValue(appId, out removed);
				if (removed != null)
					apps.Remove(appId);
			}

			return removed;
		}
	}

	[DataContract]
	public class RemoteAppStatus
	{
		[DataMember]
		public RemoteApplicationInfo Info { get; set; }

		[DataMember]
		public RemoteAppStatusFlags Flags { get; set; }

		/// <summary>
		/// Set to the UTC creation time; Clone copies it rather than taking a new time.
		/// </summary>
		[DataMember]
		public DateTime Registered { get; set; } = DateTime.UtcNow;

		[DataMember]
		public DateTime? LastInitializationAttempt { get; set; }

		[DataMember]
		public DateTime? LastInitialized { get; set; }

		[DataMember]
		public string LastErrorMessage { get; set; }

		[DataMember]
		public string LastErrorStackTrace { get; set; }

		/// <summary>
		/// Info is cloned through its own Clone, while the other members are value types or strings
		/// and are copied as they are.
		/// </summary>
		public RemoteAppStatus Clone()
		{
			return new RemoteAppStatus
			{
				Info = Info.Clone(),
				Flags = Flags,
				Registered = Registered,
				LastInitializationAttempt = LastInitializationAttempt,
				LastInitialized = LastInitialized,
				LastErrorMessage = LastErrorMessage,
				LastErrorStackTrace = LastErrorStackTrace
			};
		}
	}

	[DataContract]
	public class RemoteConnectionStatusInfo
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Id { get; set; }
		
		[DataMember]
		public bool CanOpenSessions { get; set; }
	}
}
