using CyviRel.VAF.Configuration.Logging;
using CyviRel.VAF.Configuration.Logging.NLog;
using CyviRel.VAF.Configuration.Logging.NLog.Configuration;

namespace CyviRel.EOT.OleDb
{
    using CyviRel.Extensibility.Applications;
    using CyviRel.Extensibility.Framework.ExternalObjectTypes;

    /// <summary>
    /// Vault application that exposes this OLE DB data source to the external object type
    /// framework, with NLog logging and vault diagnostics.
    /// </summary>
    public class Application : ExternalObjectTypeApplication
    {
        // In this field, we'll keep our factory instance.
        DataSource factory;

        // The dynamically created services.
        public override System.Collections.Generic.IEnumerable<IService> Services
        {
            get
            {
                // This is required, so that the services can be accessed 
                // from the VaultApplication.
                return new IService[] { this.factory };
            }
        }

        public Application() : base()
        {
        }

        /// <summary>
        /// The factory is created here, and Services returns it, so this must run before Services
        /// is read or the returned array holds null.
        /// </summary>
        protected override void CreateServices(IOperationContext operationContext)
        {
            // Create a new DataSource.
            this.factory = new DataSource(operationContext, this);
            // Set log manager.
            LogManager.Current = new NLogLogManager();
            // Add diagnostics.
            Diagnostics = new Extensibility.Framework.Diagnostics.VaultApplicationDiagnostics<NLogLoggingConfiguration>(
                operationContext: operationContext, 
                vaultApplication: this);
          // Log info.
            LogManager.GetLogger<Application>().Info($"Application services created.");
        }
    }
}
