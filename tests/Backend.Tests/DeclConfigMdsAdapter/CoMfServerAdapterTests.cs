using System;
using System.Linq;
using System.Threading.Tasks;
using CyviRel.DeclConfig.Mds.Adapter.MfServerAdapter;
using VaultServer;
using Xunit;

namespace Backend.Tests.DeclConfigMdsAdapter
{
	/// <summary>The adapter the vault server stand-in creates, given the server's session and local gRPC port, as the server does.</summary>
	public sealed class CoMfServerAdapterTests
	{
		[Fact]
		public async Task YieldDeclMdsHandsTheServersSessionAndPortToTheClientLibraryAndDeployDeclMdsNeedsThatSessionLoggedIn()
		{
			var state = new VaultState();
			await using var server = new VaultServerHost(state);
			await server.StartAsync(0);

			var adapter = VaultServer.Applications.DeclConfig.Start(state, server.Port);
			try
			{
				var session = state.Sessions.Single();
				Assert.Equal($"127.0.0.1:{server.Port}", CyviRelGrpc.Client.Channel.Target);
				// The session key is the Base64 text of the client's session ID bytes, so
				// comparing the two ties the client to this exact session.
				Assert.Equal(session.Key, Convert.ToBase64String(CyviRelGrpc.Client.SessionId.ToByteArray()));
				Assert.True(CyviRelGrpc.Client.IsLoggedIn());

				state.Sessions.Clear();
				var ex = Assert.Throws<InvalidOperationException>(adapter.DeployDeclMds);
				Assert.Equal("The session the server yielded is not logged in.", ex.Message);
			}
			finally
			{
				// The client is reached through static members, so it is disconnected in finally
				// even when an assertion fails, leaving no connection for other tests.
				CyviRelGrpc.Client.Disconnect();
			}
		}
	}
}
