// Stand-in for the vault server (see README): the server's side of the connector host, on an in-memory vault of
// the vault API stand-in. Only what the host's start, applications and extension methods call is done; the rest
// throws NotSupportedException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CyviRel.Common.Types;
using CyviRel.Common.Types.Acl;
using CyviRel.ExternalConnectorHost;

namespace VaultServer.Mono
{
	public class ServerVaultDataAccess : MarshalByRefObject, IServerVaultDataAccess
	{
		public ServerVaultDataAccess(CyviRelAPI.Vault vault, string dataFolder)
		{
			this.Vault = vault;
			this.DataFolder = dataFolder;
		}

		public CyviRelAPI.Vault Vault { get; }

		/// <summary>The folder of the vault's temporary files and application logs.</summary>
		public string DataFolder { get; }

		/// <summary>What was reported to the server's error log: the source and the exception.</summary>
		public List<(string Source, Exception Exception)> ReportedExceptions { get; } = new List<(string, Exception)>();

		/// <summary>Analytics events relayed to the server: name, category, JSON.</summary>
		public List<(string Name, string Category, string Json)> AnalyticsEvents { get; } = new List<(string, string, string)>();

		/// <summary>The messages sent to the vault's other servers (the stand-in has none) and to its clients.</summary>
		public List<string> ServerMessages { get; } = new List<string>();

		public bool ApplicationRestartRequested { get; private set; }

		/// <summary>What the server does when told that the vault's structure changed.</summary>
		public Action VaultStructureChanged { get; set; }

		/// <summary>The host lives as long as the server: no lease expiry for the domains that hold it.</summary>
		public override object InitializeLifetimeService() => null;

		public void ReportException(string source, Exception exception, bool suppressRepeating)
		{
			lock (this.ReportedExceptions)
				this.ReportedExceptions.Add((source, exception));
			Console.Error.WriteLine($"{source}: {exception}");
		}

		public void ClearMetadataStructureCaches()
		{
			// The stand-in keeps nothing of the structure apart from the vault itself.
		}

		public string GetVaultTempFilePath() => Directory.CreateDirectory(Path.Combine(this.DataFolder, "Temp")).FullName;

		public void GetVaultApplicationLoggingPath(string applicationGuid, out string logPath, out string logPathRoot)
		{
			logPathRoot = Directory.CreateDirectory(Path.Combine(this.DataFolder, "Logs", applicationGuid)).FullName;
			logPath = logPathRoot;
		}

		public void RelayAnalyticsInformation(string eventName, string category, string jsonEvents)
		{
			lock (this.AnalyticsEvents)
				this.AnalyticsEvents.Add((eventName, category, jsonEvents));
		}

		public void SendExtensionMethodExecutedMessage(string methodInfo)
		{
			lock (this.ServerMessages)
				this.ServerMessages.Add(methodInfo);
		}

		public void SendBroadcastMessage(string msgType, string msgData)
		{
			lock (this.ServerMessages)
				this.ServerMessages.Add(msgType + ": " + msgData);
		}

		public void RequestVaultApplicationRestart() => this.ApplicationRestartRequested = true;

		public IDictionary<int, ObjectTypeBasic> ObjectTypes => throw new NotSupportedException();
		/// <summary>The vault's property definitions as they are now (what the intelligence services' host maps suggestions to).</summary>
		public IDictionary<int, PropertyDef> PropertyDefs
		{
			get
			{
				lock (this.Vault.Store.SyncRoot)
					return this.Vault.Store.PropertyDefs.Values.ToDictionary(p => p.ID, p => new PropertyDef { ID = p.ID, Name = p.Name, Datatype = (DataType)(int)p.DataType, ValueList = p.ValueList });
			}
		}
		public void ActivateGroundLinkListener() => throw new NotSupportedException();
		public void DeactivateGroundLinkListener() => throw new NotSupportedException();
		public void SendGroundLinkMessage(uint connectionId, byte[] message) => throw new NotSupportedException();
		public void CloseGroundLinkConnection(uint connectionId) => throw new NotSupportedException();
		public void AddOrUpdateExtensionAuthentication(int userId, ExtensionAuthenticationSpecialUserType userType, string target, string loginAccount, ExtensionAuthenticationResponse response) => throw new NotSupportedException();
		public ExtensionAuthenticationResponse GetExtensionAuthenticationFromCache(int userId, ExtensionAuthenticationSpecialUserType userType, string target, PluginInfoCollection plugins, bool denyUserInteraction, out bool canceledByUser) => throw new NotSupportedException();
		public ExtensionAuthenticationResponse GetExtensionAuthenticationFromUser(CallInformation caller, string target, string targetDisplayName, PluginInfoCollection plugins, bool explicitLogin, out bool canceledByUser) => throw new NotSupportedException();
		public void RemoveExtensionAuthentication(int userId, ExtensionAuthenticationSpecialUserType userType, string target) => throw new NotSupportedException();
		public bool IsExtensionAuthenticationSet(CallInformation caller, ExtensionAuthenticationSpecialUserType userType, string target) => throw new NotSupportedException();
		public List<RepositoryAclSubject> ResolveRepositoryAclSubjects(CallInformation caller, List<RepositoryAclSubject> subjects) => throw new NotSupportedException();
		public List<ItemSearchResult> SearchForItems(CallInformation caller, List<ItemSearchParameters> searches) => throw new NotSupportedException();
		public AccessControlList GetNaclAsAccessControlList(int namedAclId) => throw new NotSupportedException();
		public bool CheckObjectAccess(CallInformation caller, AccessControlList acl, ObjectAccess requiredAccess) => throw new NotSupportedException();
		public void NotifyIndexingOptionsChange(CallInformation caller, string repositoryConnectionId) => throw new NotSupportedException();
		public void RemoveObjects(CallInformation caller, IEnumerable<ObjVer> objVers) => throw new NotSupportedException();
		public void AssociateUser(CallInformation caller, string repositoryName, RepositoryAclSubject user, List<RepositoryAclSubject> memberships) => throw new NotSupportedException();
		public void UpdateGroups(CallInformation caller, string repositoryName, IEnumerable<RepositoryUserGroup> groups) => throw new NotSupportedException();
		public void NotifyIndexers(IndexInfo indexInfo, IndexerEventType eventType) => throw new NotSupportedException();
		public void QuickIndexModifications(List<ExternalQuickIndexingObject> modifiedObjects, List<ExternalQuickIndexingObject> destroyedObjects) => throw new NotSupportedException();
		public void NotifyObjectChangedInRepository(List<ObjID> changedObjects) => throw new NotSupportedException();
		public SearchResultsItemCollection SearchForObjectsById(CallInformation caller, IndexName indexName, IEnumerable<ObjID> objects) => throw new NotSupportedException();
		public IEnumerable<RepositoryIndexerOptions> GetIndexOptionsForRepositories(List<RepositoryConnection> connections, out bool hasForUi) => throw new NotSupportedException();
		public string GetTextContentForFile(string filePath, int maxLength, bool unpackContainerFiles) => throw new NotSupportedException();
		public string GetTextContentForFileForIndexing(string filePath, int plainTextLengthLimitBytes, int plainTextExtractionTimeoutSeconds, int fieldFlags, int textFlags) => throw new NotSupportedException();
		public string GetTextContentForObjFileVer(CallInformation caller, ObjFileVer objFileVer, int maxLength, bool unpackContainerFiles) => throw new NotSupportedException();
		public DetectedLanguage DetectTextLanguageForFile(string text) => throw new NotSupportedException();
		public void GetLicenseDetails(out bool isServerLicense, out bool isLoadBalancingEnabled, out string serialNumber, out string licenseCode) => throw new NotSupportedException();
		/// <summary>The server rebuilds the vault's structure and has the host reinitialize its applications.</summary>
		public void NotifyVaultStructureChange() => this.VaultStructureChanged?.Invoke();
		public void RequestObjectIndexerStateReset(string indexerId) => throw new NotSupportedException();
		public void RequestRefreshObjectIndexers() => throw new NotSupportedException();
		public void RequestObjectIndexerRefreshAndReset(List<string> indexerIds) => throw new NotSupportedException();
		/// <summary>The stand-in is the vault's only server: it has the indexing responsibility (it is the main node).</summary>
		public bool HasIndexingResponsibility() => true;
	}
}
