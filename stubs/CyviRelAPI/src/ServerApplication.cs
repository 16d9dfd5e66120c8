// Stand-in for the vault server's COM API (see README): connecting to the server (InMemoryServer, in this process),
// its vaults and login accounts, and what the server tells of itself. A login account logs in with its password;
// Windows accounts can't be checked here, so Windows logins are refused; an authentication plugin accepts the
// tokens registered for it in InMemoryServer.PluginTokens.
using System;
using System.Linq;

namespace CyviRelAPI
{
	public partial interface CyviRelServerApplication
	{
		MFServerConnection Connect(MFAuthType authType = MFAuthType.MFAuthTypeLoggedOnWindowsUser, object userName = null, object password = null, object domain = null,
			string protocolSequence = "ncacn_ip_tcp", string networkAddress = "localhost", string endpoint = "2266", string localComputerName = "", bool allowAnonymousConnection = false);
		MFServerConnection ConnectEx7(ConnectionData connectionData, MFAuthType authType, object userName, object password, object domain, object spn);
		MFServerConnection ConnectWithAuthenticationDataEx6(ConnectionData connectionData, PluginInfo pluginInfo, NamedValues authenticationData, string spn);
		MFServerConnection ConnectWithoutLoginEx3(ConnectionData connectionData);
		void Disconnect();
		MFilesVersion GetAPIVersion();
		PluginInfos GetAuthenticationPluginInformationEx2(ConnectionData connectionData, string userName, string domain, string vaultGUID, string targetPluginName, MFLoginAccountType accountType, string hostName);
		VaultsOnServer GetVaults();
		VaultsOnServer GetOnlineVaults();
		Vault LogInAsUserToVaultEx(string vaultGUID, object timeZone, MFAuthType authType, string userName, string password, string domain, string spn);
		Vault LogInAsUserToVaultEx2(string vaultGUID, object timeZone, MFAuthType authType, string userName, string password, string domain, uint sessionExpirationSeconds);
		void TestConnectionToServer(string networkAddress, string endpoint, string protocolSequence);
		void TestVaultAvailability(string vaultGUID, bool onlineCheck, string networkAddress, string endpoint, string protocolSequence);
		void CheckVaultHealthAnonymous(string vaultGUID, string networkAddress, string endpoint, string protocolSequence, bool encryptedConnection);
		LoginAccountOperations LoginAccountOperations { get; }
		ServerManagementOperations ServerManagementOperations { get; }
		WOPIOperations WOPIOperations { get; }
	}

	public partial class CyviRelServerApplicationClass
	{
		private bool connected;
		/// <summary>The login account of the connection; null for an anonymous one.</summary>
		internal string Account { get; private set; }
		/// <summary>The computer name the connection gives, which the vault sessions opened through it report.</summary>
		internal string LocalComputerName { get; private set; }

		/// <summary>
		/// This stub ignores the domain, protocol sequence, network address, endpoint and local
		/// computer name and checks the account in the in-process server, whereas the library
		/// connects to the server at the given address and endpoint.
		/// </summary>
		public MFServerConnection Connect(MFAuthType authType = MFAuthType.MFAuthTypeLoggedOnWindowsUser, object userName = null, object password = null, object domain = null,
			string protocolSequence = "ncacn_ip_tcp", string networkAddress = "localhost", string endpoint = "2266", string localComputerName = "", bool allowAnonymousConnection = false) =>
			LogIn(authType, userName as string, password as string, allowAnonymousConnection);

		/// <summary>
		/// This stub ignores domain and spn, and takes only the local computer name and the
		/// anonymous-connection flag from connectionData, not its address or endpoint, whereas the
		/// library connects to the server that connectionData names.
		/// </summary>
		public MFServerConnection ConnectEx7(ConnectionData connectionData, MFAuthType authType, object userName, object password, object domain, object spn)
		{
			LocalComputerName = connectionData?.LocalComputerName;
			return LogIn(authType, userName as string, password as string, connectionData?.AllowAnonymousConnection ?? false);
		}

		/// <summary>
		/// This stub ignores spn and the address in connectionData, and reads only the "Token"
		/// entry of authenticationData, whereas the library hands the authentication data to the
		/// server's plugin.
		/// </summary>
		public MFServerConnection ConnectWithAuthenticationDataEx6(ConnectionData connectionData, PluginInfo pluginInfo, NamedValues authenticationData, string spn)
		{
			string token = authenticationData?["Token"] as string;
			string account = null;
			lock (InMemoryServer.SyncRoot)
				if (token != null && InMemoryServer.PluginTokens.TryGetValue(token, out var entry) && entry.plugin == pluginInfo?.Name)
					account = entry.account;
			Account = account ?? throw ServerErrors.Error(ServerErrors.AccessDenied, $"Authentication by the plugin '{pluginInfo?.Name}' failed: access denied.");
			LocalComputerName = connectionData?.LocalComputerName;
			connected = true;
			return MFServerConnection.MFServerConnectionAuthenticated;
		}

		/// <summary>
		/// This stub ignores connectionData and contacts no server, whereas the library opens an
		/// anonymous connection to the server that connectionData names.
		/// </summary>
		public MFServerConnection ConnectWithoutLoginEx3(ConnectionData connectionData)
		{
			connected = true;
			Account = null;
			return MFServerConnection.MFServerConnectionAnonymous;
		}

		private MFServerConnection LogIn(MFAuthType authType, string userName, string password, bool allowAnonymous)
		{
			if (string.IsNullOrEmpty(userName) && allowAnonymous)
				return ConnectWithoutLoginEx3(null);
			Account = InMemoryServer.CheckLogin(authType, userName, password);
			connected = true;
			return MFServerConnection.MFServerConnectionAuthenticated;
		}

		public void Disconnect()
		{
			connected = false;
			Account = null;
		}

		/// <summary>The version of the API: this stand-in's assembly version.</summary>
		public MFilesVersion GetAPIVersion() => new MFilesVersionClass(typeof(CyviRelServerApplicationClass).Assembly.GetName().Version);

		public PluginInfos GetAuthenticationPluginInformationEx2(ConnectionData connectionData, string userName, string domain, string vaultGUID, string targetPluginName, MFLoginAccountType accountType, string hostName) =>
			GetAuthenticationPluginInformation(userName, domain, vaultGUID, hostName, accountType, targetPluginName, null, null, null);

		/// <summary>The server's authentication plugins (those its tokens are registered for), or the one named.</summary>
		public PluginInfos GetAuthenticationPluginInformation(string userName, string domain, string vaultGUID, string hostName, MFLoginAccountType accountType,
			string targetPluginName, string protocolSequence, string networkAddress, string endpoint)
		{
			var plugins = new PluginInfos();
			lock (InMemoryServer.SyncRoot)
				foreach (var name in InMemoryServer.PluginTokens.Values.Select(e => e.plugin).Distinct())
					if (string.IsNullOrEmpty(targetPluginName) || targetPluginName == name)
						plugins.Add(-1, new PluginInfoClass { Name = name, AssemblyName = name, Configuration = new NamedValuesClass(), ConfigurationSource = new NamedValuesClass() });
			return plugins;
		}

		/// <summary>The vaults in which the connection's login account has a user.</summary>
		public VaultsOnServer GetVaults()
		{
			if (!connected)
				throw ServerErrors.Error(ServerErrors.LoggedOut, "Not connected to the server.");
			var vaults = new VaultsOnServer();
			lock (InMemoryServer.SyncRoot)
				foreach (var vault in InMemoryServer.Vaults.Where(v => Account != null && v.FindUser(Account) != null))
					vaults.Add(-1, new VaultOnServer(vault, this));
			return vaults;
		}

		/// <summary>All vaults of the server are online.</summary>
		public VaultsOnServer GetOnlineVaults() => GetVaults();

		/// <summary>
		/// This stub ignores timeZone, domain and spn, whereas the library passes them to the
		/// server with the login.
		/// </summary>
		public Vault LogInAsUserToVaultEx(string vaultGUID, object timeZone, MFAuthType authType, string userName, string password, string domain, string spn) =>
			InMemoryServer.LogInToVault(vaultGUID, InMemoryServer.CheckLogin(authType, userName, password));

		/// <summary>
		/// This stub ignores sessionExpirationSeconds, whereas the library sets the session's
		/// expiry from it.
		/// </summary>
		public Vault LogInAsUserToVaultEx2(string vaultGUID, object timeZone, MFAuthType authType, string userName, string password, string domain, uint sessionExpirationSeconds) =>
			LogInAsUserToVaultEx(vaultGUID, timeZone, authType, userName, password, domain, null);

		/// <summary>The server runs in this process, so it is reachable.</summary>
		public void TestConnectionToServer(string networkAddress, string endpoint, string protocolSequence)
		{
		}

		/// <summary>
		/// This stub ignores onlineCheck and the address arguments and only looks the vault up by
		/// GUID in the in-process server, whereas the library contacts the server at the given
		/// address.
		/// </summary>
		public void TestVaultAvailability(string vaultGUID, bool onlineCheck, string networkAddress, string endpoint, string protocolSequence)
		{
			if (InMemoryServer.FindVault(vaultGUID) == null)
				throw ServerErrors.Error(ServerErrors.NotFound, $"The vault {vaultGUID} was not found.");
		}

		/// <summary>
		/// This stub ignores encryptedConnection, whereas the library uses it for the connection it
		/// checks through.
		/// </summary>
		public void CheckVaultHealthAnonymous(string vaultGUID, string networkAddress, string endpoint, string protocolSequence, bool encryptedConnection) =>
			TestVaultAvailability(vaultGUID, true, networkAddress, endpoint, protocolSequence);

		public LoginAccountOperations LoginAccountOperations => new LoginAccountOperations(this);
		public ServerManagementOperations ServerManagementOperations => new ServerManagementOperations();
		public WOPIOperations WOPIOperations => new WOPIOperations();
	}

	/// <summary>A vault of the server, as the connection that listed it sees it.</summary>
	public class VaultOnServer
	{
		private readonly InMemoryServer.ServerVault vault;
		private readonly CyviRelServerApplicationClass application;

		internal VaultOnServer(InMemoryServer.ServerVault vault, CyviRelServerApplicationClass application)
		{
			this.vault = vault;
			this.application = application;
		}

		public string Name => vault.Name;
		public string GUID => vault.GUID;
		public Strings DNSNames
		{
			get
			{
				var names = new StringsClass();
				foreach (var name in vault.DNSNames)
					names.Add(-1, name);
				return names;
			}
		}

		/// <summary>Opens a session on the vault as the connection's login account.</summary>
		public Vault LogIn()
		{
			var session = InMemoryServer.LogInToVault(GUID, application.Account ?? throw ServerErrors.Error(ServerErrors.AccessDenied, "Anonymous connections can't log in to a vault."));
			if (!string.IsNullOrEmpty(application.LocalComputerName))
				session.SessionInfo.LocalComputerName = application.LocalComputerName;
			return session;
		}
	}

	public class VaultsOnServer : VaultCollection<VaultOnServer>
	{
	}

	public class MFilesVersion
	{
		public int Major { get; set; }
		public int Minor { get; set; }
		public int Build { get; set; }
		public int Patch { get; set; }
		public string Display => $"{Major}.{Minor}.{Build}.{Patch}";
	}

	public class MFilesVersionClass : MFilesVersion
	{
		public MFilesVersionClass()
		{
		}

		internal MFilesVersionClass(Version version)
		{
			Major = version.Major;
			Minor = version.Minor;
			Build = Math.Max(0, version.Build);
			Patch = Math.Max(0, version.Revision);
		}
	}

	/// <summary>How a client connects: its address, culture and capabilities.</summary>
	public class ConnectionData
	{
		public TimeZoneInformation TimeZone { get; set; }
		public string ProtocolSequence { get; set; }
		public string NetworkAddress { get; set; }
		public string Endpoint { get; set; }
		public bool EncryptedConnection { get; set; }
		public string LocalComputerName { get; set; }
		public bool AllowAnonymousConnection { get; set; }
		public bool AllowUsingAuthenticationPlugins { get; set; }
		public string LogicalTargetServer { get; set; }
		public string ClientCulture { get; set; }
		public MFClientType ClientType { get; set; }
		public string ClientDeviceToken { get; set; }
		public bool ClientCertificateValidated { get; set; }
		public ClientCapabilities ClientCapabilities { get; } = new ClientCapabilities();
	}

	public class ConnectionDataClass : ConnectionData
	{
	}

	public class TimeZoneInformation
	{
		public int Bias { get; set; }
		public string StandardName { get; set; }
	}

	public interface IClientCapabilities
	{
		bool PropertyDefSearchabilitySupported { get; set; }
		bool UnknownFileSizeSupported { get; set; }
		bool UnmanagedObjectsSupported { get; set; }
	}

	public class ClientCapabilities : IClientCapabilities
	{
		public bool PropertyDefSearchabilitySupported { get; set; }
		public bool UnknownFileSizeSupported { get; set; }
		public bool UnmanagedObjectsSupported { get; set; }
	}

	/// <summary>An authentication plugin of the server and its configuration.</summary>
	public class PluginInfo
	{
		public string Name { get; set; }
		public string AssemblyName { get; set; }
		public bool IsDefault { get; set; }
		public NamedValues Configuration { get; set; }
		public NamedValues ConfigurationSource { get; set; }
	}

	public class PluginInfoClass : PluginInfo
	{
	}

	public class PluginInfos : VaultCollection<PluginInfo>
	{
	}

	public partial class LoginAccount
	{
		public string FullName { get; set; }
		public string EmailAddress { get; set; }
		public bool Enabled { get; set; } = true;
		public MFLoginAccountType AccountType { get; set; } = MFLoginAccountType.MFLoginAccountTypeMFiles;
		/// <summary>The server role (its other name).</summary>
		public MFLoginServerRole ServerRoles { get => ServerRole; set => ServerRole = value; }
		public MFLicenseType LicenseType { get; set; }
	}

	public class LoginAccountClass : LoginAccount
	{
	}

	public class LoginAccountOperations
	{
		private readonly CyviRelServerApplicationClass application;

		internal LoginAccountOperations(CyviRelServerApplicationClass application)
		{
			this.application = application;
		}

		public LoginAccount GetLoginAccount(string accountName)
		{
			lock (InMemoryServer.SyncRoot)
				return InMemoryServer.Accounts.TryGetValue(accountName ?? "", out var account) ? account
					: throw ServerErrors.Error(ServerErrors.NotFound, $"The login account '{accountName}' was not found.");
		}

		/// <summary>What the server supports: only what this stand-in does, so of the optional capabilities WOPI operations on shared links.</summary>
		public ServerVaultCapabilities GetServerCapabilities() => new ServerVaultCapabilities { SharedLinkBasedWOPIOperationSupported = true };

		/// <summary>The stand-in server sends no mail, so it can't deliver a password reset.</summary>
		public void CreatePasswordResetRequestEx(string accountName, string emailAddress, string responseURI, bool sendEmail, string culture) =>
			throw ServerErrors.Error(ServerErrors.AccessDenied, "Password reset by e-mail is not available on this server.");

		/// <summary>Sets a new password by a reset request's hash: the stand-in server makes no reset requests, so none is valid.</summary>
		public void ResetPasswordEx(string accountName, string expiration, string hash, string newPassword, string vaultGUID) =>
			throw ServerErrors.Error(ServerErrors.AccessDenied, $"The password reset request of '{accountName}' is not valid.");
	}

	/// <summary>The optional features of the server and its vaults.</summary>
	public class ServerVaultCapabilities
	{
		public bool ApplicationTaskQueueSupported { get; set; }
		public bool AsyncModifyObjectClassSupported { get; set; }
		public bool AsyncNACLChangePropagationSupported { get; set; }
		public bool AsyncTasksRetrievalSupported { get; set; }
		public bool AutomaticMetadataSupported { get; set; }
		public bool ClientHttpApiSupported { get; set; }
		public bool DetectTextLanguageSupported { get; set; }
		public bool EmbeddingToGoogleGSuiteSupported { get; set; }
		public bool EmbeddingToSalesforceSupported { get; set; }
		public bool EmbeddingToSharePointSupported { get; set; }
		public bool ExternalRepositoryObjectMigrationSupported { get; set; }
		public bool FacetSearchSupported { get; set; }
		public bool FavorFullTextSearchSupported { get; set; }
		public bool FileStreamingSupported { get; set; }
		public bool FindDuplicatesSupported { get; set; }
		public bool GetTextContentWithOptionsSupported { get; set; }
		public bool HierarchicalObjectTypePropertiesSupported { get; set; }
		public bool JSONExtApplicationsSupported { get; set; }
		public bool LatestVersionPublicLinkSharingSupported { get; set; }
		public bool MdccResolvedOnServer { get; set; }
		public bool MFilesLinkSupported { get; set; }
		public bool NamedValueStorageConflictDetectionSupported { get; set; }
		public bool ObjectDataRetrievalInChunksSupported { get; set; }
		public bool ObjectPermissionsForClientSupported { get; set; }
		public bool PropertyDefSearchabilitySupported { get; set; }
		public bool PublicLinkSharingSupported { get; set; }
		public bool RemoveFromRecentsSupported { get; set; }
		public bool ReplicationConfigurationIDSupported { get; set; }
		public bool ReverseGroupingLevelSupported { get; set; }
		public bool SearchOptionsSupported { get; set; }
		public bool SearchReferencedValueListItemsSupported { get; set; }
		public bool SettingsManagerSupported { get; set; }
		public bool SharedLinkBasedWOPIOperationSupported { get; set; }
		public bool UndeleteUserAccountByGUIDSupported { get; set; }
		public bool UseUserVisibleACLInSearches { get; set; }
		public bool VaultLoginAccountsSupported { get; set; }
		public bool WebClientsProductionTelemetryEnabled { get; set; }
		public bool WebForceSessionBasedToken { get; set; }
		public bool WebUserInterfaceSupported { get; set; }
	}

	public class ClientSettingsByTypeRequest
	{
		public MFClientSettingFlags ClientFlags { get; set; }
		public MFClientType ClientType { get; set; }
		public string VaultGUID { get; set; }
	}

	public class SecurityAndCorsSettings
	{
		public string CrossOriginsAllowedByWebAccess { get; set; }
		public string CrossOriginHeaders { get; set; }
		public string CrossOriginMethods { get; set; }
		public bool PreventXFS { get; set; }
		public string AllowedCrossFrameSites { get; set; }
	}

	public class ServerManagementOperations
	{
		/// <summary>The server keeps no web access settings of its own: null, so the site's own settings apply.</summary>
		public SecurityAndCorsSettings GetWebAccessSecurityAndCORSSettings(ClientSettingsByTypeRequest request) => null;
	}

	/// <summary>A WOPI user session: a file opened in an office web client.</summary>
	public class WOPIUserSession
	{
		public string WOPIUserSessionKey { get; set; }
		public string WOPIAccesskey { get; set; }
		public string Onetimetoken { get; set; }
		public string CsrfToken { get; set; }
		public MFWOPIActionType ActionType { get; set; }
		public string ExternalUsername { get; set; }
		public string UserAccountName { get; set; }
		public uint UserID { get; set; }
		public FileVer FileVer { get; set; }
		public ObjVer ObjVer { get; set; }
		public bool IsCoauthor { get; set; }
		public bool IsEditAllowed { get; set; }
		public bool IsSharedFile { get; set; }
		public WOPIClientAdditionalData WOPIClientAdditionalData { get; set; }
	}

	public class WOPIClientAdditionalData
	{
		public string ActionUrl { get; set; }
		public string CultureIdentifier { get; set; }
		public string MainAppURL { get; set; }
		public string ReturnURI { get; set; }
		public string WOPIEndPoint { get; set; }
	}

	public partial class WOPIOperations
	{
		/// <summary>The session stored under the key; the stand-in server opens no WOPI sessions, so none is found.</summary>
		public WOPIUserSession GetWOPIUserSession(string key)
		{
			lock (InMemoryServer.SyncRoot)
				return InMemoryServer.WOPISessions.FirstOrDefault(s => s.WOPIUserSessionKey == key)
					?? throw ServerErrors.Error(ServerErrors.NotFound, "The WOPI user session was not found.");
		}

		/// <summary>Opens a WOPI user session; its key (and one-time token) are made here.</summary>
		public string CreateWOPIUserSession(WOPIUserSession session)
		{
			session.WOPIUserSessionKey = Guid.NewGuid().ToString("N");
			session.Onetimetoken = Guid.NewGuid().ToString("N");
			lock (InMemoryServer.SyncRoot)
				InMemoryServer.WOPISessions.Add(session);
			return session.WOPIUserSessionKey;
		}

		/// <summary>The key of the session a one-time access token was issued for.</summary>
		public string GetWOPIUserSessionKey(string oneTimeToken)
		{
			lock (InMemoryServer.SyncRoot)
				return InMemoryServer.WOPISessions.FirstOrDefault(s => s.Onetimetoken == oneTimeToken)?.WOPIUserSessionKey
					?? throw ServerErrors.Error(ServerErrors.NotFound, "The one-time access token is not valid.");
		}
	}
}

namespace CyviRelAPI
{
	public partial interface CyviRelServerApplication
	{
		Vault LogInWithExistingSession(string sessionID);
	}

	public partial class CyviRelServerApplicationClass
	{
		/// <summary>The open vault session of the ID (a session that was kept alive for a token).</summary>
		public Vault LogInWithExistingSession(string sessionID)
		{
			lock (InMemoryServer.SyncRoot)
				return InMemoryServer.Sessions.TryGetValue(sessionID ?? "", out var vault) && vault.LoggedIn ? vault
					: throw ServerErrors.Error(ServerErrors.LoggedOut, "The vault session has ended.");
		}
	}
}
