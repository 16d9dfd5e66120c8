// Stand-in for the vault server, which can't be had here (see README): its state: vaults, accounts, sessions, documents and WOPI locks.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace VaultServer
{
	/// <summary>
	/// A vault the stand-in serves: its identity, the DNS names it answers to, and its in-memory vault (the vault API
	/// stand-in's store), where vault applications and users register extension methods.
	/// </summary>
	public sealed class Vault
	{
		public Vault(Guid guid, params string[] dnsNames)
		{
			Guid = guid;
			DnsNames = dnsNames.ToList();
			Store.GUID = guid.ToString("B").ToUpperInvariant();
			SettingsManager = Applications.VaultSettings.Install(Store);
		}

		/// <summary>The vault's settings manager (027), reached through its built-in vault extension method.</summary>
		public ElraNor.CoVaultSettingsManager SettingsManager { get; }

		public Guid Guid { get; }
		public List<string> DnsNames { get; }
		public CyviRelAPI.VaultStore Store { get; } = new CyviRelAPI.VaultStore();
		public CyviRelAPI.VaultExtensionMethodOperations ExtensionMethods => Store.LogIn(1).ExtensionMethodOperations;
		public List<VaultObject> Objects { get; } = new List<VaultObject>();

		/// <summary>Adds a document (object type 0) holding the given files, numbering the object and its files.</summary>
		public VaultObject AddDocument(string title, params VaultFile[] files)
		{
			lock (Objects)
			{
				var document = new VaultObject { Type = DocumentType, Id = Objects.Count + 1, Title = title };
				foreach (var file in files)
				{
					file.Id = Objects.Sum(o => o.Files.Count) + document.Files.Count + 1;
					document.Files.Add(file);
				}
				Objects.Add(document);
				return document;
			}
		}

		/// <summary>The built-in object type of documents, the one type whose objects have files.</summary>
		public const int DocumentType = 0;
	}

	/// <summary>An object of a vault (type and id) and its files.</summary>
	public sealed class VaultObject
	{
		public int Type { get; set; }
		public int Id { get; set; }
		public string Title { get; set; }
		public List<VaultFile> Files { get; } = new List<VaultFile>();
	}

	/// <summary>A file of a vault object: its name, content, change time and the WOPI lock held on it (null when unlocked).</summary>
	public sealed class VaultFile
	{
		public VaultFile(string title, string extension, byte[] content)
		{
			Title = title;
			Extension = extension;
			Content = content;
		}

		public int Id { get; set; }
		public string Title { get; set; }
		public string Extension { get; set; }
		public byte[] Content { get; set; }
		public DateTime ChangedUtc { get; set; } = DateTime.UtcNow;
		public string Lock { get; set; }
	}

	/// <summary>A WOPI user session: one account's access to one file, opened for viewing or editing.</summary>
	public sealed class WopiSession
	{
		public string Key { get; set; }
		public string AccessKey { get; set; }
		public Vault Vault { get; set; }
		public VaultObject Object { get; set; }
		public VaultFile File { get; set; }
		public string AccountName { get; set; }
		public CyviRel.WOPIActionType Action { get; set; }
		public bool EditAllowed { get; set; }
	}

	/// <summary>A container access token: an account's access to a container path of a vault until it expires.</summary>
	public sealed class ContainerToken
	{
		public Vault Vault { get; set; }
		public string Path { get; set; }
		public string AccountName { get; set; }
		public DateTime ExpiresUtc { get; set; }
	}

	/// <summary>
	/// An authentication plugin: its configuration as the server lists it, and the tokens its identity
	/// provider has issued, each to an account.
	/// </summary>
	public sealed class AuthPlugin
	{
		public string Name { get; set; }
		public Dictionary<string, string> Configuration { get; } = new Dictionary<string, string>();
		public Dictionary<string, string> SystemConfiguration { get; } = new Dictionary<string, string>();
		public ConcurrentDictionary<string, string> Tokens { get; } = new ConcurrentDictionary<string, string>();
	}

	/// <summary>A login session: the account that logged in and the vault it logged in to (none for a server login).</summary>
	public sealed class Session
	{
		public string AccountName { get; set; }
		public Guid? Vault { get; set; }
	}

	/// <summary>
	/// The stand-in's in-memory state: vaults, the user accounts that may log in, and the open sessions
	/// keyed by session id.
	/// </summary>
	public sealed class VaultState
	{
		public List<Vault> Vaults { get; } = new List<Vault>();
		public ConcurrentDictionary<string, string> Users { get; } = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public ConcurrentDictionary<string, Session> Sessions { get; } = new ConcurrentDictionary<string, Session>();
		public List<AuthPlugin> AuthPlugins { get; } = new List<AuthPlugin>();
		public ConcurrentDictionary<string, WopiSession> WopiSessions { get; } = new ConcurrentDictionary<string, WopiSession>();
		public ConcurrentDictionary<string, ContainerToken> ContainerTokens { get; } = new ConcurrentDictionary<string, ContainerToken>();
		public ConcurrentDictionary<int, byte[]> Downloads { get; } = new ConcurrentDictionary<int, byte[]>();
		public ConcurrentDictionary<int, System.IO.MemoryStream> Uploads { get; } = new ConcurrentDictionary<int, System.IO.MemoryStream>();
		private int lastTransferId;

		public int NextTransferId()
		{
			return System.Threading.Interlocked.Increment(ref lastTransferId);
		}

		/// <summary>
		/// A key as the server makes its WOPI keys and tokens: the vault's GUID followed by random bytes, in base64.
		/// </summary>
		public static string NewKey(Vault vault)
		{
			return Convert.ToBase64String(vault.Guid.ToByteArray().Concat(System.Security.Cryptography.RandomNumberGenerator.GetBytes(32)).ToArray());
		}

		/// <summary>
		/// Opens a WOPI user session on a file for an account, as the server does when a user opens the file in an
		/// online editor; its key is the access token the editor then hands the WOPI host.
		/// </summary>
		public WopiSession OpenWopiSession(Vault vault, VaultObject vaultObject, VaultFile file, string accountName, CyviRel.WOPIActionType action)
		{
			var session = new WopiSession
			{
				Key = NewKey(vault), AccessKey = NewKey(vault), Vault = vault, Object = vaultObject, File = file,
				AccountName = accountName, Action = action, EditAllowed = action != CyviRel.WOPIActionType.View
			};
			WopiSessions[session.Key] = session;
			return session;
		}

		public Vault FindVault(Guid guid)
		{
			return Vaults.FirstOrDefault(v => v.Guid == guid);
		}

		/// <summary>The vault one of whose DNS names is the given host, with any port left off.</summary>
		public Vault FindVaultByDns(string host)
		{
			var name = (host ?? "").Split(':')[0];
			return Vaults.FirstOrDefault(v => v.DnsNames.Any(d => string.Equals(d, name, StringComparison.OrdinalIgnoreCase)));
		}

		/// <summary>
		/// Reads the start arguments: --port=N (default 7769), --vault={GUID}[,dnsname...] (repeatable),
		/// --user=name:password (repeatable), --file=path (repeatable: a document holding that file, in the vault
		/// named last) and --oauth=token:name (repeatable: a token that the "OAuth 2.0" plugin accepts for that account).
		/// </summary>
		public static VaultState FromArguments(string[] args, out int port)
		{
			var state = new VaultState();
			port = 7769;
			foreach (var arg in args)
			{
				var value = arg.Substring(arg.IndexOf('=') + 1);
				if (arg.StartsWith("--port="))
					port = int.Parse(value);
				else if (arg.StartsWith("--vault="))
				{
					var parts = value.Split(',');
					state.Vaults.Add(new Vault(Guid.Parse(parts[0]), parts.Skip(1).ToArray()));
				}
				else if (arg.StartsWith("--user="))
				{
					var separator = value.IndexOf(':');
					state.Users[value.Substring(0, separator)] = value.Substring(separator + 1);
				}
				else if (arg.StartsWith("--file="))
					state.Vaults.Last().AddDocument(System.IO.Path.GetFileNameWithoutExtension(value), new VaultFile(
						System.IO.Path.GetFileNameWithoutExtension(value), System.IO.Path.GetExtension(value).TrimStart('.'), System.IO.File.ReadAllBytes(value)));
				else if (arg.StartsWith("--app=") || arg.StartsWith("--config="))
					continue; // the application console's (Program)
				else if (arg.StartsWith("--oauth="))
				{
					if (state.AuthPlugins.Count == 0)
						state.AuthPlugins.Add(new AuthPlugin { Name = "OAuth", Configuration = { ["Protocol"] = "OAuth 2.0" } });
					var separator = value.LastIndexOf(':');
					state.AuthPlugins[0].Tokens[value.Substring(0, separator)] = value.Substring(separator + 1);
				}
				else
					throw new ArgumentException($"Unknown argument: {arg}");
			}
			return state;
		}
	}
}
