using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Framework.Applications;

namespace CyviRel.Extensibility.Framework.Diagnostics
{
	/// <summary>A vault application's diagnostics: the application and where its logs go.</summary>
	public abstract class VaultApplicationDiagnostics
	{
		protected VaultApplicationDiagnostics(IOperationContext operationContext, VaultApplication vaultApplication)
		{
			this.VaultApplication = vaultApplication;
		}

		public VaultApplication VaultApplication { get; }

		/// <summary>The application's log folder, as the host gave it.</summary>
		public string LogPath => this.VaultApplication.ApplicationContext?.LogPath;
	}

	/// <summary>Diagnostics whose logging is configured by a <typeparamref name="TLoggingConfiguration"/>.</summary>
	public class VaultApplicationDiagnostics<TLoggingConfiguration> : VaultApplicationDiagnostics
		where TLoggingConfiguration : new()
	{
		public VaultApplicationDiagnostics(IOperationContext operationContext, VaultApplication vaultApplication)
			: base(operationContext, vaultApplication)
		{
		}

		public TLoggingConfiguration LoggingConfiguration { get; set; } = new TLoggingConfiguration();
	}
}
