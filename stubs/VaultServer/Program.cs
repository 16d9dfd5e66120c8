// Stand-in for the vault server, which can't be had here (see README): a plain program that answers
// the client library's gRPC calls on 127.0.0.1 from an in-memory state and, given --app=, hosts a vault
// application on the first vault (or a vault of its own), driven from its command line.
//   dotnet run --project stubs/VaultServer -- --port=7769 --vault={GUID},vault.example --user=alice:secret
using System;
using System.Linq;
using System.Threading.Tasks;

namespace VaultServer
{
	public static class Program
	{
		public static async Task<int> Main(string[] args)
		{
			var state = VaultState.FromArguments(args, out int port);
			await using var host = new VaultServerHost(state);
			await host.StartAsync(port);
			Console.WriteLine($"Vault server stand-in listening on 127.0.0.1:{host.Port}");
			Applications.DeclConfig.Start(state, host.Port);
			if (args.Any(a => a.StartsWith("--app=")))
				return Applications.ApplicationConsole.Run(args, state.Vaults.FirstOrDefault()?.Store ?? new CyviRelAPI.VaultStore(), Console.In, Console.Out);
			await host.WaitForShutdownAsync();
			return 0;
		}
	}
}
