/*
 * Reports a connection event with the connection and, optionally, the exception that ended it.
 */
using System;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
	[Serializable]
	public class GrpcConnectionEventArgs : EventArgs
	{
		public IGrpcRemotingConnection Connection { get; private set; }
		public Exception Exception { get; private set; }

		public GrpcConnectionEventArgs(IGrpcRemotingConnection connection, Exception exception = null)
		{
			Connection = connection;
			Exception = exception;
		}

		/// <summary>
		/// Clears Exception before serializing, so the args cross without it; the local object
		/// loses it too.
		/// </summary>
		[System.Runtime.Serialization.OnSerializing]
		internal void OnSerializing(System.Runtime.Serialization.StreamingContext context)
		{
			this.Exception = null;
		}
	}
}
