/*
 * Wraps a remote IRepositoryConnection and forwards session opening, terminology lookups and icon
 * requests to it, while the local RemoteConnectionInfo supplies the declaration and, when set, the
 * connection info. Supported-authentication lists fetched from the remote are cached per reason in
 * a concurrent dictionary. Replacing RemoteConnection clears that cache and copies the new
 * remote's CanOpenSessions. The constructor assigns through the same setter, so these rules also
 * apply at creation.
 */
namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
	using System.Collections.Concurrent;
	using System.Linq;

	using CyviRel.Extensibility.Authentication;
	using CyviRel.Extensibility.ExternalRepositories;
	using CyviRel.Extensibility.Terminologies;
	using CyviRel.GroundLink;


	/// <summary>
	/// Represents a ground link connection.
	/// </summary>
	public class GroundLinkRepositoryConnection
		: IRepositoryConnection
	{
		/// <summary>
		/// A cache for the supported authentications.
		/// </summary>
		private readonly ConcurrentDictionary<AuthenticationReason, AuthenticationInfoCollection> supportedAuthentications
			= new ConcurrentDictionary<AuthenticationReason, AuthenticationInfoCollection>();

		/// <summary>
		/// The remote connection.
		/// </summary>
		private IRepositoryConnection remoteConnection;

		/// <summary>
		/// The connection information.
		/// </summary>
		public virtual RemoteConnectionInfo Info { get; protected set; }


		/// <summary>
		/// The remote connection.
		/// </summary>
		public virtual IRepositoryConnection RemoteConnection
		{
			get
			{
				return this.remoteConnection;
			}
			set
			{
				this.remoteConnection = value;
				// A null remote means sessions cannot be opened; otherwise the remote's flag is
				// read once here and not re-read later.
				if (null == this.remoteConnection)
					this.CanOpenSessions = false;
				else
					this.CanOpenSessions = this.remoteConnection.CanOpenSessions;
				// Clears the cache so authentication lists from a previous remote are never served
				// for a new one.
				this.supportedAuthentications.Clear();
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="info">The local presentation information.</param>
		/// <param name="remoteConnection">The remote connection.</param>
		public GroundLinkRepositoryConnection(RemoteConnectionInfo info, IRepositoryConnection remoteConnection = null)
		{
			this.Info = info;
			// Goes through the property setter rather than the field, so CanOpenSessions is set
			// even when no remote is passed.
			this.RemoteConnection = remoteConnection;
		}


		/// <inheritdoc />
		public virtual bool CanOpenSessions { get; private set; }

		/// <inheritdoc />
		public virtual IRepositorySession Open(RepositorySessionInformation sessionInformation)
		{
			// Requires a non-null RemoteConnection; CanOpenSessions is false exactly when it is
			// null.
			return this.RemoteConnection.Open(sessionInformation);
		}

		/// <inheritdoc />
		public virtual ITerminology GetTerminology(AuthenticationData authenticationData)
		{
			return this.RemoteConnection.GetTerminology(authenticationData);
		}

		/// <inheritdoc />
		public virtual RepositoryConnectorDeclaration Declaration { get { return this.Info.Declaration; } }

		/// <inheritdoc />
		public virtual AuthenticationInfoCollection GetSupportedAuthentications(AuthenticationReason reason)
		{
			if (null != this.RemoteConnection)
			{
				AuthenticationInfoCollection cachedValue;
				// Two callers that both miss may each query the remote; the later write replaces
				// the earlier entry.
				if (!this.supportedAuthentications.TryGetValue(reason, out cachedValue))
				{
					cachedValue = this.RemoteConnection.GetSupportedAuthentications(reason);
					this.supportedAuthentications[reason] = cachedValue;
				}

				return cachedValue;
			}
			// The empty result without a remote is built fresh and not cached.
			return new AuthenticationInfoCollection();
		}

		/// <inheritdoc />
		public virtual ConnectionInfo GetConnectionInfo()
		{
			// Local ConnectionInfo wins; otherwise the remote's is used, and the result is null
			// when neither exists.
			return this.Info.ConnectionInfo ?? this.RemoteConnection?.GetConnectionInfo();
		}

		/// <inheritdoc />
		public virtual RepositoryIcon GetConnectionIcon()
		{
			// Return the icon from the remote.
			return this.RemoteConnection?.GetConnectionIcon();
		}
	}
}
