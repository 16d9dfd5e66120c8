// Stand-in for the vault server (see README): its endpoint where a process elsewhere (a GroundLink ground agent)
// opens a session of this server's vault by the session's ID, as the vault API's ConnectWithExistingVaultSession does
// over the network. The ground agent's cloud vault connection is by default the protocol sequence "grpc" at its
// channel's address: the .NET remoting call goes over the GroundLink channel that the agents' objects cross, and the
// vault objects come back by reference, as they cross application domains.
using System;
using System.Runtime.Remoting;
using CyviRelAPI;

namespace VaultServer.Mono
{
	public sealed class VaultServerEndpoint : MarshalByRefObject
	{
		private const string ObjectUri = "VaultServer.rem";

		/// <summary>The session of this process's server, a vault object that stays here.</summary>
		public Vault ConnectWithExistingVaultSession(byte[] sessionID) =>
			new CyviRelServerApplicationClass().ConnectWithExistingVaultSession(sessionID, null, null, null, false);

		public override object InitializeLifetimeService() => null;

		/// <summary>
		/// Offers this server's sessions to remoting channels that reach this process, and opens other servers' sessions
		/// at the protocol sequence, address and endpoint that the caller names (none named: this process's only).
		/// </summary>
		public static void Start()
		{
			RemotingServices.Marshal(new VaultServerEndpoint(), ObjectUri);
			InMemoryServer.ConnectToServer = (sessionID, protocolSequence, networkAddress, endpoint) => networkAddress == null ? null :
				((VaultServerEndpoint)Activator.GetObject(typeof(VaultServerEndpoint), $"{protocolSequence}://{networkAddress}:{endpoint}/{ObjectUri}"))
					.ConnectWithExistingVaultSession(sessionID);
		}
	}
}
