using System;

namespace CyviRel.ExternalConnectorHost.ApplicationServiceHosts
{
	/// <summary>A host of the services applications expose (repository connectors, external object types, ...), which the server stops with the vault.</summary>
	public interface IServiceHost : IDisposable
	{
		void PrepareToStop();

		void Stop(CyviRelAPI.Vault permanentVault);
	}
}
