using System;
using System.Threading;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using CyviRel.GroundLink;
using CyviRel.GroundLink.DataObjects;
using CyviRelAPI;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
	/// <summary>
	/// Information about a remote server.
	/// </summary>
	public class ServerConnectionInfo
	{
		/// <summary>
		/// A lock object for this instance.
		/// </summary>
		protected readonly ReaderWriterLockSlim objLock = new ReaderWriterLockSlim();

		/// <summary>
		/// The ID of the server.
		/// </summary>
		public string ServerId { get; }

		/// <summary>
		/// Our connection.
		/// </summary>
		protected IGrpcRemotingConnection connection;

		/// <summary>
		/// The cloud agent.
		/// </summary>
		protected CyviRel.GroundLink.CloudAgent cloudAgent;

		/// <summary>
		/// The time that we successfully connected. If not connected, this is the last time that we ere connected.
		/// </summary>
		protected DateTime lastConnected;

		/// <summary>
		/// The time of the latest point at which the connection was dropped.
		/// </summary>
		protected DateTime lastDisconnected;

		/// <summary>
		/// The time of the last ping that we sent.
		/// </summary>
		protected DateTime lastPingSent;

		/// <summary>
		/// The last time of the cloud agent ping response that we received.
		/// </summary>
		protected DateTime lastPingResponseReceived;

		/// <summary>
		/// The last cloud agent ping response that we received.
		/// </summary>
		protected CloudAgentPingResponse lastPingResponse;

		/// <summary>
		/// The most recent error.
		/// </summary>
		protected Exception lastError;

		/// <summary>
		/// The last time that the server was seen.
		/// </summary>
		protected DateTime serverLastSeen;

		/// <summary>
		/// The last time that the app was seen.
		/// </summary>
		protected DateTime appLastSeen;

		/// <summary>
		/// Indicates whether or not the server should be ignored unless otherwise triggered.
		/// </summary>
		protected bool ignore;

		/// <summary>
		/// The latest server heartbeat.
		/// </summary>
		protected DateTime latestServerHeartbeat;
		
		/// <summary>
		/// The current license status.
		/// </summary>
		protected MFApplicationLicenseStatus licenseStatus;

		/// <summary>
		/// Extra details about the license status.
		/// </summary>
		protected string licenseDetails;

		/// <summary>
		/// The state of the connection.
		/// </summary>
		protected ServerConnectionState state;

		/// <summary>
		/// The connection.
		/// </summary>
		public virtual IGrpcRemotingConnection Connection
		{
			get
			{
				using (objLock.Read())
					return connection;
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="serverId">The ID of the server.</param>
		public ServerConnectionInfo(string serverId)
		{
			this.ServerId = serverId;
		}

		/// <summary>
		/// Is the given server currently connected?
		/// </summary>
		public virtual bool IsConnected
		{
			get
			{
				using (objLock.Read())
					return IsConnectedNts();
			}
		}

		/// <summary>
		/// The cloud agent.
		/// </summary>
		public virtual CyviRel.GroundLink.CloudAgent CloudAgent
		{
			get
			{
				using (objLock.Read())
					return cloudAgent;
			}
		}

		/// <summary>
		/// The time that we last connect.
		/// </summary>
		public virtual DateTime LastConnected
		{
			get
			{
				using (objLock.Read())
					return lastConnected;
			}
		}

		/// <summary>
		/// The time of the latest point at which the connection was dropped.
		/// </summary>
		public virtual DateTime LastDisconnected
		{
			get
			{
				using (objLock.Read())
					return lastDisconnected;
			}
		}

		/// <summary>
		/// Our most recent ping response.
		/// </summary>
		public virtual CloudAgentPingResponse LastPingResponse
		{
			get
			{
				using (objLock.Read())
					return lastPingResponse;
			}
		}

		/// <summary>
		/// Indicates whether or not the server should be ignored.
		/// </summary>
		public virtual bool Ignore
		{
			get
			{
				using (objLock.Read())
					return ignore;
			}
		}

		/// <summary>
		/// The state of the connection.
		/// </summary>
		public virtual ServerConnectionState State 
		{
			get
			{
				using (objLock.Read())
					return state;
			}
		}

		/// <summary>
		/// Gets a status summary of this object.
		/// </summary>
		/// <returns></returns>
		public virtual ServerConnectionStatus GetStatus()
		{
			// Takes only the read lock, so callers on many threads can build status snapshots at
			// once while state changes wait for the write lock.
			using (objLock.Read())
			{
				// Peels nested AggregateException wrappers so the reported message and stack come
				// from the innermost cause rather than the task wrapper.
				var latestException = lastError;
				while (latestException != null && latestException is AggregateException)
					latestException = latestException.InnerException;

				// IsConnected here is derived from state alone and does not check whether the
				// connection object is closed, unlike IsConnectedNts.
				return new ServerConnectionStatus()
				{
					ServerId = ServerId,
					ConnectionId = connection?.Id,
					IsConnected = state != ServerConnectionState.Disconnected,
					LastConnected = lastConnected,
					LastDisconnected = lastDisconnected,
					LastErrorMessage = latestException?.Message,
					LastErrorStack = latestException?.StackTrace,
					LastPingSent = lastPingSent,
					LastPingResponseReceived = lastPingResponseReceived,
					ServerLastSeen = serverLastSeen,
					AppLastSeen = appLastSeen,
					Initializing = (state != ServerConnectionState.Disconnected && state <= ServerConnectionState.BeforeInitialized), // SE-1380
					Ignore = ignore,
					LatestServerHeartbeat = latestServerHeartbeat,
					State = state,
					LicenseStatus = licenseStatus,
					LicenseDetails = licenseDetails,
				};
			}
		}

		/// <summary>
		/// Sets the server to a connected state. 
		/// </summary>
		public virtual void SetConnected
		(
			DateTime connectedAt,
			IGrpcRemotingConnection connection,
			CyviRel.GroundLink.CloudAgent cloudAgent,
			DateTime pingedAt,
			DateTime pingResponseAt,
			CloudAgentPingResponse pingResponse
		)
		{
			// All three are required because PingServer and the status snapshot dereference them
			// after a successful connect.
			if (connection == null)
				throw new ArgumentNullException(nameof(connection));

			if (cloudAgent == null)
				throw new ArgumentNullException(nameof(cloudAgent));

			if (pingResponse == null)
				throw new ArgumentNullException(nameof(pingResponse));

			using (objLock.Write())
			{
				this.connection = connection;
				this.cloudAgent = cloudAgent;
				// Times are stored in UTC so they compare directly with the DateTime.UtcNow values
				// written elsewhere in this class.
				this.lastConnected = connectedAt.ToUniversalTime();
				// Cleared to default so a reconnected server does not report the previous drop
				// time.
				this.lastDisconnected = default;
				this.lastPingSent = pingedAt.ToUniversalTime();
				this.lastPingResponseReceived = pingResponseAt.ToUniversalTime();
				this.lastPingResponse = pingResponse;
				this.state = ServerConnectionState.Connected;
				// Licence state is reset on every connect and disconnect, so a stale status never
				// carries over to a new connection until SetLicenseStatus is called again.
				licenseStatus = default(MFApplicationLicenseStatus);
				licenseDetails = null;
			}
		}

		/// <summary>
		/// Sets state to "disconnected".
		/// </summary>
		public virtual void SetDisconnected(Exception ex = null)
		{
			using (objLock.Write())
			{
				// The previous connection object is kept, so Connection still returns it after
				// disconnect; IsConnected is false because of the state.
				this.lastDisconnected = DateTime.UtcNow;
				this.lastError = ex;
				this.state = ServerConnectionState.Disconnected;
				licenseStatus = default(MFApplicationLicenseStatus);
				licenseDetails = null;
			}
		}

		/// <summary>
		/// Sets state to "initialized".
		/// </summary>
		public virtual void SetInitialized()
		{
			using (objLock.Write())
			{
				// Once disconnected, only SetConnected can leave that state; late initialization
				// results for a dropped connection are discarded.
				if (IgnoreStateChangeBecauseDisconnectedNts())
					return;

				lastError = null;
				state = ServerConnectionState.Initialized;
			}
		}

		private bool IgnoreStateChangeBecauseDisconnectedNts()
		{
			// This is a protection to ensure that if a SetInitialized() or
			// similar call races with SetDisconnected(), it is ignored for sure.
			return state == ServerConnectionState.Disconnected;
		}

		/// <summary>
		/// Sets state to "initialization failed".
		/// </summary>
		public virtual void SetInitializationFailed(Exception ex)
		{
			using (objLock.Write())
			{
				if (IgnoreStateChangeBecauseDisconnectedNts())
					return;

				lastError = ex;
				state = ServerConnectionState.InitializationFailed;
			}
		}

		/// <summary>
		/// Sets state
		/// </summary>
		public virtual void SetState(ServerConnectionState state)
		{
			// States that carry extra data or rules have dedicated setters, so this method accepts
			// only the remaining intermediate states.
			if (state == ServerConnectionState.Disconnected)
				throw new ArgumentException("Use SetDisconnected() instead.", nameof(state));
			else if (state == ServerConnectionState.Connected)
				throw new ArgumentException("Use SetConnected() instead.", nameof(state));
			else if (state == ServerConnectionState.InitializationFailed)
				throw new ArgumentException("Use SetInitializationFailed() instead.", nameof(state));
			else if (state == ServerConnectionState.Initialized)
				throw new ArgumentException("Use SetInitialized() instead.", nameof(state));
			
			using (objLock.Write())
			{
				if (IgnoreStateChangeBecauseDisconnectedNts())
					return;

				this.state = state;
			}
		}

		/// <summary>
		/// Pings the connected server.
		/// </summary>
		public virtual CloudAgentPingResponse PingServer(GroundClientPingInfo pingInfo)
		{
			CloudAgentPingResponse result;
			DateTime pingResponseAt;
			// The write lock is released before the remote Ping so a slow or hanging call does not
			// block readers of this object.
			using (objLock.Write())
			{
				// States ordered below Initializing are treated as not ready for pings, so the
				// ordering of ServerConnectionState values matters here.
				if (state < ServerConnectionState.Initializing || !this.IsConnectedNts())
					return null;

				// This mutates the caller's pingInfo object, so callers reusing one instance keep
				// the flag set.
				if (state == ServerConnectionState.Initialized)
					pingInfo.CheckRepositoryConnectionHealth = true;

				this.lastPingSent = DateTime.UtcNow;
			}

			// Uses the field outside the lock; a concurrent SetConnected may swap the agent
			// between the check and this call.
			result = this.cloudAgent.Ping(pingInfo);
			pingResponseAt = DateTime.UtcNow;

			using (objLock.Write())
			{
				lastPingResponseReceived = pingResponseAt;
				lastPingResponse = result;
				if (result.RemoteApplicationFound)
					this.appLastSeen = pingResponseAt;
			}

			return result;
		}

		/// <summary>
		/// Notifies that the server was last seen at the given time.
		/// </summary>
		public virtual void NotifyServerSeen(SerializableVaultServerAttachment serverAttachment, int ignoreThresholdSec = 120)
		{
			if (serverAttachment == null)
				throw new ArgumentNullException(nameof(serverAttachment));

			using (objLock.Write())
			{
				serverLastSeen = DateTime.UtcNow;
				latestServerHeartbeat = serverAttachment.LatestTimestamp;
				// The server is ignored only while disconnected and its heartbeat is older than
				// the threshold; with the default 120, a heartbeat 121 seconds old sets ignore.
				ignore = state == ServerConnectionState.Disconnected && ((DateTime.UtcNow - latestServerHeartbeat).TotalSeconds > ignoreThresholdSec);
			}
		}

		/// <summary>
		/// Indicates whether or not sending ping calls is supported.
		/// </summary>
		/// <returns></returns>
		public virtual bool CanPing()
		{
			using (objLock.Read())
				return this.IsConnectedNts() && state >= ServerConnectionState.Initializing;
		}

		/// <summary>
		/// Indicates whether or not the disconnected server is safe to forget.
		/// </summary>
		/// <param name="forgetThresholdSec">
		/// Consider safe to forget if disconnected (and can't ping) and the given number of seconds has passed.
		/// </param>
		/// <returns>True if the server is OK to remove from the connection list. False otherwise.</returns>
		public virtual bool CanForget(int forgetThresholdSec)
		{
			using (objLock.Read())
			{
				if (state != ServerConnectionState.Disconnected)
					return false;

				// Measured from when this agent last saw the server, not from the disconnect time,
				// so a disconnected server that keeps reporting is never forgotten.
				var sinceLastSeen = DateTime.UtcNow - this.serverLastSeen;
				return sinceLastSeen.TotalSeconds > forgetThresholdSec;
			}
		}

		public virtual void SetLicenseStatus(MFApplicationLicenseStatus status, string details)
		{
			using (objLock.Write())
			{
				licenseStatus = status;
				licenseDetails = details;
			}
		}

		private bool IsConnectedNts()
		{
			bool okState = this.state != ServerConnectionState.Disconnected;
			// Requires both an open connection object and a non-disconnected state; either alone
			// is not enough.
			return this.connection != null && !this.connection.IsClosed && okState;
		}
	}
}
