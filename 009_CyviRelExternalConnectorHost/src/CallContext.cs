using System.Collections.Generic;
using System.Linq;
using CyviRel.Common.Types;

namespace CyviRel.ExternalConnectorHost
{
	/// <summary>
	/// A call into the host: who makes it and the server that serves it. The server's system users (the vault's indexer
	/// user and the server's permissions administrator) make the host's own background calls.
	/// </summary>
	public class CallContext
	{
		public CallContext(CallInformation callInformation, IServerVaultDataAccess serverAccess)
		{
			this.CallInformation = callInformation;
			this.ServerAccess = serverAccess;
		}

		/// <summary>The server's system users, as the server gave them.</summary>
		public static CallInformation[] SystemUsers { get; set; }

		/// <summary>The context of the host's background work (indexing), made by the vault's indexer user.</summary>
		public static CallContext Background { get; private set; }

		/// <summary>The context of fetching permissions, made by the server's permissions administrator.</summary>
		public static CallContext Permissions { get; private set; }

		/// <summary>Sets up the system users' contexts.</summary>
		public static void InitializeSystemContexts(IEnumerable<CallInformation> systemUsers, IServerVaultDataAccess serverAccess)
		{
			SystemUsers = systemUsers?.ToArray() ?? new CallInformation[0];
			Background = CreateSystemContext(ExtensionAuthenticationSpecialUserType.VaultSpecificIndexerUser, serverAccess);
			Permissions = CreateSystemContext(ExtensionAuthenticationSpecialUserType.ServerSpecificPermissionsAdministrator, serverAccess);
		}

		public CallInformation CallInformation { get; }
		public IServerVaultDataAccess ServerAccess { get; }
		public int UserId => this.CallInformation.UserID;
		public ExtensionAuthenticationSpecialUserType SpecialUserType => this.CallInformation.SpecialUserType;

		public bool IsBackgroundUser() => this.SpecialUserType == ExtensionAuthenticationSpecialUserType.VaultSpecificIndexerUser;

		public bool IsPermissionRetrievalUser() => this.SpecialUserType == ExtensionAuthenticationSpecialUserType.ServerSpecificPermissionsAdministrator;

		/// <summary>Keeps the user's authentication to the target in the server's cache.</summary>
		public void AddOrUpdateExtensionAuthentication(int userId, ExtensionAuthenticationSpecialUserType userType, string target, string loginAccount, ExtensionAuthenticationResponse response) =>
			this.ServerAccess.AddOrUpdateExtensionAuthentication(userId, userType, target, loginAccount, response);

		private static CallContext CreateSystemContext(ExtensionAuthenticationSpecialUserType userType, IServerVaultDataAccess serverAccess)
		{
			var user = SystemUsers.FirstOrDefault(u => u.SpecialUserType == userType) ?? new CallInformation { SpecialUserType = userType, UserCanSeeAllObjects = true };
			return new CallContext(user, serverAccess);
		}
	}
}
