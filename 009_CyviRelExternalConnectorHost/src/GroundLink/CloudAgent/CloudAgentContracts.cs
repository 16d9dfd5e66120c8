using System;
using System.Collections.Generic;
using CyviRel.Extensibility.Applications;
using CyviRel.GroundLink;
using CyviRel.GroundLink.Interfaces;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
	/// <summary>A remote application's state on the cloud side.</summary>
	[Flags]
	public enum RemoteAppStatusFlags
	{
		/// <summary>
		/// None has no bits set, so testing a status for None with HasFlag is always true; compare
		/// with None instead.
		/// </summary>
		None = 0,
		Initializing = 1,
		/// <summary>
		/// Each member is a distinct power of two, so Initialized combined with
		/// ReinitializationPending is 6, and either bit can be tested alone.
		/// </summary>
		Initialized = 2,
		ReinitializationPending = 4,
		RequiresHostReinitialization = 8,
		Failed = 16,
		Disconnected = 32,
		Zombie = 64,
	}

	/// <summary>A cloud-side proxy of a service that runs in a ground application.</summary>
	public interface IGroundLinkService : CyviRel.Extensibility.Applications.IService
	{
		RemoteApplicationInfo AppInfo { get; }
		RemoteServiceInfo ServiceInfo { get; }
		CyviRelConnectionSettings ConnectionSettings { get; }
		GroundApplication RemoteApp { get; }
		string RemoteDomainDefinition { get; }
		bool IsConnected { get; }
		string Name { get; }
		Guid Guid { get; }
		void SetRemoteServiceAvailable(CyviRelConnectionSettings connectionSettings, RemoteServiceInfo serviceInfo, CyviRel.Extensibility.Applications.IService remoteService, GroundApplication remoteApp);
		void SetRemoteServiceUnavailable();
		string GetDefaultDomainDefinitionKey();
		void SetDomainDefinition(string domainDefinition);
	}

	/// <summary>What the cloud agent's dashboard and configuration nodes ask of the cloud agent.</summary>
	public interface ICloudAgentOperations
	{
		bool DebugMode { get; }
		bool IsServerListening();
		void KeepAlive();
		IEnumerable<RemoteAppStatus> GetRegisteredApplications();
		IEnumerable<RemoteVaultInfo> GetRemoteVaults();
		IEnumerable<RemoteServiceStatusInfo> GetStatusInfoForRemoteServices(Guid? remoteVaultGuid = null);
		bool ServiceAllowedByServerLicense(RemoteServiceStatusInfo service);
		void ForgetService(Guid remoteServiceGuid);
		void ZombifyService(Guid remoteServiceGuid);
		void KillServiceConnection(Guid remoteServiceGuid);
		void FloodServiceConnection(Guid remoteServiceGuid);
		LocalServiceInfo[] GetAllRepositoryServices();
		IGroundRepositoryConnectionRelocator GetConnectionRelocationOperations(Guid remoteServiceGuid);
		void ReinititalizeRepositoryConnections();
		Exception GetLastServerError();
	}
}
