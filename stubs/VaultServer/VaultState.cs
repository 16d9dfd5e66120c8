using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace VaultServer
{
	/// <summary>A vault the stand-in serves: its identity, the DNS names it answers to, and its extension methods.</summary>
	public sealed class Vault
	{
		public Vault(Guid guid, params string[] dnsNames)
		{
			Guid = guid;
			DnsNames = dnsNames.ToList();
		}

		public Guid Guid { get; }
		public List<string> DnsNames { get; }
		public ExtensionMethodRegistry ExtensionMethods { get; } = new ExtensionMethodRegistry();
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
		/// Reads the start arguments: --port=N (default 7769), --vault={GUID}[,dnsname...] (repeatable) and
		/// --user=name:password (repeatable).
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
				else
					throw new ArgumentException($"Unknown argument: {arg}");
			}
			return state;
		}
	}
}
