// Stand-in for the vault server's COM API (see README): the members 028's metadata suggestions call.
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace CyviRelAPI
{
	public partial interface IVault
	{
		VaultPropertyDefOperations PropertyDefOperations { get; }
	}

	/// <summary>The structure's items and the users are copied to applications in other application domains.</summary>
	[Serializable]
	public partial class ObjType
	{
	}

	[Serializable]
	public partial class ValueListItem
	{
	}

	[Serializable]
	public partial class UserAccount
	{
	}

	public partial class PropertyDef
	{
		public string GUID { get; set; } = System.Guid.NewGuid().ToString("B").ToUpperInvariant();
	}

	public partial class SessionInfo
	{
		// Virtual, so that a call after '?.' (a direct call otherwise, which Mono makes without the proxy) reaches an object in another application domain.
		public virtual string VaultGUID => vault?.GetGUID();
	}

	public partial class LoginAccount
	{
		/// <summary>The Windows domain of a Windows account; null for others.</summary>
		public string DomainName { get; set; }
	}

	/// <summary>A property definition with its administrative data.</summary>
	[System.Serializable]
	public class PropertyDefAdmin
	{
		public PropertyDef PropertyDef { get; set; }
		public SemanticAliases SemanticAliases { get; set; } = new SemanticAliases();
	}

	/// <summary>Aliases, separated by ";".</summary>
	[System.Serializable]
	public class SemanticAliases
	{
		public string Value { get; set; } = "";
	}

	public partial class VaultPropertyDefOperations
	{
		public PropertyDefAdmin GetPropertyDefAdmin(int propertyDef)
		{
			var definition = GetPropertyDef(propertyDef);
			lock (Store.SyncRoot)
				return new PropertyDefAdmin
				{
					PropertyDef = definition,
					SemanticAliases = new SemanticAliases { Value = string.Join(";", Store.PropertyDefAliases.Where(a => a.Value == propertyDef).Select(a => a.Key)) },
				};
		}

		public PropertyDef[] GetPropertyDefs()
		{
			lock (Store.SyncRoot)
				return Store.PropertyDefs.OrderBy(p => p.Key).Select(p => p.Value).ToArray();
		}

		public PropertyDefAdmin[] GetPropertyDefsAdmin()
		{
			int[] ids;
			lock (Store.SyncRoot)
				ids = Store.PropertyDefs.Keys.OrderBy(id => id).ToArray();
			return ids.Select(GetPropertyDefAdmin).ToArray();
		}
	}

	public partial class VaultValueListItemOperations
	{
		/// <summary>Up to <paramref name="maxCount"/> items of the list with IDs above <paramref name="afterItemId"/>, by ID.</summary>
		public ValueListItems GetValueListItemsInIdOrder(int valueList, uint afterItemId, uint maxCount)
		{
			var results = new ValueListItems();
			lock (Store.SyncRoot)
				foreach (var item in Items(valueList).Where(i => !i.Deleted && i.ID > afterItemId).OrderBy(i => i.ID).Take((int)maxCount))
					results.Add(-1, item);
			return results;
		}
	}

	/// <summary>Named values are copied to applications in other application domains.</summary>
	[Serializable]
	public partial class NamedValues
	{
		public NamedValues Clone()
		{
			var copy = new NamedValuesClass();
			foreach (var name in Names)
				copy[name] = this[name];
			return copy;
		}
	}

	public partial class VaultNamedValueStorageOperations
	{
		/// <summary>
		/// Stores the values where the namespace still holds <paramref name="oldValues"/> (the values read before); throws
		/// where it was changed since.
		/// </summary>
		public void SetNamedValuesIfUnmodified(MFNamedValueType type, string @namespace, NamedValues namedValues, NamedValues oldValues)
		{
			lock (Store.SyncRoot)
			{
				var current = GetNamedValues(type, @namespace);
				bool unmodified = current.Names.Count == oldValues.Names.Count
					&& current.Names.Cast<string>().All(name => oldValues.Contains(name) && Equals(current[name], oldValues[name]));
				if (!unmodified)
					throw new COMException($"The named values of {@namespace} were changed since they were read.");
				SetNamedValues(type, @namespace, namedValues);
			}
		}
	}
}
