using Grpc.Core;
using CyviRel.Extensibility;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.GroundLink;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using CyviRelAPI;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    /// <summary>
    /// The ground application wrapper which supports multiple can servers.
    /// </summary>
    public class GroundApplicationWrapperMultiServer :
        GroundApplicationWrapperBase,
        IApplicationExtensionService
    {
        private readonly ConcurrentDictionary<string, RemoteApplicationInstance> remoteAppsByConnectionId
            = new ConcurrentDictionary<string, RemoteApplicationInstance>();
        private readonly object initLock = new object();

        private SettingsHelper<GroundAgentSettings> settingsHelper;
        private MultiServerRemotingClient remotingClient;
        private bool settingsValid;

        // Cloud vault settings used that were used on last reinitialization of the application.
        private CyviRelConnectionConfiguration cloudVaultSettings;

        // Flag to indicate creating of tracelisteners. This should be disabled on unit tests.
        private bool createFileTraceListener;

        // Remote application related
        private RemoteApplicationInstanceFactory remoteAppFactory;

        /// <inheritdoc />
        public IEnumerable<ExtensionInfo> GetExtensionInfos(string extensionType)
        {
            return new List<ExtensionInfo>() { GroundApplicationExtension.GetExtensionInfo() };
        }

        /// <inheritdoc />
        public ApplicationExtension GetExtension(
            string extensionType,
            string instanceId,
            object configuration)
        {
            if (extensionType != typeof(GroundApplicationExtension).FullName)
            {
                return null;
            }

            return appExtension;
        }

        /// <summary>
        /// Create the wrapper.
        /// See also the abstract base constructor.
        /// </summary>
        /// <param name="errorReporter">Error reporter.</param>
        /// <param name="settingsHelper">Settings helper.</param>
        /// <param name="remotingClient">Remoting client.</param>
        /// <param name="logger">Logger.</param>
        /// <param name="createFileTraceListener">If true, creates a tracelistener that would be written in case of Debug = true in settings.</param>
        /// <param name="remoteAppFactory">Remote app factory.</param>
        public GroundApplicationWrapperMultiServer(
            GroundApplicationFactory appFactory,
            ProviderErrorReporting errorReporter,
            SettingsHelper<GroundAgentSettings> settingsHelper = null,
            MultiServerRemotingClient remotingClient = null,
            GroundLinkLogger logger = null,
            bool createFileTraceListener = true,
            RemoteApplicationInstanceFactory remoteAppFactory = null
            ) :
            base(appFactory, logger)
        {
            errorReporterHandle = RemoteRef.Wrap(errorReporter);

            this.settingsHelper = settingsHelper ?? new GroundAgentSettingsHelper();
            this.remotingClient = remotingClient ??
                new MultiServerRemotingClient(Logger);
            StatusManager = new GroundAppStatusManager(this.remotingClient);
            appExtension = new GroundApplicationExtension(StatusManager, this.remotingClient);
            this.createFileTraceListener = createFileTraceListener;
            this.remoteAppFactory = remoteAppFactory ??
                new RemoteApplicationInstanceFactory();
            RemoteOperationContext.Logger = Logger;
        }

        /// <summary>
        /// Gets the auto-generated settings class.
        /// </summary>
        public GroundAgentSettings Settings { get; private set; }

        /// <summary>
        /// Set if application is supported or not.
        /// </summary>
        public bool Supported { get; private set; }

        /// <summary>
        /// Gets the remote application instance.
        /// </summary>
        public ApplicationBase RemoteApp
        {
            get
            {
                return remoteAppsByConnectionId.Values.FirstOrDefault()?.RemoteApp;
            }
        }

        public StagedConfigurationManager StagedConfManager { get; private set; }

        public ExtensionMethodInterceptor ExtMethodInterceptor { get; private set; }

        public ProxyServiceCache ServiceCache { get; private set; }

        /// <summary>
        /// Collects every reason instead of stopping at the first one, so the status shows all
        /// incompatibilities together.
        /// </summary>
        private void ResolveSupported()
        {
            // Reasons not to support
            List<string> unsupportedReasons = new List<string>();
            string unsupportedReasonDetails = null;

            // Do not support if the local application has invalid license. (non-MF app license errors are not handled)
            var licStatus = MFApplicationLicenseStatus.MFAppLicenseStatusNoLicenseNeeded;
            ILicensedApplication licensedApp = LocalApp as ILicensedApplication;
            if (licensedApp != null)
            {
                licStatus = licensedApp.GetApplicationLicenseStatus();
            }
            if (licStatus != MFApplicationLicenseStatus.MFAppLicenseStatusValid &&
                licStatus != MFApplicationLicenseStatus.MFAppLicenseStatusNoLicenseNeeded)
            {
                unsupportedReasons.Add(Strings.GroundLink_InvalidAppLicense);
                // licensedApp is non-null here, because a null licensedApp leaves licStatus at
                // NoLicenseNeeded and skips this branch.
                unsupportedReasonDetails = (licensedApp.GetApplicationLicenseDetails() ?? "");
            }

            // Do not support if application does not implement IAlternateVaultConfigurable
            if (LocalApp is null ||
                !(LocalApp is IAlternateVaultConfigurable alternateVaultConfigurable) ||
                !alternateVaultConfigurable.IsAlternateVaultConfigurable)
            {
                // A null LocalApp is still reported here, but LocalApp.Services below then throws;
                // Initialize catches that and marks the app unsupported.
                unsupportedReasons.Add(Strings.GroundLink_IAlternateVaultConfigurableNotImplemented);
            }

            // Do not support if the application does not export services.
            var supportedServices = LocalApp.Services
                .Where(s => s != null &&
                            IsSupportedServiceType(s))
                .ToArray();
            if (supportedServices.Length < 1)
            {
                // An empty or all-null service list is reported, and the IServiceCustomCommands
                // check is then skipped because there is nothing to check.
                unsupportedReasons.Add(Strings.GroundLink_AppHasNoSupportedServices);
            }
            // Do not support if any Ext.Conn. services are missing commands.
            else if (supportedServices.Any(s => !(s is IServiceCustomCommands)))
            {
                unsupportedReasons.Add(Strings.GroundLink_IServiceCustomCommandsNotImplemented);
            }

            // Do not support (for now) if the export service registers same guid as in app context
            if (supportedServices.Any(s => s.Guid == LocalAppContext.Guid))
            {
                // A guid clash would make the exported service indistinguishable from this
                // wrapper's own Guid.
                unsupportedReasons.Add(Strings.GroundLink_ServerGuidSameAsAppGuid);
            }

            if (unsupportedReasons.Count == 0)
            {
                Supported = true;
                StatusManager.SetAppCompatible();
            }
            else
            {
                Supported = false;
                // The headline reason goes first, and the log lists the rest as " - " bullet lines
                // under it.
                unsupportedReasons.Insert(0, Strings.GroundLink_AppNotSupported);
                Logger.Warn(string.Join(Environment.NewLine + " - ", unsupportedReasons));
                StatusManager.SetAppIncompatible(unsupportedReasons, unsupportedReasonDetails);
            }
        }

        public CyviRel.GroundLink.RemoteApplicationInfo GetInfo()
        {
            // The vault GUID string must parse as a Guid, otherwise this throws.
            return new CyviRel.GroundLink.RemoteApplicationInfo()
            {
                VaultGuid = Guid.Parse(LocalAppContext.PermanentVault.GetGUID()),
                VaultName = LocalAppContext.PermanentVault.Name,
                ApplicationGuid = LocalAppContext.Guid,
                ApplicationName = LocalAppContext.Name,
                ConnectionSettings = Settings.GetConnectionSettings(),
                RemotingId = new RemotingServicesOperations().GetServerIdentity()
            };
        }

        private void OnCloudAgentConnected(
            object sender,
            CloudServerConnectionEventArgs args)
        {
            // Serializes registrations so concurrent connects cannot interleave assembly downloads
            // and dictionary inserts.
            lock (initLock)
            {
                var serverConnectionInfo = args.Server;

                // Download extensions from Cloud Agent (if there are any) and start over regarding REST API re-registration
                // and service instantiation.
                var assemblyDownloader = new AssemblyDownloader(LocalAppContext, Logger);
                if (assemblyDownloader.ExtensibilityDownload(serverConnectionInfo.CloudAgent))
                {
                    // When extensions were downloaded, registration is skipped here, and this
                    // connection is not added to the dictionary.
                    return;
                }

                // Perform registration.
                try
                {
                    serverConnectionInfo.SetState(ServerConnectionState.Registering);
                    var remoteApp = remoteAppFactory.Create(this, serverConnectionInfo);
                    // A duplicate connection id is treated as an error and not replaced, so the
                    // existing instance stays registered.
                    if (!remoteAppsByConnectionId.TryAdd(serverConnectionInfo.Connection.Id, remoteApp))
                    {
                        throw new Exception(string.Format(ErrorStrings.GroundLink_GroundApp_AppExists,
                            serverConnectionInfo.Connection.Id));
                    }
                    CallContext.SystemUsers = serverConnectionInfo.CloudAgent.RegisterGroundApplication(
                        GetInfo(), new CyviRel.GroundLink.GroundApplication(remoteApp));
                    StatusManager.SetStatus(GroundLinkStatusFlags.Connected, true);
                    // The state is checked again because it may have changed during the remote
                    // registration call, and then it is not overwritten.
                    if (serverConnectionInfo.State == ServerConnectionState.Registering)
                    {
                        serverConnectionInfo.SetState(ServerConnectionState.Registered);
                    }
                }
                catch (Exception ex)
                {
                    // The instance added above stays in the dictionary when registration fails
                    // after the add.
                    throw new Exception(Strings.GroundLink_AppRegistrationFailed, ex);
                }
            }
        }

        public GroundAppStatusManager StatusManager
        {
            get;
            private set;
        }

        private void OnCloudAgentDisonnected(
            object sender,
            CloudServerConnectionEventArgs args)
        {
            // Local app-proxy instance can be discarded.
            if (remoteAppsByConnectionId.TryRemove(
                args.Connection.Id, out var proxyInstance))
            {
                proxyInstance.UninitializeRemoteApp();
            }
            // Connected is cleared only when the last connection goes away; other servers keep it
            // set.
            if (remoteAppsByConnectionId.Values.Count < 1)
            {
                StatusManager.SetStatus(GroundLinkStatusFlags.Connected, false);
            }
        }

        private void ClearServiceAdminRegistrations()
        {
            const MFNamedValueType valueType = MFNamedValueType.MFSystemAdminConfiguration;
            var nspace = CyviRel.VAF.Configuration.ConfigurationDomain.DefaultNamespaces.ConnectorDomains;
            NamedValues values = PermanentVault.NamedValueStorageOperations.GetNamedValues(valueType, nspace);

            // Get names to remove
            var removeNames = new CyviRelAPI.Strings();
            foreach (string name in values.Names)
            {
                // Any name that is not this application's own guid is removed, including names
                // that are not guids at all.
                if (!Guid.TryParse(name, out var guid) ||
                    guid != GroundAgentApplication.AppGuid)
                {
                    // -1 appends to the end of the Strings collection.
                    removeNames.Add(-1, name);
                }
            }
            if (removeNames.Count > 0)
            {
                PermanentVault.NamedValueStorageOperations.RemoveNamedValues(valueType, nspace, removeNames);
            }
        }

        /// <inheritdoc />
        public override void Initialize(
            IOperationContext operationContext,
            IApplicationContext applicationContext)
        {
            StatusManager.SetAppInfo(applicationContext.Guid, applicationContext.Name);
            LocalAppContext = applicationContext;
            var vault = LocalAppContext.PermanentVault;


            // Created is set before settings load, so status reflects the creation even if a later
            // step throws.
            StatusManager.SetStatus(GroundLinkStatusFlags.Created, true);
            LoadSettings(vault);

            // File tracelistener must be after LoadSettings.
            if (createFileTraceListener)
            {
                // Settings must already be loaded, because the trace size and debugging options
                // come from them.
                var fileTraceListener = new GroundLinkTraceListener(
                    Path.Combine(applicationContext.LogPath, traceLogFileName),
                    Settings.TraceOptions.MaxTraceSizeInMegabytes,
                    null,
                    Settings.TraceOptions.Debugging);
                Logger.SetTraceListener(fileTraceListener);
            }

            // Logger headers
            Logger.Headers.Add(Strings.GroundLink_LogHeader_GroundAgent);
            Logger.Headers.Add(GroundLinkLogger.VaultHeader(vault));
            Logger.Headers.Add(GroundLinkLogger.ApplicationHeader(applicationContext));

            // Applied before the local application is created, so its initialization is traced
            // with the configured options.
            ApplySettings();

            // A snapshot is kept, which ServerShouldStopOnReinitialization compares against; a
            // clone keeps later edits from changing it.
            cloudVaultSettings = Settings.CloudVault?.Clone();

            try
            {
                LocalApp = AppFactory.CreateAndInitializeApplication(
                    operationContext,
                    LocalAppContext,
                    null);

                // Clear service registrations if there were any from previous execution.
                // Must be done after initializing local app or services export will race:.
                // - Vault connection for each service must be made, which causes this application to be initialized twice afterwards.
                ClearServiceAdminRegistrations();
                ResolveSupported();
            }
            catch (Exception ex)
            {
                // A failure here is not rethrown; the wrapper keeps running as unsupported, so
                // ConnectionAllowed stays false and no server starts.
                Supported = false;
                Logger.Error(Strings.GroundLink_AppNotSupported + "\n" +
                    Strings.GroundLink_AppFailedToInitializeOnProxy, ex);
                StatusManager.SetStatus(GroundLinkStatusFlags.Incompatible, true,
                    new List<string> { Strings.GroundLink_DashboardError_InitFailed });
            }

            StagedConfManager = new StagedConfigurationManager(LocalAppContext, StatusManager);
            ExtMethodInterceptor = new ExtensionMethodInterceptor(LocalAppContext, StagedConfManager, Settings);
            ServiceCache = new ProxyServiceCache(PermanentVault, LocalAppContext.Guid, Logger);

            // Start server outside staged initialization
            remotingClient.Connected += OnCloudAgentConnected;
            remotingClient.Disconnected += OnCloudAgentDisonnected;
            // Handlers are attached before Start so the first connection is not missed.
            if (ConnectionAllowed())
            {
                remotingClient.Start(Settings.Channel);
            }
        }

        /// <inheritdoc />
        public override void Reinitialize(
            IOperationContext operationContext,
            IApplicationContext applicationContext)
        {
            LocalAppContext = applicationContext;
            var vault = LocalAppContext.PermanentVault;

            // Reloads settings and reinitializes services
            LoadSettings(vault);

            ApplySettings();
            // Settings are reloaded before the local application reinitializes, and the
            // interceptor is rebuilt with the new Settings.
            LocalApp?.Reinitialize(operationContext, applicationContext);
            StagedConfManager = new StagedConfigurationManager(LocalAppContext, StatusManager);
            ExtMethodInterceptor = new ExtensionMethodInterceptor(LocalAppContext, StagedConfManager, Settings);
            // If server needs to stop (because there's discrepancies between running and undesired settings):
            // 1. prepare for stop
            // 2. uninitialize remote apps
            // 3. stop connection
            // 4. clear status
            if (ServerShouldStopOnReinitialization())
            {
                remotingClient.PrepareToStop();
                // Remote apps are dropped while the client is prepared but not yet stopped, so
                // their Disconnect calls can still be sent.
                UninitializeRemoteApps();
                remotingClient.Stop();
                StatusManager.ClearConnections();
                StatusManager.SetStatus(GroundLinkStatusFlags.Connected, false);
            }
            // Otherwise, update safe settings to running server only
            // If MaxMsgSize, MinSslVersion,... setting values differ, stop and reconnect.
            // If other values are different, update running server.
            else if (remotingClient.IsRunning)
            {
                remotingClient.UpdateSafeSettings(Settings.Channel);
            }

            // The snapshot is taken after the stop decision, because that decision compares the
            // old snapshot with the new settings.
            cloudVaultSettings = Settings.CloudVault?.Clone();
            // This also restarts a server that was just stopped, provided the new settings still
            // allow a connection.
            if (!remotingClient.IsRunning && ConnectionAllowed())
            {
                remotingClient.Start(Settings.Channel);
            }
        }

        private bool ServerShouldStopOnReinitialization()
        {
            // A server that is not running never needs stopping; Reinitialize starts it afterwards
            // if allowed.
            if (remotingClient.IsRunning)
            {
                // Stop if connection is not allowed anymore
                if (!ConnectionAllowed())
                {
                    return true;
                }
                // Stop if running server was based on different settings than local settings.
                // Server fields and cloudvault must also be compared.
                // Does not affect anywhere, if unchanged:
                // - DebuggingPermissions
                // - General.HealthCheckInterval
                // - Debug
                if (!remotingClient.RunningWithSettings(Settings.Channel))
                {
                    return true;
                }
                // CloudVault setting is null previously?
                if (cloudVaultSettings is null)
                {
                    // From no cloud vault to a configured one counts as a change, while null to
                    // null does not.
                    return Settings.CloudVault != null;
                }
                // Different CloudsVault configurations?
                return !cloudVaultSettings.SignificantPropertiesEqual(Settings.CloudVault);
            }
            return false;
        }

        /// <inheritdoc />
        public override void Uninitialize(
            IOperationContext operationContext,
            IApplicationContext applicationContext)
        {
            // Cyclic references must be cleared first
            remotingClient.PrepareToStop();
            UninitializeRemoteApps();
            remotingClient.Stop();
            // Handlers are removed after Stop, so disconnect events raised while stopping are
            // still handled.
            remotingClient.Connected -= OnCloudAgentConnected;
            remotingClient.Disconnected -= OnCloudAgentDisonnected;
            LocalApp?.Uninitialize(operationContext, applicationContext);
            // Detaches the file trace listener created in Initialize.
            Logger.SetTraceListener(null);
        }

        public override void PrepareToStop(
            IOperationContext operationContext,
            IApplicationContext applicationContext)
        {
            // Remote apps are torn down here as well; Uninitialize repeats the steps on an already
            // empty dictionary.
            base.PrepareToStop(operationContext, applicationContext);

            // Cyclic references must be cleared first
            remotingClient.PrepareToStop();
            UninitializeRemoteApps();
            remotingClient.Stop();

            LocalApp?.PrepareToStop(operationContext, applicationContext);
        }

        protected override void SetApplicationLicenseForRemoteApplicationInstances(string license)
        {
            foreach (var remoteApp in remoteAppsByConnectionId.Values)
            {
                remoteApp.SetApplicationLicense(license);
            }
        }

        public void UpdateConnectionLogging(string serverId, string connectionId, string name, LoggingOptions options)
        {
            // One controller is kept per connection id and reused across servers; GetOrAdd may run
            // the factory more than once under contention.
            var controller = tracedConnectionsById.GetOrAdd(connectionId, (key) =>
           {
               return new ConnectionTraceLogController(key, this.errorReporterHandle.Target);
           });
            // The controller is locked because connection and server events may arrive on
            // different threads.
            lock (controller)
            {
                controller.SetConnectionInitialized(serverId, name, options, LocalAppContext);
            }
        }

        // Called when remoting server is in now stopping or stopped.
        public void StopServerConnectionLogging(string serverId)
        {
            var allDisabled = new DefaultLoggingOptions();
            foreach (var connection in tracedConnectionsById.Values)
            {
                lock (connection)
                {
                    connection.SetConnectionUninitialized(serverId);
                }
            }
        }

        // Settings are loaded here
        private void LoadSettings(Vault vault)
        {
            Settings = settingsHelper.Load(vault);
            settingsValid = settingsHelper.IsValid(vault, Settings);
        }

        // Settings are applied here
        private void ApplySettings()
        {
            Logger.SetTraceOptions(Settings.TraceOptions ?? new GroundLinkTraceOptions());
            StatusManager.SetDebugMode(Settings.Debug);
        }

        // Helpers whether connection is allowed/readable
        private bool ConnectionAllowed()
        {
            // All three conditions are needed: the application is compatible, the connection is
            // enabled in settings, and the settings validated against the vault.
            return Supported && Settings.Enabled && settingsValid;
        }

        public static readonly string traceLogFileName = "GroundLinkProxyTrace.log";

        public bool IsSupportedServiceType(IService service, bool? allowEotServices = default)
        {
            if (service is IRepositoryConnectorService)
            {
                return true;
            }
            if (service is IExternalObjectTypeService &&
                (allowEotServices ?? true))
            {
                return true;
            }
            return false;
        }

        public void UninitializeRemoteApps()
        {
            // Built once before the loop so every Disconnect call sends the same info.
            var info = GetInfo();
            var tasks = new List<Task>();
            foreach (var remoteApp in remoteAppsByConnectionId.Values)
            {
                remoteApp.UninitializeRemoteApp();
                // Calls to ground agent must not be awaited here on application disconnect.
                Task.Run(() => {
                    try
                    {
                        RemoteCallControl.Quick(() => remoteApp.CloudAgent.Disconnect(info));
                    }
                    catch (Exception)
                    {
                        // This may fail if the other party is already stopped
                    }
                });
            }
            // The dictionary is cleared after the loop so instances added concurrently during
            // teardown are dropped too.
            remoteAppsByConnectionId.Clear();
            Task.WaitAll(tasks.ToArray());
        }

        public RemoteApplicationInstance[] GetRemoteApps()
        {
            return remoteAppsByConnectionId.Values.ToArray();
        }

        private GroundApplicationExtension appExtension;

        private readonly ConcurrentDictionary<string, ConnectionTraceLogController> tracedConnectionsById
            = new ConcurrentDictionary<string, ConnectionTraceLogController>();

        private RemoteRef<ProviderErrorReporting> errorReporterHandle;
    }
}
