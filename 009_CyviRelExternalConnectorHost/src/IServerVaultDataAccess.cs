using System;
using System.Collections.Generic;
using CyviRel.Common.Types;
using CyviRel.Common.Types.Acl;

namespace CyviRel.ExternalConnectorHost
{
	/// <summary>
	/// The vault server's side of the host: what the host asks of the server that loaded it. The server implements it
	/// and hands it to <see cref="ApplicationHosting.ApplicationHost.Start"/>.
	/// </summary>
	public interface IServerVaultDataAccess
	{
		/// <summary>Reports an exception of the named source to the server's error log.</summary>
		void ReportException(string source, Exception exception, bool suppressRepeating);

		/// <summary>Makes the server accept GroundLink connections on its own gRPC endpoint.</summary>
		void ActivateGroundLinkListener();

		void DeactivateGroundLinkListener();

		/// <summary>Sends a serialized <see cref="GroundLink.GrpcRemoting.GroundLinkMessage"/> on a connection the server holds.</summary>
		void SendGroundLinkMessage(uint connectionId, byte[] message);

		void CloseGroundLinkConnection(uint connectionId);

		// The repository connector host's calls.

		/// <summary>The vault the server serves.</summary>
		CyviRelAPI.Vault Vault { get; }

		/// <summary>The vault's object types by id.</summary>
		IDictionary<int, ObjectTypeBasic> ObjectTypes { get; }

		/// <summary>The vault's property definitions by id.</summary>
		IDictionary<int, PropertyDef> PropertyDefs { get; }

		/// <summary>Keeps a user's authentication to an extension (a repository connection) in the server's cache.</summary>
		void AddOrUpdateExtensionAuthentication(int userId, ExtensionAuthenticationSpecialUserType userType, string target, string loginAccount, ExtensionAuthenticationResponse response);

		/// <summary>The cached authentication of the user to the extension, or null; tells whether the user canceled authenticating.</summary>
		ExtensionAuthenticationResponse GetExtensionAuthenticationFromCache(int userId, ExtensionAuthenticationSpecialUserType userType, string target, PluginInfoCollection plugins, bool denyUserInteraction, out bool canceledByUser);

		/// <summary>Asks the calling user to authenticate to the extension with one of the plugins.</summary>
		ExtensionAuthenticationResponse GetExtensionAuthenticationFromUser(CallInformation caller, string target, string targetDisplayName, PluginInfoCollection plugins, bool explicitLogin, out bool canceledByUser);

		void RemoveExtensionAuthentication(int userId, ExtensionAuthenticationSpecialUserType userType, string target);

		bool IsExtensionAuthenticationSet(CallInformation caller, ExtensionAuthenticationSpecialUserType userType, string target);

		/// <summary>The subjects, each with the vault's user or group it is associated with.</summary>
		List<RepositoryAclSubject> ResolveRepositoryAclSubjects(CallInformation caller, List<RepositoryAclSubject> subjects);

		/// <summary>The items found for each search, in the order of the searches.</summary>
		List<ItemSearchResult> SearchForItems(CallInformation caller, List<ItemSearchParameters> searches);

		AccessControlList GetNaclAsAccessControlList(int namedAclId);

		/// <summary>Does the access control list give the caller the access?</summary>
		bool CheckObjectAccess(CallInformation caller, AccessControlList acl, ObjectAccess requiredAccess);

		void NotifyIndexingOptionsChange(CallInformation caller, string repositoryConnectionId);

		/// <summary>The objects no longer exist in their repository.</summary>
		void RemoveObjects(CallInformation caller, IEnumerable<ObjVer> objVers);

		/// <summary>Associates a repository user (and its groups) with the calling user.</summary>
		void AssociateUser(CallInformation caller, string repositoryName, RepositoryAclSubject user, List<RepositoryAclSubject> memberships);

		void UpdateGroups(CallInformation caller, string repositoryName, IEnumerable<RepositoryUserGroup> groups);

		/// <summary>An index has objects (or destroyed objects) ready for indexing.</summary>
		void NotifyIndexers(IndexInfo indexInfo, IndexerEventType eventType);

		void QuickIndexModifications(List<ExternalQuickIndexingObject> modifiedObjects, List<ExternalQuickIndexingObject> destroyedObjects);

		void NotifyObjectChangedInRepository(List<ObjID> changedObjects);

		SearchResultsItemCollection SearchForObjectsById(CallInformation caller, IndexName indexName, IEnumerable<ObjID> objects);

		/// <summary>The indexes the vault configures for the connections; tells whether the configuration has a built-in index for the user interface.</summary>
		IEnumerable<RepositoryIndexerOptions> GetIndexOptionsForRepositories(List<RepositoryConnection> connections, out bool hasForUi);

		// The application host's and the applications' server access's calls.

		/// <summary>The vault's metadata structure changed: the server drops what it keeps of it.</summary>
		void ClearMetadataStructureCaches();

		/// <summary>The vault's folder of temporary files.</summary>
		string GetVaultTempFilePath();

		/// <summary>Where the application (by its GUID, "B" form) logs: its folder by version, and the folder above.</summary>
		void GetVaultApplicationLoggingPath(string applicationGuid, out string logPath, out string logPathRoot);

		void RelayAnalyticsInformation(string eventName, string category, string jsonEvents);

		/// <summary>Tells the vault's other servers that an extension method ran (the method's <see cref="ApplicationHosting.ExtensionMethodInfo"/> as JSON).</summary>
		void SendExtensionMethodExecutedMessage(string methodInfo);

		/// <summary>Has the server restart the vault's applications once the current operation is done.</summary>
		void RequestVaultApplicationRestart();

		/// <summary>Sends a message to the vault's clients.</summary>
		void SendBroadcastMessage(string msgType, string msgData);

		/// <summary>The text of the file, at most the given length; archives opened where asked.</summary>
		string GetTextContentForFile(string filePath, int maxLength, bool unpackContainerFiles);

		string GetTextContentForFileForIndexing(string filePath, int plainTextLengthLimitBytes, int plainTextExtractionTimeoutSeconds, int fieldFlags, int textFlags);

		string GetTextContentForObjFileVer(CallInformation caller, ObjFileVer objFileVer, int maxLength, bool unpackContainerFiles);

		DetectedLanguage DetectTextLanguageForFile(string text);

		void GetLicenseDetails(out bool isServerLicense, out bool isLoadBalancingEnabled, out string serialNumber, out string licenseCode);

		/// <summary>The vault's structure no longer matches its external repositories.</summary>
		void NotifyVaultStructureChange();

		void RequestObjectIndexerStateReset(string indexerId);

		void RequestRefreshObjectIndexers();

		void RequestObjectIndexerRefreshAndReset(List<string> indexerIds);

		/// <summary>Do indexers of the vault take care of workflow states?</summary>
		bool HasIndexingResponsibility();
	}
}
