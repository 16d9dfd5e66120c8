// Stand-in for the vault server's COM API (see README): what the connector host asks of a vault: the server's
// version, whether the server is a GroundLink proxy, the targets users authenticate to, the administrative data
// of object types (an external one's connection string) and named values by name.
using System;

namespace CyviRelAPI
{
	public partial class Vault
	{
		public VaultManagementOperations ManagementOperations => new VaultManagementOperations(this);
		public VaultExtensionAuthenticationOperations ExtensionAuthenticationOperations => new VaultExtensionAuthenticationOperations(this);

		/// <summary>The version of the server (this stand-in's assembly version).</summary>
		// Virtual, so that a call after '?.' (a direct call otherwise, which Mono makes without the proxy) reaches an object in another application domain.
		public virtual ServerVersion GetServerVersionOfVault() => new ServerVersion { Display = typeof(Vault).Assembly.GetName().Version.ToString() };

		/// <summary>Throws where the vault object is not connected to a vault.</summary>
		public void TestConnectionToVault() => _ = Store;
	}

	public partial class VaultStore
	{
		/// <summary>The server relays this vault's applications to a cloud server (GroundLink's ground side).</summary>
		public bool IsGroundLinkProxy { get; set; }
		/// <summary>The IDs of the targets (repository connections) users authenticate to.</summary>
		public System.Collections.Generic.List<string> ExtensionAuthenticationTargets { get; } = new System.Collections.Generic.List<string>();
	}

	public class VaultManagementOperations : VaultOperations
	{
		public VaultManagementOperations(Vault vault) : base(vault)
		{
		}

		public bool IsGroundLinkProxy() => Store.IsGroundLinkProxy;
	}

	public class VaultExtensionAuthenticationOperations : VaultOperations
	{
		public VaultExtensionAuthenticationOperations(Vault vault) : base(vault)
		{
		}

		public ExtensionAuthenticationTargets GetExtensionAuthenticationTargets()
		{
			var targets = new ExtensionAuthenticationTargets();
			lock (Store.SyncRoot)
				foreach (var id in Store.ExtensionAuthenticationTargets)
					targets.Add(-1, new ExtensionAuthenticationTarget { ID = id });
			return targets;
		}
	}

	[System.Serializable]
	public class ServerVersion
	{
		public string Display { get; set; }
	}

	public class ExtensionAuthenticationTarget
	{
		public string ID { get; set; }
	}

	public class ExtensionAuthenticationTargets : VaultCollection<ExtensionAuthenticationTarget>
	{
	}

	public partial class ObjType
	{
		/// <summary>The connection string of an external object type ("" for a type of the vault's own).</summary>
		public string ConnectionString { get; set; } = "";
	}

	public interface IObjectTypeAdmin
	{
		ObjType ObjectType { get; }
		string ConnectionString { get; }
	}

	[System.Serializable]
	public class ObjTypeAdmin : IObjectTypeAdmin
	{
		public ObjType ObjectType { get; set; }
		public string ConnectionString { get; set; }
		/// <summary>An external object type's statements of the older kind, kept with the type (005 upgrades from them).</summary>
		public string SelectStatement { get; set; }
		public string InsertIntoStatement { get; set; }
		public string UpdateStatement { get; set; }
		public string DeleteStatement { get; set; }
		public string SelectExtIDStatement { get; set; }
	}

	[System.Serializable]
	public class ObjTypesAdmin : VaultCollection<ObjTypeAdmin>
	{
	}

	public partial class NamedValues
	{
		/// <summary>The values by name (the API's indexed property).</summary>
		public NamedValueIndexer Value => new NamedValueIndexer(this);
	}

	public class NamedValueIndexer
	{
		private readonly NamedValues values;

		public NamedValueIndexer(NamedValues values)
		{
			this.values = values;
		}

		public object this[string name]
		{
			get => values[name];
			set => values[name] = value;
		}
	}
}
