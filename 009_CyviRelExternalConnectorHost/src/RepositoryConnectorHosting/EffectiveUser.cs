using System;
using CyviRel.Common.Types;
using CyviRel.Extensibility.ExternalRepositories;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>
	/// Whose authentication a session uses: a user's own, or that of the common account, the vault's indexer user or
	/// the server's permissions administrator (special users have no user id). Users are equal when both are.
	/// </summary>
	public class EffectiveUser : IEquatable<EffectiveUser>
	{
		public EffectiveUser(ExtensionAuthenticationSpecialUserType userType, int userId)
		{
			this.UserType = userType;
			this.UserId = userId;
		}

		public ExtensionAuthenticationSpecialUserType UserType { get; }
		public int UserId { get; }

		/// <summary>Why the user's sessions are opened, which decides the authentication plugins offered.</summary>
		public AuthenticationReason AuthenticationReason
		{
			get
			{
				switch (this.UserType)
				{
					case ExtensionAuthenticationSpecialUserType.CommonUserAccount: return AuthenticationReason.CommonAccountAccess;
					case ExtensionAuthenticationSpecialUserType.VaultSpecificIndexerUser: return AuthenticationReason.IndexerAccess;
					case ExtensionAuthenticationSpecialUserType.ServerSpecificPermissionsAdministrator: return AuthenticationReason.PermissionRetrieval;
					default: return AuthenticationReason.StandaloneAccessFromUserConsole;
				}
			}
		}

		public bool Equals(EffectiveUser other) => other != null && this.UserType == other.UserType && this.UserId == other.UserId;

		public override bool Equals(object obj) => this.Equals(obj as EffectiveUser);

		public override int GetHashCode() => ((int)this.UserType * 397) ^ this.UserId;
	}
}
