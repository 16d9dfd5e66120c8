/*
 * Logs in, checks the session and logs out through the client library against a vault server host
 * started on a free local port. xUnit creates a new instance for each test, so InitializeAsync
 * gives every test its own server, vault and client, and DisposeAsync tears them down. The
 * server's state holds a single vault and a single user with a password.
 */
using System;
using System.Threading.Tasks;
using CyviRel;
using CyviRel.ClientLib;
using VaultServer;
using Xunit;

namespace Backend.Tests.ClientLib
{
	/// <summary>The client library's login, session check and logout against the vault server stand-in on 127.0.0.1.</summary>
	public sealed class CyviRelClientTests : IAsyncLifetime
	{
		private readonly Guid vault = Guid.NewGuid();
		private VaultServerHost server;
		private CyviRelClient client;

		public async Task InitializeAsync()
		{
			var state = new VaultState();
			state.Vaults.Add(new Vault(vault));
			state.Users["alice"] = "secret";
			server = new VaultServerHost(state);
			// Port 0 lets the operating system choose a free port, and server.Port reports the one
			// it chose.
			await server.StartAsync(0);
			client = new CyviRelClient($"127.0.0.1:{server.Port}");
		}

		public async Task DisposeAsync()
		{
			// The client is disconnected before the server is disposed.
			client.Disconnect();
			await server.DisposeAsync();
		}

		[Fact]
		public async Task LogInOpensASessionThatLogOutEnds()
		{
			Assert.False(client.IsLoggedIn());

			var response = await client.LogIn(CredentialsType.Cyvirel, "alice", "secret", vault);

			Assert.Equal("alice", response.SessionData.AccountName);
			Assert.True(client.IsLoggedIn());
			client.LogOut();
			Assert.False(client.IsLoggedIn());
		}

		[Fact]
		public async Task AFailedLogInCarriesTheServersErrorStackAndKeepsNoSession()
		{
			var ex = await Assert.ThrowsAsync<CyviRelException>(() => client.LogIn(CredentialsType.Cyvirel, "alice", "wrong", vault));

			Assert.Equal("Login failed: unknown user name or wrong password.", ex.Message);
			var stack = Assert.IsType<CyviRelGrpcException>(ex.InnerException);
			// The inner exception's StackTrace carries the server's error stack as text: the
			// source file, a line number, the message and the error code.
			Assert.Matches(@"^LoginService\.cs, \d+: Login failed: unknown user name or wrong password\. \(0x80004005\)$", stack.StackTrace);
			Assert.False(client.IsLoggedIn());
		}

		[Fact]
		public async Task AnAttachedSessionIdThatTheServerDoesNotKnowIsNotLoggedIn()
		{
			var response = await client.LogIn(CredentialsType.Cyvirel, "alice", "secret", vault);
			var other = new CyviRelClient($"127.0.0.1:{server.Port}");
			try
			{
				// Attaching the first client's binary session id makes a second client share that
				// session.
				other.AttachBinarySessionId(response.SessionData.SessionId.ToByteArray());
				Assert.True(other.IsLoggedIn());
				// An id the server never issued leaves the second client reported as not logged
				// in.
				other.AttachBinarySessionId(new byte[48]);
				Assert.False(other.IsLoggedIn());
			}
			finally
			{
				other.Disconnect();
			}
		}
	}
}
