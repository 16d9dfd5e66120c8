// Stand-in for the vault server's COM API (see README): reading the vault's structure and users.
using System;

namespace CyviRelAPI
{
	public class VaultObjectTypeOperations : VaultOperations
	{
		public VaultObjectTypeOperations(Vault vault) : base(vault)
		{
		}

		public ObjType GetObjectType(int objectType) => Get(Store.ObjectTypes, objectType, "Object type");

		/// <summary>The ID of the object type with the alias, or -1.</summary>
		public int GetObjectTypeIDByAlias(string alias) => Store.ObjectTypeAliases.TryGetValue(alias, out var id) ? id : -1;

		/// <summary>The vault's object types with their administrative data.</summary>
		public ObjTypesAdmin GetObjectTypesAdmin()
		{
			var types = new ObjTypesAdmin();
			lock (Store.SyncRoot)
				foreach (var type in Store.ObjectTypes.Values)
					types.Add(-1, new ObjTypeAdmin { ObjectType = type, ConnectionString = type.ConnectionString });
			return types;
		}
	}

	public partial class VaultClassOperations : VaultOperations
	{
		public VaultClassOperations(Vault vault) : base(vault)
		{
		}

		public ObjectClassAdmin GetObjectClassAdmin(int objectClass) => Get(Store.Classes, objectClass, "Class");

		/// <summary>The ID of the class with the alias, or -1.</summary>
		public int GetObjectClassIDByAlias(string alias) => Store.ClassAliases.TryGetValue(alias, out var id) ? id : -1;
	}

	public partial class VaultPropertyDefOperations : VaultOperations
	{
		public VaultPropertyDefOperations(Vault vault) : base(vault)
		{
		}

		public PropertyDef GetPropertyDef(int propertyDef) => Get(Store.PropertyDefs, propertyDef, "Property definition");

		/// <summary>The ID of the property definition with the alias, or -1.</summary>
		public int GetPropertyDefIDByAlias(string alias) => Store.PropertyDefAliases.TryGetValue(alias, out var id) ? id : -1;
	}

	public partial class VaultUserOperations : VaultOperations
	{
		public VaultUserOperations(Vault vault) : base(vault)
		{
		}

		public UserAccount GetUserAccount(int userID) => Get(Store.Users, userID, "User");

		/// <summary>The login account the user is joined to; throws where there is none.</summary>
		public LoginAccount GetLoginAccountOfUser(int userID)
		{
			var user = GetUserAccount(userID);
			lock (Store.SyncRoot)
				return Store.LoginAccounts.TryGetValue(user.LoginName ?? "", out var login) ? login
					: throw new ArgumentException($"User {userID} has no login account.");
		}
	}
}
