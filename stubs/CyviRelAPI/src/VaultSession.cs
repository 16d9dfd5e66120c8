// Stand-in for the vault server's COM API (see README): a vault session's identity, its state (logged in or out),
// the session information of its user, and the operation groups the web app uses.
using System;
using System.Linq;

namespace CyviRelAPI
{
	public partial interface IVault
	{
		Vault CloneForParallelActivity();
		void LogOutSilent();
		VaultValueListItemOperations ValueListItemOperations { get; }
	}

	public partial class Vault : IVault
	{
		private bool loggedOut;
		private string loginSessionID;

		public int GetUserID() => SessionInfo.UserID;
		public int CurrentLoggedInUserID => SessionInfo.UserID;
		public bool LoggedIn => store != null && !loggedOut;
		public bool KeepAlive { get; set; }

		/// <summary>The session's id (Base64), registered with the server, by which another vault object restores this session.</summary>
		public string LoginSessionID
		{
			get
			{
				lock (InMemoryServer.SyncRoot)
					if (loginSessionID == null)
						InMemoryServer.Sessions[loginSessionID = Convert.ToBase64String(Guid.NewGuid().ToByteArray())] = this;
				return loginSessionID;
			}
		}

		/// <summary>Whether the user's license allows reading only.</summary>
		public bool ReadOnlyAccess => SessionInfo.LicenseAllowsModifications == false;

		public void LogOutSilent()
		{
			loggedOut = true;
			lock (InMemoryServer.SyncRoot)
				InMemoryServer.Sessions.Remove(LoginSessionID);
		}

		/// <summary>Ends this object's hold on the session, which stays open on the server; its ID proves the login.</summary>
		public string DetachSession() => LoginSessionID;

		/// <summary>A second session of the same user on the same vault.</summary>
		public Vault CloneForParallelActivity() => Store.LogIn(SessionInfo.UserID);

		public void ChangePassword(string oldPassword, string newPassword)
		{
			string account = SessionInfo.AccountName;
			lock (InMemoryServer.SyncRoot)
			{
				if (!InMemoryServer.Passwords.TryGetValue(account, out var stored) || stored != (oldPassword ?? ""))
					throw ServerErrors.Error(ServerErrors.AccessDenied, "The old password is not correct: access denied.");
				InMemoryServer.Passwords[account] = newPassword ?? "";
			}
		}

		public VaultValueListOperations ValueListOperations => new VaultValueListOperations(this);
		public VaultValueListItemOperations ValueListItemOperations => new VaultValueListItemOperations(this);
		public VaultViewOperations ViewOperations => new VaultViewOperations(this);
		public VaultObjectFileOperations ObjectFileOperations => new VaultObjectFileOperations(this);
		public VaultUserGroupOperations UserGroupOperations => new VaultUserGroupOperations(this);
		public VaultUserSettingOperations UserSettingOperations => new VaultUserSettingOperations(this);
		public VaultServerDataPushOperations ServerDataPushOperations => new VaultServerDataPushOperations(this);
		public VaultAutomaticMetadataOperations AutomaticMetadataOperations => new VaultAutomaticMetadataOperations(this);
		public VaultExternalObjectOperations ExternalObjectOperations => new VaultExternalObjectOperations(this);
	}

	public partial class SessionInfo
	{
		private Vault vault;

		internal SessionInfo For(Vault session)
		{
			vault = session;
			return this;
		}

		private LoginAccount Account
		{
			get
			{
				lock (InMemoryServer.SyncRoot)
					return InMemoryServer.Accounts.TryGetValue(AccountName ?? "", out var account) ? account : null;
			}
		}

		private bool FullControl
		{
			get
			{
				lock (vault.Store.SyncRoot)
					return vault.Store.Users.TryGetValue(UserID, out var user) && (user.VaultRoles & MFUserAccountVaultRole.MFUserAccountVaultRoleFullControl) != 0;
			}
		}

		public string LoginHint => AccountName;
		public string LocalComputerName { get; set; } = Environment.MachineName;
		public MFACLMode ACLMode => MFACLMode.MFACLModeAutomaticPermissionsWithComponents;
		/// <summary>Login accounts of the stand-in log in with their passwords.</summary>
		public MFAuthType AuthenticationType => MFAuthType.MFAuthTypeSpecificMFilesUser;
		public bool InternalUser => true;
		/// <summary>The licence side refuses: no account holds a licence that allows modifications.</summary>
		public bool LicenseAllowsModifications => false;
		public bool CanCreateObjects => LicenseAllowsModifications;
		public bool CanForceUndoCheckout => FullControl;
		public bool CanManageCommonUISettings => FullControl;
		public bool CanManageCommonViews => FullControl;
		public bool CanManageTraditionalFolders => FullControl;
		public bool CanMaterializeViews => FullControl;
		public bool CanSeeAllObjects => FullControl;
		public bool CanSeeDeletedObjects => FullControl;
		public bool AutomaticMetadataEnabled => false;
		public ServerVaultCapabilities ServerVaultCapabilities => new ServerVaultCapabilities();
		public string SerialNumber => "";
		public string Deployment => "";

		/// <summary>Whether the user may do what the access flag names: all of it with full control, else no administration.</summary>
		public bool CheckVaultAccess(MFVaultAccess access) => FullControl || access == MFVaultAccess.MFVaultAccessNone;

		public void LicenseType(ref MFLicenseType licenseType, ref string licenseText)
		{
			licenseType = Account?.LicenseType ?? MFLicenseType.MFLicenseTypeNone;
			licenseText = licenseType.ToString();
		}
	}

	public partial class UserAccount
	{
		public bool Enabled { get; set; } = true;
		public bool InternalUser { get; set; } = true;
	}
}
