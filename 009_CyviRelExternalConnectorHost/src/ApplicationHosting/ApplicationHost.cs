using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CyviRel.Common;
using System.Reflection;
using CyviRel.GroundLink;
using CyviRel.Common.Definitions;
using CyviRel.Extensibility.Hosting;
using CyviRel.Extensibility.Applications;
using CyviRel.ExternalConnectorHost.ApplicationServiceHosts;
using CyviRel.Common.Logging;
using NLog;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting;
using CyviRelAPI;
using CyviRel.Common.Settings;
using CyviRel.ExternalConnectorHost.IntelligenceServiceHosting;
using CyviRel.Native;
using CyviRel.Common.Types;
using CyviRel.GroundLink.Interfaces;
using CyviRel.ExternalConnectorHost.GroundLink.CloudAgent;
using CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using System.Threading;
using CyviRel.ExternalConnectorHost.GroundLink.GroundAgent;
using System.IO;
using Newtonsoft.Json;
using System.Xml;
using CyviRel.Extensibility.Common.Analytics;
using Strings = CyviRel.ExternalConnectorHost.Strings;
namespace CyviRel.ExternalConnectorHost.ApplicationHosting
{
    public class ApplicationHost : MarshalByRefObject, IRemoteDomainMap
    {
        private NLog.Logger logger;
        private INativeConverter nativeConverter;
        private Vault permanentVault;
        private RemoteVaultSettingsManager settingsManager;

        /// <summary>
        /// Locking for access to application info structures / collections.
        /// </summary>
        public ReaderWriterLockSlim ApplicationLock { get; private set; } = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        /// <summary>
        /// Information about running applications.
        /// </summary>
        private List<RunningApplicationInfo> applicationInfos = new List<RunningApplicationInfo>();
        private List<IServiceHost> serviceHosts = new List<IServiceHost>();

        public T GetServiceHost<T>()
            where T: class, IServiceHost
        {
            // This returns the first host that casts to T. It relies on AddServiceHost keeping at
            // most one host of each type.
            return this.serviceHosts.FirstOrDefault(p => p as T is object) as T;
        }

        /// <summary>
        /// Logging mechanism.
        /// </summary>
        /// <param name="verbosityLevel">Log level.</param>
        /// <param name="message">Log message.</param>
        public void Log(CyviRel.Native.LoggingHelper.VerbosityLevel verbosityLevel, string message)
        {
            if (this.logger == null)
                return;

            // Any level that is not mapped, and DebugVerbose, are logged as Trace. Messages logged
            // before Start are dropped.
            switch (verbosityLevel)
            {
                case LoggingHelper.VerbosityLevel.Error:
                    this.logger.Error(message); break;
                case LoggingHelper.VerbosityLevel.Warning:
                    this.logger.Warn(message); break;
                case LoggingHelper.VerbosityLevel.Information:
                    this.logger.Info(message); break;
                case LoggingHelper.VerbosityLevel.DebugMedium:
                    this.logger.Debug(message); break;
                case LoggingHelper.VerbosityLevel.DebugVerbose:
                    this.logger.Trace(message); break;
                default:
                    this.logger.Trace(message); break;
            }
        }

        #region Data access and error reporting

        /// <summary>
        /// Gets the intelligence service host, if intelligence service isn't running
        /// or the server license does not allow that service, then this returns null.
        /// </summary>
        public IntelligenceServiceHost IntelligenceServiceHost
        {
            get
            {
                return this.GetServiceHost<IntelligenceServiceHost>();
            }
        }

        public RepositoryConnectorHost RepositoryConnectorHost
        {
            get
            {
                return this.GetServiceHost<RepositoryConnectorHost>();
            }
        }

        public ExternalObjectTypeHost ExternalObjectTypeHost
        {
            get
            {
                return this.GetServiceHost<ExternalObjectTypeHost>();
            }
        }

        /// <summary>
        /// Vault data management access.
        /// </summary>
        public IServerVaultDataAccess ServerVaultDataAccess { get; private set; }

        private object ObjectIndexerSettingsCacheLock { get; set; } = new object();
        private AuxObjectIndexerSettingsCollection ObjectIndexerSettingsCache { get; set; } = null;

        /// <summary>
        /// Gets object indexer settings cache.
        /// </summary>
        /// <returns>AuxObjectIndexerSettingsCollection</returns>
        internal AuxObjectIndexerSettingsCollection GetObjectIndexerSettingsCache()
        {
            AuxObjectIndexerSettingsCollection list = new AuxObjectIndexerSettingsCollection();
            lock (this.ObjectIndexerSettingsCacheLock)
            {
                if (this.ObjectIndexerSettingsCache != null)
                {
                    foreach (var item in this.ObjectIndexerSettingsCache)
                    {
                        if (item != null)
                        {
                            // Return deep copy of item.
                            list.Add(item.DeepCopy());
                        }
                    }
                }
            }

            // An empty cache and a missing cache both return null, never an empty collection.
            if (list.Count > 0)
                return list;
            return null;
        }


        /// <summary>
        /// Applications currently running (not including service providers, only application instances).
        /// </summary>
        public IEnumerable<RemoteRef<ApplicationBase>> Applications => this.applicationInfos.Select(info => info.Instance);

        #endregion

        /// <summary>
        /// A mechanism for reporting exceptions from instance providers / repository
        /// connections or other services instantiated into the server / displayed to the user.
        /// </summary>
        public ProviderErrorReporting ErrorReporter { get; private set; }

        /// <summary>
        /// Tells if the IML license is currently valid.
        /// </summary>
        public bool LicenseAllowsIml { get; private set; }

        #region Initialize vault and start / stop

        /// <summary>
        /// Starts the host environment.
        /// </summary>
        /// <param name="permanentVault">Permanent vault connection for subscription procedures.</param>
        /// <param name="systemUsers">System users.</param>
        /// <param name="serverVaultDataAccess">Vault data access mechanism.</param>
        /// <param name="nativeConverter">Objects converter between managed and native code.</param>
        public void Start(Vault permanentVault, IEnumerable<CallInformation> systemUsers, IServerVaultDataAccess serverVaultDataAccess, INativeConverter nativeConverter)
        {
            using (this.ApplicationLock.Write())
            {
                this.ServerVaultDataAccess = serverVaultDataAccess;
                this.permanentVault = permanentVault;
                this.nativeConverter = nativeConverter;
                this.ErrorReporter = new ProviderErrorReporting(permanentVault.Name, permanentVault.GetGUID(), serverVaultDataAccess);

                CallContext.InitializeSystemContexts(systemUsers, this.ServerVaultDataAccess);
                this.RemotingService = new MFServerRemotingService(this.ServerVaultDataAccess, null);

                this.logger = CyviRel.Common.Logging.NLogLoggers.CreateLogwLogger(
                    "MFAppPlatform",
                    string.Empty);

                // Now that we have the logging up and running, use it.
                this.Log(LoggingHelper.VerbosityLevel.Warning, "Logging initialized.");
            }
        }

        /// <summary>
        /// Stops the host environment.
        /// </summary>
        public void PrepareToStop()
        {
            using (this.ApplicationLock.Write())
            {
                this.PrepareToStopServiceHostsNts();

                // Notify applications.
                OperationContext context = new OperationContext();
                foreach (var application in this.applicationInfos)
                {
                    try
                    {
                        application.Instance.Target.PrepareToStop(context, application.VaultApplicationInfo);
                    }
                    catch (Exception ex)
                    {
                        this.ErrorReporter.ReportError(application.VaultApplicationInfo.Name, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Stops the host environment.
        /// </summary>
        public void Stop()
        {
            using (this.ApplicationLock.Write())
            {
                // Hosts are stopped before they are disposed. The list is then cleared so that the
                // GetServiceHost properties return null afterwards.
                this.StopServiceHostsNts(this.permanentVault);

                foreach (var serviceHost in this.serviceHosts)
                    serviceHost.Dispose();

                this.serviceHosts.Clear();

                // Only a COM-backed vault reference is released. The field is then set to null in
                // both cases.
                if (System.Runtime.InteropServices.Marshal.IsComObject(this.permanentVault))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.permanentVault);

                this.permanentVault = null;
                this.ServerVaultDataAccess = null;
            }
        }

        /// <summary>
        /// GrpcRemoting adaptor end to the local host.
        /// </summary>
        public MFServerRemotingService RemotingService { get; private set; }

        /// <summary>
        /// Server host mode.
        /// </summary>
        enum HostMode { Normal, CloudAgent, GroundClient }

        /// <summary>
        /// Current host mode.
        /// </summary>
        HostMode hostMode = HostMode.Normal;

        /// <summary>
        /// Checks, which mode the host is running in.
        /// </summary>
        /// <param name="vault">System admin vault.</param>
        /// <returns>Host mode.</returns>
        HostMode ResolveHostMode(Vault vault)
        {
            // Check for ground client.
            if (vault.ManagementOperations.IsGroundLinkProxy())
                return HostMode.GroundClient;

            // Check for cloud agent using the server registry value defaults.

            const bool groundLinkCloudAgent_defaultValue = false;

            bool groundLinkCloudAgent = groundLinkCloudAgent_defaultValue;
            // The registry value acts only as the default. A "CloudAgent" value in the vault's
            // "MFServer.GroundLink" settings overrides it. Registry data counts as enabled only
            // when it equals 1.
            var regKey = RegistryHelper.ReadRegValue(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.KEY_READ, "Software\\Motive\\M-Files\\26.1.15632.6\\Server\\MFServer\\", "EnableGroundLinkCloudAgent");
            if (regKey?.GetValue() != null)
                groundLinkCloudAgent = Convert.ToInt16(regKey.GetValue()) == 1;

            if (this.GetSettings(vault, "MFServer.GroundLink").GetValue("CloudAgent", groundLinkCloudAgent))
                return HostMode.CloudAgent;

            return HostMode.Normal;
        }

        public void InitializeApplications(List<VaultApplicationInfo> applicationsToInitialize, Vault systemAdminVault)
        {
            this.Log(LoggingHelper.VerbosityLevel.Warning, string.Format("Beginning application initializations. Application count: {0}", applicationsToInitialize.Count));

            this.hostMode = ResolveHostMode(systemAdminVault);

            // The cloud agent application is appended, so it initializes after every other
            // application. The ground agent is inserted at index 0, so it initializes first; the
            // other applications in ground mode depend on it.
            if (this.hostMode == HostMode.CloudAgent)
                applicationsToInitialize.Add(this.GetCloudAgentApplicationInfo(systemAdminVault));
            else if (this.hostMode == HostMode.GroundClient)
                applicationsToInitialize.Insert(0, this.GetGroundAgentApplicationInfo(systemAdminVault));

            AssemblyName[] overridableAssemblies = new AssemblyName[]
            {
                typeof(CyviRel.Extensibility.Applications.ApplicationBase).Assembly.GetName(),
                typeof(CyviRel.Extensibility.Hosting.ExternalRepositories.HostRepositorySessionInformation).Assembly.GetName()
            };

            // Initialize application instances & services.
            using (this.ApplicationLock.Write(25000))
            {
                foreach (var appInfo in applicationsToInitialize)
                {
                    DateTime methodStart = DateTime.UtcNow;
                    this.Log(
                        LoggingHelper.VerbosityLevel.Information,
                        string.Format("Initializing application '{0}' ({1})", appInfo.Name, appInfo.Guid));

                    AppDomain domain = AppDomain.CurrentDomain;
                    RemoteDomain remoteDomain = null;
                    try
                    {
                        appInfo.PermanentVault = this.permanentVault;
                        appInfo.ServerAccess = new ServerAccess(this.ServerVaultDataAccess, this, appInfo);

                        // Create the next application domain for running the application in.
                        domain = AppDomain.CurrentDomain;

                        // Each application gets its own AppDomain with its own folder as
                        // ApplicationBase. The built-in agent applications, and every application
                        // under unit tests, run in the current domain.
                        if (UnitTestStatus.NotTesting)
                        {
                            if (appInfo.Guid != CloudAgentApplication.AppGuid &&
                                appInfo.Guid != GroundAgentApplication.AppGuid)
                            {
                                AppDomainSetup setup = new AppDomainSetup { ApplicationBase = appInfo.Path };

                                // Copies of shared extensibility assemblies that are older than
                                // the host's own are removed from the application folder before
                                // the domain loads them.
                                foreach(var oa in overridableAssemblies)
                                    AssemblyResolver.DeleteOverridableAssemblyIfOlder(oa, appInfo.Path);

                                // Use config file if one exists...
                                string configFile = appInfo.AssemblyPath + ".config";
                                if (File.Exists(configFile))
                                    setup.ConfigurationFile = configFile;

                                domain = AppDomain.CreateDomain(appInfo.Name, null, setup);
                            }
                        }

                        // Create assembly resolver
                        CyviRel.Common.Definitions.AssemblyResolver assemblyResolver = (CyviRel.Common.Definitions.AssemblyResolver)domain.CreateInstanceFromAndUnwrap(
                                typeof(CyviRel.Common.Definitions.AssemblyResolver).Assembly.Location,
                                typeof(CyviRel.Common.Definitions.AssemblyResolver).FullName);

                        // Create instance of remote host in the other application domain.
                        CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain.RemoteHost remoteHost = (CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain.RemoteHost)domain.CreateInstanceFromAndUnwrap(
                            Assembly.GetExecutingAssembly().Location,
                            typeof(CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain.RemoteHost).FullName);

                        // if this is local application domain, var initialize & register type resolvers (we don't need separate ones
                        // like in case were we have may create several application domains with different types).
                        if (domain == AppDomain.CurrentDomain)
                            remoteHost.InitializeLocal();
                        else
                        {
                            // Initialize (assembly) resolver for the application instance.
                            assemblyResolver.SetAdditionalCodeBases(new[] { appInfo.Path });

                            // Register events on remote domain prisms.
                            remoteHost.RegisterEvents();

                            // Initialize the remote host in the external domain.
                            remoteHost.Initialize(CallContext.SystemUsers, this.ServerVaultDataAccess, CrossDomainExceptionStorage.Local);
                        }

                        OperationContext context = new OperationContext() { TransactionVault = systemAdminVault };

                        remoteDomain = RemoteDomain.ConstructRemoteDomain(domain, assemblyResolver, remoteHost);

                        // Initialize the instance of the application.
                        // If this is the ground client and NOT the app def agent, check for the ground link app def and replace it if it has a newer version i.e. ground link update has been performed.
                        ApplicationBase applicationInstance;
                        // In ground client mode, a newer cached cloud assembly is copied over the
                        // application's assembly before it is loaded. The ground agent itself is
                        // excluded from this.
                        if (this.hostMode == HostMode.GroundClient && appInfo.Guid != GroundAgentApplication.AppGuid)
                        {
                            this.CopyCloudAssembliesIntoUse(appInfo);
                            applicationInstance = remoteHost.CreateAndInitializeGroundLinkApplication(
                            appInfo.AssemblyPath, appInfo.ApplicationClassName, appInfo, context, this.ErrorReporter);
                        }
                        else
                        {
                            applicationInstance = remoteHost.CreateAndInitializeApplication(appInfo.AssemblyPath, appInfo.ApplicationClassName, appInfo, context);
                        }

                        // Store the instances of the application services.
                        this.StoreApplicationNts(remoteDomain, applicationInstance, appInfo);

                        DateTime methodEnd = DateTime.UtcNow;

                        // Capture analytics for this action.
                        try
                        {
                            CyviRel.Extensibility.Common.Analytics.AnalyticsEvent evt =
                                new CyviRel.Extensibility.Common.Analytics.AnalyticsEvent();
                            evt.AddProperty("Vault", systemAdminVault.GetGUID().ToString());
                            evt.AddProperty("VaultApplicationGuid", appInfo.Guid.ToString());
                            evt.AddProperty("VaultApplicationName", appInfo.Name);
                            evt.AddProperty("VaultApplicationVersion", appInfo.ApplicationInfo.Version);
                            evt.AddProperty("VaultApplicationPublisher", appInfo.ApplicationInfo.Publisher);

                            evt.AddMetric(
                                "ElapsedDurationInMilliseconds",
                                (methodEnd - methodStart).TotalMilliseconds);

                            this.ServerVaultDataAccess.RelayAnalyticsInformation(
                                "INITIALIZE",
                                CyviRel.Extensibility.Common.Analytics.AnalyticsCategories.ApplicationHost,
                                evt.ToJson());
                        }
                        catch (Exception)
                        {
                            // Don't care if analytics fail.
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Log(LoggingHelper.VerbosityLevel.Error, $"Error when initializing application '{appInfo.Name}': {ex.Message}\n{ex.StackTrace}");
                        this.ErrorReporter.ReportError(appInfo.Name, ex);

                        // Release the separate domain created for the failed application.
                        if (domain != AppDomain.CurrentDomain)
                        {
                            try
                            {
                                // As at uninitialization, the domain's references are released before it is unloaded.
                                remoteDomain?.Dispose();
                                AppDomain.Unload(domain);
                            }
                            catch (Exception unloadEx)
                            {
                                this.Log(LoggingHelper.VerbosityLevel.Error, $"Error when unloading domain of application '{appInfo.Name}': {unloadEx.Message}");
                            }
                        }
                    }
                }

                // Notify interconnected services about connections.
                this.ConnectOrDisconnectInterconnectedServicesNts(systemAdminVault, true);
            }
        }

        public void UninitializeApplications(Vault systemAdminVault)
        {
            // Uninitialize application instances & services.
            using (this.ApplicationLock.Write(25000))
            {
                OperationContext context = new OperationContext() { TransactionVault = systemAdminVault };

                // Notify interconnected services about connections.
                this.ConnectOrDisconnectInterconnectedServicesNts(systemAdminVault, false);

                // Notify providers that parent api is about to get unloaded.
                foreach (var app in this.applicationInfos)
                {
                    DateTime methodStart = DateTime.UtcNow;

                    try
                    {
                        // Uninit external objects, indexing conns and intel prov
                        this.InvalidateAllConnectionsAndProviders(context, app, false);

                        // Uninit app
                        app.Instance.Target.Uninitialize(context, app.VaultApplicationInfo);

                        // Deattach.
                        app.Instance.Release();
                        // The reference is released and cleared before the domain is unloaded. The
                        // current domain is never unloaded.
                        app.Instance = null;
                        // So are the domain's own references: a reference's finalizer that unregistered its sponsor
                        // while the domain was being unloaded crashed Mono.
                        app.Domain.Dispose();

                        if (app.Domain.AppDomain != AppDomain.CurrentDomain)
                            AppDomain.Unload(app.Domain.AppDomain);

                        DateTime methodEnd = DateTime.UtcNow;

                        try
                        {
                            // Capture analytics for this action.
                            CyviRel.Extensibility.Common.Analytics.AnalyticsEvent evt =
                                new CyviRel.Extensibility.Common.Analytics.AnalyticsEvent();
                            evt.AddProperty("Vault", systemAdminVault.GetGUID().ToString());
                            evt.AddProperty("VaultApplicationGuid", app.VaultApplicationInfo.Guid.ToString());
                            evt.AddProperty("VaultApplicationName", app.VaultApplicationInfo.Name);
                            evt.AddProperty("VaultApplicationVersion", app.VaultApplicationInfo.ApplicationInfo.Version);
                            evt.AddProperty("VaultApplicationPublisher", app.VaultApplicationInfo.ApplicationInfo.Publisher);

                            evt.AddMetric(
                                "ElapsedDurationInMilliseconds",
                                (methodEnd - methodStart).TotalMilliseconds);

                            this.ServerVaultDataAccess.RelayAnalyticsInformation(
                                "UNINITIALIZE",
                                CyviRel.Extensibility.Common.Analytics.AnalyticsCategories.ApplicationHost,
                                evt.ToJson());
                        }
                        catch (Exception)
                        {
                            // Don't care if analytics fail.
                        }
                    }
                    catch (Exception ex)
                    {
                        this.ErrorReporter.ReportError(app.VaultApplicationInfo.Name, ex);
                    }
                }

                // Service hosts are stopped but not disposed here. Disposal happens only in Stop.
                this.StopServiceHostsNts(this.permanentVault);

                // All entries are cleared, including those whose uninitialization threw. A failing
                // application therefore cannot be uninitialized a second time.
                this.applicationInfos.Clear();
            }
        }

        /// <summary>
        /// Failures are reported per application. One failing application does not stop the others
        /// from being connected or disconnected.
        /// </summary>
        private void ConnectOrDisconnectInterconnectedServicesNts(Vault vault, bool connect)
        {
            OperationContext context = new OperationContext() { TransactionVault = vault };

            // Notify interconnected services about connections.
            // We are doing this on application level, since e.g. with the intelligence layer the
            // service provides the error file, which the application actually defines in SG.
            foreach (var app in this.applicationInfos)
            {
                try
                {
                    var services = app.Instance.Target.Services;
                    if (services != null)
                    {
                        foreach (var service in services)
                        {
                            IInterconnectedService interconnectedService = service as IInterconnectedService;
                            if (interconnectedService != null)
                            {
                                if (connect)
                                    interconnectedService.Connect(context);
                                else
                                    interconnectedService.Disconnect(context);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.ErrorReporter.ReportError(app.VaultApplicationInfo.Name, ex);
                }
            }
        }
        #endregion

        #region UpdateRepositoryConnectors, UpdateIntelligenceServices

        /// <summary>
        /// Updates the intelligence service host - creates the host if an
        /// intelligence service is added.
        /// </summary>
        /// <param name="systemAdminVault">System admin vault.</param>
        /// <param name="initializationContext">Mock-up user account context that can be initialized in the root application domain.</param>
        /// <returns>Returns all the currently running service hosts so we can report errors back to the server.</returns>
        public List<IServiceHost> UpdateServiceHosts(Vault systemAdminVault, ServiceHostInitializationContext initializationContext)
        {
            using (this.ApplicationLock.Write(25000))
            {
                // Update intelligent metadata layer last know license status if it says license is valid.
                // This does not remove license ok even if license is lost, until the server is restarted because
                // link to license service dll would be required during every update, which would be non-performing.
                this.LicenseAllowsIml |= initializationContext.IntelligentMetadataLayerLicenseValid;

                // Fetch a list of interconnected services that support IRepositoryConnector
                // and IIntelligenceService interfaces.
                List<Tuple<VaultApplicationInfo, RemoteRef<IService>>> serviceInfos =
                    new List<Tuple<VaultApplicationInfo, RemoteRef<IService>>>();

                foreach (var appInfo in this.applicationInfos)
                {
                    try
                    {
                        var services = appInfo.Instance.Target.Services;
                        if (services != null)
                        {
                            // Check that the application has valid license for intelligent metadata layer services.
                            ILicensedApplication licensedApp = appInfo.Instance.Target as ILicensedApplication;
                            if (licensedApp != null)
                            {
                                var licenseValidationStatus = licensedApp.GetApplicationLicenseStatus(null);
                                // A licensed application whose status is not valid adds none of
                                // its services, so it also takes no part in creating any host
                                // below.
                                if (!IsValidLicenseStatus(licenseValidationStatus))
                                    continue;
                            }

                            // If license is not valid, check if we have old application that supports
                            // intelligent metadata layer. If it does, we will report a message to the
                            // server that verification is required.
                            if (!this.LicenseAllowsIml)
                            {
                                // Without an IML licence the services are still collected. An
                                // error is reported only for applications that expose intelligence
                                // or repository services.
                                if (services.Any(service => IsIntelligentMetadataLayerService(service)))
                                {
                                    this.ErrorReporter.ReportError(
                                        appInfo.VaultApplicationInfo.Name,
                                        ErrorStrings.NoLicenseForIML);
                                }
                            }

                            // Store services and their references.
                            serviceInfos.AddRange(services.Select(s => Tuple.Create(appInfo.VaultApplicationInfo, RemoteRef.Wrap(s))));
                        }
                    }
                    catch (Exception ex)
                    {
                        this.ErrorReporter.ReportError(
                            appInfo.VaultApplicationInfo.Name,
                            ex);
                    }
                }

                // If license currently allows for IML...
                if (this.LicenseAllowsIml)
                {
                    // Create the intelligence service host if it doesn't exist and at least one intelligence service exists.
                    if (this.IntelligenceServiceHost == null)
                    {
                        if (serviceInfos.Any(p => p.Item2.Target is CyviRel.Extensibility.IntelligenceServices.IIntelligenceService))
                        {
                            IntelligenceServiceHost serviceHost = new IntelligenceServiceHost(this);
                            serviceHost.Start(systemAdminVault, this, new ServerAccess(this.ServerVaultDataAccess, this, null), serviceInfos);
                            this.AddServiceHost(serviceHost);
                        }
                    }

                    // Create the repository connector host if it doesn't exist and at least one repository connector exists.
                    if (this.RepositoryConnectorHost == null)
                    {
                        // In cloud agent mode the repository and external object hosts are created
                        // even when no matching service exists. The relay depends on those hosts
                        // being present.
                        if (this.hostMode == HostMode.CloudAgent || serviceInfos.Any(p => p.Item2.Target is CyviRel.Extensibility.ExternalRepositories.IRepositoryConnectorService))
                        {
                            RepositoryConnectorHost repositoryHost = new RepositoryConnectorHost(this);
                            repositoryHost.Start(systemAdminVault, this.nativeConverter, this, serviceInfos);
                            this.AddServiceHost(repositoryHost);
                        }
                    }
                }

                // Create the external object types host if it doesn't exist and at least one external object type service exists.
                if (this.ExternalObjectTypeHost == null)
                {
                    if(
                        serviceInfos.Any(p => p.Item2.Target is CyviRel.Extensibility.ExternalObjectTypes.IExternalObjectTypeService) ||
                        this.hostMode == HostMode.CloudAgent
                      )
                    {
                        ExternalObjectTypeHost host = new ExternalObjectTypeHost(this);
                        host.Start(systemAdminVault, this.nativeConverter, this, serviceInfos);
                        this.AddServiceHost(host);

                        // Service authentications are initialized only after the host has been
                        // added. This way, code that looks the host up through
                        // ExternalObjectTypeHost during authentication can find it.
                        host.InitializeServiceAuthentications();
                    }
                }

                // Create the object indexer service host is it doesn't exist and
                // at least one object indexer service has been found.
                var OIServiceHost = this.GetServiceHost<ObjectIndexerServiceHost>();
                if (OIServiceHost == null)
                {
                    if (serviceInfos.Any(p => p.Item2.Target is CyviRel.Extensibility.ObjectIndexer.IObjectIndexerService))
                    {
                        OIServiceHost = new ObjectIndexerServiceHost(this);
                        OIServiceHost.Start(this.ServerVaultDataAccess, serviceInfos);
                        this.AddServiceHost(OIServiceHost);
                    }
                }

                // The hosts keep their own references to the services they use: these are released now, not by
                // their finalizers, which could run while the application's domain is being unloaded.
                serviceInfos.ForEach(serviceInfo => serviceInfo.Item2.Release());

                // The live list is returned. A later AddServiceHost replaces it with a new list
                // rather than changing this one.
                return this.serviceHosts;
            }
        }

        private void AddServiceHost<T>(T serviceHost)
            where T: class, IServiceHost
        {
            // Any existing host of the same type T is removed before the new one is added. This
            // keeps at most one host per type, which is what GetServiceHost relies on when it
            // returns the first match.
            this.serviceHosts = this.serviceHosts.Where(p => p as T is null).ToList();
            this.serviceHosts.Add(serviceHost);
        }

        #endregion

        #region ExecuteExtensionMethod, NotifyExtensionMethodExecuted

        /// <summary>
        /// A list of extension methods that are blacklisted and should never be sent
        /// for ReportingService
        /// </summary>
        private static readonly string[] blackListedMethods = new string[] { "GETDASHBOARD", "INITIALIZE", "UNINITIALIZE", "ACTIONREFRESHDASHBOARDCMD", "REFRESHDASHBOARDANDCOMMANDS", "GETCOMMANDS", "GETCONFIGURATION", "GETSCHEMA", "GETTERMS", "GETAVAILABLECONFIGURATIONS", "SAVECONFIGURATION", "ONSAVECONFIGURATIONEXECUTED", "GETSTATUSSUMMARY", "TRAINNOW", "VALIDATECONFIGURATION", "ACTIONSENDANALYTICSCMD" };

        public string ExecuteExtensionMethod(Vault vault, Guid application, string extension, string instance, string method, string input)
        {
            var appInfo = new RunningApplicationInfo();
            // The extension id has to be a GUID string, or Guid.Parse throws a FormatException
            // before any lookup happens.
            Guid id = Guid.Parse(extension);
            IExtensionMethodTarget target = null;

            IOperationContext operationContext;
            using (this.ApplicationLock.Read())
            {
                // Lookup RepositoryConnector based on repository id
                foreach (var info in this.applicationInfos)
                {
                    try
                    {
                        // Only the first application with a matching GUID is searched. The break
                        // ends the loop whether or not a matching service was found there.
                        if (info.VaultApplicationInfo.Guid != application)
                            continue;

                        var services = info.Instance.Target.Services;
                        if (services != null)
                        {
                            foreach (var service in services)
                            {
                                if (service is IExtensionMethodTarget serv && service.Guid == id)
                                {
                                    target = serv;
                                    appInfo = info;
                                    break;
                                }
                            }
                        }

                        break;
                    }
                    catch (Exception ex)
                    {
                        this.ErrorReporter.ReportError(info.VaultApplicationInfo.Name, ex);
                    }
                }

                if (target == null)
                {
                    throw new Exception(string.Format(
                        ErrorStrings.ExtensionMethodNotFound,
                        application.ToString(),
                        extension,
                        method));

                }
            }

            operationContext = new OperationContext { TransactionVault = vault };

            // The access check runs outside the application lock but before the method executes.
            // If it fails, nothing is executed and no analytics are sent.
            if(target.CheckExtensionMethodAccess(operationContext, instance, method) == false)
            {
                throw new UnauthorizedAccessException(string.Format(
                    ErrorStrings.NoAdminRights,
                    ((IService)target).Name,
                    method));
            }

            // Restrict number of connections when AddConfiguration is called.
            if (target is CyviRel.Extensibility.ExternalRepositories.IRepositoryConnectorService && method == "AddConfiguration")
            {
                if (this.settingsManager == null)
                    this.settingsManager = new RemoteVaultSettingsManager();

                // The settings are reloaded from the permanent vault on every AddConfiguration
                // call, so a changed limit takes effect without a restart. This also refreshes the
                // cache used by GetSettings.
                this.settingsManager.LoadSettingsFromVault(this.permanentVault, SettingsGroup.ServerDefinedGroup);

                // The limit falls back to 5 when the setting is absent. The check counts every
                // defined connection, including disabled default entries. For example, with 5
                // existing connections and the default limit, AddConfiguration throws.
                int maxNumberOfConnections = this.settingsManager
                    .GetNode(SettingsGroup.ServerDefinedGroup, "MFServer.ExternalRepositories")
                    .GetValue("MaxNumberOfConnections", 5);

                if (this.GetAllDefinedRepositoryConnections(vault).Count() >= maxNumberOfConnections)
                    throw new Exception(ErrorStrings.MaxNumberOfConnectionsReached);
            }

            string str = target.ExecuteExtensionMethod(operationContext, instance, method, input);

            // Only send analytics for relevant events not from the black list
            if (this.CanVaultAppMethodBeSent(appInfo.VaultApplicationInfo.Guid, appInfo.VaultApplicationInfo.Name, method))
            {
                // Capture analytics for this action.
                try
                {
                    CyviRel.Extensibility.Common.Analytics.AnalyticsEvent evt =
                        new CyviRel.Extensibility.Common.Analytics.AnalyticsEvent();
                    evt.AddProperty("Vault", vault.GetGUID().ToString());
                    evt.AddProperty("VaultApplicationGuid", application.ToString());
                    evt.AddProperty("VaultApplicationName", appInfo.VaultApplicationInfo.Name);
                    evt.AddProperty("VaultApplicationVersion", appInfo.VaultApplicationInfo.ApplicationInfo.Version);
                    evt.AddProperty("VaultApplicationPublisher", appInfo.VaultApplicationInfo.ApplicationInfo.Publisher);

                    this.ServerVaultDataAccess.RelayAnalyticsInformation(
                        method.ToUpper(),
                        AnalyticsCategories.ApplicationHostCustomExtensionMethod,
                        evt.ToJson());
                }
                catch (Exception)
                {
                    // Don't care if analytics fail.
                }
            }

            
            // A cloud agent GroundApply is broadcast as SaveConfiguration.
            // NotifyExtensionMethodExecuted turns that into "OnSaveConfigurationExecuted". A
            // SaveConfiguration sent to the cloud agent itself is not broadcast.
            if (method == "SaveConfiguration" && application != CloudAgentApplication.AppGuid)
            {
                // Send a message through the DB with the method name & repo connection id to all servers (currently just this single one)
                // that an extension method has been executed and they should try to handle it.

                SendExtensionMethodExecutedMessage(application, extension, instance, method);
            }
            else if (method == "GroundApply" && application == CloudAgentApplication.AppGuid)
            {
                SendExtensionMethodExecutedMessage(application, extension, instance, "SaveConfiguration");
            }

            return str;
        }

        /// <summary>
        /// Can the vault app method be sent to the server.
        /// </summary>
        /// <param name="vaultAppGuid">The vault application unique identifier.</param>
        /// <param name="vaultAppName">The vault application name.</param>
        /// <param name="method">The method name.</param>
        /// <returns>true if should be sent.</returns>
        internal bool CanVaultAppMethodBeSent(Guid vaultAppGuid, string vaultAppName, string method)
        {
            // Check preconditions.
            if (string.IsNullOrEmpty(vaultAppName) || string.IsNullOrEmpty(method))
                return false;

            // Only keep reporting from trusted vault apps.
            bool isTrustedVaultApp = TrustedVaultAppHelper.TrustedVaultApps.Contains(vaultAppGuid);
            // Only applications on the known list report analytics. Method names are upper-cased
            // before the blacklist check, so that check ignores case.
            if (!isTrustedVaultApp)
                return false;

            // Make the check code case insensitive.
            if (ApplicationHost.blackListedMethods.Contains(method.ToUpper()))
                return false;

            // Send by default.
            return true;
        }
			
        public void SendExtensionMethodExecutedMessage(Guid application, string extension, string instance, string method)
        {
            using (this.ApplicationLock.Read())
            {
                string methodInfo = JsonConvert.SerializeObject(new ExtensionMethodInfo(application, extension, instance, method));
                this.ServerVaultDataAccess.SendExtensionMethodExecutedMessage(methodInfo);
            }
        }

        public void NotifyBroadcastMessageReceived(string msgType)
        {
            if (msgType == "broadcast-application-host-ground-link-settings-changed")
            {
                using (this.ApplicationLock.Read())
                {
                    foreach (var app in this.applicationInfos)
                    {
                        if (app.Instance.Target is CloudAgentApplication cloudAgent)
                        {
                            cloudAgent.NotifySettingsChangedExternally();
                            // Only the first cloud agent application is notified. The return also
                            // ends the search.
                            return;
                        }
                    }
                }
            }
        }

        public void NotifyExtensionMethodExecuted(Vault vault, string info)
        {
            ExtensionMethodInfo methodInfo = JsonConvert.DeserializeObject<ExtensionMethodInfo>(info);
            // The notification is built from the method name. For example, "SaveConfiguration"
            // becomes "OnSaveConfigurationExecuted", which is called with "{}" as input through
            // the same access checks.
            string notifyMethodName = "On" + methodInfo.Method + "Executed";

            ExecuteExtensionMethod(vault, methodInfo.Application, methodInfo.Extension, methodInfo.Instance, notifyMethodName, "{}");
        }

        #endregion

        #region GetAllDefinedRepositoryConnections, GetRepositoryConnectionIndexingOptions

        public List<RepositoryConnection> GetAllDefinedRepositoryConnections(Vault vault)
        {
            // Enumerate repository connection ids which are currently in the sgd/sdd.
            List<string> connectionIds = new List<string>();

            Dictionary<string, RepositoryConnection> repositoryConnections;
            using (this.ApplicationLock.Read())
            {
                connectionIds = this.GetAllConnectionIdsFromApplicationsNts(vault);
                repositoryConnections = this.GetRepositoryConnectionsNts();
            }

            // Collect connections based on found indexing options.
            List<RepositoryConnection> connections = new List<RepositoryConnection>();
            foreach (string connectionId in connectionIds)
            {
                // Collect indexing options, or if not configured, create a default entry.
                RepositoryConnection found;
                // Every id that an application reports produces an entry. An id the host does not
                // know becomes a disabled entry. Duplicate ids from several services are kept.
                if (repositoryConnections.TryGetValue(connectionId, out found))
                {
                    connections.Add(found);
                    continue;
                }

                connections.Add(
                    RepositoryConnection.CreateDisabled(connectionId));
            }

            // Return the found options.
            return connections;
        }

        private List<string> GetAllConnectionIdsFromApplicationsNts(Vault vault)
        {
            List<string> connectionIds = new List<string>();

            // Fetch list of connection ids from all the applications that implement IRepositoryConnectorService
            OperationContext operationContext = new OperationContext { TransactionVault = vault };

            foreach (var appInfo in this.applicationInfos)
            {
                try
                {
                    var services = appInfo.Instance.Target.Services;
                    if (services != null)
                    {
                        foreach (var service in services)
                        {
                            CyviRel.Extensibility.ExternalRepositories.IRepositoryConnectorService repositoryService = service as CyviRel.Extensibility.ExternalRepositories.IRepositoryConnectorService;
							if (repositoryService != null)
							{
								// Passing true is assumed to include every id the service defines.
								// The same argument is used everywhere in this class.
								var externalRepositoryIds = repositoryService.GetRepositoryConnectionIds(operationContext, true);

								foreach (string id in externalRepositoryIds)
									connectionIds.Add(id);
							}
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.ErrorReporter.ReportError(appInfo.VaultApplicationInfo.Name, ex);
                }
            }

            return connectionIds;
        }

        /// <summary>
        /// Gets the current set of repository connection indexing options from vault settings.
        /// </summary>
        /// <returns></returns>
        public List<RepositoryConnectionIndexingOptions> GetRepositoryConnectionIndexingOptions(Vault vault)
        {
            List<string> connectionIds = new List<string>();

            Dictionary<string, RepositoryConnectionIndexingOptions> fetchedOptions;
            using (this.ApplicationLock.Read())
            {
                connectionIds = this.GetAllConnectionIdsFromApplicationsNts(vault);
                fetchedOptions = this.GetRepositoryConnectionIndexingOptionsNts();
            }

            // Collect indexing options based on found connection ids.
            List<RepositoryConnectionIndexingOptions> connections = new List<RepositoryConnectionIndexingOptions>();
            foreach (string connectionId in connectionIds)
            {
                // Collect indexing options, or if not configured, create a default entry.
                RepositoryConnectionIndexingOptions foundOptions;
                if (fetchedOptions.TryGetValue(connectionId, out foundOptions))
                {
                    connections.Add(foundOptions);
                    continue;
                }

                // Get default options.
                connections.Add(
                    RepositoryConnectionIndexingOptions.CreateDisabled(
                        RepositoryConnection.CreateDisabled(connectionId)));
            }

            // Return the found options.
            return connections;
        }

        private Dictionary<string, RepositoryConnection> GetRepositoryConnectionsNts()
        {
            if (this.RepositoryConnectorHost != null)
                return this.RepositoryConnectorHost.GetConnections();

            return new Dictionary<string, RepositoryConnection>();
        }

        private Dictionary<string, RepositoryConnectionIndexingOptions> GetRepositoryConnectionIndexingOptionsNts()
        {
            if (this.RepositoryConnectorHost != null)
                return this.RepositoryConnectorHost.GetRepositoryConnectionIndexingOptions();

            return new Dictionary<string, RepositoryConnectionIndexingOptions>();
        }

        #endregion

        #region GetApplicationLicenseStatus, SetApplicationLicense

        private void StoreApplicationNts(RemoteDomain domain, ApplicationBase application, VaultApplicationInfo appInfo)
        {
            this.applicationInfos.Add(
                    new RunningApplicationInfo()
                    {
                        Domain = domain,
                        Instance = RemoteRef.Wrap(application),
                        VaultApplicationInfo = appInfo
                    }
                );
        }

        public MFApplicationLicenseStatus GetApplicationLicenseStatus(Guid application, string license)
        {
            using (this.ApplicationLock.Read())
            {
                foreach (var info in this.applicationInfos)
                {
                    if (info.VaultApplicationInfo.Guid == application)
                    {
                        ILicensedApplication licensedApp = info.Instance.Target as ILicensedApplication;
                        if (licensedApp != null)
                        {
                            return licensedApp.GetApplicationLicenseStatus(license);
                        }

                        // An application without licensing counts as always valid. An unknown GUID
                        // returns None.
                        return MFApplicationLicenseStatus.MFApplicationLicenseStatusAlwaysValid;
                    }
                }

                return MFApplicationLicenseStatus.MFApplicationLicenseStatusNone;
            }
        }

        public string GetApplicationLicenseDetails(Guid application, string license)
        {
            using (this.ApplicationLock.Read())
            {
                foreach (var info in this.applicationInfos)
                {
                    if (info.VaultApplicationInfo.Guid == application)
                    {
                        ILicensedApplication licensedApp = info.Instance.Target as ILicensedApplication;
                        if (licensedApp != null)
                        {
                            return licensedApp.GetApplicationLicenseDetails(license);
                        }

                        return string.Empty;
                    }
                }

                return string.Empty;
            }
        }

        public void SetApplicationLicense(Vault vault, Guid application, string license)
        {
            using (this.ApplicationLock.Write())
            {
                RunningApplicationInfo foundApp = null;
                foreach (var info in this.applicationInfos)
                {
                    if (info.VaultApplicationInfo.Guid == application)
                    {
                        foundApp = info;
                        break;
                    }
                }

                var appBase = foundApp?.Instance.Target;
                var licensedApp = appBase as ILicensedApplication;
                if (licensedApp != null)
                {
                    // Only an application that implements ILicensedApplication is cycled here:
                    // disconnect, invalidate, uninitialize, set the licence, reinitialize,
                    // reconnect. A missing application, or one without licensing, leaves
                    // everything untouched.
                    OperationContext context = new OperationContext { TransactionVault = vault };

                    this.ConnectOrDisconnectInterconnectedServicesNts(vault, false);

                    // Uninit app so we should clear our OI cache as well. Otherwise if app got uninited for any reason like around the license activation then cache would only outlive the app and we could get the outdated results.
                    this.InvalidateAllConnectionsAndProviders(context, foundApp, false);

                    appBase.Uninitialize(context, foundApp.VaultApplicationInfo);

                    // Set license.
                    licensedApp.SetApplicationLicense(license);
                    foundApp.VaultApplicationInfo.LicenseCode = license;

                    try
                    {
                        // The indexer settings are cached before Initialize because the
                        // application's services may ask for them while they are being recreated.
                        // GetObjectIndexerSettingsCache returns deep copies from this cache.
                        lock (this.ObjectIndexerSettingsCacheLock)
                        {
                            // Attempt to cache the OI configurations locally so that if the app is configured to use OI then
                            // it can still be reinited.
                            var objectIndexerServiceHost = this.GetServiceHost<ObjectIndexerServiceHost>();
                            if (objectIndexerServiceHost != null)
                                this.ObjectIndexerSettingsCache = objectIndexerServiceHost.GetObjectIndexerConfigurations();
                        }

                        // Init the app again.
                        appBase.Initialize(context, foundApp.VaultApplicationInfo);
                    }
                    finally
                    {
                        // Clear the value once Initialize happens so IPs can connect to the OI's queue normally.
                        lock (this.ObjectIndexerSettingsCacheLock)
                        {
                            // The cache is cleared in the finally block so that it never outlives
                            // this one reinitialization, even when Initialize throws. After this
                            // point GetObjectIndexerSettingsCache returns null again.
                            this.ObjectIndexerSettingsCache = null;
                        }
                    }

                    this.ConnectOrDisconnectInterconnectedServicesNts(vault, true);

                    // Connections, providers and data sources are recreated only when the new
                    // licence status counts as valid. A rejected licence leaves the application
                    // initialized but without its hosted connections.
                    if (IsValidLicenseStatus(licensedApp.GetApplicationLicenseStatus(null)))
                    {
                        // Delete and recreate all connections.
                        List<RemoteRef<IService>> services = new List<RemoteRef<IService>>();
                        var appServices = appBase.Services;
                        if (appServices != null)
                            services.AddRange(appServices.Select(s => RemoteRef.Wrap(s)));

                        // UpdateServiceHosts is called again so that hosts which did not exist
                        // before the licence became valid are created before the services are
                        // attached to them. The lock supports recursion, so taking the write lock
                        // again here is allowed.
                        this.UpdateServiceHosts(vault, new ServiceHostInitializationContext() { IntelligentMetadataLayerLicenseValid = this.LicenseAllowsIml });

                        foreach (var service in services)
                        {
                            if (this.RepositoryConnectorHost != null)
                                this.RepositoryConnectorHost.CreateConnectionsFromService(vault, service, foundApp.VaultApplicationInfo);

                            if (this.IntelligenceServiceHost != null)
                                this.IntelligenceServiceHost.CreateProvidersFromService(vault, service, foundApp.VaultApplicationInfo);

                            if(this.ExternalObjectTypeHost != null)
                                this.ExternalObjectTypeHost.CreateDataSourceFromService(vault, service, foundApp.VaultApplicationInfo);
                        }
                        // As in UpdateServiceHosts, the hosts keep references of their own.
                        services.ForEach(service => service.Release());
                    }
                }
            }
        }

        /// <summary>
        /// Gets the remote domain by application id.
        /// </summary>
        /// <param name="applicationGuid">The application unique identifier.</param>
        /// <returns>The remote domain if found.</returns>
        public RemoteDomain GetRemoteDomainByApplicationGuid(Guid applicationGuid)
        {
            foreach (var appInfo in this.applicationInfos)
            {
                if (appInfo.VaultApplicationInfo.Guid == applicationGuid)
                    return appInfo.Domain;
            }

            // This reads the application list without taking ApplicationLock. Callers have to hold
            // the lock themselves or accept a concurrent change.
            return null;
        }

        #endregion

        #region GetDependentApplicationVersionDetails

        public List<ApplicationInfo> GetDependentApplicationVersionDetails(Guid application)
        {
            using (this.ApplicationLock.Read())
            {
                foreach (var info in this.applicationInfos)
                {
                    if (info.VaultApplicationInfo.Guid == application)
                    {
                        return info.VaultApplicationInfo.ApplicationInfo.ApplicationDependencies;
                    }
                }

                return new List<ApplicationInfo>();
            }
        }

        private static bool IsValidLicenseStatus(MFApplicationLicenseStatus status)
        {
            switch (status)
            {
                case MFApplicationLicenseStatus.MFApplicationLicenseStatusValid:
                case MFApplicationLicenseStatus.MFApplicationLicenseStatusGracePeriod:
                case MFApplicationLicenseStatus.MFApplicationLicenseStatusGracePeriod24Hours:
                case MFApplicationLicenseStatus.MFApplicationLicenseStatusAlwaysValid:
                    return true;

                default:
                    return false;
            }
        }

        #endregion

        private void PrepareToStopServiceHostsNts()
        {
            foreach (var serviceHost in this.serviceHosts)
                serviceHost.PrepareToStop();
        }

        private void StopServiceHostsNts(Vault vault)
        {
            foreach (var serviceHost in this.serviceHosts)
                serviceHost.Stop(vault);
        }

        #region NotifyMetadataStructureChange misc methods

        private static bool IsIntelligentMetadataLayerService(IService service)
        {
            // If the service is used as full-text repository, or intelligence layer, then it is one.
            if (IntelligenceServiceHost.IsRecognizableService(service) ||
                RepositoryConnectorHost.IsRecognizableService(service))
            {
                return true;
            }

            // Not interested in this one, as there could be other services running and
            // we don't want to start shutting everything down.
            return false;
        }

        public void NotifyMetadataStructureChange(Vault vault)
        {
            using (this.ApplicationLock.Write())
            {
                // Invalidate caches related to metadata struct
                this.ServerVaultDataAccess.ClearMetadataStructureCaches();

                this.ReInitializeApplicationsNts(vault);
            }
        }

        public void NotifyIndexSettingsUpdated()
        {
            using (this.ApplicationLock.Read())
            {
                // Notify the repository connection hosts.
                if (this.RepositoryConnectorHost != null)
                {
                    // Fetch the current connections known by the host but drop the options.
                    var connections = GetRepositoryConnectionsNts();
                    this.RepositoryConnectorHost.NotifyIndexSettingsUpdated(connections.Keys);
                }
            }
        }

        public void ReInitializeApplications(Vault vault)
        {
            // Uninitialize providers, reload connections, reinitialize providers
            using (this.ApplicationLock.Write())
            {
                this.ReInitializeApplicationsNts(vault);
            }
        }

        private void ReInitializeApplicationsNts(Vault vault)
        {
            OperationContext context = new OperationContext { TransactionVault = vault };

            // Services are disconnected around reinitialization, and the connections are
            // invalidated only after the services reconnect.
            this.ConnectOrDisconnectInterconnectedServicesNts(vault, false);

            // Reinitialize all application instances.
            foreach (var appInfo in this.applicationInfos)
            {
                try
                {
                    appInfo.Instance.Target.Reinitialize(context, appInfo.VaultApplicationInfo);
                }
                catch (Exception ex)
                {
                    this.ErrorReporter.ReportError(appInfo.VaultApplicationInfo.Name, ex);
                }
            }

            this.ConnectOrDisconnectInterconnectedServicesNts(vault, true);

            // Notify providers that metadata structure has changed, invalidating caches if needed.
            HashSet<string> allConnectionIdsCbn = new HashSet<string>();
            foreach (var appInfo in this.applicationInfos)
            {
                try
                {
                    // Ids that services report are collected here, so any connection the host
                    // knows but no service reported can be removed afterwards.
                    this.InvalidateAllConnectionsAndProviders(context, appInfo, true, allConnectionIdsCbn);
                }
                catch (Exception ex)
                {
                    this.ErrorReporter.ReportError(appInfo.VaultApplicationInfo.Name, ex);
                }
            }

            // Notify removed repository connections that they should be killed.
            if (this.RepositoryConnectorHost != null)
            {
                // For all the connections in host but not in the list, remove them.
                var removedConnections = this.RepositoryConnectorHost.FindRemovedConnections(allConnectionIdsCbn);
                foreach (var id in removedConnections)
                {
                    // Invalidate the connection, removing it if needed and not letting onwards connect / create a new one.
                    this.RepositoryConnectorHost.InvalidateConnection(context, null, null, Guid.Empty, id, false);
                }
            }
        }

        /// <summary>
        /// Initialize providers and repo connectors which need to be initialized.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="appInfo">The application info.</param>
        /// <param name="recreateConnectionsAndProviders">If true then we will send them to the metadata structure change init function, otherwise to normal init function.</param>
        /// <param name="allConnectionIdsCbn">The all connection ids callback info.</param>
        private void InvalidateAllConnectionsAndProviders(IOperationContext operationContext, RunningApplicationInfo appInfo, bool recreateConnectionsAndProviders, HashSet<string> allConnectionIdsCbn = null)
        {
            var services = appInfo.Instance.Target.Services;
            if (services != null)
            {
                Guid applicationGuid = appInfo.VaultApplicationInfo.Guid;

                foreach (var service in services)
                {
                    var repositoryService = service as CyviRel.Extensibility.ExternalRepositories.IRepositoryConnectorService;
                    var intelligenceService = service as CyviRel.Extensibility.IntelligenceServices.IIntelligenceService;
                    var externalObjectTypeService = service as CyviRel.Extensibility.ExternalObjectTypes.IExternalObjectTypeService;

                    // Create the repository connector.
                    if (repositoryService != null && this.RepositoryConnectorHost != null)
                    {
                        foreach (var connectionId in repositoryService.GetRepositoryConnectionIds(operationContext, true))
                        {
                            if(allConnectionIdsCbn != null)
                                allConnectionIdsCbn.Add(connectionId);

                            try
                            {
                                this.RepositoryConnectorHost
                                    .InvalidateConnection(
                                        operationContext, repositoryService, appInfo.VaultApplicationInfo,
                                        applicationGuid, connectionId, recreateConnectionsAndProviders);
                            }
                            catch (Exception ex)
                            {
                                this.ErrorReporter.ReportError(
                                    this.RepositoryConnectorHost.GetConnectionFullNameAndId(connectionId), ex);
                            }
                        }
                    }

                    // Create the intelligence provider.
                    if (intelligenceService != null && this.IntelligenceServiceHost != null)
                    {
                        foreach (var instanceId in intelligenceService.GetConfiguredInstances())
                        {
                            try
                            {
                                this.IntelligenceServiceHost
                                    .InvalidateProvider(
                                        appInfo.VaultApplicationInfo,
                                        operationContext, intelligenceService,
                                        applicationGuid, instanceId, recreateConnectionsAndProviders);
                            }
                            catch (Exception ex)
                            {
                                this.ErrorReporter.ReportError(
                                    this.IntelligenceServiceHost.GetIntelligenceProviderFullNameAndId(instanceId), ex);
                            }
                        }
                    }

                    // Create the external object type service.
                    if (externalObjectTypeService != null && this.ExternalObjectTypeHost != null)
                    {
                        try
                        {
                            this.ExternalObjectTypeHost
                                .InvalidateService(
                                    operationContext,
                                    externalObjectTypeService,
                                    appInfo.VaultApplicationInfo,
                                    applicationGuid,
                                    recreateConnectionsAndProviders);
                        }
                        catch (Exception ex)
                        {
                            this.ErrorReporter.ReportError(
                                appInfo?.VaultApplicationInfo?.Name + ": " + externalObjectTypeService.Name, ex);
                        }
                    }
                }
            }
        }
        #endregion

        #region Application extension methods

        public IEnumerable<ApplicationExtensionInfo> GetApplicationExtensionInfos(string extensionType)
        {
            List<ApplicationExtensionInfo> result = new List<ApplicationExtensionInfo>();

            using (this.ApplicationLock.Read())
            {
                foreach (var info in this.applicationInfos)
                {
                    var services = info.Instance.Target.Services;
                    if (services != null)
                    {
                        foreach (var service in services)
                        {
                            IApplicationExtensionService extensionService = service as IApplicationExtensionService;
                            if (extensionService != null)
                            {
                                foreach (var extensionInfo in extensionService.GetExtensionInfos(extensionType))
                                {
                                    result.Add(
                                        new ApplicationExtensionInfo(
                                            extensionInfo,
                                            info.VaultApplicationInfo.ApplicationInfo));
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        public ApplicationExtension GetApplicationExtension(Guid applicationGuid, string extensionType, string instanceName, object configuration)
        {
            using (this.ApplicationLock.Read())
            {
                foreach (var info in this.applicationInfos)
                {
                    if (info.VaultApplicationInfo.Guid != applicationGuid)
                        continue;

                    var services = info.Instance.Target.Services;
                    if (services != null)
                    {
                        foreach (var service in services)
                        {
                            IApplicationExtensionService extensionService = service as IApplicationExtensionService;
                            if (extensionService != null)
                            {
                                ApplicationExtension extension = extensionService.GetExtension(extensionType, instanceName, configuration);
                                if (extension != null)
                                {
                                    return extension;
                                }
                            }
                        }
                    }

                    // Once the matching application has been searched, this returns null if no
                    // extension was found. The KeyNotFoundException is thrown only when no
                    // application with that GUID is running.
                    return null;
                }
            }

            throw new KeyNotFoundException("Application not found.");
        }

        #endregion

        #region Ground Link messages / methods

        /// <summary>
        /// Ground Link connection open notification.
        /// </summary>
        /// <param name="connectionId">Connection ID.</param>
        /// <param name="headers">Request headers.</param>
        /// <returns>Response headers.</returns>
        public Dictionary<string, string> NotifyGroundLinkConnectionOpen(UInt32 connectionId, Dictionary<string, string> headers)
        {
            return this.RemotingService.NotifyConnectionOpen(connectionId, headers);
        }

        /// <summary>
        /// Ground Link connection close notification.
        /// </summary>
        /// <param name="connectionId">Connection ID.</param>
        public void NotifyGroundLinkConnectionClosed(UInt32 connectionId)
        {
            this.RemotingService.NotifyConnectionClosed(connectionId);
        }

        /// <summary>
        /// Ground Link message received notification.
        /// </summary>
        /// <param name="connectionId">Connection ID.</param>
        /// <param name="messageData">Message data.</param>
        public void NotifyGroundLinkMessageReceived(UInt32 connectionId, Byte[] messageData)
        {
            this.RemotingService.NotifyMessageReceived(connectionId, messageData);
        }

        /// <summary>
        /// Returns all the application information to the caller.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ApplicationInfo> GetInstalledApplicationInfo()
        {
            using (this.ApplicationLock.Read())
            {
                // A copied list is returned while the read lock is held, so callers do not
                // enumerate the live collection.
                if (this.applicationInfos.Count > 0)
                {
                    return this.applicationInfos.Select(appInfo => appInfo.VaultApplicationInfo.ApplicationInfo).ToList();
                }
            }

            return new List<ApplicationInfo>();
        }

        #endregion

        #region Support for application Ground Links (used when doing HTTP based calls)

        /// <summary>
        /// Gets the temp folder path for the application.
        /// </summary>
        /// <param name="applicationGuid">The application unique identifier.</param>
        /// <returns>The location of the temp folder assigned to this application.</returns>
        private string GetTempPathForApplication(Guid applicationGuid)
        {
            // The folder name is the application GUID in braces format, and the folder is created
            // if it does not already exist.
            string tempLocation = Path.Combine(this.ServerVaultDataAccess.GetVaultTempFilePath(), applicationGuid.ToString("B"));
            Directory.CreateDirectory(tempLocation);
            return tempLocation;
        }

        /// <summary>
        /// Gets the path information for the vault application logging.
        /// </summary>
        /// <param name="applicationGuid">The application unique identifier.</param>
        /// <param name="logPath">The log path (including sub folder by version).</param>
        /// <param name="logPathRoot">The log path which doesn't include the sub folder by version information</param>
        /// <returns>true if successful, false on failure.</returns>
        private bool TryGetVaultApplicationLoggingPath(Guid applicationGuid, out string logPath, out string logPathRoot)
        {
            logPath = string.Empty;
            logPathRoot = string.Empty;
            bool succeeded = true;

            try
            {
                this.ServerVaultDataAccess.GetVaultApplicationLoggingPath(
                    applicationGuid.ToString("B").ToUpperInvariant(),
                    out logPath,
                    out logPathRoot);
            }
            catch (Exception)
            {
                succeeded = false;
            }

            return succeeded;
        }

        /// <summary>
        /// Gets application info to be used for communicating with ground links servers.
        /// </summary>
        /// <returns></returns>
        private VaultApplicationInfo GetCloudAgentApplicationInfo(Vault systemAdminVault)
        {
            string logPath;
            string logPathRoot;
            if (!this.TryGetVaultApplicationLoggingPath(CloudAgentApplication.AppGuid, out logPath, out logPathRoot))
            {
                logPath = string.Empty;
                logPathRoot = string.Empty;
            }

            var assemblyType = typeof(CloudAgentApplication);
            VaultApplicationInfo appInfo = new VaultApplicationInfo(
                CloudAgentApplication.AppGuid,
                Strings.GroundLink_VaultApplicationName,
                systemAdminVault.GetServerVersionOfVault().Display,
                Strings.GroundLink_VaultApplicationDescription,
                "Example Software",
                FlaggedFeatures.Server.F25539_GroundLinkForServiceFabricAndMultiServer,
                assemblyType.Assembly.Location,
                assemblyType.FullName,
                Directory.GetParent(assemblyType.Assembly.Location).FullName,
                GetTempPathForApplication(CloudAgentApplication.AppGuid),
                String.Empty,
                new List<ApplicationDependency>(),
                logPath,
                logPathRoot,
                false);

            TryCreateAppdefXmlFile(appInfo);

            return appInfo;
        }

        private static void TryCreateAppdefXmlFile(VaultApplicationInfo vaultApplicationInfo)
        {
            try
            {
                // Try to create an app def file for the built-in applications.
                // This will allow the server to display the name & description for the application.
                if (!string.IsNullOrEmpty(vaultApplicationInfo.LogPathRoot))
                {
                    // Create the folder if it doesn't exist.
                    if (!Directory.Exists(vaultApplicationInfo.LogPathRoot))
                    {
                        Directory.CreateDirectory(vaultApplicationInfo.LogPathRoot);
                    }

                    string xmlFilePath = Path.Combine(vaultApplicationInfo.LogPathRoot, "appdef.xml");

                    // Check if file already exists.
                    if (File.Exists(xmlFilePath))
                    {
                        return;
                    }

                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.CloseOutput = true;

                    ApplicationInfo applicationInfo = vaultApplicationInfo.ApplicationInfo;
                    using (XmlWriter writer = XmlWriter.Create(xmlFilePath, settings))
                    {
                        writer.WriteStartElement("application");
                        writer.WriteAttributeString("type", null, "server-application");
                        writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                        writer.WriteAttributeString("xsi", "noNamespaceSchemaLocation", null, "http://www.vendor.example/schemas/appdef-server-v3.xsd");

                        writer.WriteElementString("guid", applicationInfo.Guid.ToString("D").ToUpperInvariant());
                        writer.WriteElementString("name", applicationInfo.Name);
                        writer.WriteElementString("version", applicationInfo.Version);
                        writer.WriteElementString("description", applicationInfo.Description);
                        writer.WriteElementString("publisher", applicationInfo.Publisher);
                        writer.WriteElementString("copyright", "Example Software Corporation");

                        writer.WriteEndElement();
                        writer.Flush();
                    }
                }
            }
            catch (Exception)
            {
                // Unable to create the file.
            }
        }

        private VaultApplicationInfo GetGroundAgentApplicationInfo(Vault systemAdminVault)
        {
            string logPath;
            string logPathRoot;
            if (!this.TryGetVaultApplicationLoggingPath(GroundAgentApplication.AppGuid, out logPath, out logPathRoot))
            {
                logPath = string.Empty;
                logPathRoot = string.Empty;
            }

            var assemblyType = typeof(GroundAgentApplication);
            VaultApplicationInfo appInfo = new VaultApplicationInfo(
                GroundAgentApplication.AppGuid,
                Strings.GroundLink_ProxyApplicationName,
                systemAdminVault.GetServerVersionOfVault().Display,
                Strings.GroundLink_ProxyApplicationDescription,
                "Example Software",
                FlaggedFeatures.Server.F25539_GroundLinkForServiceFabricAndMultiServer,
                assemblyType.Assembly.Location,
                assemblyType.FullName,
                Directory.GetParent(assemblyType.Assembly.Location).FullName,
                GetTempPathForApplication(GroundAgentApplication.AppGuid),
                String.Empty,
                new List<ApplicationDependency>(),
                logPath,
                logPathRoot,
                false);

            TryCreateAppdefXmlFile(appInfo);

            return appInfo;
        }

        internal ImmutableNode GetSettings(Vault vault, string nodeName)
        {
            lock (VaultSettingsLockObject)
            {
                // The settings are loaded once and cached. Later calls reuse them even when they
                // pass a different vault, and they do not reload after vault changes. The lock is
                // static, so it is shared by every host in the process.
                if (this.settingsManager == null)
                {
                    this.settingsManager = new RemoteVaultSettingsManager();
                    this.settingsManager.LoadSettingsFromVault(vault, SettingsGroup.ServerDefinedGroup);
                }
            }

            return this.settingsManager.GetNode(SettingsGroup.ServerDefinedGroup, nodeName);
        }

        /// <summary>
        /// A lock for controlling general access to the settings manager.
        /// </summary>
        private static object VaultSettingsLockObject { get; set; } = new object();

        private void CopyCloudAssembliesIntoUse(VaultApplicationInfo appInfo)
        {
            FileDownloadInfo fdi = FileDownloadInfo.Extensibility;
            CopyCloudVersionIntoUse(appInfo, fdi);
        }

        private void CopyCloudVersionIntoUse(VaultApplicationInfo appInfo, FileDownloadInfo fdi)
        {
            string workingPath = appInfo.Path;
            if (workingPath.EndsWith("\\"))
                workingPath = Path.GetDirectoryName(workingPath);
            workingPath = Path.GetDirectoryName(workingPath);
            string file = Path.Combine(workingPath, AssemblyDownloader.GetCachedFileName(fdi));
            if (!File.Exists(file))
                return;

            Version curVersion = new Version(0, 0, 0, 0);
            Version testVersion = null;

            try
            {
                curVersion = new Version(FileVersionInfo.GetVersionInfo(file).FileVersion);
            }
            catch (Exception) { }
            string copyTargetFile = Path.Combine(Path.GetDirectoryName(appInfo.AssemblyPath), AssemblyDownloader.GetRealFileName(fdi));
            try
            {
                testVersion = new Version(FileVersionInfo.GetVersionInfo(copyTargetFile).FileVersion);
            }
            catch (Exception)
            {
                testVersion = new Version(permanentVault.GetServerVersionOfVault().Display);
            }
            if (curVersion > testVersion)
                System.IO.File.Copy(file, copyTargetFile, true);
        }
        #endregion

        #region Extension authentication callback
        public void NotifyExtensionAuthenticationChanged(Vault vault, string connectionId)
        {
            OperationContext context = new OperationContext { TransactionVault = vault };

            // Lookup RepositoryConnector based on repository id
            foreach (var info in this.applicationInfos)
            {
                Guid applicationGuid = info.VaultApplicationInfo.Guid;

                var services = info.Instance.Target.Services;
                if (services != null)
                {
                    foreach (var service in services)
                    {
                        var repositoryService = service as CyviRel.Extensibility.ExternalRepositories.IRepositoryConnectorService;

                        // Create the repository connector.
                        if (repositoryService != null && this.RepositoryConnectorHost != null)
                        {
                            foreach (var connId in repositoryService.GetRepositoryConnectionIds(context, true))
                            {
                                if (connId == connectionId)
                                {
                                    try
                                    {
                                        this.RepositoryConnectorHost
                                            .InvalidateConnection(
                                                context, repositoryService, info.VaultApplicationInfo,
                                                applicationGuid, connId, true);
                                        // Only the first matching connection is invalidated and
                                        // then the method returns, even when the invalidation
                                        // fails. This method does not take ApplicationLock.
                                        return;
                                    }
                                    catch (Exception ex)
                                    {
                                        this.ErrorReporter.ReportError(
                                            this.RepositoryConnectorHost.GetConnectionFullNameAndId(connId), ex);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Update specific user connections (from monitoring)
        public void NotifyUserSpecificExtensionAuthenticationChanged(string connectionId, int userId, ExtensionAuthenticationSpecialUserType specialUserType)
        {
            try
            {
                var effectiveUser = new EffectiveUser(specialUserType, userId);
                this.RepositoryConnectorHost?.NotifyUserAuthenticationChanged(connectionId, effectiveUser);
            }
            catch(Exception ex)
            {
                this.ErrorReporter.ReportError(
                    this.RepositoryConnectorHost.GetConnectionFullNameAndId(connectionId), ex);
            }
        }

        #endregion

        /// <summary>
        /// Runs a file text extraction on the ground server for text indexing.
        /// 
        /// This is a separate method for performance reasons where the content
        /// can be streamed from the File system directly, rather than being streamed to and from
        /// the GroundClient via the messaging service.
        /// </summary>
        /// <param name="session">Session.</param>
        /// <param name="fileVersion">File version id.</param>
        /// <param name="request">Object version information.</param>
        /// <param name="iPlainTextLengthLimitBytes">Plain text extraction, length limit (in bytes).</param>
        /// <param name="iPlainTextExtractionTimeoutSeconds">Plain text extraction, time limit (in seconds).</param>
        /// <param name="iPlainTextFieldFlags">Plain text extraction, field flags. More information in <see cref="MFPlainTextFieldFlags"/>.</param>
        /// <param name="iPlainTextTextFlags">Plain text extraction, text flags. More information in <see cref="MFPlainTextTextFlags"/>.</param>
        /// <returns>The result of performing file text extraction on the ground server.</returns>
        public CyviRel.Extensibility.ExternalRepositories.FileContent ExtractFileContentsFromGroundForIndexing(
            CyviRel.Extensibility.ExternalRepositories.IRepositorySession session,
            ObjFileVer fileVersion,
            CyviRel.Extensibility.ExternalRepositories.ObjectVersionInfoRequest request,
            int iPlainTextLengthLimitBytes,
            int iPlainTextExtractionTimeoutSeconds,
            int iPlainTextFieldFlags,
            int iPlainTextTextFlags)
        {
            // This is only applicable in the cloud agent context.
            if (this.hostMode == HostMode.CloudAgent)
            {
                var objectIdentity = fileVersion.ObjId.ToIdentity(false);
                var fileVersionIdentity = fileVersion.FileVer.ToIdentity();

                IGroundPlaintextProvider unindexableFilePerformer = null;
                IGroundPlaintextProviderForIndexing indexableFilePerformer = null;

                StoredConnection storedConnection = this.RepositoryConnectorHost
                    .GetConnection(fileVersion.ObjId.RepositoryConnectionId);

                using (this.ApplicationLock.Read())
                {
                    foreach (var info in this.applicationInfos)
                    {
                        try
                        {
                            var services = info.Instance.Target.Services;
                            if (services != null)
                            {
                                foreach (var service in services)
                                {
                                    // A service matches when its GUID equals the connection's
                                    // service GUID. The indexing variant is preferred, and the
                                    // plain provider is the fallback. Outside cloud agent mode, or
                                    // when no provider matches, the method returns null.
                                    if (service.Guid == storedConnection.Service.Guid)
                                    {
                                        indexableFilePerformer = service as CyviRel.GroundLink.IGroundPlaintextProviderForIndexing;
                                        if (indexableFilePerformer != null)
                                            break;

                                        unindexableFilePerformer = service as CyviRel.GroundLink.IGroundPlaintextProvider;
                                        if (unindexableFilePerformer != null)
                                            break;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            this.ErrorReporter.ReportError(info.VaultApplicationInfo.Name, ex);
                        }
                    }
                }

                // Simplify the implementation to see if we're doing the performant (indexing) version.
                if (indexableFilePerformer != null)
                {
                    return indexableFilePerformer.GetFileContentAsPlaintextForIndexing(
                        session,
                        objectIdentity,
                        fileVersionIdentity,
                        request,
                        iPlainTextLengthLimitBytes,
                        iPlainTextExtractionTimeoutSeconds,
                        iPlainTextFieldFlags,
                        iPlainTextTextFlags
                    );
                }
                else if (unindexableFilePerformer != null)
                {
                    // Fallback to the default version.
                    return unindexableFilePerformer.GetFileContentAsPlaintext(
                        session,
                        objectIdentity,
                        fileVersionIdentity,
                        request);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns list of service details for repository connectors in this server.
        /// </summary>
        /// <returns>An array of service definition info.</returns>
        public LocalServiceInfo[] GetRepositoryServicesForConnectionRelocation()
        {
            if (this.RepositoryConnectorHost == null)
                return new LocalServiceInfo[0];

            Dictionary<Guid, LocalServiceInfo> services = new Dictionary<Guid, LocalServiceInfo>();

            using (this.ApplicationLock.Read())
            {
                foreach (var info in this.applicationInfos)
                {
                    var instanceServices = info.Instance.Target.Services;
                    if (instanceServices != null)
                    {
                        foreach (var service in instanceServices)
                        {
                            if (service is CyviRel.Extensibility.ExternalRepositories.IRepositoryConnectorService)
                            {
                                var serviceInfo = new LocalServiceInfo
                                {
                                    Application = info.VaultApplicationInfo.ApplicationInfo,
                                    Name = service.Name,
                                    Guid = service.Guid,
                                    ServiceType = ServiceType.RepositoryProvider,
                                };

                                // Dictionary.Add throws if two applications expose services with
                                // the same GUID. That exception is not caught here.
                                services.Add(service.Guid, serviceInfo);
                            }
                        }
                    }
                }
            }

            return services.Values.ToArray();
        }

        /// <summary>
        /// Notifies vault action to current controller and all service instances.
        /// </summary>
        /// <param name="vault">Vault.</param>
        /// <param name="action">Action name.</param>
        /// <param name="data">Action data.</param>
        public void NotifyVaultAction(Vault vault, string action, string data)
        {
            CyviRel.Extensibility.Applications.IOperationContext context = new OperationContext { TransactionVault = vault };

            using (this.ApplicationLock.Write())
            {
                // Lookup RepositoryConnector based on repository id
                foreach (var info in this.applicationInfos)
                {
                    try
                    {
                        info.Instance.Target.NotifyVaultAction(context, action, data);
                    }
                    catch (Exception ex)
                    {
                        this.ErrorReporter.ReportError(info.VaultApplicationInfo.Name, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Information about a running application instance.
        /// </summary>
        private sealed class RunningApplicationInfo
        {
            public RemoteDomain Domain { get; set; }

            public VaultApplicationInfo VaultApplicationInfo { get; set; }

            public RemoteRef<ApplicationBase> Instance { get; set; }

            public ServerAccess ServerAccess { get; set; }
        }
    }
}
