// Stand-in for the vault server's COM API (see README): named-value storage of the in-memory vault.
namespace CyviRelAPI
{
	public partial class VaultNamedValueStorageOperations : VaultOperations
	{
		public VaultNamedValueStorageOperations(Vault vault) : base(vault)
		{
		}

		/// <summary>A copy of the values stored in the namespace; empty where nothing is stored.</summary>
		public NamedValues GetNamedValues(MFNamedValueType type, string @namespace)
		{
			var copy = new NamedValuesClass();
			lock (Store.SyncRoot)
			{
				if (Store.NamedValues.TryGetValue((type, @namespace), out var stored))
					foreach (var name in stored.Names)
						copy[name] = stored[name];
			}
			return copy;
		}

		/// <summary>Stores the given values in the namespace, keeping the other values there.</summary>
		public void SetNamedValues(MFNamedValueType type, string @namespace, NamedValues namedValues)
		{
			lock (Store.SyncRoot)
			{
				if (!Store.NamedValues.TryGetValue((type, @namespace), out var stored))
					Store.NamedValues[(type, @namespace)] = stored = new NamedValuesClass();
				foreach (var name in namedValues.Names)
					stored[name] = namedValues[name];
			}
		}
	
		/// <summary>Removes the named values from the namespace.</summary>
		public void RemoveNamedValues(MFNamedValueType type, string @namespace, Strings valueNames)
		{
			lock (Store.SyncRoot)
				if (Store.NamedValues.TryGetValue((type, @namespace), out var stored))
					foreach (var name in valueNames)
						stored.Remove(name);
		}
	}
}
