// Stand-in for the vault server's COM API (see README): vault extension methods. Vault applications (and
// the gRPC side of the VaultServer stand-in) register methods here by name; calls are dispatched to them.
using System;

namespace CyviRelAPI
{
	public partial class VaultExtensionMethodOperations : VaultOperations
	{
		public VaultExtensionMethodOperations(Vault vault) : base(vault)
		{
		}

		/// <summary>Registers (or replaces) the method that answers calls of the name (the server's side).</summary>
		public void RegisterVaultExtensionMethod(string name, Func<Vault, string, string> method)
		{
			lock (Store.SyncRoot)
				Store.ExtensionMethods[name] = method;
		}

		public bool DoesActiveVaultExtensionMethodExist(string name)
		{
			lock (Store.SyncRoot)
				return Store.ExtensionMethods.ContainsKey(name);
		}

		/// <summary>Runs the registered method in this session and returns its output.</summary>
		public string ExecuteVaultExtensionMethod(string name, string input)
		{
			Func<Vault, string, string> method;
			lock (Store.SyncRoot)
				if (!Store.ExtensionMethods.TryGetValue(name, out method))
					throw new InvalidOperationException($"The vault extension method '{name}' does not exist.");
			return method(vault, input);
		}
	}
}
