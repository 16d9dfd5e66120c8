using System;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
	/// <summary>
	/// Arguments for <see cref="ServerConnectionInfo.ConnectionStateKnown"/> and <see cref="ServerConnectionInfo.ConnectionStateChanged"/>.
	/// </summary>
	public class CloudServerConnectionEventArgs : GrpcConnectionEventArgs
	{
		/// <summary>
		/// The server that this applies to.
		/// </summary>
		public ServerConnectionInfo Server { get; private set; }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="server">The server connection.</param>
		/// <param name="exception">The exception (if any).</param>
		public CloudServerConnectionEventArgs(ServerConnectionInfo server, Exception exception = null)
			: base(server.Connection, exception)
		{
			// The base event arguments receive the server's connection, so server must not be
			// null.
			this.Server = server;
		}
	}
}
