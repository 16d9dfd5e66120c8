using System;
using System.Collections.Generic;

namespace CyviRel.Extensibility.Applications
{
	/// <summary>
	/// The server's services to an application.
	/// </summary>
	public interface IServerAccess
	{
		ILicenseOperations License { get; }
		IExternalRepositoryOperations RepositoryConnectors { get; }
		IExternalObjectTypeOperations ExternalObjectTypes { get; }
		IObjectIndexerOperations ObjectIndexes { get; }
		IApplicationExtensionOperations ApplicationExtensions { get; }

		/// <summary>Has the server restart the vault's applications.</summary>
		void RequestVaultApplicationRestart();
	}

	public interface ILicenseOperations
	{
		/// <summary>Does the server's licence allow the intelligence services?</summary>
		bool ServerLicenseAllowsImlServices { get; }
	}

	public interface IExternalRepositoryOperations
	{
		/// <summary>The vault's structure changed: the named repository's connections (all where none is named) are set up again.</summary>
		void NotifyVaultStructureChange(string repositoryName = null);

		/// <summary>Drops the service's connection, and creates it again where asked.</summary>
		void InvalidateRepositoryConnection(IOperationContext operationContext, ExternalRepositories.IRepositoryConnectorService service, string connectionId, bool recreate);

		/// <summary>The text of a file of the repository (null where it can't be extracted).</summary>
		ExternalRepositories.FileContent GetRepositoryFileContentAsPlaintext(ExternalRepositories.IRepositorySession session, ExternalRepositories.ObjectIdentity objectId, ExternalRepositories.FileVersionIdentity fileId, ExternalRepositories.ObjectVersionInfoRequest request);

		/// <summary>The text of a file of the repository for indexing, within the limits given.</summary>
		ExternalRepositories.FileContent GetRepositoryFileContentAsPlaintextForIndexing(ExternalRepositories.IRepositorySession session, ExternalRepositories.ObjectIdentity objectId, ExternalRepositories.FileVersionIdentity fileId, ExternalRepositories.ObjectVersionInfoRequest request, int iPlainTextLengthLimitBytes, int iPlainTextExtractionTimeoutSeconds, int iPlainTextFieldFlags, int iPlainTextTextFlags);
	}

	public interface IExternalObjectTypeOperations
	{
		/// <summary>Drops the service's data sources, and creates them again where asked.</summary>
		void InvalidateExternalObjectTypeService(IOperationContext operationContext, ExternalObjectTypes.IExternalObjectTypeService service, bool recreate);
	}

	/// <summary>The server's event log, as applications write to it.</summary>
	public interface ILogOperations
	{
		void WriteToEventLog(string source, Exception ex);
	}

	/// <summary>The terms of the vault's terminologies.</summary>
	public interface ITerminologyOperations
	{
	}

	/// <summary>The server's handling of the intelligence services' providers.</summary>
	public interface IIntelligenceServiceOperations
	{
	}

	/// <summary>What the server's hosts of each kind of service can do.</summary>
	public interface IServerCapabilities
	{
		Common.ServerCapabilities.IntelligenceServiceCapabilities IntelligenceServices { get; }
		Common.ServerCapabilities.RepositoryConnectorCapabilities RepositoryConnectors { get; }
		Common.ServerCapabilities.ExternalObjectTypeCapabilities ExternalObjectTypes { get; }
	}

	public interface IObjectIndexerOperations
	{
		/// <summary>Does this server index the vault's objects (one server of several does)?</summary>
		bool HasIndexingResponsibility();
	}

	public interface IApplicationExtensionOperations
	{
		/// <summary>The extensions of the given type that the vault's applications offer.</summary>
		IEnumerable<ApplicationExtensionInfo> GetApplicationExtensionInfos(string extensionType);

		ApplicationExtension GetApplicationExtension(Guid applicationGuid, string extensionType, string instanceName, object configuration);
	}

	/// <summary>Server access that sends messages to the vault's other servers.</summary>
	public interface IBroadcastMessageOperations
	{
		void SendBroadcastMessage(string msgType, string msgData);
	}

	/// <summary>Server access that relays an application's analytics events to the server.</summary>
	public interface IAnalyticsRelayOperations
	{
		void SendAnalyticsMessage(string eventName, string category, string jsonEvents);
	}

	/// <summary>Server access that lists the repository services whose connections may be moved.</summary>
	public interface IConnectionRelocationOperations
	{
		LocalServiceInfo[] GetRepositoryServicesForConnectionRelocation();
	}

	/// <summary>A repository service of this server and its connections.</summary>
	[Serializable]
	public class LocalServiceInfo
	{
		public Guid Guid { get; set; }
		public string Name { get; set; }
		public ApplicationInfo Application { get; set; }
		public List<LocalRepositoryConnectionInfo> Connections { get; set; } = new List<LocalRepositoryConnectionInfo>();
		/// <summary>The kind of service (the GroundLink contracts' service type, which reference this assembly).</summary>
		public Enum ServiceType { get; set; }
	}

	[Serializable]
	public class LocalRepositoryConnectionInfo
	{
		public string Id { get; set; }
		public string Name { get; set; }
		public bool Enabled { get; set; }
	}
}
