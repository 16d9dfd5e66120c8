// Stand-in for the vault server, which can't be had here (see README): its connection test.
using System.Threading.Tasks;
using CyviRel;
using Grpc.Core;

namespace VaultServer.Services
{
	/// <summary>IRPCTest: the connection test by which the client library asks whether its session lives.</summary>
	public sealed class TestService : IRPCTest.IRPCTestBase
	{
		private readonly VaultState state;

		public TestService(VaultState state)
		{
			this.state = state;
		}

		public override Task<TestConnectionToVaultResponse> TestConnectionToVault(TestConnectionToVaultRequest request, ServerCallContext context)
		{
			SessionCheck.Require(state, context);
			return Task.FromResult(new TestConnectionToVaultResponse());
		}
	}
}
