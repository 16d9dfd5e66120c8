using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.Common.Types
{
	/// <summary>
	/// Whose authentication to an extension (a repository connection) is meant: a user's own (personal), the common
	/// account's, the vault's indexer user's or the server's permissions administrator's; and who may set it. Each has
	/// the spellings its callers use.
	/// </summary>
	public enum ExtensionAuthenticationSpecialUserType
	{
		None = 0,
		none = None,
		UsePersonalAuthentication = None,
		EAUT_ANONYMOUS = None,
		CommonUserAccount = 1,
		UseCommonAuthentication = CommonUserAccount,
		CommonUser = CommonUserAccount,
		EAUT_SERVER = CommonUserAccount,
		ANON = CommonUserAccount,
		VaultSpecificIndexerUser = 2,
		UseIndexerUserAuthentication = VaultSpecificIndexerUser,
		BackgroundUser = VaultSpecificIndexerUser,
		EAUT_OTHER = VaultSpecificIndexerUser,
		System = VaultSpecificIndexerUser,
		ExtensionAuthenticationSpecialUserTypeSystemSetup = VaultSpecificIndexerUser,
		ServerSpecificPermissionsAdministrator = 3,
		UsePermissionRetrieverAuthentication = ServerSpecificPermissionsAdministrator,
		PermissionUser = ServerSpecificPermissionsAdministrator,
		EAUT_INTERNAL = ServerSpecificPermissionsAdministrator,
		EXTERNAL_USER = ServerSpecificPermissionsAdministrator,
		AdminsOrVaultOwners = 4,
		VaultOwners = 5,
		NonInteractiveUsers = 6,
		EveryoneThatCanAuthenticate = 7,
	}

	/// <summary>An authentication plugin of an extension, with its configuration.</summary>
	[Serializable]
	public class PluginInfo
	{
		public string Name { get; set; }
		public string AssemblyName { get; set; }
		public bool IsDefault { get; set; }
		public List<NamedValue> Configuration { get; } = new List<NamedValue>();
	}

	[Serializable]
	public class PluginInfoCollection : List<PluginInfo>
	{
	}

	/// <summary>What an authentication gave: the configuration (plugin) used and its output values.</summary>
	[Serializable]
	public class ExtensionAuthenticationResponse
	{
		public string ConfigurationName { get; set; }
		public List<NamedValue> Output { get; } = new List<NamedValue>();

		/// <summary>Does the response name the configuration it was made with?</summary>
		public bool HasValidAuthenticationData() => !string.IsNullOrEmpty(this.ConfigurationName);

		/// <summary>Does the response name one of the given plugins?</summary>
		public bool HasValidAuthenticationData(PluginInfoCollection plugins) =>
			this.HasValidAuthenticationData() && plugins != null && plugins.Any(plugin => plugin.Name == this.ConfigurationName);
	}

	/// <summary>An extension a user can authenticate to.</summary>
	[Serializable]
	public class ExtensionAuthenticationTarget
	{
		public string ID { get; set; }
		public string DisplayName { get; set; }
		public string IconID { get; set; }
		public bool RequiresUserSpecificAuthentication { get; set; }
		public PluginInfoCollection PluginInfos { get; set; }
	}
}
