using System;
using System.Collections.Generic;
using System.Linq;
using CyviRelAPI;

namespace CyviRel.Web.Service.Structs.Scim
{
	using Vault = CyviRelAPI.Vault;

	/// <summary>
	/// A provisioned user: a vault user and the login account it stands for. The login name is the SCIM userName, an
	/// e-mail style name (user@domain) or a Windows style one (DOMAIN\user), whose domain part it must have.
	/// </summary>
	public class MfUser
	{
		private readonly Vault vault;

		public int ID { get; private set; }
		public string LoginName { get; private set; }
		public string FullName { get; private set; }
		public string Email { get; private set; }
		public string ExternalId { get; private set; }
		public bool Enabled { get; private set; } = true;

		public string DomainName
		{
			get
			{
				if (LoginName == null)
					return null;
				int at = LoginName.LastIndexOf('@');
				int slash = LoginName.IndexOf('\\');
				return at > 0 ? LoginName.Substring(at + 1) : slash > 0 ? LoginName.Substring(0, slash) : null;
			}
		}

		private MfUser(Vault vault)
		{
			this.vault = vault;
		}

		/// <summary>A user to add, from the SCIM user.</summary>
		public MfUser(Vault vault, ScimUser user) : this(vault)
		{
			LoginName = user.userName;
			Merge(user, true);
		}

		public static MfUser GetUser(Vault vault, string userID)
		{
			var account = vault.UserOperations.GetUserAccount(int.Parse(userID));
			var login = vault.LoginAccountOperations.GetLoginAccount(account.LoginName);
			return new MfUser(vault)
			{
				ID = account.ID, LoginName = login.AccountName, FullName = login.FullName, Email = login.EmailAddress,
				ExternalId = login.UserName, Enabled = account.Enabled && login.Enabled,
			};
		}

		/// <summary>The vault's users that have a login account, as SCIM users with the attributes selected, that meet the filter.</summary>
		public static IEnumerable<ScimUser> GetUsers(Vault vault, string host, Attributes fields, ScimFilter filter)
		{
			var users = new List<ScimUser>();
			foreach (UserAccount account in vault.UserOperations.GetUserAccounts())
			{
				ScimUser user;
				try
				{
					user = new ScimUser(GetUser(vault, account.ID.ToString()), host, true);
				}
				catch (System.Runtime.InteropServices.COMException)
				{
					continue;
				}
				if (filter == null || filter.Matches(user.ValueOf(filter.subFilter == null ? filter.field : filter.field + "." + filter.subFilter.field)))
					users.Add(user.SelectFields(fields));
			}
			return users;
		}

		/// <summary>Disables the vault user (SCIM deletes by deactivating).</summary>
		public static void DisableUser(Vault vault, string userID)
		{
			var account = vault.UserOperations.GetUserAccount(int.Parse(userID));
			account.Enabled = false;
			vault.UserOperations.ModifyUserAccount(account);
		}

		/// <summary>Adds the login account and the vault's user of it; a user that exists already is refused (ArgumentException).</summary>
		public ScimUser SaveUser(string host)
		{
			try
			{
				vault.LoginAccountOperations.AddLoginAccount(Login());
				ID = vault.UserOperations.AddUserAccount(new UserAccountClass { LoginName = LoginName, Enabled = Enabled }).ID;
			}
			catch (System.Runtime.InteropServices.COMException ex) when (ex.Message.Contains("Already exists"))
			{
				throw new ArgumentException($"User {LoginName} already exists.", ex);
			}
			return new ScimUser(this, host, true);
		}

		/// <summary>Takes the SCIM user's attributes: all of them when replacing, else those it has. Its ID can't change.</summary>
		public bool UpdateUser(ScimUser user, bool replace, out string errorMessage)
		{
			errorMessage = null;
			if (user.id.HasValue && user.id.Value != ID)
			{
				errorMessage = "The attribute id is read-only.";
				return false;
			}
			if (user.userName != null)
				LoginName = user.userName;
			Merge(user, replace);
			return true;
		}

		private void Merge(ScimUser user, bool replace)
		{
			string fullName = user.name?.formatted ?? user.displayName;
			if (replace || fullName != null)
				FullName = fullName;
			string email = user.emails?.FirstOrDefault()?.value;
			if (replace || email != null)
				Email = email;
			if (replace || user.externalId != null)
				ExternalId = user.externalId ?? LoginName;
			if (user.active.HasValue)
				Enabled = user.active.Value;
			else if (replace)
				Enabled = true;
		}

		/// <summary>Clears the attribute of the path (name, name.formatted, displayName, emails; externalId falls back to the user name); false for another path.</summary>
		public bool RemoveField(string path)
		{
			switch (path)
			{
				case "name": case "name.formatted": case "displayname": FullName = null; return true;
				case "emails": case "emails.value": Email = null; return true;
				case "externalid": ExternalId = LoginName; return true;
				default: return false;
			}
		}

		/// <summary>Writes the user's login account (renamed from the old name where its name changed) and the vault user's state.</summary>
		public void SaveLoginInformation(string oldLoginName)
		{
			var account = vault.UserOperations.GetUserAccount(ID);
			if (!string.Equals(oldLoginName, LoginName, StringComparison.OrdinalIgnoreCase))
			{
				vault.LoginAccountOperations.AddLoginAccount(Login());
				vault.LoginAccountOperations.RemoveLoginAccount(oldLoginName);
			}
			else
			{
				vault.LoginAccountOperations.ModifyLoginAccount(Login());
			}
			account.LoginName = LoginName;
			account.Enabled = Enabled;
			vault.UserOperations.ModifyUserAccount(account);
		}

		private LoginAccount Login() => new LoginAccountClass
		{
			AccountName = LoginName, UserName = ExternalId ?? LoginName, FullName = FullName, EmailAddress = Email, Enabled = Enabled,
			AccountType = MFLoginAccountType.MFLoginAccountTypeMFiles, ServerRoles = MFLoginServerRole.MFLoginServerRoleLogIn,
		};
	}
}
