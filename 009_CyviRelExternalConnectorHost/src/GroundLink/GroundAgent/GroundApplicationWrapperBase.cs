using CyviRel.Extensibility.Applications;
using CyviRelAPI;
using System;
using System.Collections.Generic;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    /// <summary>
    /// Application wrapper which takes another application and wraps it to provide additional
    /// services and functionality.
    /// </summary>
    public abstract class GroundApplicationWrapperBase :
        ApplicationBase,
        ILicensedApplication,
        IService
    {
        /// <summary>
        /// Creates the ground application wrapper.
        /// </summary>
        /// <param name="appFactory">The application factory.</param>
        /// <param name="logger">Set if logger is wanted to be overwritten (tests).</param>
        public GroundApplicationWrapperBase(GroundApplicationFactory appFactory, GroundLinkLogger logger = null)
        {
            if (appFactory == null)
            {
                // Base construction fails fast here, so derived constructors never run with a null
                // factory.
                throw new ArgumentNullException(nameof(appFactory));
            }
            AppFactory = appFactory;
            // A null logger means production use, so a fresh logger is made; tests pass their own
            // to capture output.
            Logger = logger ?? new GroundLinkLogger();
        }

        /// <inheritdoc/>
        /// <summary>
        /// Gets the services exported by this application.
        /// </summary>
        public override IEnumerable<IService> Services
        {
            get
            {
                // The wrapper itself is the only exported service; services of the wrapped
                // application are not exposed here.
                return new IService[] { this };
            }
        }

        /// <summary>
        /// Gets the application factory used to create the local application.
        /// </summary>
        public virtual GroundApplicationFactory AppFactory { get; protected set; }

        /// <summary>
        /// Gets the context for the local application.
        /// </summary>
        public virtual IApplicationContext LocalAppContext { get; protected set; }

        /// <summary>
        /// Gets the vault.
        /// </summary>
        public virtual Vault PermanentVault
        {
            // Throws if read before Initialize has set LocalAppContext.
            get { return LocalAppContext.PermanentVault; }
        }

        /// <summary>
        /// Gets the instance of the local application.
        /// </summary>
        public virtual ApplicationBase LocalApp { get; protected set; }

        /// <inheritdoc/>
        public virtual void SetApplicationLicense(string license)
        {
            (LocalApp as ILicensedApplication)?.SetApplicationLicense(license);
            // Remote instances are updated even when the local application is not licensed, so
            // both sides receive the same license string.
            SetApplicationLicenseForRemoteApplicationInstances(license);
        }

        /// <summary>
        /// Makes <see cref="SetApplicationLicense"/> call on remote application instances.
        /// </summary>
        protected abstract void SetApplicationLicenseForRemoteApplicationInstances(string license = null);

        /// <inheritdoc/>
        public MFApplicationLicenseStatus GetApplicationLicenseStatus(string license = null)
        {
            if (LocalApp is ILicensedApplication t)
            {
                return t.GetApplicationLicenseStatus(license);
            }
            // An application that does not implement ILicensedApplication is reported as needing
            // no license, never as invalid.
            return MFApplicationLicenseStatus.MFAppLicenseStatusNoLicenseNeeded;
        }

        /// <inheritdoc/>
        public string GetApplicationLicenseDetails(string license = null)
        {
            if (LocalApp is ILicensedApplication t)
            {
                return t.GetApplicationLicenseDetails(license);
            }
            return Strings.GroundLink_NoLicenseNeeded;
        }

        internal GroundLinkLogger Logger { get; private set; }

        /// <inheritdoc/>
        public string Name
        {
            // Fixed name, independent of the wrapped application.
            get { return "GroundApplicationWrapper"; }
        }

        /// <inheritdoc/>
        public Guid Guid
        {
            // The service guid is the application context guid; ResolveSupported rejects exported
            // services that reuse this guid.
            get { return LocalAppContext.Guid; }
        }
    }
}
