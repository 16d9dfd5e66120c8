// Stand-in for the vault server (see README), its net48 entry: the vault server can't be had, so this program does
// its part for the connector host (009): it starts the host on an in-memory vault with the applications installed
// in a folder and passes the extension method calls typed on standard input to them.
using System;
using System.IO;
using System.Linq;

namespace VaultServer.Mono
{
	public static class Program
	{
		/// <summary>
		/// --apps=folder (an application a sub-folder), --data=folder (temporary files and logs), the GroundLink options
		/// of <see cref="GroundLinkSetup.Apply"/>. Commands on standard input: "call application-guid extension-guid
		/// instance method [input]" ("-" for no instance; "usercall" the same in a session of a vault user without
		/// rights), "sync file destination" (the file metadata writer, 011, for a new document), "dashboard
		/// application-guid" (a GroundLink agent's),
		/// "relayed-eot object-type" (the cloud agent's relayed external object type services), "quit".
		/// </summary>
		public static int Main(string[] args)
		{
			string Arg(string name) => args.FirstOrDefault(a => a.StartsWith("--" + name + "="))?.Substring(name.Length + 3);
			var apps = Arg("apps");
			if (apps == null)
			{
				Console.Error.WriteLine("Usage: VaultServer.Mono.exe --apps=<folder> [--data=<folder>] [--setting=<namespace>:<name>=<value>]...");
				return 2;
			}
			var server = new ApplicationServer(apps, Arg("data") ?? Path.Combine(Path.GetTempPath(), "VaultServer.Mono"));
			var externalObjectType = ExternalObjectTypeServer.FromArguments(server, args);
			// --setting=namespace:name=value (repeatable): a value of the server's settings (the system administrator's named values).
			foreach (var setting in args.Where(a => a.StartsWith("--setting=")).Select(a => a.Substring(10)))
			{
				var values = new CyviRelAPI.NamedValues();
				values[setting.Substring(setting.IndexOf(':') + 1, setting.IndexOf('=') - setting.IndexOf(':') - 1)] = setting.Substring(setting.IndexOf('=') + 1);
				server.Vault.NamedValueStorageOperations.SetNamedValues(CyviRelAPI.MFNamedValueType.MFSystemAdminConfiguration, setting.Substring(0, setting.IndexOf(':')), values);
			}
			GroundLinkSetup.Apply(server, Arg, args.Contains("--groundlink-proxy"));
			server.Start();
			externalObjectType?.SaveConfiguration();
			Console.WriteLine("started");
			string line;
			while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			{
				if (externalObjectType?.TryRun(line, Console.Out) == true)
					continue;
				if (line.StartsWith("sync "))
				{
					var files = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
					try
					{
						Console.WriteLine(FileMetadataSync.Run(server.Vault, files[1], files[2]));
					}
					catch (Exception ex)
					{
						Console.WriteLine("error: " + ex);
					}
					continue;
				}
				var parts = line.Split(new[] { ' ' }, 6, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length == 2 && parts[0] == "dashboard" || parts.Length == 2 && parts[0] == "relayed-eot")
				{
					try
					{
						Console.WriteLine(parts[0] == "dashboard" ? GroundLinkSetup.Dashboard(server, Guid.Parse(parts[1])) : GroundLinkSetup.RelayedObjectTypes(server, long.Parse(parts[1])));
					}
					catch (Exception ex)
					{
						Console.WriteLine("error: " + ex.Message);
					}
					continue;
				}
				try
				{
					if (parts.Length > 0 && parts[0] != "call" && VaultCommands.TryRun(server, line))
						continue;
				}
				catch (Exception ex)
				{
					Console.WriteLine("error: " + ex.Message);
					continue;
				}
				if (parts.Length < 5 || parts[0] != "call" && parts[0] != "usercall")
				{
					Console.WriteLine("commands: call <application> <extension> <instance|-> <method> [input], " + VaultCommands.Help + ", quit");
					continue;
				}
				try
				{
					var vault = server.Vault;
					if (parts[0] == "usercall")
						lock (server.Store.SyncRoot)
						{
							// The vault's user "user", without rights, added on first use.
							var user = server.Store.Users.Values.FirstOrDefault(u => u.LoginName == "user");
							if (user == null)
							{
								user = new CyviRelAPI.UserAccount { ID = server.Store.NextID(server.Store.Users), LoginName = "user" };
								server.Store.Users[user.ID] = user;
							}
							vault = server.Store.LogIn(user.ID);
						}
					Console.WriteLine(server.Host.ExecuteExtensionMethod(vault, Guid.Parse(parts[1]), parts[2], parts[3] == "-" ? "" : parts[3], parts[4], parts.Length > 5 ? parts[5] : ""));
				}
				catch (Exception ex)
				{
					Console.WriteLine("error: " + ex);
				}
			}
			server.Stop();
			Console.WriteLine("stopped");
			return 0;
		}
	}
}
