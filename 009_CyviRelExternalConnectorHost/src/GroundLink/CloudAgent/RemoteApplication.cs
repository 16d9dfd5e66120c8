using CyviRel.GroundLink;
using CyviRel.GroundLink.DataObjects;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using System;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
	/// <summary>
	/// A remote server application registered to Ground Link.
	/// </summary>
	public class RemoteApplication
	{
		/// <summary>
		/// Holds the information about the remote application.
		/// </summary>
		public RemoteApplicationInfo Info { get; }

		/// <summary>
		/// The application instance which can be used to call methods in the application.
		/// </summary>
		public GroundApplication Instance { get; }

		/// <summary>
		/// The remoting connection.
		/// </summary>
		public IGrpcRemotingConnection Connection { get; }

		/// <summary>
		/// The remoting ID of this application.
		/// </summary>
		public string RemotingId => this.Info.RemotingId;

		/// <summary>
		/// The connection settings of this application.
		/// </summary>
		public CyviRelConnectionSettings ConnectionSettings => this.Info.ConnectionSettings;

		/// <summary>
		/// This remote application was registered, but it needs the host to be restarted before it can be
		/// initialized because M-Files Server would otherwise try to call its methods before it is initialized.
		/// This is typically only a problem for vault-scoped applications because server-scoped applications 
		/// always initialize before M-Files Server is able to call their methods.
		/// </summary>
		public bool RequiresHostReinitialization
		{
			get
			{
				// Every read and write of the status flags takes statusLock, so each answer
				// matches a complete transition made by another thread.
				lock( this.statusLock )
				{
					return status.Flags.HasFlag( RemoteAppStatusFlags.RequiresHostReinitialization );
				}
			}
		}

		/// <summary>
		/// True if the application is in a state where it needs to be initialized.
		/// </summary>
		public bool CanInitialize
		{
			get
			{
				lock( this.statusLock )
				{
					// The order matters. A pending host restart blocks everything, and a running
					// initialization blocks a second one. An app never initialized may start. An
					// initialized app may start again only when ReinitializationPending is set.
					// Example: Initialized|ReinitializationPending gives true, Initialized alone
					// gives false.
					if ( this.status.Flags.HasFlag( RemoteAppStatusFlags.RequiresHostReinitialization ) )
					{
						return false;
					}
					if ( this.status.Flags.HasFlag( RemoteAppStatusFlags.Initializing ) )
					{
						return false;
					}
					if ( !this.status.Flags.HasFlag( RemoteAppStatusFlags.Initialized ) )
					{
						return true;
					}
					if ( this.status.Flags.HasFlag( RemoteAppStatusFlags.ReinitializationPending ) )
					{
						return true;
					}
					return false;
				}
			}
		}

		/// <summary>
		/// True if the application is disconnected.
		/// </summary>
		public bool IsDisconnected
		{
			get
			{
				lock( this.statusLock )
				{
					return status.Flags.HasFlag( RemoteAppStatusFlags.Disconnected );
				}
			}
		}

		/// <summary>
		/// True if the application has been in a disconnected state for a long time
		/// and the host should attempt to reestablish its connection (or notify the app
		/// to reconnect if it's able to do so).
		/// </summary>
		public bool IsZombie
		{
			get
			{
				lock( this.statusLock )
				{
					return status.Flags.HasFlag( RemoteAppStatusFlags.Zombie );
				}
			}
		}
		
		/// <summary>
		/// The only mutable state of the app. It is changed only under statusLock and handed out
		/// only as a clone.
		/// </summary>
		private readonly RemoteAppStatus status = new RemoteAppStatus();
		private readonly object statusLock = new object();

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="appInfo">The application info.</param>
		/// <param name="app">The application object.</param>
		/// <param name="connection">Remoting connection.</param>
		/// <param name="requiresHostReinitialization">If true, the app won't initialize until the host is restarted.</param>
		/// <param name="capabilities">Capabilities (if they're already available).</param>
		public RemoteApplication( RemoteApplicationInfo appInfo, GroundApplication app, IGrpcRemotingConnection connection, bool requiresHostReinitialization = false, GroundApplicationCapabilities capabilities = null )
		{
			if ( appInfo == null )
			{
				throw new ArgumentNullException( nameof( appInfo ) );
			}
			if ( app == null )
			{
				throw new ArgumentNullException( nameof( app ) );
			}
			if ( connection == null ) 
			{
				throw new ArgumentNullException( nameof( connection ) );
			}

			this.Info = appInfo;
			this.Instance = app;
			this.Connection = connection;
			// The status keeps its own reference to the info, so clones from GetStatus carry it
			// too.
			this.status.Info = appInfo;
			if( requiresHostReinitialization )
			{
				this.status.Flags |= RemoteAppStatusFlags.RequiresHostReinitialization;
			}
			this.capabilities = capabilities;
		}

		/// <summary>
		/// Get an immutable copy of the status.
		/// </summary>
		/// <returns>Status.</returns>
		public RemoteAppStatus GetStatus()
		{
			lock( this.statusLock )
			{
				return this.status.Clone();
			}
		}

		/// <summary>
		/// Notifies that the host is reinitializing, which lifts the requirement
		/// for a host reinitialization before the application can be initialized.
		/// </summary>
		public void NotifyHostReinitializing()
		{
			lock( this.statusLock )
			{
				// Clear the host reinitialization requirement (so that we can try again).
				status.Flags &= ~RemoteAppStatusFlags.RequiresHostReinitialization;

				// Only an already initialized app needs the pending flag. One that never
				// initialized passes CanInitialize as soon as the restart requirement is cleared.
				if ( status.Flags.HasFlag( RemoteAppStatusFlags.Initialized ) )
				{
					status.Flags |= RemoteAppStatusFlags.ReinitializationPending;
				}
			}
		}

		/// <summary>
		/// Try to mark this application as initializing.
		/// </summary>
		/// <returns>True if this app is in a state where it can be initialized.</returns>
		/// <remarks>
		/// Call SetInitializationCompleted() to indicate the initialization is
		/// complete or SetInitializationFailed to indicate that it failed.  
		/// </remarks>
		public bool TryStartInitialization()
		{
			lock( this.statusLock )
			{
				// CanInitialize takes statusLock again. Monitor locks are reentrant on the same
				// thread, and checking and setting under one lock keeps two callers from both
				// starting.
				if ( !CanInitialize )
				{
					return false;
				}
				
				status.Flags |= RemoteAppStatusFlags.Initializing;
				status.LastInitializationAttempt = DateTime.UtcNow;
			}

			return true;
		}

		/// <summary>
		/// Sets the initialization as failed.
		/// </summary>
		/// <param name="ex">The exception.</param>
		/// <returns>True if the failure is new.</returns>
		public bool SetInitializationFailed( Exception ex )
		{
			if ( ex == null )
			{
				throw new ArgumentNullException( nameof( ex ) );
			}
			bool isNewFailure = true;
			lock( this.statusLock )
			{
				// Valid only between a successful TryStartInitialization and its matching
				// completion or failure call.
				if ( !status.Flags.HasFlag( RemoteAppStatusFlags.Initializing ) )
				{
					throw new InvalidOperationException( "The remote app was not initializing." );
				}

				// With Initialized cleared, CanInitialize returns true again, so a failed app can
				// be retried at once.
				status.Flags = status.Flags & ~RemoteAppStatusFlags.Initializing;
				status.Flags &= ~RemoteAppStatusFlags.Initialized;
				status.Flags &= ~RemoteAppStatusFlags.ReinitializationPending;
				status.Flags |= RemoteAppStatusFlags.Failed;
				// A failure counts as new only if its message differs from the last one recorded.
				// Because SetInitializationCompleted clears the message, the first failure after a
				// success is always new.
				if( status.LastErrorMessage == ex.Message )
				{
					isNewFailure = false;
				}
				status.LastErrorMessage = ex.Message;
				status.LastErrorStackTrace = ex.StackTrace;
			}

			return isNewFailure;
		}

		/// <summary>
		/// Sets the initialization as complete.
		/// </summary>
		public void SetInitializationCompleted()
		{
			lock( this.statusLock )
			{
				if( ! status.Flags.HasFlag( RemoteAppStatusFlags.Initializing ) )
				{
					throw new InvalidOperationException( "The remote app was not initializing." );
				}

				// Failed and the last error are cleared together, so a later failure with the same
				// message is reported as new.
				status.Flags = status.Flags & ~RemoteAppStatusFlags.Initializing;
				status.Flags &= ~RemoteAppStatusFlags.ReinitializationPending;
				status.Flags &= ~RemoteAppStatusFlags.Failed;
				status.Flags |= RemoteAppStatusFlags.Initialized;

				status.LastInitialized = DateTime.UtcNow;
				status.LastErrorMessage = null;
				status.LastErrorStackTrace = null;
			}
		}

		/// <summary>
		/// Mark the application as disconnected.
		/// </summary>
		public void SetDisconnected()
		{
			lock( this.statusLock )
			{
				// Disconnected and Zombie never hold together. Cached capabilities are dropped
				// along with the connection.
				status.Flags &= ~RemoteAppStatusFlags.Zombie;
				status.Flags |= RemoteAppStatusFlags.Disconnected;
				capabilities = null;
			}
		}

		/// <summary>
		/// Try to mark the application as a semi-dead thing that's able to connect but not stay connected.
		/// </summary>
		public bool TrySetZombie()
		{
			lock( this.statusLock )
			{
				// A disconnected app is left as it is and never becomes a zombie.
				if( this.status.Flags.HasFlag( RemoteAppStatusFlags.Disconnected ) )
				{
					return false; // Can't be both disconnected and a zombie.
				}
				status.Flags |= RemoteAppStatusFlags.Zombie;
				return true;
			}
		}

		/// <summary>
		/// Mark a failed application as pending reinitialization.
		/// </summary>
		public bool TrySetFailedToReinitialize()
		{
			lock( this.statusLock )
			{
				// Only an app in the Failed state can be marked for reinitialization.
				if( !this.status.Flags.HasFlag( RemoteAppStatusFlags.Failed ) )
				{
					return false;
				}
				status.Flags |= RemoteAppStatusFlags.ReinitializationPending;
				return true;
			}
		}
		
		/// <summary>
		/// Volatile because GetCapabilities writes this field outside statusLock.
		/// </summary>
		private volatile GroundApplicationCapabilities capabilities;

		/// <summary>
		/// Get the capabilities.
		/// </summary>
		/// <returns>Capabilities or an empty (all null) object.</returns>
		public GroundApplicationCapabilities GetCapabilities()
		{
			lock( this.statusLock )
			{
				// While disconnected, an empty object is returned, never the cached value.
				if ( this.status.Flags.HasFlag( RemoteAppStatusFlags.Disconnected ) )
				{
					return new GroundApplicationCapabilities(); // None.
				}

				if( this.capabilities != null )
				{
					return this.capabilities;
				}
			}

			// The remote call runs outside the lock so a slow app never holds statusLock.
			// Concurrent callers may each fetch, and the last write wins.
			try
			{
				this.capabilities = this.Instance.GetCapabilities();
				return this.capabilities;
			}
			catch( Exception )
			{
				// Consume, but return nothing.
				return new GroundApplicationCapabilities();
			}
		}
	}

	/// <summary>
	/// An immutable unique identifier for a remote server application, 
	/// intended to identify the app as part of Ground Link (rather than using M-Files ID).
	/// </summary>
	public class RemoteAppIdentifier : IEquatable<RemoteAppIdentifier>
	{
		/// <summary>
		/// Identity is the pair of vault GUID and application GUID. The same application in two
		/// vaults gives two different identifiers.
		/// </summary>
		private Guid VaultGuid { get; }
		private Guid ApplicationGuid { get; }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="appInfo"></param>
		public RemoteAppIdentifier( RemoteApplicationInfo appInfo )
			: this( appInfo.VaultGuid, appInfo.ApplicationGuid )
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="vaultGuid"></param>
		/// <param name="appGuid"></param>
		public RemoteAppIdentifier( Guid vaultGuid, Guid appGuid )
		{
			this.VaultGuid = vaultGuid;
			this.ApplicationGuid = appGuid;
		}

		/// <inheritdoc />
		public bool Equals( RemoteAppIdentifier other )
		{
			// No == operator is defined on this type, so this compares references and cannot
			// recurse into Equals.
			if ( other == null )
			{
				return false;
			}
			else
			{ 
				return this.VaultGuid == other.VaultGuid
					&& this.ApplicationGuid == other.ApplicationGuid;
			}
		}

		/// <inheritdoc />
		public override bool Equals( object obj )
		{
			var id = obj as RemoteAppIdentifier;
			return id != null && this.Equals( id );
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			// Built from the same two GUIDs that Equals compares, so equal identifiers always hash
			// alike.
			return $"{this.VaultGuid}{this.ApplicationGuid}".GetHashCode();
		}
	}
}
