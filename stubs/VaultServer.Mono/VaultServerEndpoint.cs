// Stand-in for the vault server (see README): its endpoint where a process elsewhere (a GroundLink ground agent)
// opens a session of this server's vault by the session's ID, as the vault API's ConnectWithExistingVaultSession does
// over the network. The ground agent's cloud vault connection is by default the protocol sequence "grpc" at its
// channel's address: the .NET remoting call goes over the GroundLink channel that the agents' objects cross (the
// ground application's domain registers one of its own), and the vault objects come back by reference, as they cross
// application domains.
using System.Runtime.Remoting;
using CyviRelAPI;

namespace VaultServer.Mono
{
	/// <summary>This process's server application, on which the vault API stand-in's InMemoryServer.ConnectToServer opens sessions.</summary>
	public sealed class VaultServerEndpoint : CyviRelServerApplicationClass
	{
		private const string ObjectUri = "VaultServer.rem";

		public override object InitializeLifetimeService() => null;

		/// <summary>Offers this server's sessions to remoting channels that reach this process.</summary>
		public static void Start() => RemotingServices.Marshal(new VaultServerEndpoint(), ObjectUri);
	}
}
