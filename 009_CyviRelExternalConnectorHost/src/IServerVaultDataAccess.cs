using System;

namespace CyviRel.ExternalConnectorHost
{
	/// <summary>
	/// The vault server's side of the host: what the host asks of the server that loaded it. The server implements it
	/// and hands it to <see cref="ApplicationHosting.ApplicationHost.Start"/>.
	/// </summary>
	public interface IServerVaultDataAccess
	{
		/// <summary>Reports an exception of the named source to the server's error log.</summary>
		void ReportException(string source, Exception exception, bool suppressRepeating);

		/// <summary>Makes the server accept GroundLink connections on its own gRPC endpoint.</summary>
		void ActivateGroundLinkListener();

		void DeactivateGroundLinkListener();

		/// <summary>Sends a serialized <see cref="GroundLink.GrpcRemoting.GroundLinkMessage"/> on a connection the server holds.</summary>
		void SendGroundLinkMessage(uint connectionId, byte[] message);

		void CloseGroundLinkConnection(uint connectionId);
	}
}
