// Stand-in for the vault server's COM API (see README): permissions (access control lists and named ACLs), user
// groups, and adding and changing users and login accounts (what provisioning does).
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRelAPI
{
	[System.Serializable]
	public class AccessControlEntry
	{
		public int UserOrGroupID { get; set; }
		public bool IsGroup { get; set; }
		public MFPermission Permissions { get; set; }
	}

	[System.Serializable]
	public class AccessControlEntries : VaultCollection<AccessControlEntry>
	{
	}

	[System.Serializable]
	public class AccessControlListComponent
	{
		public AccessControlEntries AccessControlEntries { get; set; } = new AccessControlEntries();
	}

	[System.Serializable]
	public class AccessControlList
	{
		public AccessControlListComponent CustomComponent { get; set; } = new AccessControlListComponent();
		public bool IsFullyAuthoritative { get; set; }

		/// <summary>The vault's default: every user of the vault may do everything.</summary>
		internal static AccessControlList Default(VaultStore store)
		{
			var acl = new AccessControlList();
			foreach (var user in store.Users.Values)
				acl.CustomComponent.AccessControlEntries.Add(-1, new AccessControlEntry { UserOrGroupID = user.ID, Permissions = MFPermission.MFPermissionRead | MFPermission.MFPermissionEdit | MFPermission.MFPermissionDelete | MFPermission.MFPermissionChangePermissions });
			return acl;
		}

		/// <summary>What the user may do: the permissions of the entries of the user and of the groups the user is in.</summary>
		public MFPermission PermissionsOf(VaultStore store, int userID) =>
			CustomComponent.AccessControlEntries
				.Where(e => e.IsGroup ? store.UserGroups.TryGetValue(e.UserOrGroupID, out var group) && group.Members.Contains(userID) : e.UserOrGroupID == userID)
				.Aggregate(MFPermission.MFPermissionNone, (all, e) => all | e.Permissions);
	}

	public class AccessControlListClass : AccessControlList
	{
	}

	public class NamedACL
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public AccessControlList AccessControlList { get; set; } = new AccessControlList();
	}

	public class NamedACLs : VaultCollection<NamedACL>
	{
	}

	public class VaultNamedACLOperations : VaultOperations
	{
		public VaultNamedACLOperations(Vault vault) : base(vault)
		{
		}

		public NamedACL GetNamedACL(int id)
		{
			lock (Store.SyncRoot)
				return Store.NamedACLs.TryGetValue(id, out var acl) ? acl : throw ServerErrors.Error(ServerErrors.NotFound, $"The named ACL {id} was not found.");
		}
	}

	public class UserGroup
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public IDs Members { get; set; } = new IDsClass();

		public void AddMember(int userOrGroupID)
		{
			if (!Members.Contains(userOrGroupID))
				Members.Add(-1, userOrGroupID);
		}

		public void RemoveMember(int userOrGroupID)
		{
			int index = Members.ToList().IndexOf(userOrGroupID);
			if (index < 0)
				throw ServerErrors.Error(ServerErrors.NotFound, $"{userOrGroupID} is not a member of the group {ID}.");
			Members.Remove(index + 1);
		}

		internal UserGroup Clone() => new UserGroup { ID = ID, Name = Name, Members = Copy(Members) };

		private static IDs Copy(IDs ids)
		{
			var copy = new IDsClass();
			foreach (var id in ids)
				copy.Add(-1, id);
			return copy;
		}
	}

	public class UserGroupClass : UserGroup
	{
	}

	public class UserGroupAdmin
	{
		public UserGroup UserGroup { get; set; } = new UserGroupClass();
	}

	public class UserGroupAdminClass : UserGroupAdmin
	{
	}

	public class UserGroupsAdmin : VaultCollection<UserGroupAdmin>
	{
	}

	public class VaultUserGroupOperations : VaultOperations
	{
		public VaultUserGroupOperations(Vault vault) : base(vault)
		{
		}

		public UserGroup GetUserGroup(int id)
		{
			lock (Store.SyncRoot)
				return Store.UserGroups.TryGetValue(id, out var group) ? group.Clone() : throw ServerErrors.Error(ServerErrors.NotFound, $"The user group {id} was not found.");
		}

		public UserGroupAdmin GetUserGroupAdmin(int id) => new UserGroupAdminClass { UserGroup = GetUserGroup(id) };

		public UserGroupsAdmin GetUserGroupsAdmin()
		{
			var groups = new UserGroupsAdmin();
			lock (Store.SyncRoot)
				foreach (var group in Store.UserGroups.Values.OrderBy(g => g.ID))
					groups.Add(-1, new UserGroupAdminClass { UserGroup = group.Clone() });
			return groups;
		}

		/// <summary>Adds the group with the next free ID; a name in use is refused.</summary>
		public UserGroupAdmin AddUserGroupAdmin(UserGroupAdmin group)
		{
			lock (Store.SyncRoot)
			{
				RequireAdministrator();
				if (Store.UserGroups.Values.Any(g => string.Equals(g.Name, group.UserGroup.Name, StringComparison.OrdinalIgnoreCase)))
					throw ServerErrors.Error(ServerErrors.AlreadyExists, $"Already exists: the user group '{group.UserGroup.Name}'.");
				CheckMembers(group.UserGroup);
				var stored = group.UserGroup.Clone();
				stored.ID = Store.NextID(Store.UserGroups);
				Store.UserGroups[stored.ID] = stored;
				return new UserGroupAdminClass { UserGroup = stored.Clone() };
			}
		}

		public void UpdateUserGroupAdmin(UserGroupAdmin group)
		{
			lock (Store.SyncRoot)
			{
				RequireAdministrator();
				if (!Store.UserGroups.ContainsKey(group.UserGroup.ID))
					throw ServerErrors.Error(ServerErrors.NotFound, $"The user group {group.UserGroup.ID} was not found.");
				if (Store.UserGroups.Values.Any(g => g.ID != group.UserGroup.ID && string.Equals(g.Name, group.UserGroup.Name, StringComparison.OrdinalIgnoreCase)))
					throw ServerErrors.Error(ServerErrors.AlreadyExists, $"Already exists: the user group '{group.UserGroup.Name}'.");
				CheckMembers(group.UserGroup);
				Store.UserGroups[group.UserGroup.ID] = group.UserGroup.Clone();
			}
		}

		public void RemoveUserGroupAdmin(int id)
		{
			lock (Store.SyncRoot)
			{
				RequireAdministrator();
				if (!Store.UserGroups.Remove(id))
					throw ServerErrors.Error(ServerErrors.NotFound, $"The user group {id} was not found.");
			}
		}

		/// <summary>Members are users (positive IDs) and groups (negative IDs) of the vault.</summary>
		private void CheckMembers(UserGroup group)
		{
			foreach (int id in group.Members)
				if (id >= 0 ? !Store.Users.ContainsKey(id) : !Store.UserGroups.ContainsKey(-id))
					throw ServerErrors.Error(ServerErrors.NotFound, $"The member {id} of the user group was not found.");
		}

		internal void RequireAdministrator()
		{
			if (!vault.SessionInfo.CanManageCommonViews)
				throw ServerErrors.Error(ServerErrors.AccessDenied, "Only the vault's administrators may manage users and groups: access denied.");
		}
	}

	public class UserAccounts : VaultCollection<UserAccount>
	{
	}

	public partial class UserAccount
	{
		internal UserAccount Clone() => (UserAccount)MemberwiseClone();
	}

	public class UserAccountClass : UserAccount
	{
	}

	public partial class VaultUserOperations
	{
		public UserAccounts GetUserAccounts()
		{
			var users = new UserAccounts();
			lock (Store.SyncRoot)
				foreach (var user in Store.Users.Values.OrderBy(u => u.ID))
					users.Add(-1, user.Clone());
			return users;
		}

		/// <summary>Adds a user for an existing login account; a second user of the account is refused.</summary>
		public UserAccount AddUserAccount(UserAccount user)
		{
			lock (Store.SyncRoot)
			{
				vault.UserGroupOperations.RequireAdministrator();
				lock (InMemoryServer.SyncRoot)
					if (!InMemoryServer.Accounts.ContainsKey(user.LoginName ?? ""))
						throw ServerErrors.Error(ServerErrors.NotFound, $"The login account '{user.LoginName}' was not found.");
				if (Store.Users.Values.Any(u => string.Equals(u.LoginName, user.LoginName, StringComparison.OrdinalIgnoreCase)))
					throw ServerErrors.Error(ServerErrors.AlreadyExists, $"Already exists: a user of the login account '{user.LoginName}'.");
				var stored = user.Clone();
				stored.ID = Store.NextID(Store.Users);
				Store.Users[stored.ID] = stored;
				return stored.Clone();
			}
		}

		public void ModifyUserAccount(UserAccount user)
		{
			lock (Store.SyncRoot)
			{
				vault.UserGroupOperations.RequireAdministrator();
				if (!Store.Users.ContainsKey(user.ID))
					throw ServerErrors.Error(ServerErrors.NotFound, $"User {user.ID} does not exist.");
				Store.Users[user.ID] = user.Clone();
			}
		}
	}

	public class LoginAccounts : VaultCollection<LoginAccount>
	{
	}

	public partial class VaultStore
	{
		public Dictionary<int, NamedACL> NamedACLs { get; } = new Dictionary<int, NamedACL>();
	}

	public partial class Vault
	{
		public VaultNamedACLOperations NamedACLOperations => new VaultNamedACLOperations(this);
	}
}

namespace CyviRelAPI
{
	public enum MFObjectAccess
	{
		MFObjectAccessRead = 1,
		MFObjectAccessEdit = 2,
		MFObjectAccessDelete = 4,
		MFObjectAccessChangePermissions = 8,
	}

	public partial class SessionInfo
	{
		/// <summary>Whether the ACL lets the user do what the access names; the vault's full-control users may do everything.</summary>
		public bool CheckObjectAccess(AccessControlList acl, MFObjectAccess access)
		{
			if (FullControl || acl == null)
				return true;
			lock (vault.Store.SyncRoot)
				return ((int)acl.PermissionsOf(vault.Store, UserID) & (int)access) != 0;
		}
	}
}

namespace CyviRelAPI
{
	/// <summary>The server's login accounts as a vault's administrators manage them (vault login accounts).</summary>
	public class VaultLoginAccountOperations : VaultOperations
	{
		public VaultLoginAccountOperations(Vault vault) : base(vault)
		{
		}

		public LoginAccount GetLoginAccount(string accountName)
		{
			lock (InMemoryServer.SyncRoot)
				return InMemoryServer.Accounts.TryGetValue(accountName ?? "", out var account) ? account
					: throw ServerErrors.Error(ServerErrors.NotFound, $"The login account '{accountName}' was not found.");
		}

		/// <summary>Adds a login account (with no password: it logs in through a plugin); a name in use is refused.</summary>
		public void AddLoginAccount(LoginAccount account)
		{
			vault.UserGroupOperations.RequireAdministrator();
			lock (InMemoryServer.SyncRoot)
			{
				if (InMemoryServer.Accounts.ContainsKey(account.AccountName ?? ""))
					throw ServerErrors.Error(ServerErrors.AlreadyExists, $"Already exists: the login account '{account.AccountName}'.");
				InMemoryServer.SetAccount(account);
			}
		}

		/// <summary>Changes the login account of the name to the given one.</summary>
		public void ModifyLoginAccount(LoginAccount account)
		{
			vault.UserGroupOperations.RequireAdministrator();
			lock (InMemoryServer.SyncRoot)
			{
				if (!InMemoryServer.Accounts.ContainsKey(account.AccountName ?? ""))
					throw ServerErrors.Error(ServerErrors.NotFound, $"The login account '{account.AccountName}' was not found.");
				InMemoryServer.SetAccount(account);
			}
		}

		public void RemoveLoginAccount(string accountName)
		{
			vault.UserGroupOperations.RequireAdministrator();
			lock (InMemoryServer.SyncRoot)
			{
				if (!InMemoryServer.RemoveAccount(accountName ?? ""))
					throw ServerErrors.Error(ServerErrors.NotFound, $"The login account '{accountName}' was not found.");
			}
		}
	}

	public partial class Vault
	{
		public VaultLoginAccountOperations LoginAccountOperations => new VaultLoginAccountOperations(this);
	}
}
