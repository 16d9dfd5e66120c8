// Stand-in for the vault server (see README): a plain program in place of the server that can't be had.
using System;

namespace VaultServer
{
	internal static class Program
	{
		private static int Main(string[] args) => Applications.ApplicationConsole.Run(args, Console.In, Console.Out);
	}
}
