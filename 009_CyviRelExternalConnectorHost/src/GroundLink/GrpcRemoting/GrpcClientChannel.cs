/*
 * Runs the client side of the remoting channel. It opens one gRPC channel to the configured
 * server, wraps it in a single server connection and registers that connection with the base
 * class, which then carries requests and responses over it. StartListening and StopListening map
 * to Connect and Disconnect, and both run under one status lock. When the connection closes, the
 * channel clears it and tears down the gRPC channel, so traffic resumes only after another
 * Connect.
 */
using CyviRel.GroundLink.Interfaces;
using Grpc.Core;
using System;
using System.Collections.Generic;
using CyviRel.VAF.Configuration;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
	public class GrpcClientChannel : GrpcChannelBase
	{
		private readonly object statusLock = new object();
		
		public bool IsConnected => Connection != null && Connection.IsClosed == false;

		public override string ChannelName => "grpc-client";

		protected Grpc.Core.Channel GrpcChannel { get; private set; }
		protected IRPCGroundLink.IRPCGroundLinkClient Client { get; private set; }
		public GrpcRemoteServerConnection Connection { get; private set; }

		/// <summary>
		/// The finalizer shuts down through Disconnect, so a channel that was never stopped still
		/// closes its connections and its gRPC channel.
		/// </summary>
		~GrpcClientChannel()
			=> StopListening(data: null);

		public override string GetChannelUri()
		{
			return "grpc://grpc-remoting";
		}

		public override void StartListening(object data)
			=> Connect((GrpcClientChannelSettings)data);

		public override void StopListening(object data)
			=> Disconnect();

		public virtual void Connect(GrpcClientChannelSettings settings, Dictionary<string, string> headers = null)
		{
			lock (statusLock)
			{
				// Only one live connection is allowed, so Connect throws while the current one is
				// open.
				if(IsConnected)
					throw new InvalidCastException("Already connected!");

				// A dictionary passed by the caller is extended in place. If it already holds one
				// of these keys, Dictionary.Add throws before any network work starts.
				headers = headers ?? new Dictionary<string, string>();
				headers.Add("cyvirel-groundlink-split-message-support", "1");
				headers.Add("cyvirel-groundlink-local-sponsorship", "1");

				if (string.IsNullOrEmpty(settings?.SharedSecret) == false)
					headers.Add("cyvirel-groundlink-sharedkey", settings.SharedSecret);

				try
				{
					ChannelCredentials credentials = ChannelCredentials.Insecure;
					
					if (settings.Secure)
					{
						var certLoader = new TrustedRootCertificateLoader();
						credentials = new SslCredentials(certLoader.GetRootCertificatesAsPem());
					}

					GrpcChannel = new Grpc.Core.Channel(settings.NetworkAddress, settings.Endpoint.Value, credentials);

					Client = new IRPCGroundLink.IRPCGroundLinkClient(GrpcChannel);

					Connection = new GrpcRemoteServerConnection(Client, headers);
					// Waits up to quickTimeout ms (15000 by default) for the server's response
					// headers. The wait result is not checked, and whenever the headers yield no
					// Id the Id falls back to "1" below.
					Connection.ResponseHeadersAsync.Wait(quickTimeout);

					if (Connection.Headers != null)
					{
						string serverId = CustomHeaders.GetRemotingServerId(Connection.Headers);
						Connection.Id = serverId;
					}

					Connection.Id = Connection.Id ?? "1";
					RegisterConnection(Connection, null);
				}
				catch (Exception)
				{
					// Any failure tears down whatever was built and clears Connection, so
					// IsConnected is false before the exception is rethrown.
					Disconnect();
					Connection = null;
					throw;
				}
			}
		}

		public virtual void Disconnect()
		{
			lock (statusLock)
			{
				DestroyAllConnections();
				GrpcChannel?.ShutdownAsync().Wait();
				GrpcChannel = null;
				Client = null;
			}
		}

		/// <summary>
		/// The client holds at most one connection, so the id is ignored.
		/// </summary>
		public override IGrpcRemotingConnection GetConnection(string id)
		{
			return Connection;
		}

		/// <summary>
		/// Connection is cleared before Disconnect, so IsConnected reads false during teardown; the
		/// base then removes the connection and raises Disconnected.
		/// </summary>
		protected override void OnConnectionClosed(GrpcConnectionEventArgs eventArgs)
		{
			Connection = null;
			Disconnect();
			base.OnConnectionClosed(eventArgs);
		}
	}
}
