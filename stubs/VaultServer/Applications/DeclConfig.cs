// Stand-in for the vault server (see README): its part for the declarative-configuration adapter (020). As the
// server does, it creates the COM class CoMfServerAdapter by its CLSID, yields it a session of the server's own and
// the port of its local gRPC endpoint, and has it deploy.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using CyviRel.Common.Definitions;
using CyviRel.DeclConfig.Mds.Adapter;

namespace VaultServer.Applications
{
	public static class DeclConfig
	{
		public static IMfServerAdapter Start(VaultState state, int port)
		{
			var sessionId = RandomNumberGenerator.GetBytes(48);
			state.Sessions[Convert.ToBase64String(sessionId)] = new Session { AccountName = "(server)" };
			var adapter = (IMfServerAdapter)Activator.CreateInstance(ComClass(ComGuids.CLSID_STRING_DeclConfig_Mds_Adapter_CoMfServerAdapter));
			adapter.YieldDeclMds(sessionId, port.ToString());
			adapter.DeployDeclMds();
			return adapter;
		}

		/// <summary>The class registered under a CLSID: here, the one of the adapter's assembly that carries it.</summary>
		private static Type ComClass(string clsid)
		{
			return typeof(IMfServerAdapter).Assembly.GetTypes().Single(t =>
				t.GetCustomAttributes(typeof(GuidAttribute), false).Cast<GuidAttribute>().Any(g => Guid.Parse(g.Value) == Guid.Parse(clsid)));
		}
	}
}
