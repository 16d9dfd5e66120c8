using System;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
	/// <summary>
	/// An event args for the <see cref="IGrpcRemotingConnection.MessageReceived"/> event.
	/// </summary>
	[Serializable]
	public class RemoteMessageReceivedEventArgs : System.EventArgs
	{
		/// <summary>
		/// The message.
		/// </summary>
		public GroundLinkMessage Message { get; private set; }

		/// <summary>
		/// Constructor.
		/// </summary>
		public RemoteMessageReceivedEventArgs( GroundLinkMessage message )
		{
			// Serializable, so the args cross remoting by value, while the connections cross by
			// reference.
			this.Message = message;
		}
	}
}
