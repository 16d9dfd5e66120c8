using Grpc.Core;
using System;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
	/// <summary>
	/// Listens for connections.
	/// </summary>
	public class GrpcRemotingServiceImpl : IRPCGroundLink.IRPCGroundLinkBase, IGrpcRemotingService
	{
		/// <inheritdoc />
		public Server GrpcServer { get; private set; }

		/// <inheritdoc />
		public override async Task OpenGroundLinkChannel
			( IAsyncStreamReader<GroundLinkMessage> requestStream, IServerStreamWriter<GroundLinkMessage> responseStream, ServerCallContext context )
		{
			// A handler rejects the client by throwing. The exception ends the call before any
			// connection is created. With no handler, every client is accepted.
			this.Authenticate?.Invoke( this, new GrpcAuthenticationEventArgs( context ) );

			GrpcOpenClientConnection connection = new GrpcOpenClientConnection( requestStream, responseStream, context );

			var callback = new GrpcClientConnectedEventArgs( connection, null );
			this.ClientConnected?.Invoke( this, callback );
			// gRPC response headers can be written only once, before the first response message,
			// so they are sent before any reading begins.
			if ( callback.ResponseHeaders != null && callback.ResponseHeaders.Count > 0 )
			{
				// Write custom response headers before we start listening for messages.
				await context.WriteResponseHeadersAsync( callback.ResponseHeaders.ToEncodedHeaderMetadata() );
			}

			// Wait for the connection to be closed.
			await connection.ClosedAsync();
		}

		/// <inheritdoc />
		public virtual event EventHandler<GrpcClientConnectedEventArgs> ClientConnected;

		/// <summary>
		/// Raised to authenticate a connecting client.
		/// </summary>
		public virtual event EventHandler<GrpcAuthenticationEventArgs> Authenticate;

		/// <summary>
		/// Start listening for connections.
		/// </summary>
		/// <param name="settings"></param>
		public virtual void Start( GrpcRemotingServiceSettings settings )
		{
			if ( this.GrpcServer != null )
			{
				throw new Exception( "Already started." );
			}

			var serverSettings = settings.VaultServer;
			var server = new Server
			{
				Services = { IRPCGroundLink.BindService( this ) },
				Ports = { new ServerPort( serverSettings.Host, serverSettings.Endpoint, ServerCredentials.Insecure ) }
			};

			server.Start();

			this.GrpcServer = server;
		}

		/// <inheritdoc />
		public virtual void Stop()
		{
			var server = GrpcServer;
			GrpcServer = null;
			// KillAsync cancels calls in progress instead of waiting for them to finish.
			server.KillAsync().Wait();
		}
	}
}
