/*
 * Collects the object indexer services found among the applications' services and serves their
 * indexer settings to the server under ids made unique per application. Start filters the incoming
 * services by type and keeps each match as a remote reference next to its application's info.
 * GetObjectIndexerConfigurations then asks every kept service for its settings and rewrites each
 * indexer id. Stop releases the references and empties the list. All three lock the same list, so
 * they can be called from different threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Common.Types;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.ObjectIndexer;
using CyviRel.ExternalConnectorHost.ApplicationHosting;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;

namespace CyviRel.ExternalConnectorHost.ApplicationServiceHosts
{
	/// <summary>Hosts the applications' object indexer services: the auxiliary metadata indexers they configure.</summary>
	public sealed class ObjectIndexerServiceHost : MarshalByRefObject, IServiceHost
	{
		/// <summary>
		/// The application info travels with each reference because its GUID is needed later to
		/// prefix the indexer ids.
		/// </summary>
		private readonly List<Tuple<VaultApplicationInfo, RemoteRef<IObjectIndexerService>>> services = new List<Tuple<VaultApplicationInfo, RemoteRef<IObjectIndexerService>>>();

		public ObjectIndexerServiceHost(ApplicationHost applicationHost)
		{
			this.ApplicationHost = applicationHost;
		}

		public ApplicationHost ApplicationHost { get; }
		public IServerVaultDataAccess ServerVaultDataAccess { get; private set; }

		/// <summary>The server's id of an application's indexer: the application's GUID and the indexer's id.</summary>
		public static string GetCyviRelIndexerId(Guid applicationGuid, string indexerId) => $"{applicationGuid:B}.{indexerId}".ToUpperInvariant();

		/// <summary>Keeps the object indexer services among the applications' services.</summary>
		public void Start(IServerVaultDataAccess serverVaultDataAccess, IEnumerable<Tuple<VaultApplicationInfo, RemoteRef<IService>>> appInfoWithServiceHandles)
		{
			this.ServerVaultDataAccess = serverVaultDataAccess;
			lock (this.services)
				foreach (var service in appInfoWithServiceHandles)
					if (service.Item2.Target is IObjectIndexerService indexerService)
						this.services.Add(Tuple.Create(service.Item1, RemoteRef.Wrap(indexerService)));
		}

		/// <summary>Every service's indexers, their ids made the server's.</summary>
		public AuxObjectIndexerSettingsCollection GetObjectIndexerConfigurations()
		{
			var result = new AuxObjectIndexerSettingsCollection();
			lock (this.services)
				foreach (var service in this.services)
					foreach (var settings in service.Item2.Target.GetObjectIndexerConfigurations() ?? new AuxObjectIndexerSettingsCollection())
					{
						// Changes the id on the settings object the service returned before adding
						// it to the result.
						settings.IndexerId = GetCyviRelIndexerId(service.Item1.Guid, settings.IndexerId);
						result.Add(settings);
					}
			return result;
		}

		public void PrepareToStop()
		{
		}

		public void Stop(CyviRelAPI.Vault permanentVault)
		{
			lock (this.services)
			{
				// Releases every kept reference; after Clear, GetObjectIndexerConfigurations
				// returns an empty collection until Start runs again.
				foreach (var service in this.services)
					service.Item2.Release();
				this.services.Clear();
			}
		}

		public void Dispose()
		{
		}
	}
}
