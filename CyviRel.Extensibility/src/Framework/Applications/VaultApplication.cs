using System;
using System.Threading;
using CyviRel.Extensibility.Applications;
using CyviRelAPI;

namespace CyviRel.Extensibility.Framework.Applications
{
	/// <summary>
	/// Base of the framework's vault applications: keeps the application's context, makes its services once
	/// initialized, and stops what runs in the background (<see cref="StopToken"/>) when stopped.
	/// </summary>
	public abstract class VaultApplication : ApplicationBase
	{
		private readonly CancellationTokenSource stopTokenSource = new CancellationTokenSource();

		/// <summary>What the host told the application about itself; null until initialized.</summary>
		public IApplicationContext ApplicationContext { get; protected set; }

		/// <summary>Cancelled when the application is stopped or uninitialized.</summary>
		public CancellationToken StopToken => this.stopTokenSource.Token;

		/// <summary>The application's diagnostics (its logging configuration), set by the application.</summary>
		public Diagnostics.VaultApplicationDiagnostics Diagnostics { get; set; }

		public override void Initialize(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			this.ApplicationContext = applicationContext;
			CyviRel.VAF.Common.ApplicationDefinition.Set(applicationContext.Name, applicationContext.Guid, applicationContext.ApplicationInfo?.Version);
			this.CreateServices(operationContext);
		}

		/// <summary>Makes the application's services.</summary>
		protected abstract void CreateServices(IOperationContext operationContext);

		public override void Uninitialize(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			this.stopTokenSource.Cancel();
		}

		public override void PrepareToStop(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			this.stopTokenSource.Cancel();
		}

		/// <summary>The host keeps the application as long as it runs: no lease expiry.</summary>
		public override object InitializeLifetimeService() => null;

		/// <summary>The user the application's changes are made as.</summary>
		public virtual int SystemUserId => -102;
	}

	/// <summary>A configured instance of a service: its ID, its configuration and its status.</summary>
	public class ConfiguredInstanceData<TConfiguration>
	{
		public ConfiguredInstanceData()
		{
		}

		public ConfiguredInstanceData(string instanceId, TConfiguration configuration)
		{
			this.InstanceId = instanceId;
			this.Configuration = configuration;
		}

		public string InstanceId { get; set; }
		public TConfiguration Configuration { get; set; }
		public CyviRel.VAF.Configuration.Domain.DomainStatusSummary DomainStatusSummary { get; set; }
	}

	/// <summary>
	/// A vault application that needs a licence of its own. The licence is verified against the publisher's key, which
	/// only the licence service holds: no licence given here passes, and a missing one is reported as not installed.
	/// </summary>
	public abstract class LicensedVaultApplication<TLicenseContent> : VaultApplication, ILicensedApplication
		where TLicenseContent : LicenseContentBase
	{
		private string license;

		public void SetApplicationLicense(string license)
		{
			this.license = license;
		}

		public MFApplicationLicenseStatus GetApplicationLicenseStatus(string license = null)
		{
			var code = license ?? this.license ?? this.ApplicationContext?.LicenseCode;
			return string.IsNullOrWhiteSpace(code)
				? MFApplicationLicenseStatus.MFApplicationLicenseStatusNone
				: MFApplicationLicenseStatus.MFApplicationLicenseStatusLicenseError;
		}

		public string GetApplicationLicenseDetails(string license = null)
		{
			return this.GetApplicationLicenseStatus(license) == MFApplicationLicenseStatus.MFApplicationLicenseStatusNone
				? "No licence is installed."
				: "The licence could not be verified.";
		}
	}

	/// <summary>The content of a verified licence.</summary>
	[Serializable]
	public class LicenseContentBase
	{
	}
}
