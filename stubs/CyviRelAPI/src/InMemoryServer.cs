// Stand-in for the vault server (see README): the server that connecting an application class reaches in this
// process. Its vaults and login accounts are filled by the host that starts (the web host from its arguments).
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRelAPI
{
	public static class InMemoryServer
	{
		/// <summary>A vault on the server: its GUID (with braces), name and in-memory state.</summary>
		public class ServerVault
		{
			public string GUID { get; set; }
			public string Name { get; set; }
			public VaultStore Store { get; } = new VaultStore();
		}

		public static readonly object SyncRoot = new object();
		public static List<ServerVault> Vaults { get; } = new List<ServerVault>();
		/// <summary>Login accounts by name, with their passwords.</summary>
		public static Dictionary<string, string> LoginAccounts { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public static ServerVault AddVault(string guid, string name)
		{
			var vault = new ServerVault { GUID = "{" + Guid.Parse(guid).ToString().ToUpperInvariant() + "}", Name = name };
			lock (SyncRoot)
				Vaults.Add(vault);
			return vault;
		}

		/// <summary>Adds a login account with a user account of the same name in each vault.</summary>
		public static void AddLoginAccount(string name, string password)
		{
			lock (SyncRoot)
			{
				LoginAccounts[name] = password;
				foreach (var vault in Vaults)
				{
					var users = vault.Store.Users;
					if (!users.Values.Any(u => string.Equals(u.LoginName, name, StringComparison.OrdinalIgnoreCase)))
					{
						int id = vault.Store.NextID(users);
						users[id] = new UserAccount { ID = id, LoginName = name };
					}
				}
			}
		}

		public static ServerVault FindVault(string guid)
		{
			lock (SyncRoot)
				return Vaults.FirstOrDefault(v => Guid.TryParse(guid, out var g) && Guid.Parse(v.GUID) == g);
		}
	}
}
