// Stand-in for the vault server, which can't be had here (see README): its vault list and version services.
using System.Linq;
using System.Threading.Tasks;
using CyviRel;
using Grpc.Core;
using VersionInfo = CyviRel.Common.Definitions.VersionInfo;

namespace VaultServer.Services
{
	/// <summary>IRPCVaults: the vaults a logged-in session may open, with the DNS names each answers to.</summary>
	public sealed class VaultsService : IRPCVaults.IRPCVaultsBase
	{
		private readonly VaultState state;

		public VaultsService(VaultState state)
		{
			this.state = state;
		}

		public override Task<GetVaultsResponse> GetVaults(GetVaultsRequest request, ServerCallContext context)
		{
			SessionCheck.Require(state, context);
			var response = new GetVaultsResponse();
			response.Vaults.AddRange(state.Vaults.Select(v => new VaultBasic { Guid = v.Guid.ToString("B").ToUpperInvariant(), DnsNames = new StringArray { Value = { v.DnsNames } } }));
			return Task.FromResult(response);
		}
	}

	/// <summary>IRPCQueryVersion: the server's version, the product version packed as major, minor, build and patch in 16 bits each.</summary>
	public sealed class QueryVersionService : IRPCQueryVersion.IRPCQueryVersionBase
	{
		public override Task<QueryVersionResponse> QueryVersion(QueryVersionRequest request, ServerCallContext context)
		{
			ulong version = (ulong)VersionInfo.M_MAJOR_VERSION << 48 | (ulong)VersionInfo.M_MINOR_VERSION << 32
				| (ulong)VersionInfo.M_BUILD_NUMBER << 16 | (ulong)VersionInfo.M_PATCH_NUMBER;
			return Task.FromResult(new QueryVersionResponse { ServerVersion = version });
		}
	}
}
