using CyviRel.VAF.Configuration;
using System;
using System.Linq;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
	/// <summary>
	/// GRPC Remoting channel which listens for connections.
	/// </summary>
	public class GrpcServerChannel : GrpcChannelBase
	{
		/// <inheritdoc />
		public override string ChannelName => "grpc-server";

		/// <summary>
		/// The M-Files server's Ground Link object.
		/// </summary>
		public MFServerRemotingService MFServerRemotingService { get; private set; }

		/// <summary>
		/// The separate GRPC server used for the vault side, if desired.
		/// </summary>
		public GrpcRemotingServiceImpl VaultRemotingService { get; private set; }

		/// <summary>
		/// The active remoting service. Either <see cref="MFServerRemotingService"/> or <see cref="VaultRemotingService"/>.
		/// </summary>
		public IGrpcRemotingService ActiveService { get; private set; }

		/// <summary>
		/// Is the Ground Link connector currently listening.
		/// </summary>
		public bool IsListening => this.ActiveService != null;

		private readonly object serviceLock = new object();
		/// <summary>
		/// Read by OnAuthenticateClient without the lock. While not listening it is null, and every
		/// client is rejected.
		/// </summary>
		private GrpcRemotingServiceSettings settings;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="mfServerService"></param>
		/// <param name="vaultService"></param>
		public GrpcServerChannel( MFServerRemotingService mfServerService, GrpcRemotingServiceImpl vaultService = null )
		{
			if ( mfServerService == null )
			{
				throw new ArgumentNullException( nameof( mfServerService ) );
			}

			this.MFServerRemotingService = mfServerService;
			// A default instance is created, so VaultRemotingService is never null.
			this.VaultRemotingService = vaultService ?? new GrpcRemotingServiceImpl();
		}

		/// <inheritdoc />
		public override void StartListening( object data )
		{
			this.StartListening( (GrpcRemotingServiceSettings)data );
		}

		/// <summary>
		/// Start listening on this channel.
		/// </summary>
		/// <param name="settings"></param>
		public virtual void StartListening( GrpcRemotingServiceSettings settings )
		{
			if ( settings == null )
			{
				throw new ArgumentNullException( nameof( settings ) );
			}
			
			lock( this.serviceLock )
			{
				if ( this.ActiveService != null )
				{
					throw new InvalidOperationException( "Already listening." );
				}

				try
				{
					ActiveService = !settings.UseDedicatedVaultServer ? this.MFServerRemotingService : (IGrpcRemotingService)this.VaultRemotingService;
					ActiveService.Authenticate += this.OnAuthenticateClient;
					ActiveService.ClientConnected += this.OnClientConnected;
					// Set before Start, so the first connecting client is authenticated against
					// these settings.
					this.settings = settings;
					ActiveService.Start( settings );
				}
				catch ( Exception )
				{
					// Handlers and state are rolled back, so a later StartListening call can try
					// again.
					if ( ActiveService != null )
					{
						ActiveService.Authenticate -= this.OnAuthenticateClient;
						ActiveService.ClientConnected -= this.OnClientConnected;
					}
					this.ActiveService = null;
					this.settings = null;
					throw;
				}
			}
		}

		/// <inheritdoc />
		public override void StopListening( object data )
		{
			// Stop listening first, so we can change everything later without worrying about concurrency.
			lock( this.serviceLock )
			{
				if ( this.ActiveService == null )
				{
					return;
				}
				var service = this.ActiveService;
				// Cleared first so IsListening reports false during teardown. Existing connections
				// are destroyed before the server stops.
				this.ActiveService = null;
				this.settings = null;
				service.Authenticate -= this.OnAuthenticateClient;
				service.ClientConnected -= this.OnClientConnected;
				this.DestroyAllConnections();
				service.Stop();
			}
		}

		private void OnClientConnected( object sender, GrpcClientConnectedEventArgs e )
		{
			this.RegisterConnection( e.Connection, e );
		}

		private void OnAuthenticateClient( object sender, GrpcAuthenticationEventArgs e )
		{
			// The request header must match one configured secret exactly. A missing header or no
			// configured secrets means access is denied.
			var sharedKey = this.settings?.SharedSecrets;
			if ( sharedKey != null )
			{
				if ( e.Headers.TryGetValue( "cyvirel-groundlink-sharedkey", out var requestSharedKey ) )
				{
					if ( sharedKey.Contains( requestSharedKey ) )
					{
						return;
					}
				}
			}
			// Thrown out of the Authenticate event. It passes through OpenGroundLinkChannel and
			// ends the call with PermissionDenied.
			throw new Grpc.Core.RpcException( new Grpc.Core.Status( Grpc.Core.StatusCode.PermissionDenied, ErrorStrings.GroundLink_AccessDenied ) );
		}
	}
}
