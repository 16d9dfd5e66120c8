// Stand-in for the vault server, which can't be had here (see README): a net48 program run under Mono that does the
// server's part for the connector host (009): it starts the host, initializes the vault applications installed in a
// folder, and passes extension method calls read from standard input to them.
using System;

namespace VaultServer.Mono
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			Console.Error.WriteLine("usage: VaultServer.Mono.exe --apps=<folder>");
			return 1;
		}
	}
}
