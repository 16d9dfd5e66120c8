// Stand-in for the vault application framework (see README): the request user's level, the login account of a
// vault user, and the Security attribute enforced on a configuration's JSON: members the user may not change keep
// their stored values, and passwords are stripped from what is read and kept where a save leaves them out.
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRelAPI;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Reflection;

namespace CyviRel.VAF.Configuration
{
	internal static class UserLevels
	{
		/// <summary>A system administrator's login account, a vault user with full control, or a vault member.</summary>
		public static SecurityAttribute.UserLevel Of(IConfigurationRequestContext context)
		{
			// Through the vault's API, which reaches the vault from the application's own domain.
			var vault = context.Vault;
			var user = vault.UserOperations.GetUserAccounts().FirstOrDefault(u => u.ID == context.CurrentUserID);
			if (user == null)
				return SecurityAttribute.UserLevel.User;
			LoginAccount login = null;
			try
			{
				login = vault.UserOperations.GetLoginAccountOfUser(user.ID);
			}
			catch (ArgumentException)
			{
			}
			if (login != null && login.ServerRole.HasFlag(MFLoginServerRole.MFLoginServerRoleSystemAdministrator))
				return SecurityAttribute.UserLevel.SystemAdmin;
			return user.VaultRoles.HasFlag(MFUserAccountVaultRole.MFUserAccountVaultRoleFullControl)
				? SecurityAttribute.UserLevel.VaultAdmin : SecurityAttribute.UserLevel.User;
		}
	}

	public static class AccountHelper
	{
		public enum ResolveLoginAccount
		{
			StartingFromVault, AtServerOnly, Automatic,
		}

		/// <summary>The login account of the vault user; throws where the user has none.</summary>
		public static LoginAccount GetLoginAccountOfUser(Vault vault, int userID, ResolveLoginAccount resolveLoginAccount) =>
			vault.UserOperations.GetLoginAccountOfUser(userID);
	}

	/// <summary>Applies the Security attributes of the configuration class <typeparamref name="T"/> to its JSON.</summary>
	public class SecuritySettings<T>
	{
		/// <summary>The level that may change members without a Security attribute.</summary>
		public SecurityAttribute.UserLevel DefaultChangeBy { get; }

		public SecuritySettings(SecurityAttribute.UserLevel defaultChangeBy)
		{
			DefaultChangeBy = defaultChangeBy;
		}

		/// <summary>The configuration without the values of password members.</summary>
		public string StripPasswords(IConfigurationRequestContext context, JObject configuration)
		{
			var copy = (JObject)configuration.DeepClone();
			Walk(typeof(T), copy, null, (member, requested, current) =>
			{
				if (member.GetCustomAttribute<SecurityAttribute>(true)?.IsPassword == true)
					requested.Parent.Remove();
			});
			return copy.ToString();
		}

		/// <summary>
		/// Puts back the current value of each member that the user may not change and of each password member that
		/// the request leaves out; answers the configuration to save.
		/// </summary>
		public string EnforceSecurityAttribute(IConfigurationRequestContext context, JObject current, ref JObject requested)
		{
			var level = UserLevels.Of(context);
			Enforce(typeof(T), requested, current, level, DefaultChangeBy);
			return requested.ToString();
		}

		private static void Enforce(Type type, JObject requested, JObject current, SecurityAttribute.UserLevel level, SecurityAttribute.UserLevel inherited)
		{
			foreach (var (name, member) in SchemaGenerator.DataMembers(type))
			{
				var security = member.GetCustomAttribute<SecurityAttribute>(true);
				var changeBy = security != null && security.ChangeBy != default ? security.ChangeBy : inherited;
				var requestedValue = requested[name];
				var currentValue = current?[name];
				if (level < changeBy || security?.IsPassword == true && requestedValue == null)
				{
					if (currentValue == null)
						requested.Remove(name);
					else if (!JToken.DeepEquals(requestedValue, currentValue))
						requested[name] = currentValue.DeepClone();
					continue;
				}
				var memberType = Nullable.GetUnderlyingType(SchemaGenerator.MemberType(member)) ?? SchemaGenerator.MemberType(member);
				var itemType = SchemaGenerator.ItemType(memberType);
				if (requestedValue is JObject o && itemType == null)
					Enforce(memberType, o, currentValue as JObject, level, changeBy);
				else if (requestedValue is JArray a && itemType != null)
					for (int i = 0; i < a.Count; i++)
						if (a[i] is JObject item)
							Enforce(itemType, item, (currentValue as JArray)?.Count > i ? currentValue[i] as JObject : null, level, changeBy);
			}
		}

		/// <summary>Calls the action on each member value present in the JSON, with the same member's current value.</summary>
		private static void Walk(Type type, JObject requested, JObject current, Action<MemberInfo, JToken, JToken> action)
		{
			foreach (var (name, member) in SchemaGenerator.DataMembers(type))
			{
				var value = requested[name];
				if (value == null)
					continue;
				action(member, value, current?[name]);
				if (value.Parent == null)
					continue;
				var memberType = Nullable.GetUnderlyingType(SchemaGenerator.MemberType(member)) ?? SchemaGenerator.MemberType(member);
				var itemType = SchemaGenerator.ItemType(memberType);
				if (value is JObject o && itemType == null)
					Walk(memberType, o, current?[name] as JObject, action);
				else if (value is JArray a && itemType != null)
					foreach (var item in a)
						if (item is JObject itemObject)
							Walk(itemType, itemObject, null, action);
			}
		}
	}
}
