// Stand-in for the vault server (see README): the server's side of the connector host, IServerVaultDataAccess,
// for the members the host calls on its start, its applications' calls and GroundLink; the others are not served.
using CyviRel.ExternalConnectorHost;
using CyviRelAPI;
using System;
using System.Collections.Generic;

namespace VaultServer.Mono
{
	public class ServerVaultDataAccess : MarshalByRefObject, IServerVaultDataAccess
	{
		public ServerVaultDataAccess(VaultStore store)
		{
			this.Store = store;
		}

		public VaultStore Store { get; }

		/// <summary>What the host reported, in order: source and exception.</summary>
		public List<Tuple<string, Exception>> ReportedExceptions { get; } = new List<Tuple<string, Exception>>();

		/// <summary>The host lives as long as the server: its calls into this object never expire.</summary>
		public override object InitializeLifetimeService() => null;

		public void ReportException(string source, Exception exception, bool suppressRepeating)
		{
			lock (ReportedExceptions)
				ReportedExceptions.Add(Tuple.Create(source, exception));
			Console.Error.WriteLine($"{source}: {exception}");
		}

		// The server's own GroundLink listener: the stand-in serves GroundLink only on a dedicated endpoint.
		public void ActivateGroundLinkListener() => throw new NotSupportedException("The vault server stand-in has no GroundLink listener of its own.");
		public void DeactivateGroundLinkListener() => throw new NotSupportedException("The vault server stand-in has no GroundLink listener of its own.");
		public void SendGroundLinkMessage(uint connectionId, byte[] message) => throw new NotSupportedException("The vault server stand-in has no GroundLink listener of its own.");
		public void CloseGroundLinkConnection(uint connectionId) => throw new NotSupportedException("The vault server stand-in has no GroundLink listener of its own.");
	}
}
