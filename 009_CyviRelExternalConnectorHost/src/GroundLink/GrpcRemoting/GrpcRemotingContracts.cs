using Grpc.Core;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
	/// <summary>
	/// One GroundLink connection: a gRPC stream opened by the client (<see cref="GrpcRemoteServerConnection"/>), accepted
	/// by the server (<see cref="GrpcOpenClientConnection"/>) or relayed by the vault server (<see cref="MFServerRemotingConnection"/>).
	/// </summary>
	public interface IGrpcRemotingConnection
	{
		/// <summary>The remoting server ID of the other side.</summary>
		string Id { get; set; }

		bool IsClosed { get; }

		/// <summary>When the last message came from the other side.</summary>
		DateTime LastMessageReceived { get; }

		/// <summary>The largest message the other side takes, or -1.</summary>
		int MaxMessageSize { get; }

		/// <summary>The headers the other side sent when the connection opened.</summary>
		IReadOnlyDictionary<string, string> Headers { get; }

		event EventHandler<RemoteMessageReceivedEventArgs> MessageReceived;

		event EventHandler<GrpcConnectionEventArgs> Closed;

		void SendMessage(GroundLinkMessage message);

		/// <summary>Closes the connection; the exception, if any, tells why.</summary>
		void Close(Exception ex = null);
	}

	/// <summary>
	/// A service that accepts GroundLink connections.
	/// </summary>
	public interface IGrpcRemotingService
	{
		event EventHandler<GrpcClientConnectedEventArgs> ClientConnected;

		event EventHandler<GrpcAuthenticationEventArgs> Authenticate;

		void Start(GrpcRemotingServiceSettings settings);

		void Stop();
	}

	/// <summary>
	/// A gRPC channel on which GroundLink connections are opened.
	/// </summary>
	public interface IGrpcGroundLinkChannel
	{
		ChannelState State { get; }

		Task ShutdownAsync();

		IGrpcRemotingConnection OpenConnection(Dictionary<string, string> headers, int timeout = 15000);
	}

	/// <summary>
	/// Gives the vault server's end of GroundLink.
	/// </summary>
	public interface IMFServerRemotingServiceProvider
	{
		MFServerRemotingService GetRemotingService();
	}

	public enum RemotingMessageType
	{
		Undefined = 0,
		Request = 1,
		Response = 2
	}

	/// <summary>
	/// The timeout class of the remote calls a thread makes (see <see cref="RemoteCallControl"/>).
	/// </summary>
	public enum RemoteCallTimeout
	{
		Default = 0,
		Quick,
		Extended,
		None,
		Immediate
	}
}
