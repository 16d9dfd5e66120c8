// Stand-in for the vault server (see README): the server that connecting an application class reaches in this
// process. Its vaults, login accounts and plugin tokens are filled by the host that starts (the web host from its
// arguments).
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRelAPI
{
	public static class InMemoryServer
	{
		/// <summary>A vault on the server: its GUID (with braces), name, DNS names and in-memory state.</summary>
		public class ServerVault
		{
			public string GUID => Store.GUID;
			public string Name => Store.Name;
			public List<string> DNSNames { get; } = new List<string>();
			public VaultStore Store { get; } = new VaultStore();

			/// <summary>The vault's user of the login account, or null.</summary>
			public UserAccount FindUser(string account) =>
				Store.Users.Values.FirstOrDefault(u => string.Equals(u.LoginName, account, StringComparison.OrdinalIgnoreCase));
		}

		public static readonly object SyncRoot = new object();
		public static List<ServerVault> Vaults { get; } = new List<ServerVault>();
		/// <summary>Login accounts by name.</summary>
		public static Dictionary<string, LoginAccount> Accounts { get; } = new Dictionary<string, LoginAccount>(StringComparer.OrdinalIgnoreCase);
		/// <summary>The passwords of the login accounts by name.</summary>
		public static Dictionary<string, string> Passwords { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		/// <summary>Tokens that an authentication plugin accepts: token to (plugin name, login account).</summary>
		public static Dictionary<string, (string plugin, string account)> PluginTokens { get; } = new Dictionary<string, (string, string)>();
		public static List<WOPIUserSession> WOPISessions { get; } = new List<WOPIUserSession>();
		/// <summary>Open vault sessions by their login session ID.</summary>
		public static Dictionary<string, Vault> Sessions { get; } = new Dictionary<string, Vault>();

		public static ServerVault AddVault(string guid, string name)
		{
			var vault = new ServerVault();
			vault.Store.GUID = "{" + Guid.Parse(guid).ToString().ToUpperInvariant() + "}";
			vault.Store.Name = name;
			lock (SyncRoot)
				Vaults.Add(vault);
			return vault;
		}

		/// <summary>
		/// Adds a login account with a user account of the same name in each vault; the first account is each vault's
		/// administrator (full control), as is an account that the vault's "admin" user stands for.
		/// </summary>
		public static void AddLoginAccount(string name, string password)
		{
			lock (SyncRoot)
			{
				bool first = Accounts.Count == 0;
				Accounts[name] = new LoginAccountClass
				{
					AccountName = name, UserName = name, FullName = name,
					ServerRoles = first ? MFLoginServerRole.MFLoginServerRoleSystemAdministrator : MFLoginServerRole.MFLoginServerRoleLogIn,
				};
				Passwords[name] = password;
				foreach (var vault in Vaults)
				{
					vault.Store.LoginAccounts[name] = Accounts[name];
					if (vault.FindUser(name) == null)
					{
						int id = vault.Store.NextID(vault.Store.Users);
						vault.Store.Users[id] = new UserAccount { ID = id, LoginName = name };
					}
					if (first)
						vault.FindUser(name).VaultRoles = MFUserAccountVaultRole.MFUserAccountVaultRoleFullControl;
				}
			}
		}

		/// <summary>Adds or replaces the login account, in the server and in every vault's view of its accounts.</summary>
		public static void SetAccount(LoginAccount account)
		{
			lock (SyncRoot)
			{
				Accounts[account.AccountName] = account;
				foreach (var vault in Vaults)
					vault.Store.LoginAccounts[account.AccountName] = account;
			}
		}

		public static bool RemoveAccount(string name)
		{
			lock (SyncRoot)
			{
				Passwords.Remove(name);
				foreach (var vault in Vaults)
					vault.Store.LoginAccounts.Remove(name);
				return Accounts.Remove(name);
			}
		}

		public static ServerVault FindVault(string guid)
		{
			lock (SyncRoot)
				return Vaults.FirstOrDefault(v => Guid.TryParse(guid, out var g) && Guid.Parse(v.GUID) == g);
		}

		/// <summary>The login account the credentials are of; a failed login throws "access denied".</summary>
		public static string CheckLogin(MFAuthType authType, string userName, string password)
		{
			if (authType == MFAuthType.MFAuthTypeSpecificMFilesUser)
			{
				lock (SyncRoot)
					if (userName != null && Passwords.TryGetValue(userName, out var stored) && stored == (password ?? "") && Accounts[userName].Enabled)
						return Accounts[userName].AccountName;
			}
			throw ServerErrors.Error(ServerErrors.AccessDenied, "Login failed: access denied.");
		}

		/// <summary>Opens a session of the login account on the vault.</summary>
		public static Vault LogInToVault(string guid, string account)
		{
			var vault = FindVault(guid) ?? throw ServerErrors.Error(ServerErrors.NotFound, $"The vault {guid} was not found.");
			UserAccount user;
			lock (SyncRoot)
				user = vault.FindUser(account);
			if (user == null || !user.Enabled)
				throw ServerErrors.Error(ServerErrors.AccessDenied, $"The login account '{account}' has no access to the vault '{vault.Name}'.");
			var session = vault.Store.LogIn(user.ID);
			_ = session.LoginSessionID; // registers the session
			return session;
		}

		/// <summary>
		/// Opens a session of another process's vault server by its ID (session ID, protocol sequence, network
		/// address, endpoint), as the vault API does over the network; null: sessions of this process only. In each
		/// application domain, by default the vault server's application object that the server offers as
		/// "VaultServer.rem" at that address, over the .NET remoting channel of the protocol that this domain has
		/// registered (Activator.GetObject, which netstandard2.0 does not name; none where the runtime has no remoting).
		/// </summary>
		public static Func<byte[], string, string, string, Vault> ConnectToServer { get; set; } = (sessionID, protocolSequence, networkAddress, endpoint) =>
			networkAddress != null && typeof(Activator).GetMethod("GetObject", new[] { typeof(Type), typeof(string) }) is System.Reflection.MethodInfo getObject ?
				((CyviRelServerApplicationClass)getObject.Invoke(null, new object[] { typeof(CyviRelServerApplicationClass), $"{protocolSequence}://{networkAddress}:{endpoint}/VaultServer.rem" }))
					.ConnectWithExistingVaultSession(sessionID, null, null, null, false) : null;
	}
}
