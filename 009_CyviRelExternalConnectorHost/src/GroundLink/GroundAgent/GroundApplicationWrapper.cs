/*
 * Hosts a vault application locally and exposes a second, remote instance of it to a cloud agent
 * over a remoting client, reporting compatibility, license and connection state to a shared status
 * manager. Initialize loads settings, builds the local app, checks it, and starts the client only
 * when the app is supported, enabled and its settings are valid. The client's Connected event then
 * registers this wrapper with the agent, which calls InitializeRemoteServices to create the remote
 * app and open its connections. Disconnect and agent disconnects tear the remote app down, and
 * Reinitialize restarts the client when channel or cloud vault settings change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.GroundLink;
using CyviRel.ExternalConnectorHost.ApplicationHosting;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting;
using CyviRel.GroundLink;
using CyviRel.GroundLink.DataObjects;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CyviRel.ExternalConnectorHost.GroundLink.GroundAgent;
using CyviRel.VAF;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.GroundLink.Interfaces;


namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    /// <summary>
    /// Keeps two application instances at once: LocalApp, built in Initialize and used for
    /// compatibility checks, and RemoteApp, built per cloud session in InitializeRemoteServicesImpl
    /// and cleared by UninitializeRemoteApp.
    /// </summary>
    public class GroundApplicationWrapper : GroundApplicationWrapperBase, IGroundApplicationV1, IGroundApplicationV2, IGroundExternalObjectTypes, IGroundPlaintextProvider, IGroundPlaintextProviderForIndexing, IApplicationExtensionService, IGroundApplicationCapabilityProvider
    {
        public static readonly string traceLogFileName = "GroundLinkProxyTrace.log";

	    private readonly GroundAppStatusManager statusManager;
        private readonly GroundApplicationExtension appExtension;
        /// <summary>
        /// Maps each connection id whose trace logging started to its display name, so
        /// StopAllConnectionLogging can stop exactly those ids and then clear the map.
        /// </summary>
        private Dictionary<string, string> tracedConnectionNamesById = new Dictionary<string, string>();

        /// <summary>
        /// The extensionType argument is ignored; the single ground extension descriptor is
        /// returned for every request.
        /// </summary>
        public IEnumerable<CyviRel.Extensibility.Applications.ExtensionInfo> GetExtensionInfos(string extensionType)
        {
            return new List<CyviRel.Extensibility.Applications.ExtensionInfo>()
            {
                GroundApplicationExtension.GetExtensionInfo()
            };
        }

        public virtual ApplicationExtension GetExtension(string extensionType, string instanceId, object configuration)
        {
            // Only the full type name of GroundApplicationExtension is matched; any other type
            // yields null, and a match always returns the one extension instance created in the
            // constructor.
            if (extensionType != typeof(GroundApplicationExtension).FullName)
                return null;

            return this.appExtension;
        }

        public GroundAgentSettings Settings { get; private set; }
        private SettingsHelper<GroundAgentSettings> settingsHelper;
        private RemoteRef<ProviderErrorReporting> errorReporterHandle;
        private VaultApplicationInfo remoteAppContext;
        /// <summary>
        /// Replaced on each remote initialization and cancelled on teardown; services and
        /// connections handed out to the cloud side are registered with it.
        /// </summary>
        private CancelableServerSideSponsor serviceSponsor;
        private IServerAccess remoteServerAccess;
        private RemoteRef<IServerAccess> legacyRemoteServerAccessHandle;
        private GroundLinkRemotingClient remotingClient;
        /// <summary>
        /// Result of the settings helper's validation at the last LoadSettings; ConnectionAllowed
        /// requires it along with Supported and Settings.Enabled.
        /// </summary>
        private bool settingsValid;
        /// <summary>
        /// Clone of Settings.CloudVault taken after settings are applied, kept so Reinitialize can
        /// compare the previous cloud vault settings with the newly loaded ones.
        /// </summary>
        private CyviRelConnectionConfiguration cloudVaultSettings;

        public bool Supported { get; private set; }

        private bool createFileTraceListener;

	    private StagedConfigurationManager stagedConfManager;

        public ApplicationBase RemoteApp { get; private set; }

        private ExtensionMethodInterceptor extMethodInterceptor;

        /// <summary>
        /// The settings helper and remoting client default to new instances when null, and the
        /// status manager is built on the remoting client before the extension that reports through
        /// it.
        /// </summary>
        public GroundApplicationWrapper(GroundApplicationFactory appFactory, ProviderErrorReporting errorReporter, SettingsHelper<GroundAgentSettings> settingsHelper = null, GroundLinkRemotingClient remotingClient = null, GroundLinkLogger logger = null, bool createFileTraceListener = true)
            : base(appFactory, logger)
        {
            this.errorReporterHandle = RemoteRef.Wrap(errorReporter);
            this.settingsHelper = settingsHelper ?? new GroundAgentSettingsHelper();

            this.remotingClient = remotingClient ?? new GroundLinkRemotingClient(this.Logger);

            this.statusManager = new GroundAppStatusManager(this.remotingClient);
            this.appExtension = new GroundApplicationExtension(this.statusManager,null);
            this.createFileTraceListener = createFileTraceListener;
        }

        ~GroundApplicationWrapper()
        {
            CancelableServerSideSponsor localRef = this.serviceSponsor;
            if (localRef != null)
                localRef.Cancel();
        }

        /// <summary>
        /// Collects every reason the local app cannot be proxied instead of stopping at the first,
        /// then records either compatible or incompatible status with the full reason list.
        /// </summary>
        private void ResolveSupported()
        {
            var reasons = new List<string>();
            string licenseDetailsForInspection = null; // Not serializable until after the app is initialized.

            var licensedApp = LocalApp as ILicensedApplication;
            // Defaults to Valid so an app that does not implement ILicensedApplication passes the
            // license check; only statuses other than Trial and Valid add a reason.
            MFApplicationLicenseStatus appLicenseStatus = MFApplicationLicenseStatus.MFApplicationLicenseStatusValid;
            if (licensedApp != null)
                appLicenseStatus = licensedApp.GetApplicationLicenseStatus();
            if (appLicenseStatus != MFApplicationLicenseStatus.MFApplicationLicenseStatusTrial && appLicenseStatus != MFApplicationLicenseStatus.MFApplicationLicenseStatusValid)
            {
                reasons.Add(Strings.GroundLink_InvalidAppLicense);
                licenseDetailsForInspection = licensedApp.GetApplicationLicenseDetails() ?? "";
            }

            if (LocalApp == null || !(LocalApp is IAlternateVaultConfigurable) || !((IAlternateVaultConfigurable)LocalApp).IsAlternateVaultConfigurable)
                reasons.Add(Strings.GroundLink_IAlternateVaultConfigurableNotImplemented);

            // Only repository connector and external object type services count; there must be at
            // least one, and each of them must also implement IServiceCustomCommands.
            var supportedServices = LocalApp.Services.Where(s => s != null && IsSupportedServiceType(s)).ToArray();
            if (supportedServices.Length < 1)
                reasons.Add(Strings.GroundLink_AppHasNoSupportedServices);
            else if (supportedServices.Any(s => !(s is IServiceCustomCommands)))
                reasons.Add(Strings.GroundLink_IServiceCustomCommandsNotImplemented);

            // server's guid must differ from app's guid
            if(supportedServices.Any(s => s.Guid == LocalAppContext.Guid))
	            reasons.Add(Strings.GroundLink_ServerGuidSameAsAppGuid);


            // With two reasons A and B the logged text becomes the not-supported header, then " -
            // A" and " - B" each on its own line, because the header is inserted first and the
            // join separator starts each following item.
            Supported = reasons.Count == 0;
            if (!Supported)
            {
                reasons.Insert(0, Strings.GroundLink_AppNotSupported);
                Logger.Warn(string.Join(Environment.NewLine + " - ", reasons));
                statusManager.SetAppIncompatible(reasons, licenseDetailsForInspection);
            }
            else
            {
                statusManager.SetAppCompatible();
            }
        }

        /// <summary>
        /// Describes this application and its vault from the local context; sent to the cloud agent
        /// when registering and when disconnecting.
        /// </summary>
        public RemoteApplicationInfo GetInfo()
        {
            var ci = LocalAppContext;
            return new RemoteApplicationInfo
            {
                VaultGuid = Guid.Parse(ci.PermanentVault.GetGUID()),
                VaultName = ci.PermanentVault.Name,
                ApplicationGuid = ci.Guid,
                ApplicationName = ci.Name,
                ConnectionSettings = Settings.GetConnectionSettings(),
                RemotingId = new RemotingServicesOperations().GetServerIdentity()
            };
        }

        public string Ping()
        {
            // Returns the current UTC time as text so the caller can see the host is responsive;
            // the format follows the current culture.
            return DateTime.UtcNow.ToString();
        }

        [Obsolete("Use InitializeRemoteServices() instead.", true)]
        public Dictionary<RemoteServiceInfo, IRepositoryConnectorService> InitializeRemoteRepositoryServices(IOperationContext operationContext, IServerAccess serverAccess)
        {
            throw new NotSupportedException("This method is obsolete. Use InitializeRemoteServices() instead.");
        }

        [Obsolete("Use InitializeRemoteServices() instead.")]
        public Dictionary<RemoteServiceInfo, IExternalObjectTypeService> InitializeRemoteObjectTypeServices(IOperationContext operationContext, IServerAccess serverAccess)
        {
            return new Dictionary<RemoteServiceInfo, IExternalObjectTypeService>();
        }

        public Dictionary<RemoteServiceInfo, IService> InitializeRemoteServices(IOperationContext operationContext, IServerAccess serverAccess)
        {
            return InitializeRemoteServicesImpl(operationContext, serverAccess);
        }

        public FileContent GetFileContentAsPlaintext(IRepositorySession session, ObjectIdentity objectId, FileVersionIdentity fileId,
            ObjectVersionInfoRequest request)
        {
            // Plaintext extraction is delegated only when the local server access also implements
            // IExternalRepositoryOperations; otherwise null is returned and no extraction happens
            // here.
            if (this.LocalAppContext.ServerAccess is IExternalRepositoryOperations repOps)
            {
                return repOps.GetRepositoryFileContentAsPlaintext(session, objectId, fileId, request);
            }
            return null;
        }

        public FileContent GetFileContentAsPlaintextForIndexing(IRepositorySession session, ObjectIdentity objectId, FileVersionIdentity fileId,
            ObjectVersionInfoRequest request, int iPlainTextLengthLimitBytes, int iPlainTextExtractionTimeoutSeconds, int iPlainTextFieldFlags,
            int iPlainTextTextFlags)
        {
            if (this.LocalAppContext.ServerAccess is IExternalRepositoryOperations repOps)
            {
                return repOps.GetRepositoryFileContentAsPlaintextForIndexing(session, objectId, fileId, request, iPlainTextLengthLimitBytes,
                    iPlainTextExtractionTimeoutSeconds, iPlainTextFieldFlags, iPlainTextTextFlags);
            }
            return null;
        }

        /// <summary>
        /// Builds a fresh remote app for this cloud session and returns its supported services
        /// keyed by their descriptors; any failure is logged and rethrown unchanged to the caller.
        /// </summary>
        private Dictionary<RemoteServiceInfo, IService> InitializeRemoteServicesImpl(IOperationContext operationContext, IServerAccess serverAccess)
        {
            try
            {
                this.legacyRemoteServerAccessHandle = new RemoteRef<IServerAccess>(serverAccess);

                // Cancelling the previous sponsor first means services from an earlier session are
                // no longer kept alive by this wrapper before new ones are registered.
                this.serviceSponsor?.Cancel();
                this.serviceSponsor = new CancelableServerSideSponsor();
                this.remoteServerAccess = serverAccess;
                // The factory also returns the remote application context through
                // remoteAppContext, which UninitializeRemoteApp later needs to stop this instance.
                this.RemoteApp = AppFactory.CreateAndInitializeRemoteApplication(this.LocalAppContext, operationContext, serverAccess, out remoteAppContext);

                MFApplicationLicenseStatus appLicenseStatus = MFApplicationLicenseStatus.MFApplicationLicenseStatusValid;
                string licenseDetails = null;
                {
                    var licApp = this.RemoteApp as ILicensedApplication;
                    if (licApp != null)
                    {
                        appLicenseStatus = licApp.GetApplicationLicenseStatus();
                        licenseDetails = licApp.GetApplicationLicenseDetails();
                    }
                }

                Vault remoteVaultContext = operationContext.TransactionVault;
                this.statusManager.SetRemoteVaultInfo(remoteVaultContext.Name, remoteVaultContext.GetGUID());
                // Same acceptance rule as ResolveSupported: Trial and Valid pass, any other status
                // records the license details as a remote license error; a passing status clears a
                // previous error by passing null.
                if (appLicenseStatus != MFApplicationLicenseStatus.MFApplicationLicenseStatusTrial && appLicenseStatus != MFApplicationLicenseStatus.MFApplicationLicenseStatusValid)
                {
                    this.statusManager.SetRemoteLicenseError(licenseDetails);
                    Logger.Warn(string.Format(Strings.GroundLink_InvalidAppLicenseRemote, appLicenseStatus, licenseDetails));
                }
                else
                {
                    this.statusManager.SetRemoteLicenseError(null);
                }

                // Connector domain definitions stored by administrators, keyed by each service's
                // default domain definition key; a matching entry is copied onto the service
                // descriptor below.
                NamedValues remoteConnectors = PermanentVault.NamedValueStorageOperations.GetNamedValues(
                    MFNamedValueType.MFSystemAdminConfiguration, ConfigurationDomain.DefaultNamespaces.ConnectorDomains);

                Dictionary<RemoteServiceInfo, IService> services = new Dictionary<RemoteServiceInfo, IService>();
                // Connections are rebuilt from scratch each session, so ids that no longer exist
                // disappear from the status manager.
                this.statusManager.ClearConnections();
                foreach (var service in this.RemoteApp.Services)
                {
                    if (IsSupportedServiceType(service))
                    {
                        this.serviceSponsor.Register(service);
                        RemoteServiceInfo serviceInfo = GetRemoteServiceInfo(operationContext, LocalAppContext, service);
                        services[serviceInfo] = service;
                        string key = serviceInfo.GetDefaultDomainDefinitionKey();
                        if (remoteConnectors.Contains(key))
                        {
                            serviceInfo.DomainDefinition = remoteConnectors[key] as string;
                        }
                        foreach (var connection in serviceInfo.Connections)
                        {
                            // Each connection is stored as JSON text beside its live object;
                            // parsing it back recovers the id and name for status reporting. A
                            // connection that failed to open has a null object, so the "== true"
                            // checks report it as unusable.
                            RemoteConnectionInfo connInfo = JObject.Parse(connection.Item1).ToObject<RemoteConnectionInfo>();
                            string _;
                            var staged = this.stagedConfManager.GetStagedConfiguration(service, connInfo.Id, out _);
                            this.statusManager.SetConnection(connInfo.Id, connInfo.Name, connection.Item2?.CanOpenSessions == true, staged);
                        }
                        foreach (var connection in serviceInfo.EotConnections)
                        {
                            RemoteConnectionInfo connInfo = JObject.Parse(connection.Item1).ToObject<RemoteConnectionInfo>();
                            string _;
                            var staged = this.stagedConfManager.GetStagedConfiguration(service, connInfo.Id, out _);
                            this.statusManager.SetConnection(connInfo.Id, connInfo.Name, connection.Item2?.Declaration?.Enabled == true, staged);
                        }
                        // Set inside the loop, so Connected is marked only when at least one
                        // supported service exists.
                        this.statusManager.SetStatus(GroundLinkStatusFlags.Connected, true);
                    }
                }
                return services;
            }
            catch (Exception e)
            {
                Logger.Error(Strings.GroundLink_InitializeRemoteAppFailed, e);
                throw;
            }
        }

        /// <summary>
        /// Builds the descriptor for one service and opens every connection it lists, so a single
        /// broken connection yields a placeholder entry instead of failing the whole service.
        /// </summary>
        private RemoteServiceInfo GetRemoteServiceInfo(IOperationContext operationContext, IApplicationContext appContext, IService service)
        {
            RemoteServiceInfo info = new RemoteServiceInfo
            {
                VaultGuid = Guid.Parse(appContext.PermanentVault.GetGUID()),
                VaultName = appContext.PermanentVault.Name,
                ApplicationGuid = appContext.Guid,
                ApplicationName = appContext.Name,
                Version = appContext.ApplicationInfo.Version,
                Description = appContext.ApplicationInfo.Description,
                Publisher = appContext.ApplicationInfo.Publisher,
                Guid = service.Guid,
                Name = service.Name,
                Connections = new List<Tuple<string, IRepositoryConnection>>()
            };

            if (service is IRepositoryConnectorService)
            {
                info.ServiceType = ServiceType.RepositoryProvider;
                IRepositoryConnectorService repoService = (IRepositoryConnectorService)service;
                foreach (string id in repoService.GetRepositoryConnectionIds(operationContext, true))
                {
                    try
                    {
                        IRepositoryConnection connection = repoService.CreateRepositoryConnection(operationContext, id);
                        RemoteConnectionInfo connInfo = GetRemoteConnectionInfo(info, id, connection);
                        string json = JsonConvert.SerializeObject(connInfo);
                        info.Connections.Add(new Tuple<string, IRepositoryConnection>(json, connection));
                        // Logging starts only after the connection was created and serialized, so
                        // a connection that throws on creation never gets a trace log entry.
                        StartLoggingConnection(connInfo.Id, connInfo.Declaration);
                        this.serviceSponsor.Register(connection);
                    }
                    catch (Exception e)
                    {
                        // The id is still added with a null connection and an empty declaration,
                        // keeping the failed connection visible in the returned list and in status
                        // reporting.
                        Logger.Error(Strings.GroundLink_ConnectionCreationFailed, e);
                        string json = JsonConvert.SerializeObject(GetRemoteConnectionInfo(info, id, null));
                        info.Connections.Add(new Tuple<string, IRepositoryConnection>(json, null));
                    }
                }
            }
            else if (service is IExternalObjectTypeService)
            {
                info.ServiceType = ServiceType.ExternalObjectTypePlugin;
                IExternalObjectTypeService objTypeService = (IExternalObjectTypeService)service;
                foreach (string id in objTypeService.GetConnectionIds(operationContext, true))
                {
                    try
                    {
                        // The id is passed as the text "Config=" followed by the id, for example
                        // id "A" becomes "Config=A".
                        IExternalObjectTypeConnection connection = objTypeService.OpenConnection(operationContext, -1, "Config=" + id, true);
                        string json = JsonConvert.SerializeObject(GetRemoteConnectionInfoEot(info, id, connection));
                        info.EotConnections.Add(new Tuple<string, IExternalObjectTypeConnection>(json, connection));
                        this.serviceSponsor.Register(connection);
                    }
                    catch (Exception e)
                    {
                        Logger?.Error(Strings.GroundLink_ConnectionCreationFailed, e);
                        string json = JsonConvert.SerializeObject(GetRemoteConnectionInfoEot(info, id, null));
                        info.EotConnections.Add(new Tuple<string, IExternalObjectTypeConnection>(json, null));
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// A null connection produces a placeholder with an empty declaration and a ConnectionInfo
        /// built from two empty strings, used for connections that failed to open.
        /// </summary>
        private RemoteConnectionInfo GetRemoteConnectionInfo(RemoteServiceInfo serviceInfo, string id, IRepositoryConnection connection)
        {
            SerializableRepositoryConnectorDeclaration declaration;
            ConnectionInfo connInfo;

            if (connection != null)
            {
                declaration = new SerializableRepositoryConnectorDeclaration(connection.Declaration);
                connInfo = connection.GetConnectionInfo();
            }
            else
            {
                declaration = new SerializableRepositoryConnectorDeclaration();
                connInfo = new ConnectionInfo(string.Empty, string.Empty);
            }

            return new RemoteConnectionInfo
            {
                VaultGuid = serviceInfo.VaultGuid,
                ApplicationGuid = serviceInfo.ApplicationGuid,
                ServiceGuid = serviceInfo.Guid,
                Id = id,
                Declaration = declaration,
                ConnectionInfo = connInfo,
                ObjectTypeDeclaration = null
            };
        }


        /// <summary>
        /// Fills only ObjectTypeDeclaration, leaving the repository fields null; a null connection
        /// gets an empty declaration as placeholder.
        /// </summary>
        private RemoteConnectionInfo GetRemoteConnectionInfoEot(RemoteServiceInfo serviceInfo, string id, IExternalObjectTypeConnection connection)
        {
            SerializableExternalObjectTypeDeclaration declaration;
            if (connection != null)
            {
                declaration = new SerializableExternalObjectTypeDeclaration(connection.Declaration);
            } else
            {
                declaration = new SerializableExternalObjectTypeDeclaration();                
            }

            return new RemoteConnectionInfo
            {
                VaultGuid = serviceInfo.VaultGuid,
                ApplicationGuid = serviceInfo.ApplicationGuid,
                ServiceGuid = serviceInfo.Guid,
                Id = id,
                Declaration = null, // do not create repository info for eot connection
                ConnectionInfo = null,
                ObjectTypeDeclaration = declaration
            };
        }

        /// <summary>
        /// Tears down the remote app immediately and then schedules a reconnect 10000 ms, i.e. 10
        /// seconds, later.
        /// </summary>
        public void Disconnect()
        {
            Logger.Info(Strings.GroundLink_VaultDisconnecting);
            UninitializeRemoteApp();
            StartReconnect(10000);
        }

        /// <summary>
        /// Failures while stopping the remote app or its trace logging are only logged as warnings,
        /// so the fields are always cleared and the sponsor cancelled afterwards.
        /// </summary>
        private void UninitializeRemoteApp()
        {
            if (RemoteApp != null)
            {
                try
                {
                    // Weird issue here:
                    // We can't use `LocalAppContext.PermanentVault` here, as when we're handling a message that's part of the proxy operation (e.g. ProxyDocumentsChecker) because the 
                    // ApplicationContext instance will be of the fake ProxyOperationContext type.
                    // It is easiest to have our own operation context here.

                    var operationContext = new OperationContext
                    {
                        TransactionVault = this.remoteAppContext.PermanentVault,
                    };

                    // PrepareToStop is called before Uninitialize, both with the remote context
                    // returned at creation.
                    RemoteApp.PrepareToStop(operationContext, remoteAppContext);
                    RemoteApp.Uninitialize(operationContext, remoteAppContext);
                }
                catch (Exception e)
                {
                    Logger.Warn(Strings.GroundLink_AppUnintializationFailed, e);
                }
            }

            try
            {
                StopAllConnectionLogging();
            }
            catch (Exception e)
            {
                Logger.Warn(null, e);
            }

            RemoteApp = null;
            remoteAppContext = null;
            this.serviceSponsor?.Cancel();
        }

        /// <summary>
        /// Marks the link disconnected at once, then stops the remoting client on a worker thread,
        /// waits delayMs and reinitializes with the local context; the caller does not wait for any
        /// of this.
        /// </summary>
        public void StartReconnect(int delayMs)
        {
            statusManager.SetStatus(GroundLinkStatusFlags.Connected, false);

            // The operation context is captured now, so the delayed Reinitialize uses the
            // permanent vault that was current when the reconnect was requested.
            var opContext = new OperationContext
            {
                TransactionVault = this.LocalAppContext.PermanentVault
            };

            var stopTask = Task.Run(() => remotingClient.Stop());
            // This continuation only logs a failed stop; the delay chain below is attached
            // separately and runs whether or not the stop succeeded.
            stopTask.ContinueWith(t =>
                {
                    Logger.Error("Failed to stop remoting client.", t.Exception);
                }, TaskContinuationOptions.OnlyOnFaulted);
            // Unwrap makes the next step wait for the delay itself rather than for the task that
            // created it; the last continuation logs only when Reinitialize threw.
            stopTask.ContinueWith(t => Task.Delay(delayMs))
                .Unwrap()
                .ContinueWith(t => Reinitialize(opContext, LocalAppContext))
                .ContinueWith(t => Logger.Error("Failed to reinitialize application.", t.Exception),
                    TaskContinuationOptions.OnlyOnFaulted);
        }

        public string ExecuteExtensionMethodWithAccessCheck(IOperationContext operationContext, IExtensionMethodTarget target, string instance, string method, string input)
        {
            // Routed through the interceptor built in Initialize or Reinitialize, which holds the
            // staged configuration manager and current settings.
            return extMethodInterceptor.ExecuteExtensionMethodWithAccessCheck(operationContext, target, instance, method, input);
        }

        /// <summary>
        /// Raised by the remoting client; the sender check makes sure the event comes from this
        /// wrapper's own client.
        /// </summary>
        private void OnCloudAgentConnected(object sender, EventArgs args)
        {
            if (!ReferenceEquals(this.remotingClient, sender))
                throw new InvalidOperationException("Unknown client.");
            var cloudAgent = this.remotingClient.CloudAgent;
            try
            {
                // Registration returns the system users stored on CallContext; if it throws, a
                // reconnect is scheduled after the channel's reconnect interval, e.g. 30 seconds
                // gives 30000 ms.
                CallContext.SystemUsers = cloudAgent.RegisterGroundApplication(GetInfo(), new GroundApplication(this));
                statusManager.SetStatus(GroundLinkStatusFlags.Connected, true);
            }
            catch (Exception e)
            {
                Logger.Error(Strings.GroundLink_AppRegistrationFailed, e);
                StartReconnect(Settings.Channel.ReconnectIntervalSeconds * 1000);
            }
            // Runs after the registration attempt in either case, using the same cloud agent
            // reference.
            AssemblyDownloader downloader = new AssemblyDownloader(LocalAppContext, Logger);
            downloader.ExtensibilityDownload(cloudAgent);
        }

        /// <summary>
        /// Drops the remote app and the server access given to it, then reports the link as
        /// disconnected.
        /// </summary>
        private void OnCloudAgentDisonnected(object sender, EventArgs args)
        {
            UninitializeRemoteApp();
            this.remoteServerAccess = null;
            statusManager.SetStatus(GroundLinkStatusFlags.Connected, false);
        }

        /// <summary>
        /// Removes every entry in the connector domains namespace whose name is not a GUID equal to
        /// GroundAgentApplication.AppGuid; a name that fails to parse is removed as well.
        /// </summary>
        private void ClearServiceAdminRegistrations()
        {
            var domain = MFNamedValueType.MFSystemAdminConfiguration;
            var ns = ConfigurationDomain.DefaultNamespaces.ConnectorDomains;

            var namedValues = this.PermanentVault.NamedValueStorageOperations.GetNamedValues(domain, ns);
            var namedValuesToBeRemoved = new StringsClass();
            foreach (string name in namedValues.Names)
            {
                if (!Guid.TryParse(name, out var g) || g != CyviRel.ExternalConnectorHost.GroundLink.GroundAgent.GroundAgentApplication.AppGuid)
                    namedValuesToBeRemoved.Add(-1, name);
            }

            if (namedValuesToBeRemoved.Count > 0)
                this.PermanentVault.NamedValueStorageOperations.RemoveNamedValues(domain, ns, namedValuesToBeRemoved);
        }

        /// <summary>
        /// Order matters: settings are loaded before the trace listener that reads them, and the
        /// remoting client is started last, after the event handlers are attached so a Connected
        /// event is not missed.
        /// </summary>
        public override void Initialize(IOperationContext operationContext, IApplicationContext applicationContext)
        {
            statusManager.SetAppInfo(applicationContext.Guid, applicationContext.Name);
            LocalAppContext = applicationContext;
            Vault vault = LocalAppContext.PermanentVault;
            statusManager.SetStatus(GroundLinkStatusFlags.Created, true);

            LoadSettings(vault);
            if (createFileTraceListener)
            {
                var traceListener = new GroundLinkTraceListener(Path.Combine(applicationContext.LogPath, traceLogFileName),
                    Settings.TraceOptions.MaxTraceSizeInMegabytes, debugging: Settings.TraceOptions.Debugging);
                Logger.SetTraceListener(traceListener);
            }

            Logger.Headers.Add(Strings.GroundLink_LogHeader_GroundAgent);
            Logger.Headers.Add(GroundLinkLogger.VaultHeader(vault));
            Logger.Headers.Add(GroundLinkLogger.ApplicationHeader(applicationContext));

            ApplySettings();
            // Snapshot of the cloud vault settings kept for comparison on the next Reinitialize.
            cloudVaultSettings = Settings.CloudVault?.Clone();

            try
            {
                LocalApp = AppFactory.CreateAndInitializeApplication(operationContext, LocalAppContext, null);
                // Stale connector registrations are cleared before compatibility is resolved and
                // before any remote services can add new ones.
                ClearServiceAdminRegistrations();
                ResolveSupported();
            }
            catch (Exception proxyAppException)
            {
                // Any failure building the local app marks it unsupported, which also makes
                // ConnectionAllowed false so the client is not started below.
                Supported = false;
                Logger.Error(Strings.GroundLink_AppNotSupported + "\n" + Strings.GroundLink_AppFailedToInitializeOnProxy, proxyAppException);
                statusManager.SetStatus(GroundLinkStatusFlags.Incompatible, true, new List<string> { Strings.GroundLink_DashboardError_InitFailed });
            }

			// Recreated on every Initialize and Reinitialize so both objects hold the current
			// application context and settings.
			stagedConfManager = new StagedConfigurationManager(LocalAppContext, this.statusManager);
            extMethodInterceptor = new ExtensionMethodInterceptor(LocalAppContext, stagedConfManager, this.Settings);
			
            remotingClient.Connected += OnCloudAgentConnected;
            remotingClient.Disconnected += OnCloudAgentDisonnected;
            if (ConnectionAllowed())
                remotingClient.Start(Settings.Channel);
        }

        /// <summary>
        /// Reloads and applies settings, rebuilds the helpers, then decides whether a running
        /// client must be fully stopped or can take the new channel settings in place; a stopped
        /// client is started again when connection is allowed.
        /// </summary>
        public override void Reinitialize(IOperationContext operationContext, IApplicationContext applicationContext)
        {
            LocalAppContext = applicationContext;
            Vault vault = LocalAppContext.PermanentVault;

            LoadSettings(vault);
            ApplySettings();

#pragma warning disable CS0612
            LocalApp?.Reinitialize(operationContext, applicationContext);
#pragma warning restore CS0612

            stagedConfManager = new StagedConfigurationManager(LocalAppContext, this.statusManager);
            extMethodInterceptor = new ExtensionMethodInterceptor(LocalAppContext, stagedConfManager, this.Settings);
            // The comparison uses the snapshot from the previous Initialize or Reinitialize; the
            // snapshot is refreshed only after this decision.
            if (this.ServerShouldStopOnReinitialization())
            {
                UninitializeRemoteApp();
                this.remotingClient.CloudAgent?.Disconnect(GetInfo());
                this.remotingClient.Stop();
                this.statusManager.ClearConnections();
                this.statusManager.SetStatus(GroundLinkStatusFlags.Connected, false);
            }
            else if (remotingClient.IsRunning)
            {
                this.remotingClient.UpdateSafeSettings(Settings.Channel);
            }
            this.cloudVaultSettings = this.Settings.CloudVault?.Clone();
            // Also restarts the client right after a full stop above, so changed settings take
            // effect with a new connection.
            if (!remotingClient.IsRunning && this.ConnectionAllowed())
                remotingClient.Start(this.Settings.Channel);
        }

        /// <summary>
        /// A client that is not running needs no stop; a running one stops when connection is no
        /// longer allowed or its running settings differ from the loaded channel settings.
        /// </summary>
        private bool ServerShouldStopOnReinitialization()
        {
            if (!this.remotingClient.IsRunning)
            {
                // Start the server automatically in a reinitialize.
                return false;
            }

            if (!this.ConnectionAllowed()) return true;
            if (!this.remotingClient.RunningWithSettings(this.Settings.Channel)) return true;
            
            // A cloud vault setting that appears where none existed counts as a change, both
            // absent counts as none, and otherwise the significant properties decide; for example
            // old null and new non-null returns true.
            return (this.cloudVaultSettings == null) ? (this.Settings.CloudVault != null) : !this.cloudVaultSettings.SignificantPropertiesEqual(this.Settings.CloudVault);
        }

        /// <summary>
        /// Unsubscribes the client events only after stopping it, and removes the trace listener
        /// last so teardown can still log.
        /// </summary>
        public override void Uninitialize(IOperationContext operationContext, IApplicationContext applicationContext)
        {
            UninitializeRemoteApp();
            remoteServerAccess = null;
            this.remotingClient.CloudAgent?.Disconnect(GetInfo());
            remotingClient.Stop();
            remotingClient.Connected -= OnCloudAgentConnected;
            remotingClient.Disconnected -= OnCloudAgentDisonnected;

#pragma warning disable CS0612
            LocalApp?.Uninitialize(operationContext, applicationContext);
#pragma warning restore CS0612
            Logger.SetTraceListener(null);
        }

        /// <summary>
        /// Sends a disconnect notice before stopping the client, so the agent hears of it while the
        /// channel is still up.
        /// </summary>
        public override void PrepareToStop(IOperationContext operationContext, IApplicationContext applicationContext)
        {
            base.PrepareToStop(operationContext, applicationContext);
            UninitializeRemoteApp();
            remoteServerAccess = null;
            NotifyDisconnecting();
            remotingClient.Stop();

#pragma warning disable CS0612
            LocalApp?.PrepareToStop(operationContext, applicationContext);
#pragma warning restore CS0612
        }

        /// <summary>
        /// Has no effect when there is no remote app or when it does not implement
        /// ILicensedApplication.
        /// </summary>
        protected override void SetApplicationLicenseForRemoteApplicationInstances(string license)
        {
            (RemoteApp as ILicensedApplication)?.SetApplicationLicense(license);
        }

        /// <summary>
        /// The id is remembered only when TraceHelper reports that logging started, and a repeated
        /// id overwrites the stored name.
        /// </summary>
        public void StartLoggingConnection(string connectionId, RepositoryConnectorDeclaration declaration)
        {
            if (TraceHelper.StartLogging(connectionId, declaration.DisplayName, declaration.DebugOptions.LoggingOptions, LocalAppContext, this.errorReporterHandle.Target))
            {
                tracedConnectionNamesById[connectionId] = declaration.DisplayName;
            }
        }

        public void StopAllConnectionLogging()
        {
            // Every stop uses default logging options instead of the options each connection was
            // started with.
            var loggingOptions = new DefaultLoggingOptions();
            foreach (var pair in tracedConnectionNamesById)
            {
                string id = pair.Key;
                string name = pair.Value;
                TraceHelper.StopLogging(id, name, loggingOptions, this.errorReporterHandle.Target);
            }
            tracedConnectionNamesById.Clear();
        }

        private void LoadSettings(Vault vault)
        {
            this.Settings = settingsHelper.Load(vault);
            this.settingsValid = settingsHelper.IsValid(vault, this.Settings);
        }

        private void ApplySettings()
        {
            var traceOptions = Settings.TraceOptions ?? new GroundLinkTraceOptions();
            Logger.SetTraceOptions(traceOptions);
        }

        private bool ConnectionAllowed()
        {
            // All three must hold: the app passed compatibility, settings enable the link, and the
            // loaded settings passed validation.
            return Supported && Settings.Enabled && this.settingsValid;
        }

        private void NotifyDisconnecting()
        {
            try
            {
                // The call runs through RemoteCallControl.Quick and any failure is swallowed, so
                // an unreachable agent does not stop the shutdown.
                RemoteCallControl.Quick(() => this.remotingClient.CloudAgent?.Disconnect(GetInfo()));
            }
            catch (Exception)
            {
                // Do not pollute server log.
            }
        }

        /// <summary>
        /// These two service kinds are the only ones counted in compatibility checks and exposed to
        /// the cloud side.
        /// </summary>
        private bool IsSupportedServiceType(IService service)
        {
            if (service is IRepositoryConnectorService)
                return true;
            if (service is IExternalObjectTypeService)
                return true;
            return false;
        }

        public GroundApplicationCapabilities GetCapabilities()
        {
            // Reports that this host does not support a vault served by multiple servers.
            return new GroundApplicationCapabilities { MultiServerVault = false };
        }
    }
}
