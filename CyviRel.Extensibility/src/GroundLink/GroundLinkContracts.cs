using System;
using CyviRelAPI;

namespace CyviRel.Extensibility.GroundLink
{
	/// <summary>An operation context that answers vault access checks without the vault (GroundLink's remote context).</summary>
	public interface IVaultAccessResolver
	{
		bool CheckVaultAccess(MFVaultAccess desiredVaultAccess);
	}

	/// <summary>An operation context that carries the server's licence status.</summary>
	public interface IServerLicenseStatusProvider
	{
		LicenseStatus GetServerLicenseStatus();
	}

	/// <summary>An operation context that carries the vault's metadata structure version.</summary>
	public interface IMetadataStructureVersionIdProvider
	{
		int ResolveMetadataStructureVersionId();
	}

	/// <summary>A service that is told the identity the cloud side gave it.</summary>
	public interface IRemoteIdentityAware
	{
		Guid RemoteServiceGuid { get; set; }
	}

	/// <summary>An application that can keep its configuration in another vault than the one it runs on.</summary>
	public interface IAlternateVaultConfigurable
	{
		bool IsAlternateVaultConfigurable { get; }

		void SetConfigurationVault(Vault configurationVault);
	}

	/// <summary>A remote service was called while its ground agent is disconnected.</summary>
	[Serializable]
	public class ServiceDisconnectedException : Exception
	{
		public ServiceDisconnectedException(string vaultName, string serviceName, Guid serviceGuid, Exception innerException = null)
			: base($"The service '{serviceName}' ({serviceGuid}) of vault '{vaultName}' is disconnected.", innerException)
		{
			VaultName = vaultName;
			ServiceName = serviceName;
			ServiceGuid = serviceGuid;
		}

		protected ServiceDisconnectedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		public string VaultName { get; }
		public string ServiceName { get; }
		public Guid ServiceGuid { get; }
	}
}
