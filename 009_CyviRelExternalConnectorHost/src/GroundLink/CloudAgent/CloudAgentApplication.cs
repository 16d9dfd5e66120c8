/*
 * Runs the cloud-side agent that ground applications connect to through a remoting server, and
 * turns the services those applications expose into local repository or object-type service
 * wrappers for the vault. Initialize starts the remoting server and the keep-alive cycle.
 * RegisterGroundApplication records an application and schedules a debounced reinitialization.
 * That reinitialization pulls each application's services, registers them, reroutes vault
 * configuration entries and then caches the services in the background. Keep-alive rounds test the
 * vault connection, purge dead applications and orphaned connections, and ping every application.
 * The remoteApps and remoteServices collections are shared across these paths; stateLock
 * serializes lifecycle calls and serviceRegistrationLock serializes service registration.
 */
using Grpc.Core;
using CyviRel.Common.Types;
using CyviRel.ExternalConnectorHost.ApplicationHosting;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.ExternalConnectorHost.GroundLink;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using CyviRel.Extensibility;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Authentication;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.GroundLink;
using CyviRel.GroundLink.DataObjects;
using CyviRel.GroundLink.Interfaces;
using CyviRel.VAF;
using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Domain;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
    /// <summary>
    /// Hosted application that also serves as the agent endpoint for ground applications. Remote
    /// calls, lifecycle callbacks from the host, keep-alive timers and background tasks all touch
    /// the same application and service collections.
    /// </summary>
    public class CloudAgentApplication
        : ApplicationBase
        , ICloudAgentV1
        , ICloudAgentOperations
        , ICloudAgentCapabilityProvider
    {
        /// <summary>
        /// Fixed identity of this application, parsed once when the type is loaded; nothing in the
        /// shown code reassigns it.
        /// </summary>
        public static Guid AppGuid { get; private set; } =
            Guid.Parse("{225CC467-C7E3-4DD1-B06B-B62F84048C8B}");
        /// <summary>
        /// Only a file name; Initialize combines it with the application context's log path when a
        /// file trace listener is requested.
        /// </summary>
        public static readonly string traceLogFileName = "GroundLinkTrace.log";

        /// <summary>
        /// The three factories and the remoting server can be supplied through the constructor;
        /// each defaults to a new instance when null.
        /// </summary>
        protected CloudAgentServiceFactory CloudAgentServiceFactory { get; set; }
        protected GroundLinkRepositoryServiceFactory RepositoryServiceFactory { get; set; }
        protected GroundLinkObjectTypeServiceFactory ObjectTypeServiceFactory { get; set; }
        protected GroundLinkRemotingServer RemotingServer { get; set; }
        public GroundLinkLogger Logger { get; protected set; }
        /// <summary>
        /// Besides loading and saving the service list, the cache instance is the lock object
        /// around every cache access and around changes to servicesToForget.
        /// </summary>
        public GroundLinkCache Cache { get; protected set; }
        /// <summary>
        /// Supplies the runtime settings read throughout the class, such as keep-alive interval,
        /// reinitialization delay, trace options and whether the server may run.
        /// </summary>
        public CloudAgentService CloudAgentService { get; protected set; }
        /// <summary>
        /// Set by Initialize and Reinitialize; PermanentVault reads through it, so vault access
        /// depends on one of those having run.
        /// </summary>
        public virtual IApplicationContext AppContext { get; protected set; }
        public CyviRelAPI.Vault PermanentVault => AppContext.PermanentVault;
        /// <summary>
        /// Currently registered ground applications, looked up by remoting id or by application
        /// info.
        /// </summary>
        private readonly RemoteApplications remoteApps = new RemoteApplications();
        /// <summary>
        /// Service wrappers indexed by each wrapper's Guid. Entries survive application disconnects
        /// and can be reloaded from the cache without any connected application.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, IGroundLinkService> remoteServices = new ConcurrentDictionary<Guid, IGroundLinkService>();
        /// <summary>
        /// Reinitialization requests go through this debouncer via ScheduleReinitialization, with a
        /// delay taken from settings or from the caller.
        /// </summary>
        private Debouncer reinitializationDebouncer = new Debouncer();
        /// <summary>
        /// Held for the whole synchronous part of ReinitializeRemoteApplications, so
        /// per-application reinitializations never overlap.
        /// </summary>
        private readonly object serviceRegistrationLock = new object();
        /// <summary>
        /// Taken through SafeLock with a zero timeout in Initialize, Reinitialize and
        /// PrepareToStop, and with a 25000 ms timeout in OnSettingsChanged.
        /// </summary>
        private readonly object stateLock = new object();
        /// <summary>
        /// Services whose forgetting is pending. ForgetService adds to it and
        /// UpdateServicesFromCache clears it. While it has entries, status listings hide those
        /// services and scheduled reinitialization asks the vault to reinitialize instead of doing
        /// it locally.
        /// </summary>
        private readonly List<IGroundLinkService> servicesToForget = new List<IGroundLinkService>();
        /// <summary>
        /// Drives the periodic KeepAlive through Schedule and Immediate; PrepareToStop disables it.
        /// </summary>
        private readonly Debouncer keepAliveControl;
        /// <summary>
        /// Captured in Initialize and passed into the operation context of each application
        /// initialization.
        /// </summary>
        private CyviRelAPI.LicenseStatus licenseStatus;
        /// <summary>
        /// Cancelled in PrepareToStop. The reinitialization methods check it before doing work, and
        /// ping tasks are started with its token. The shown code never creates a new one.
        /// </summary>
        private CancellationTokenSource stopTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Replaced on every Initialize and Reinitialize after the previous one is cancelled; also
        /// cancelled in Uninitialize and in the finalizer.
        /// </summary>
        private CancelableServerSideSponsor serverAccessSponsor;
        /// <summary>
        /// Ids of active connections that had no registered application in the previous keep-alive
        /// round. A connection still orphaned on the next round is closed.
        /// </summary>
        private HashSet<string> orphanedConnectionIds = new HashSet<string>();
        /// <summary>
        /// When false, Initialize sets no file trace listener on the logger.
        /// </summary>
        private bool createFileTraceListener;

        // Grpc.
        private readonly ConcurrentDictionary<RemoteApplicationInfo, List<RemoteRef<object>>> sponsorsByApp
            = new ConcurrentDictionary<RemoteApplicationInfo, List<RemoteRef<object>>>();

        /// <summary>
        /// Passes null for all seven optional arguments, so every collaborator is created by
        /// default and the file trace listener flag stays true.
        /// </summary>
        public CloudAgentApplication()
            : this(null, null, null, null, null, null, null)
        {
        }

        public CloudAgentApplication(
            GroundLinkRemotingServer remotingServer = null
            , CloudAgentServiceFactory cloudAgentServiceFactory = null
            , GroundLinkRepositoryServiceFactory repositoryServiceFactory = null
            , GroundLinkObjectTypeServiceFactory objectTypeServiceFactory = null
            , GroundLinkCache cache = null
            , GroundLinkLogger logger = null
            , Debouncer keepAliveControl = null
            , bool createFileTraceListener = true
        )
        {
            this.RemotingServer = remotingServer ?? new GroundLinkRemotingServer();
            this.CloudAgentServiceFactory = cloudAgentServiceFactory ?? new CloudAgentServiceFactory();
            this.RepositoryServiceFactory = repositoryServiceFactory ?? new GroundLinkRepositoryServiceFactory();
            this.ObjectTypeServiceFactory = objectTypeServiceFactory ?? new GroundLinkObjectTypeServiceFactory();
            // The agent service is created here with this instance before Cache and Logger are
            // assigned, so at this point those two properties are still unset.
            this.CloudAgentService = this.CloudAgentServiceFactory.Create(this);
            this.Cache = cache ?? new GroundLinkCache();
            this.Logger = logger ?? new GroundLinkLogger();
            this.keepAliveControl = keepAliveControl ?? new Debouncer();
            this.createFileTraceListener = createFileTraceListener;
        }

        /// <summary>
        /// Cancels a sponsor that is still registered when the object is collected.
        /// </summary>
        ~CloudAgentApplication()
        {
            this.serverAccessSponsor?.Cancel();
        }

        /// <summary>
        /// Returning null means that the remoting object will never expire based on the inactivity period.
        /// </summary>
        /// <returns>
        /// Always returns null, which means that the remoting object will never expire
        /// </returns>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Returns an empty response when no ping info or remoting id is given. With a remoting id,
        /// it reports whether that id belongs to a registered application and, if asked, which of
        /// that application's repository connections the server knows. Server attachments are added
        /// only on request.
        /// </summary>
        public virtual CloudAgentPingResponse Ping(GroundClientPingInfo pingInfo = null)
        {
            var response = new CloudAgentPingResponse();
            if (pingInfo != null && !string.IsNullOrEmpty(pingInfo.RemotingId))
            {
                var remoteApp = this.remoteApps.FindByRemotingId(pingInfo.RemotingId);
                response.RemoteApplicationFound = remoteApp != null;
                // Repository health is checked only for a known application, and only for the
                // services that application provides.
                if (pingInfo.CheckRepositoryConnectionHealth && remoteApp != null)
                {
                    var repositoryAvailabilities =
                        this.GetRealRepositoryAvailability(remoteApp.Info);
                    response.RepositoryAvailability = repositoryAvailabilities;
                }
            }

            // Include the complete server attachments if requested.
            if (pingInfo?.IncludeServerAttachments ?? false)
                response.SetServerAttachments(this.PermanentVault.GetVaultServerAttachments());

            return response;
        }

        /// <summary>
        /// Works in two passes. First it collects every connection that can open sessions, across
        /// repository services (scoped to one application when appInfo is given), and marks it
        /// false. Then it marks true each one that appears among the server's extension
        /// authentication targets. Example: A and B can open sessions and the server lists only A,
        /// which gives {A: true, B: false}. Connections that cannot open sessions do not appear at
        /// all.
        /// </summary>
        private Dictionary<string, bool> GetRealRepositoryAvailability(
            RemoteApplicationInfo appInfo = null)
        {
            // Start with the reported connections.
            var result = new Dictionary<string, bool>();
            foreach (var service in this.remoteServices.Values)
            {
                // Object-type services have no repository connections and are skipped.
                if (!(service is GroundLinkRepositoryService repositoryService))
                    continue;

                // Check if we have a remote application info to scope with.
                if (null != appInfo)
                {
                    // If this service is not provided by the asked application, just don't check the status.
                    if (!repositoryService.AppInfo.Equals(appInfo))
                        continue;
                }

                foreach (var connection in repositoryService.Connections)
                {
                    if (connection.CanOpenSessions)
                        result[connection.Info.Id] = false;
                }
            }

            // Try to check real server side auth config, read from the server directly.
            if (result.Count > 0)
            {
                // The server is queried only when at least one connection was collected.
                CyviRelAPI.ExtensionAuthenticationTargets extensionAuthTargets =
                    this.PermanentVault.ExtensionAuthenticationOperations.GetExtensionAuthenticationTargets();
                var vaultExternalRepositoryConnectionIds = new HashSet<string>();
                foreach (CyviRelAPI.ExtensionAuthenticationTarget target in extensionAuthTargets)
                    vaultExternalRepositoryConnectionIds.Add(target.ID);

                // The keys are copied to an array because the loop writes to the dictionary while
                // walking them.
                foreach (var key in result.Keys.ToArray())
                {
                    result[key] = vaultExternalRepositoryConnectionIds.Contains(key);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the vault server version's display string.
        /// </summary>
        public virtual string VersionRequest()
        {
            return this.PermanentVault.GetServerVersionOfVault().Display;
        }

        /// <summary>
        /// Resolves the real file name, then looks for it first in a Common folder two levels above
        /// the executing assembly's directory (proxy assembly only) and then in the assembly's own
        /// directory. If neither holds the file, the response has empty content and Created set to
        /// "0". Otherwise Created is the file's creation time as a UTC file-time number in decimal
        /// text.
        /// </summary>
        public virtual BinaryResponse FileDownload(FileDownloadInfo downloadInfo)
        {
            var fileName = GroundAgent.AssemblyDownloader.GetRealFileName(downloadInfo);

            var executingAssemblyFilePath = Assembly.GetExecutingAssembly().Location;
            string filePath = null;

            // Only the proxy assembly gets the extra Common folder lookup; for any other download,
            // filePath stays null.
            if (downloadInfo == FileDownloadInfo.GroundLinkProxyAssembly)
            {
                filePath = Path.GetFullPath(
                    Path.GetDirectoryName(executingAssemblyFilePath)
                    + @"\..\..\Common");
            }

            // With a null path, File.Exists returns false, so the lookup falls through to the
            // assembly's own directory.
            var combinedPath = filePath == null ? null : Path.Combine(filePath, fileName);
            if (File.Exists(combinedPath))
            {
                fileName = combinedPath;
            }
            else
            {
                combinedPath = Path.Combine(
                    Path.GetDirectoryName(executingAssemblyFilePath), fileName);
                if (File.Exists(combinedPath))
                {
                    fileName = combinedPath;
                }
                else
                {
                    // An empty byte array with Created "0" is what the caller gets for a file that
                    // was not found; no exception is raised.
                    var emptyResult = new BinaryResponse();
                    emptyResult.Content = new byte[0];
                    emptyResult.Created = "0";
                    return emptyResult;
                }
            }

            // The file is read fully into memory; the creation time and the content come from two
            // separate file accesses.
            var result = new BinaryResponse()
            {
                Created = (new FileInfo(fileName).CreationTime).ToFileTimeUtc().ToString(),
                Content = File.ReadAllBytes(fileName)
            };

            return result;
        }

        /// <summary>
        /// Registers or re-registers a ground application. A proxy without multi-server support is
        /// refused when the vault is attached to more than one server. The application is then
        /// stored with its gRPC connection, the registration is logged, and a debounced
        /// reinitialization is scheduled, which does the service setup later. Any failure is logged
        /// with the application info and rethrown. On success it returns the system users from the
        /// call context.
        /// </summary>
        public virtual CallInformation[] RegisterGroundApplication(RemoteApplicationInfo info, GroundApplication groundApplication)
        {
            try
            {
                GroundApplicationCapabilities capabilities = groundApplication.GetCapabilities();

                if (!capabilities.MultiServerVault && this.PermanentVault.GetVaultServerAttachments().Count > 1)
                    throw new Exception(ErrorStrings.GroundLink_CloudAgent_MultiServerNotSupportedByProxy);

                // "New" means no known service belongs to this application info. An application
                // whose services were loaded from the cache therefore counts as re-registered even
                // on its first connection since startup.
                var newApplication = this.remoteServices.Values.Any(s => s.AppInfo.Equals(info)) == false;
                // The connection is looked up by the remoting id the application reported.
                var grpcConnection = this.RemotingServer.GetActiveConnection(info.RemotingId);

                // The returned entry's remoting id is compared with the incoming one below, to
                // detect the same application arriving under a different remoting id.
                var remoteApp = this.remoteApps.AddOrReplace(
                        info,
                        groundApplication,
                        grpcConnection,
                        newApplication,
                        capabilities
                    );

                if (newApplication)
                {
                    this.Logger.Info(Strings.GroundLink_NewRemoteAppRegistered + $"\n{info}");
                }
                else
                {
                    this.Logger.Info(Strings.GroundLink_RemoteAppReregistered + $"\n{info}");
                }

                // Nothing is logged here when the ids match or when no entry was returned.
                if (remoteApp != null
                    && remoteApp.Info.RemotingId != info.RemotingId)
                {
                    if (remoteApp.Connection.IsClosed)
                    {
                        remoteApp.Connection.Close();
                        this.Logger.Warn(
                            "The same application connected with two different remoting ids.\n"
                            + $"{info}\n"
                            + $"Old Remoting Id: {remoteApp.Info.RemotingId}\n");
                    }
                    else
                    {
                        this.Logger.TraceWarning(
                            "An application was not cleaned up after its connection was closed.\n"
                            + $"{info}\n"
                            + $"Old Remoting Id: {remoteApp.Info.RemotingId}\n");
                    }
                }

                // Service setup is not done inline; it runs when the debouncer fires, after the
                // configured reinitialization delay.
                this.ScheduleReinitialization();
            }
            catch (Exception ex)
            {
                this.Logger.Warn(Strings.GroundLink_RemoteAppRegistrationFailed + $"\n{info}", ex);
                throw;
            }

            return CallContext.SystemUsers;
        }

        /// <summary>
        /// Only logs. Removing the application and releasing its services happens in
        /// OnDisconnected, when the remoting server raises its Disconnected event.
        /// </summary>
        public virtual void Disconnect(RemoteApplicationInfo info)
        {
            this.Logger.Debug(Strings.GroundLink_RemoteAppDisconnecting + $"\n{info}");
        }

        /// <summary>
        /// Initializes registered applications in the current vault.
        /// </summary>
        /// <remarks>
        /// This is called after a certain delay following changes to the available applications.
        /// This ensures that
        /// - remote repositories are available and the server has time to clear different configuration entries
        /// </remarks>
        private void ReinitializeRemoteApplications(bool hostReinitializing = false)
        {
            lock (this.serviceRegistrationLock)
            {
                // During host reinitialization, the service list is first reloaded from the cache.
                // Configuration entries are then snapshotted before the applications are
                // processed, because rerouting removes entries that are written back afterwards.
                // Each application's failure is caught inside its own call, so one application
                // does not stop the others.
                Logger.TraceInfo("Reinitializing applications.");

                if (hostReinitializing)
                    this.UpdateServicesFromCache();

                // Get the state of the keys before putting them to different list.
                var preExistingEntries = this.GetCurrentServiceConfigurationEntries();

                foreach (var remoteApp in this.remoteApps.All())
                    this.ReinitializeRemoteApplicationNts(remoteApp, hostReinitializing);

                // Restore previously existing entries, they didn't conflict with Ground Link.
                this.RestoreConflictedConfigurationEntries(preExistingEntries, this.remoteServices.Values);
            }

            // Saving to the cache runs on a background task, outside serviceRegistrationLock but
            // under the cache lock. A failure is only logged and is not reported back to the
            // caller.
            Task.Run(() =>
            {
                try
                {
                    lock (Cache)
                    {
                        this.Cache.SaveServices(this.PermanentVault, this.GetKnownServices().ToArray());
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(Strings.GroundLink_CachingServicesFailed, ex);
                }
            });
        }

        /// <summary>
        /// Initializes the specified application's services, if the application is in a proper state.
        /// </summary>
        /// <remarks>
        /// The assumed call should have this service's <see cref="serviceRegistrationLock"/>,
        /// and the remote application should always be disconnected before reinit calls.
        /// </remarks>
        /// <param name="remoteApp"></param>
        private void ReinitializeRemoteApplicationNts(
            RemoteApplication remoteApp,
            bool hostReinitializing = false)
        {
            // Order of steps: bail out if stopping; notify a host reinitialization; pass the
            // TryStartInitialization gate; fetch the remote services; register each one (and
            // invalidate it on the server unless the host is reinitializing); reroute
            // configuration entries; set up remote sponsors; mark completed. Any exception marks
            // the initialization failed. KeepAlive later uses that state to schedule another
            // attempt.
            if (remoteApp == null)
                throw new ArgumentNullException(nameof(remoteApp));

            // Note that we might try to reinit things while we are stopping.
            // Synchronization is not (and probably cannot be) completely safe.
            if (this.stopTokenSource.IsCancellationRequested)
                return;

            // The stop check just above only covers the moment of entry; a stop requested while
            // this method runs is not observed here.
            try
            {
                // Need to check before TryStartInitialization (-> race condition).
                if (hostReinitializing)
                    remoteApp.NotifyHostReinitializing();

                // A false result means the application is already initialized or being
                // initialized, so this call does nothing.
                if (!remoteApp.TryStartInitialization())
                {
                    this.Logger.TraceVerbose(GroundLinkTraceCategory.Default, $"Application already initialized. {this.GetAppTraceStr(remoteApp.Info)}");
                    return;
                }
                this.Logger.TraceInfo($"Initializing application. {this.GetAppTraceStr(remoteApp.Info)}");

                // Retrieve the remote services from the application.
                var remoteApplicationContext = new RemoteOperationContext(
                    this.PermanentVault.LoginSessionID,
                    remoteApp.ConnectionSettings,
                    this.licenseStatus
                    );

                // Dictionary.Add throws when two returned entries have equal service infos; the
                // catch below then marks the whole application as failed.
                var remoteServices = new Dictionary<RemoteServiceInfo, IService>();
                // The operation context carries the vault login session id, the application's
                // connection settings and the license status captured in Initialize.
                remoteApp.Instance.InitializeRemoteServices(remoteApplicationContext, this.AppContext.ServerAccess).ToList()
                    .ForEach(item => remoteServices.Add(item.Key, item.Value));

                var registeredServices = new List<IGroundLinkService>();
                foreach (var kv in remoteServices)
                {
                    // Returns either the existing wrapper for this service, now bound to the new
                    // remote object, or a newly created one.
                    var service = this.RegisterService(remoteApp, kv.Key, kv.Value);
                    registeredServices.Add(service);

                    // Reinitialization of the services would be same as always be reregistered in
                    // a separate application initialization.
                    if (!hostReinitializing)
                        this.ReinitializeService(service);
                }

                // Remove Ground Link domain definitions, if any.
                // We read global configuration values and remove them if they have
                // a particular Ground Link service configuration key and the value for
                // the key equals the one we are expecting.
                this.RerouteServiceConfigurationEntries(remoteApp.Info.ApplicationGuid, registeredServices);

                // Only applications whose connection does not sponsor locally get remote sponsors;
                // for the others this call returns at once.
                this.SponsorServicesAndConnectionsRemotely(remoteApp, registeredServices);

                remoteApp.SetInitializationCompleted();

                this.Logger.TraceInfo($"Application initialized. {this.GetAppTraceStr(remoteApp.Info)}");
#pragma warning disable CA1031
            }
            catch (Exception ex)
            {
                // The return value of SetInitializationFailed selects between an error log entry
                // and a lower-level trace warning for the same failure.
                if (remoteApp.SetInitializationFailed(ex))
                {
                    this.Logger.Error(ErrorStrings.GroundLink_CloudAgent_ApplicationInitializationFailed + $"\n{remoteApp.Info}", ex);
                }
                else
                {
                    this.Logger.TraceWarning(ErrorStrings.GroundLink_CloudAgent_ApplicationInitializationFailed + $"\n\t{remoteApp.Info}\n\t" + ex.Message);
                }
            }
#pragma warning restore CA1031
        }

        /// <summary>
        /// Matches the incoming service against known wrappers, first by remote Guid and then, if
        /// that Guid is empty or unmatched, by service info equality. For a match, the wrapper's
        /// kind must fit the incoming service and the Guids are reconciled. Otherwise a new Guid is
        /// assigned when none was given and a wrapper of the matching kind is created and stored.
        /// In both cases the wrapper is then bound to the live remote object.
        /// </summary>
        private IGroundLinkService RegisterService(RemoteApplication remoteApp, RemoteServiceInfo serviceInfo, IService remoteService)
        {
            // Find a similar existing service. We can have two similar services in this
            // vault if the application is registered twice (for example in maintenance vaults).
            IGroundLinkService existingService = null;
            // An empty remote Guid never takes part in Guid matching.
            if (serviceInfo.RemoteGuid != Guid.Empty)
            {
                existingService = this.remoteServices.Values.FirstOrDefault(
                    s => s.ServiceInfo.RemoteGuid == serviceInfo.RemoteGuid);
            }
            // Example: a maintenance vault sends an empty Guid, and equality matching finds a
            // cached service with Guid G; G is then adopted below.
            if (null == existingService)
            {
                // When a maintenance vault is started, we don't have a Guid for the remote service.
                existingService = this.remoteServices.Values.FirstOrDefault(
                    s => s.ServiceInfo.Equals(serviceInfo));
            }

            if (existingService != null)
            {
                // It should be guaranteed that the type of the remote object is IExtensionLibrary.
                // Type probably should be replaced with a service type enumeration.
                var repositoryServiceMismatch =
                    existingService is GroundLinkRepositoryService
                    && !(remoteService is IRepositoryConnectorService);
                var objectTypeServiceMismatch =
                    existingService is GroundLinkObjectTypeService
                    && !(remoteService is IExternalObjectTypeService);
                if (repositoryServiceMismatch || objectTypeServiceMismatch)
                    throw new Exception(ErrorStrings.CloudAgent_ServiceTypeMismatch);

                // The incoming info takes over the known Guid so later lookups by remote Guid find
                // the same wrapper.
                if (serviceInfo.RemoteGuid == Guid.Empty)
                {
                    serviceInfo.RemoteGuid = existingService.ServiceInfo.RemoteGuid;
                }
                else if (serviceInfo.RemoteGuid != existingService.ServiceInfo.RemoteGuid)
                {
                    // This shouldn't happen, ever.
                    throw new Exception(
                        string.Format(
                            ErrorStrings.GroundLink_CloudAgent_RemoteGuidMismatch,
                            serviceInfo.RemoteGuid,
                            existingService.ServiceInfo.RemoteGuid));
                }

                this.Logger.TraceVerbose(
                    GroundLinkTraceCategory.Default,
                    $"Re-registered service. {this.GetServiceTraceStr(serviceInfo)}" + $" ({serviceInfo.RemoteGuid.ToString()})");

                // Runs only after the Guid is settled, because MarkConnectionDuplicates uses the
                // remote Guid to leave this service's own entries out of the comparison.
                this.MarkConnectionDuplicates(serviceInfo);
            }
            else
            {
                if (serviceInfo.RemoteGuid == Guid.Empty)
                {
                    // A fresh Guid is generated only for a service that is new and arrived without
                    // one.
                    serviceInfo.RemoteGuid = Guid.NewGuid();
                }

                // This application registration is completely new: we hadn't loaded the applications
                // registration info from cache, and we haven't figured out the Ground Application's
                // remoting info yet. Hence, create a new service summarizer now.
                this.Logger.TraceInfo(
                    $"Registered new service.{this.GetServiceTraceStr(serviceInfo)}" + $" ({serviceInfo.RemoteGuid})");

                // As in the existing-service branch, the Guid has just been settled, so this
                // service's own connections are excluded from the duplicate check.
                this.MarkConnectionDuplicates(serviceInfo);

                switch (serviceInfo.ServiceType)
                {
                    // Unknown service types are handled as repository providers.
                    case ServiceType.Unknown:
                    case ServiceType.RepositoryProvider:
                        existingService = this.RepositoryServiceFactory.Create(serviceInfo);
                        break;
                    case ServiceType.ExternalObjectTypePlugin:
                        existingService = this.ObjectTypeServiceFactory.Create(serviceInfo);
                        break;
                    default:
                        // Any other service type aborts the registration with
                        // NotSupportedException.
                        throw new NotSupportedException();
                }

                // The new wrapper is stored under its own Guid, which later lookups use as the
                // dictionary key.
                this.remoteServices[existingService.Guid] = existingService;
            }

            // Until we can detect "ready" states from remote services,
            // let the service record instances as always available.
            if (existingService is GroundLinkRepositoryService repoService)
            {
                // Repository and object-type wrappers receive the same arguments: connection
                // settings, service info, remote object and application instance.
                repoService.SetRemoteServiceAvailable(
                    remoteApp.ConnectionSettings,
                    serviceInfo,
                    remoteService,
                    remoteApp.Instance);
            }
            else if (existingService is GroundLinkObjectTypeService objTypeService)
            {
                objTypeService.SetRemoteServiceAvailable(
                    remoteApp.ConnectionSettings,
                    serviceInfo,
                    remoteService,
                    remoteApp.Instance);
            }

            // The returned wrapper is the one stored in remoteServices, whether it was found or
            // created.
            return existingService;
        }

        /// <summary>
        /// Chooses the server-side invalidation by wrapper type. Any other wrapper type throws
        /// NotSupportedException; when this runs in DisconnectServices' background task, that
        /// exception is logged by the continuation.
        /// </summary>
        private void ReinitializeService(IGroundLinkService service)
        {
            if (this.stopTokenSource.IsCancellationRequested)
                return;

            // Note: For now, we use the static type of the object to determine what
            // type of service we're dealing with. At a later stage, we most probably
            // actually go and check that the client service implements a certain interface
            // (expecting connection strings, for example).
            if (service is GroundLinkRepositoryService repository)
            {
                this.ReinitializeRepositoryService(repository);
            }
            else if (service is GroundLinkObjectTypeService objectType)
            {
                this.ReinitializeObjectTypeService(objectType);
            }
            else
            {
                throw new NotSupportedException(ErrorStrings.CloudAgent_ServiceTypeNotSupported);
            }
        }

        /// <summary>
        /// Invalidates each repository connection the service reports for the permanent vault, so
        /// the server recreates it.
        /// </summary>
        private void ReinitializeRepositoryService(GroundLinkRepositoryService service)
        {
            if (this.stopTokenSource.IsCancellationRequested)
                return;

            // The permanent vault acts as the transaction vault for both the id query and the
            // invalidations.
            var operationContext = new ApplicationHosting.OperationContext()
            {
                TransactionVault = PermanentVault
            };

            // Both the false flag passed here and the true flag passed to each invalidation are
            // forwarded unchanged to those calls.
            var connectionIds = service.GetRepositoryConnectionIds(operationContext, false);

            // Invalidate repository connections in the server.
            // NOTE: This might not be required if the remote application sends the
            // same change notification. It is, however good to be sure.
            foreach (var repositoryId in connectionIds)
            {
                this.Logger.TraceVerbose(
                    GroundLinkTraceCategory.Default,
                    "Invalidating and recreating respository connection. " + repositoryId);
                this.AppContext.ServerAccess.RepositoryConnectors
                    .InvalidateRepositoryConnection(
                        operationContext,
                        service,
                        repositoryId,
                        true);
            }
        }

        /// <summary>
        /// Collects the ids of every not-yet-duplicate connection of every other known service
        /// (other remote Guid), then rewrites each incoming connection whose id is among them with
        /// Duplicate set. Example: service X already has "crm" and new service Y also declares
        /// "crm", so Y's "crm" entry becomes a duplicate while X's stays as it is. Connections
        /// already flagged on other services do not count.
        /// </summary>
        private void MarkConnectionDuplicates(RemoteServiceInfo service)
        {
            var existingConnectionIds = new List<string>();
            foreach (var existingService in
                this.remoteServices.Where(s => service.RemoteGuid != s.Value.ServiceInfo.RemoteGuid))
            {
                existingConnectionIds.AddRange(existingService.Value.ServiceInfo.GetConnections().Where(
                    c => !c.Item1.Duplicate).Select(
                    c => c.Item1.Id));
            }

            for (int i = 0; i < service.Connections.Count; i++)
            {
                var conn = service.Connections[i];

                // The first tuple item is the connection info as JSON text; it is deserialized,
                // changed and reserialized.
                var connInfo = JsonConvert.DeserializeObject<RemoteConnectionInfo>(conn.Item1);
                if (existingConnectionIds.Contains(connInfo.Id))
                {
                    connInfo.Duplicate = true;
                    // Tuples are immutable, so the list slot is replaced with a new tuple that
                    // keeps the same connection object.
                    service.Connections[i] = new Tuple<string, IRepositoryConnection>(
                        JsonConvert.SerializeObject(connInfo),
                        conn.Item2);
                }
            }
        }

        /// <summary>
        /// Asks the server to invalidate and recreate the object-type service; the call returns
        /// early once stopping has begun.
        /// </summary>
        private void ReinitializeObjectTypeService(GroundLinkObjectTypeService service)
        {
            if (this.stopTokenSource.IsCancellationRequested)
                return;

            this.Logger.TraceVerbose(
                    GroundLinkTraceCategory.Default,
                    "Invalidating and recreating external object type service. " + this.GetServiceTraceStr(service.ServiceInfo));

            var operationContext = new ApplicationHosting.OperationContext()
            {
                TransactionVault = PermanentVault
            };

            // Invalidate object type service in the server.
            // NOTE: This might not be required if the remote application sends the
            // same change notification. It is, however good to be sure.
            this.AppContext.ServerAccess.ExternalObjectTypes
                .InvalidateExternalObjectTypeService(operationContext, service, true);
        }

        /// <summary>
        /// Makes the in-memory service set match the cache. Wrappers whose key matches no cached
        /// remote Guid are removed, and cached services without an entry are created by type.
        /// Example: memory holds {A, B} and the cache holds {B, C}, which gives memory {B, C}.
        /// Loading also clears the pending forget list, since a forgotten service is already gone
        /// from the cache.
        /// </summary>
        private void UpdateServicesFromCache()
        {
            List<RemoteServiceInfo> cachedServices;
            lock (this.Cache)
            {
                cachedServices = this.Cache.LoadServices(this.PermanentVault);
                this.servicesToForget.Clear();
            }

            // The keys are copied before the loop because entries are removed while iterating.
            foreach (var remoteGuid in this.remoteServices.Keys.ToArray())
            {
                // The dictionary key is compared with the cached remote Guids.
                if (!cachedServices.Any(i => i.RemoteGuid == remoteGuid)
                    && this.remoteServices.TryRemove(remoteGuid, out var removed))
                {
                    this.Logger.TraceInfo("Forgetting service that is no longer in the cache. " + this.GetServiceTraceStr(removed.ServiceInfo));
                }
            }

            foreach (var cachedService in cachedServices)
            {
                if (!this.remoteServices.ContainsKey(cachedService.RemoteGuid))
                {
                    IGroundLinkService newservice = null;
                    switch (cachedService.ServiceType)
                    {
                        case ServiceType.Unknown:
                        case ServiceType.RepositoryProvider:
                            newservice = this.RepositoryServiceFactory.Create(cachedService);
                            break;
                        case ServiceType.ExternalObjectTypePlugin:
                            newservice = this.ObjectTypeServiceFactory.Create(cachedService);
                            break;
                        default:
                            // Here continue belongs to the outer foreach, so a cached service of
                            // an unsupported type is skipped and not loaded.
                            continue;
                    }
                    // TryAdd leaves an existing entry in place if the same Guid was added
                    // concurrently.
                    this.remoteServices.TryAdd(newservice.Guid, newservice);
                    this.Logger.TraceInfo($"New service loaded from cache.");
                }
            }
        }

        /// <summary>
        /// Reads all configuration values in the connector-domains namespace;
        /// ReinitializeRemoteApplications takes this snapshot before rerouting removes entries.
        /// </summary>
        private CyviRelAPI.NamedValues GetCurrentServiceConfigurationEntries()
        {
            var type = CyviRelAPI.MFNamedValueType.MFConfigurationValue;
            var name = ConfigurationDomain.DefaultNamespaces.ConnectorDomains;

            return this.PermanentVault.NamedValueStorageOperations.GetNamedValues(type, name);
        }

        /// <summary>
        /// For each known service whose default domain key existed in the snapshot, the snapshot
        /// value is written back. All such values go out in a single SetNamedValues call, and
        /// nothing is written when no key matches.
        /// </summary>
        private void RestoreConflictedConfigurationEntries(CyviRelAPI.NamedValues preExistingEntries, IEnumerable<IGroundLinkService> remoteServices)
        {
            var entriesNeedingRestoration = new CyviRelAPI.NamedValues();

            var restoredKeys = new List<string>();
            foreach (var remoteService in remoteServices)
            {
                var key = remoteService.GetDefaultDomainDefinitionKey();
                if (preExistingEntries.Contains(key))
                {
                    entriesNeedingRestoration.Value[key] = preExistingEntries.Value[key];
                    restoredKeys.Add(key);
                }
            }

            var type = CyviRelAPI.MFNamedValueType.MFConfigurationValue;
            var name = ConfigurationDomain.DefaultNamespaces.ConnectorDomains;

            if (entriesNeedingRestoration.Names.Count > 0)
            {
                this.PermanentVault.NamedValueStorageOperations.SetNamedValues(
                    type,
                    name,
                    entriesNeedingRestoration);
                this.Logger.TraceInfo(
                    "Restored the following local application configuration entries.\n" +
                    $"Type: {type}\n" +
                    $"Namespace: {name}\n" +
                    $"Keys: {String.Join("\n - ", restoredKeys)}");
            }
        }

        /// <summary>
        /// Sets each service's domain definition. A service that carries its own definition uses it
        /// and nothing is removed. Otherwise, if the vault has an entry under the service's default
        /// key, the service adopts that string and the key is queued for removal. Example: keys K1
        /// and K2 are found, so both are removed in one RemoveNamedValues call.
        /// </summary>
        private void RerouteServiceConfigurationEntries(Guid applicationGuid, IEnumerable<IGroundLinkService> services)
        {
            var strings = new CyviRelAPI.Strings();

            var type = CyviRelAPI.MFNamedValueType.MFConfigurationValue;
            var name = ConfigurationDomain.DefaultNamespaces.ConnectorDomains;

            var configEntries = this.PermanentVault.NamedValueStorageOperations.GetNamedValues(type, name);

            foreach (var service in services)
            {
                if (service.ServiceInfo.DomainDefinition != null)
                {
                    service.SetDomainDefinition(service.ServiceInfo.DomainDefinition);
                    this.Logger.TraceInfo("Remote service configuration not registered locally. No removal required. " + this.GetServiceTraceStr(service.ServiceInfo));
                }
                else
                {
                    var key = service.GetDefaultDomainDefinitionKey();
                    if (configEntries.Contains(key))
                    {
                        strings.Add(-1, key);
                        // With as string, a stored value that is not a string becomes a null
                        // definition.
                        string domainDefinition = configEntries.Value[key] as string;
                        service.SetDomainDefinition(domainDefinition);
                        this.Logger.TraceInfo("Remote service configuration registration to be removed. " + this.GetServiceTraceStr(service.ServiceInfo) + $" Key: {key}");
                    }
                }
            }

            // The vault is not touched when no key was queued.
            if (strings.Count > 0)
            {
                this.PermanentVault.NamedValueStorageOperations.RemoveNamedValues(type, name, strings);
            }
        }

        /// <summary>
        /// Sends Disconnect to every registered application in parallel with a quick remote call,
        /// and waits until all calls have finished. An exception from any task surfaces through
        /// Task.WaitAll as an AggregateException.
        /// </summary>
        private void NotifyApplicationsServerStopping()
        {
            var tasks = new List<Task>();
            foreach (var app in this.remoteApps.All())
            {
                tasks.Add(Task.Run(() =>
                {
                    RemoteCallControl.Quick(() => app.Instance.Disconnect());
                }));
            }

            Task.WaitAll(tasks.ToArray());
        }

        /// <summary>
        /// A null or empty argument means every registered application and every known service.
        /// Sponsors are released first; a failure there is logged and does not stop the rest. Each
        /// affected service is then marked unavailable and invalidated on the server in a
        /// background task, whose failure is logged by a continuation.
        /// </summary>
        public virtual void DisconnectServices(params RemoteApplication[] apps)
        {
            // Start with sponsors, this is enough to release all connection objects.
            try
            {
                // Release the sponsors, reduce lease instances.
                var appsToProcess = apps == null || apps.Length == 0
                    ? this.remoteApps.All()
                    : apps;
                // Iterates the applications to process, releasing the sponsors of each.
                foreach (var app in appsToProcess)
                    this.UnregisterRemoteSponsor(app.Info);
            }
            catch (Exception ex)
            {
                this.Logger.Error(ErrorStrings.GroundLink_CloudAgent_UnregisterSponsorFailed, ex);
            }

            // Destroy all services.
            foreach (var service in this.remoteServices.Values)
            {
                // Do only for all apps or for explicitly given apps.
                if (null == apps || apps.Length == 0 || apps.Any(d => d.Info.Equals(service.AppInfo)))
                {
                    // Marking the service unavailable happens synchronously, before its
                    // server-side invalidation is started.
                    service.SetRemoteServiceUnavailable();
                    // No lock for optimal performance. Needs to be revised if reliability required instead.
                    Task.Run(() => this.ReinitializeService(service))
                        .ContinueWith(t =>
                        {
                            if (t.IsFaulted)
                            {
                                this.Logger.Error(
                                    string.Format(Strings.GroundLink_ReinitServiceFailed,
                                        service.ServiceInfo.RemoteGuid,
                                        t.Exception));
                            }
                        });
                }
            }
        }

        /// <summary>
        /// Removes the disconnected application and disconnects its services.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnDisconnected(object sender, GrpcConnectionEventArgs eventArgs)
        {
            try
            {
                var remoteApp = this.remoteApps.RemoveByRemotingId(eventArgs.Connection.Id);
                if (remoteApp != null)
                {
                    remoteApp.SetDisconnected();
                    this.DisconnectServices(remoteApp);
                    this.Logger.Info(Strings.GroundLink_RemoteAppDisconnected + $"\n{remoteApp.Info}");
                }
                else
                {
                    this.Logger.TraceInfo(Strings.GroundLink_UnknownAppDisconnected, eventArgs.Connection.Id);
                }
            }
            catch (Exception ex)
            {
                this.Logger.Error(null, ex);
            }
        }

        /// <summary>
        /// Set to check the remote applications state after a defined keep-alive interval.
        /// </summary>
        private void ScheduleNextKeepAlive()
        {
            // The value passed to the debouncer is in milliseconds: a 30-second interval gives
            // 30000.
            var intervalSeconds = this.CloudAgentService.KeepAliveIntervalSeconds * 1000;
            this.keepAliveControl.Schedule(this.KeepAlive, intervalSeconds);
        }

        /// <summary>
        /// One keep-alive round, in order: test the vault connection, purge dead applications and
        /// orphans, ping every application in parallel and wait, retry failed initializations, then
        /// schedule the next round. If the vault test fails, the process exits with code 0 right
        /// away. Purge and retry failures are only logged.
        /// </summary>
        private void KeepAlive()
        {
            try
            {
                // Throws if the server is not responding.
                this.PermanentVault.TestConnectionToVault();
            }
            catch (Exception testConnEx)
            {
                this.Logger.Error(Strings.GroundLink_MFServerDown, testConnEx);
                Environment.Exit(0);
            }

            try
            {
                this.PurgeDeadApplicationsAndOrphans();
            }
            catch (Exception ex)
            {
                this.Logger.Error(null, ex);
            }

            // Start pinging all apps.
            var pingTasks = new List<Task>();
            foreach (var remoteApp in this.remoteApps.All())
            {
                // Each ping runs on its own task with the stop token, so tasks that have not yet
                // started do not run after a stop has been requested.
                var task = Task.Run(() => PingApp(remoteApp), this.stopTokenSource.Token);
                pingTasks.Add(task);
            }
            Task.WaitAll(pingTasks.ToArray());

            try
            {
                // If any applications failed to reinitialize, reinitialize.
                if (this.remoteApps.All().Any(a => a.TrySetFailedToReinitialize()))
                {
                    this.Logger.TraceInfo("Scheduling reinitialization of failed apps.");
                    this.ScheduleReinitialization();
                }
            }
            catch (Exception ex)
            {
                this.Logger.Error(null, ex);
            }

            this.ScheduleNextKeepAlive();
        }

        /// <summary>
        /// Applies the two-strike rule to one application. The first time its connection is seen
        /// closed, the application is marked as a zombie; the next time, it is removed. Exceptions
        /// are logged, not thrown.
        /// </summary>
        private void HandlePossibleZombie(RemoteApplication remoteApp)
        {
            try
            {
                if (remoteApp.Connection.IsClosed)
                {
                    if (remoteApp.IsZombie)
                    {
                        this.Logger.Warn(Strings.GroundLink_ZombieAppPurged + $"\n{remoteApp.Info}");
                        this.remoteApps.RemoveByAppInfo(remoteApp.Info);
                    }
                    else
                    {
                        remoteApp.TrySetZombie();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logger.Error(null, ex);
            }
        }

        /// <summary>
        /// Pings one application. Exceptions are caught so the ping task never ends in a faulted
        /// state.
        /// </summary>
        private void PingApp(RemoteApplication remoteApp)
        {
            // This catch is to prevent tasks from ending up in faulted state.
            try
            {
                RemoteCallControl.Quick(() => remoteApp.Instance.Ping());
            }
            catch (Exception pingEx)
            {
                var connection = remoteApp.Connection;
                // An already closed connection needs nothing more; cleanup is left to the
                // disconnect and purge paths.
                if (connection.IsClosed)
                    return;

                if (pingEx is System.TimeoutException
                    || pingEx is System.Runtime.Remoting.RemotingTimeoutException)
                {
                    // Example: with a 30-second interval, a timeout 10 seconds after the last
                    // received message counts as a busy but healthy client. At 45 seconds, the
                    // connection is closed below.
                    if ((DateTime.Now - connection.LastMessageReceived).TotalSeconds
                        < this.CloudAgentService.KeepAliveIntervalSeconds)
                    {
                        //  The timeout was caused by the client only being busy processing
                        // something, not because of a closed connection. In this case, this
                        // is a nonissue.
                        this.Logger.Debug(Strings.GroundLink_PingTimedOutStillHealthy, pingEx);
                        return;
                    }
                }

                // Any other failure, or a stale timeout, closes the connection with the ping
                // exception.
                connection.Close(pingEx);
            }
        }

        /// <summary>
        /// Applies two-strike rules. A registered application with a closed connection is first
        /// marked as a zombie and removed on a later round. An open connection that the remoting
        /// server no longer lists as active is closed, which lets later rounds zombify it.
        /// </summary>
        private void PurgeDeadApplicationsAndOrphans()
        {
            // Mark remote applications as zombies, purge if previously marked as zombie
            foreach (RemoteApplication remoteApp in this.remoteApps.All())
            {
                if (remoteApp.Connection.IsClosed)
                {
                    if (remoteApp.IsZombie)
                    {
                        this.Logger.Warn(Strings.GroundLink_ZombieAppPurged + $"\n{remoteApp.Info}");
                        this.remoteApps.RemoveByAppInfo(remoteApp.Info);
                    }
                    else
                    {
                        remoteApp.TrySetZombie();
                    }
                }
                else
                {
                    // Look for orphaned connections.
                    if (null == this.RemotingServer.GetActiveConnection(remoteApp.Connection.Id))
                    {
                        this.Logger.Warn(
                            ErrorStrings.GroundLink_CloudAgent_ClosingOrphanedAppConnection + $"\n{remoteApp.Info}");
                        remoteApp.Connection.Close();
                    }
                }
            }

            // Mark orphaned connection ids as zombies, purge previously zombified ones.
            // This is done outside of the remote apps loop so that remote app reference count decreasing
            // does not affect the loop.
            lock (this.orphanedConnectionIds)
            {
                // Last round's orphans are copied and the set is cleared, so only ids still
                // orphaned now are carried forward. Example: c is orphaned in round 1 and
                // recorded; in round 2 it is still orphaned and gets closed. If c registers in
                // between, it is skipped and dropped from the set.
                var zombifiedIds = new HashSet<string>(this.orphanedConnectionIds);
                this.orphanedConnectionIds.Clear();
                foreach (var connection in this.RemotingServer.GetActiveConnections())
                {
                    // Skip known connections.
                    if (null != this.remoteApps.FindByRemotingId(connection.Id))
                        continue;

                    if (zombifiedIds.Contains(connection.Id))
                    {
                        this.Logger.Warn(
                            ErrorStrings.GroundLink_CloudAgent_ClosingOrphanedConnection
                            + "\n" + connection.Id);
                        connection.Close();
                    }
                    else
                    {
                        this.orphanedConnectionIds.Add(connection.Id);
                    }
                }
            }
        }

        /// <summary>
        /// The delay defaults to the configured seconds and is converted to milliseconds: 5 gives
        /// 5000, and callers passing 0 get an immediate run. When the debouncer fires, pending
        /// forgets or an application needing host reinitialization make it ask the vault to
        /// reinitialize through a structure-change notification. Otherwise the applications are
        /// reinitialized locally.
        /// </summary>
        private void ScheduleReinitialization(int? delaySeconds = null)
        {
            int delayMilliseconds =
                (delaySeconds.HasValue
                    ? delaySeconds.Value
                    : this.CloudAgentService.ReinitializationDelaySeconds)
                * 1000;

            this.reinitializationDebouncer.Schedule(() =>
            {
                if (this.servicesToForget.Any()
                    || this.remoteApps.All().Any(d => d.RequiresHostReinitialization))
                {
                    // If there are applications requiring reinitialization, or if we have
                    // to forget at least one service, let the server request a reinitialization.
                    // This will get the server back to work immediately in a working state
                    // even before we actually launch the remote applications.
                    this.AppContext.ServerAccess
                        .RepositoryConnectors
                        .NotifyVaultStructureChange();
                }
                else
                {
                    this.ReinitializeRemoteApplications();
                }
            }, delayMilliseconds);
        }

        /// <summary>
        /// Returns immediately. Settings are refreshed from the vault on a background task and then
        /// applied with the external flag set, so no broadcast is sent again; errors are only
        /// logged.
        /// </summary>
        public void NotifySettingsChangedExternally()
        {
            Task.Run(() =>
            {
                try
                {
                    this.CloudAgentService.RefreshSettings(this.PermanentVault);
                    this.OnSettingsChanged(true);
                }
                catch (Exception ex)
                {
                    this.Logger.Error(ErrorStrings.GroundLink_CloudAgent_UpdatingSettingsFailed, ex);
                }
            });
        }

        /// <summary>
        /// The remote socket server may be restarted and applications disconnected
        /// if the server settings change.
        /// </summary>
        private void OnSettingsChanged(bool externallyChanged = false)
        {
            // Under stateLock, it applies logging options and then reconciles the remoting server.
            // A running server is stopped after services are released and applications notified,
            // if it may no longer run or its settings changed; otherwise only the safe settings
            // are updated in place. A stopped server that may run is started, so changed settings
            // amount to a restart. The next keep-alive is rescheduled in every case.
            this.Logger.TraceInfo("Ground Link settings changed. Externally:{0}", externallyChanged);

            SafeLock.Lock(
                this.stateLock,
                25000,
            () =>
            {
                this.Logger.LogDebugMessages = this.CloudAgentService.Debug;
                this.Logger.SetTraceOptions(this.CloudAgentService.TraceOptions);

                var remotingSettings = this.CloudAgentService.GetSettings();

                // DisconnectServices must come before Stop, so no service keeps pointing at a
                // remote object from the old server.
                if (this.RemotingServer.IsRunning
                    && (!this.CloudAgentService.CanRun || !this.RemotingServer.RunningWithSettings(remotingSettings)))
                {
                    // Important to disconnect all services according to state.
                    // Otherwise the cloud service would refer to a non-existent
                    // remote service, if the server was restarted after the disconnect.
                    this.DisconnectServices();
                    this.NotifyApplicationsServerStopping();
                    this.RemotingServer.Stop();
                }
                else if (this.RemotingServer.IsRunning)
                    this.RemotingServer.UpdateSafeSettings(remotingSettings);

                if (this.CloudAgentService.CanRun && !this.RemotingServer.IsRunning)
                    this.RemotingServer.Start(remotingSettings);

                // Reschedule next keep alive based on new settings.
                this.ScheduleNextKeepAlive();
            });

            // Only a change made in this host is broadcast; a change applied because of an
            // external notification is not sent again.
            if (!externallyChanged)
            {
                if (AppContext.ServerAccess is IBroadcastMessageOperations remotingAccess)
                    remotingAccess.SendBroadcastMessage("broadcast-application-host-ground-link-settings-changed", "");
            }
        }

        // Interface implementations follow.
        public override void Initialize(
            IOperationContext operationContext,
            IApplicationContext applicationContext)
        {
            // Order matters. The context and license come first, then the sponsor and logger
            // headers. The cache is loaded before the agent service reads its settings, and the
            // trace listener and logging options are set up before the remoting server starts. The
            // keep-alive is scheduled last. Each call adds the logger headers and both event
            // subscriptions again.
            SafeLock.Lock(
                this.stateLock,
                lockTimeoutMilliseconds: 0,
            () =>
            {
                this.AppContext = applicationContext;
                this.licenseStatus = operationContext.TransactionVault.GetServerLicenseStatus();

                this.serverAccessSponsor?.Cancel();
                this.serverAccessSponsor = new CancelableServerSideSponsor();
                this.serverAccessSponsor.Register(this.AppContext.ServerAccess);

                this.Logger.Headers.Add(Strings.GroundLink_LogHeader_CloudAgent);
                this.Logger.Headers.Add(GroundLinkLogger.VaultHeader(PermanentVault));

                // Cached services are loaded before any application connects, so their wrappers
                // exist and can report status while disconnected.
                this.UpdateServicesFromCache();

                this.CloudAgentService.Initialize(this.PermanentVault, this.Logger);

                this.CloudAgentService.SettingsChanged += (s, e) => this.OnSettingsChanged();

                if (createFileTraceListener)
                {
                    var traceListener = new GroundLinkTraceListener(
                        Path.Combine(applicationContext.LogPath, traceLogFileName),
                        this.CloudAgentService.TraceOptions.MaxTraceSizeInMegabytes,
                        null,
                        this.CloudAgentService.TraceOptions.Debugging);
                    this.Logger.SetTraceListener(traceListener);
                }

                this.Logger.LogDebugMessages = this.CloudAgentService.Debug;
                // When the agent service has no trace options, default options are used for the
                // logger.
                this.Logger.SetTraceOptions(this.CloudAgentService.TraceOptions ?? new GroundLinkTraceOptions());

                this.Logger.TraceInfo("Initializing the cloud agent.");

                // This cast needs the server access object to implement
                // IMFServerRemotingServiceProvider; otherwise it throws InvalidCastException.
                IMFServerRemotingServiceProvider accessProvider = (IMFServerRemotingServiceProvider)applicationContext.ServerAccess;
                this.RemotingServer.Initialize(this, accessProvider.GetRemotingService(), this.Logger);

                this.RemotingServer.Disconnected += this.OnDisconnected;

                // Without permission to run, the server stays stopped until a settings change
                // allows it.
                if (this.CloudAgentService.CanRun)
                    this.RemotingServer.Start(this.CloudAgentService.GetSettings());

                this.ScheduleNextKeepAlive();
            });
        }

        public override void Reinitialize(
           IOperationContext operationContext,
           IApplicationContext applicationContext)
        {
            // Unlike Initialize, this keeps the license status, the event subscriptions and the
            // remoting server as they are. It renews the sponsor, reloads settings, marks every
            // service unavailable and runs the host-reinitialization path, which reloads from the
            // cache and skips per-service invalidation.
            SafeLock.Lock(
                this.stateLock,
                lockTimeoutMilliseconds: 0,
            () =>
            {
                this.AppContext = applicationContext;

                this.serverAccessSponsor?.Cancel();
                this.serverAccessSponsor = new CancelableServerSideSponsor();
                this.serverAccessSponsor.Register(this.AppContext.ServerAccess);

                this.CloudAgentService.Reinitialize(this.PermanentVault);
                
                this.Logger.LogDebugMessages = this.CloudAgentService.Debug;
                this.Logger.SetTraceOptions(this.CloudAgentService.TraceOptions
                    ?? new GroundLinkTraceOptions());

                this.Logger.TraceInfo("Re-initializing the cloud agent.");

                // Set all services unavailable until the app gets reconnected or restarted.
                foreach (var service in remoteServices.Values)
                {
                    // Services stay unavailable until their application's initialization binds
                    // them to a remote object again.
                    service.SetRemoteServiceUnavailable();
                }

                // Initializes registered applications to the vault.
                // If the application fails because the remote
                // application lost its remoting connection,
                // the application will be registered after restart.
                // Otherwise the app won't get to the cloud agent later.
                this.ReinitializeRemoteApplications(hostReinitializing: true);

                this.ScheduleNextKeepAlive();
            });
        }

        public override void Uninitialize(
            IOperationContext operationContext,
            IApplicationContext applicationContext)
        {
            // Runs without stateLock and leaves the remoting server as it is; PrepareToStop is
            // what stops it.
            this.Logger.TraceInfo("Uninitializing the cloud agent.");

            this.CloudAgentService.Uninitialize();

            this.serverAccessSponsor?.Cancel();
            this.Logger.SetTraceListener(null);
        }

        /// <summary>
        /// Stops all services and communicates to remote
        /// applications that the server is going down.
        /// </summary>
        /// <param name="operationContext"></param>
        /// <param name="applicationContext"></param>
        public override void PrepareToStop(IOperationContext operationContext, IApplicationContext applicationContext)
        {
            // The stop token is cancelled first, so reinitialization work already running returns
            // early; further keep-alives are disabled next. Services are then released,
            // applications told the server is going down, and the remoting server stopped, all
            // under stateLock.
            SafeLock.Lock(
                this.stateLock,
                lockTimeoutMilliseconds: 0,
            () =>
            {
                this.Logger.TraceInfo("Preparing the cloud agent to stop.");

                this.stopTokenSource.Cancel();

                // The service should not start any new tasks etc. any more
                // below this point until things are reinitialized again.
                this.keepAliveControl.Disable();

                // Actual notification could be moved outside the lock, considering that
                // reinits should be disabled after the stop token cancellation.
                this.DisconnectServices();
                this.NotifyApplicationsServerStopping();

                this.RemotingServer?.Stop();
            });
        }

        public override IEnumerable<IService> Services
        {
            // Note that returned collections should not be modified (also, in other implementations).
            get { return new IService[] { this.CloudAgentService }.Concat(this.GetKnownServices()); }
        }

        public virtual Dictionary<RemoteApplicationInfo, GroundApplication> GetRemoteApps()
        {
            // Keys are clones of the application info. Two registered applications with equal
            // infos would make Dictionary.Add throw.
            var appList = new Dictionary<RemoteApplicationInfo, GroundApplication>();
            foreach (var app in this.remoteApps.All())
            {
                appList.Add(app.Info.Clone(), app.Instance);
            }

            return appList;
        }

        public virtual IEnumerable<IGroundLinkService> GetKnownServices()
        {
            // Returns an array copy, so callers can iterate while services are added or removed
            // concurrently.
            return remoteServices.Values.ToArray();
        }

        public virtual bool IsRunning()
        {
            return this.RemotingServer.IsRunning;
        }

        public bool CanServiceBeForgotten(Guid remoteServiceGuid)
        {
            // An unknown remote Guid gives a null service and therefore false.
            var service = this.GetKnownServices().FirstOrDefault(s => s.ServiceInfo.RemoteGuid == remoteServiceGuid);
            return CanServiceBeForgotten(service);
        }

        private bool CanServiceBeForgotten(IGroundLinkService service)
        {
            // A service can be forgotten only when it exists, is not connected and no registered
            // application owns it.
            return service != null
                && !service.IsConnected
                && this.remoteApps.FindByAppInfo(service.AppInfo) == null;
        }

        public void ForgetService(Guid remoteServiceGuid)
        {
            // An unknown Guid makes the dictionary indexer throw KeyNotFoundException.
            var remoteService = this.remoteServices[remoteServiceGuid];
            if (remoteService == null)
                return;

            // The wrapper stays in remoteServices. It is removed from the cache and queued, and
            // the immediate reinitialization then asks the vault to reinitialize. Once the host
            // reinitializes, the cache reload drops the wrapper and clears the queue.
            if (CanServiceBeForgotten(remoteService))
            {
                lock (this.Cache)
                {
                    this.Cache.ForgetServices(this.PermanentVault, remoteService);
                    this.servicesToForget.Add(remoteService);
                }
                this.Logger.TraceInfo("Remote service forgotten. " + this.GetServiceTraceStr(remoteService.ServiceInfo));
                this.ScheduleReinitialization(0);
            }
            else
            {
                throw new Exception(ErrorStrings.GroundLink_CannotForgetConnectedApp);
            }
        }

        public bool ServiceSupportsRelocation(IGroundLinkService remoteService)
        {
            // A service without a registered application never supports relocation.
            var app = this.remoteApps.FindByAppInfo(remoteService.AppInfo);
            if (app == null)
                return false;

            return app.GetCapabilities().ConnectionRelocation;
        }

        /// <summary>
        /// Lazy iterator, so filtering happens while the caller enumerates. An optional vault Guid
        /// limits the results to that remote vault, and services with a pending forget are always
        /// left out.
        /// </summary>
        public IEnumerable<RemoteServiceStatusInfo> GetStatusInfoForRemoteServices(Guid? remoteVaultGuid = null)
        {
            foreach (var service in this.GetKnownServices())
            {
                if (remoteVaultGuid.HasValue)
                {
                    if (!(service.ServiceInfo.VaultGuid == remoteVaultGuid))
                        continue;
                }
                if (this.servicesToForget.Contains(service))
                    continue;
                yield return this.GetStatusInfoForRemoteService(service);
            }
        }

        /// <summary>
        /// Repository connections come from the wrapper's live connections. Object-type connections
        /// come from the declared service info, with the declaration's Enabled flag reported as
        /// CanOpenSessions. The service type is derived from the wrapper class, so Unknown appears
        /// only for wrappers of neither kind.
        /// </summary>
        private RemoteServiceStatusInfo GetStatusInfoForRemoteService(IGroundLinkService service)
        {
            var connections = new List<RemoteConnectionStatusInfo>();
            var repositoryService = service as GroundLinkRepositoryService;
            if (repositoryService != null)
            {
                foreach (var connection in repositoryService.Connections)
                {
                    var repoConnectionInfo = new RemoteConnectionStatusInfo()
                    {
                        Name = connection.Info.Name,
                        Id = connection.Info.Id,
                        CanOpenSessions = connection.CanOpenSessions
                    };
                    connections.Add(repoConnectionInfo);
                }
            }
            var objectTypeService = service as GroundLinkObjectTypeService;
            if (objectTypeService != null)
            {
                foreach (var connection in objectTypeService.ServiceInfo.GetConnections())
                {
                    var objTypeConnectionInfo = new RemoteConnectionStatusInfo()
                    {
                        Name = connection.Item1.Name,
                        Id = connection.Item1.Id,
                        CanOpenSessions = connection.Item1.Declaration.Enabled
                    };
                    connections.Add(objTypeConnectionInfo);
                }
            }

            return new RemoteServiceStatusInfo()
            {
                ApplicationName = service.ServiceInfo.ApplicationName,
                Version = service.ServiceInfo.Version,
                Publisher = service.ServiceInfo.Publisher,
                Description = service.ServiceInfo.Description,
                Name = service.Name,
                Guid = service.ServiceInfo.Guid,
                RemoteGuid = service.ServiceInfo.RemoteGuid,
                VaultGuid = service.ServiceInfo.VaultGuid,
                VaultName = service.ServiceInfo.VaultName,
                IsConnected = service.IsConnected,
                Connections = connections,
                IsForgettable = this.CanServiceBeForgotten(service),
                DomainDefinition = service.RemoteDomainDefinition,
                AppStatus = this.remoteApps.FindByAppInfo(service.AppInfo)?.GetStatus(),
                ServiceType = repositoryService != null
                    ? ServiceType.RepositoryProvider
                    : (objectTypeService != null
                        ? ServiceType.ExternalObjectTypePlugin
                        : ServiceType.Unknown),
                SupportsRelocation = this.ServiceSupportsRelocation(service),
            };
        }

        public IEnumerable<RemoteAppStatus> GetRegisteredApplications()
        {
            // Lazy projection; status is read from the application list when the result is
            // enumerated.
            return this.remoteApps.All().Select(a => a.GetStatus());
        }

        public IEnumerable<RemoteVaultInfo> GetRemoteVaults()
        {
            // Distinct relies on the equality defined by RemoteVaultInfo, so services from the
            // same vault collapse into one entry.
            return this.GetStatusInfoForRemoteServices().Select(s => s.GetVaultInfo()).Distinct();
        }

        public virtual bool IsServerListening()
        {
            return this.RemotingServer.IsRunning;
        }

        public Exception GetLastServerError()
        {
            return this.RemotingServer.LastError;
        }

        public bool DebugMode
        {
            // Can consider adding a state parameter which can be updated.
            get { return this.CloudAgentService.Debug; }
        }

        /// <summary>
        /// Removes the owning application's record without closing its connection, then triggers an
        /// immediate reinitialization. An unknown service or an unregistered application throws.
        /// </summary>
        public void ZombifyService(Guid remoteServiceGuid)
        {
            if (!this.remoteServices.TryGetValue(remoteServiceGuid, out var remoteService))
                throw new Exception("Unknown service.");

            if (null != this.remoteApps.RemoveByAppInfo(remoteService.AppInfo))
            {
                this.ScheduleReinitialization(0);
                return;
            }
            throw new Exception("Application is not connected.");
        }

        /// <summary>
        /// Closes the owning application's remoting connection by its id. An unknown service, an
        /// unregistered application or a missing remoting id throws.
        /// </summary>
        public void KillServiceConnection(Guid remoteServiceGuid)
        {
            if (!this.remoteServices.TryGetValue(remoteServiceGuid, out var remoteService))
                throw new Exception("Unknown service.");

            var remoteApp = this.remoteApps.FindByAppInfo(remoteService.AppInfo);
            if (remoteApp != null)
            {
                if (string.IsNullOrEmpty(remoteApp.Info.RemotingId))
                    throw new Exception("Application does not have a remoting id.");

                this.RemotingServer.CloseConnection(remoteApp.Info.RemotingId);
                return;
            }
            throw new Exception("Application is not connected.");
        }

        /// <summary>
        /// Starts a remote Disconnect in the background while sending up to 100 test messages of
        /// 4096 bytes each, at most 409600 bytes in all. The sending stops at the first failed
        /// send. The service must be known and its application registered with an open connection,
        /// or an exception is thrown.
        /// </summary>
        public void FloodServiceConnection(Guid remoteServiceGuid)
        {
            if (!this.remoteServices.TryGetValue(remoteServiceGuid, out var remoteService))
                throw new Exception("Unknown service.");

            var remoteApp = this.remoteApps.FindByAppInfo(remoteService.AppInfo);
            if (remoteApp == null)
                throw new Exception("Application is not connected.");

            if (remoteApp.Connection.IsClosed)
                throw new Exception("Application's connection is closed.");

            // 4kB
            var message = RemotingMessageData.CreateTestMessage(1024 * 4).ToProtoBuf();
            Task.Run(() => remoteApp.Instance.Disconnect());
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    remoteApp.Connection.SendMessage(message);
                }
                catch (Exception)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Runs a keep-alive round right away through the same control that schedules the periodic
        /// rounds.
        /// </summary>
        void ICloudAgentOperations.KeepAlive()
        {
            this.keepAliveControl.Immediate(this.KeepAlive);
        }

        /// <summary>
        /// Only for connections that do not sponsor locally. Earlier sponsors of the application
        /// are released first, and the new list is stored before it is filled. It holds a reference
        /// to each repository service's remote object and to every one of its connections;
        /// object-type services get none.
        /// </summary>
        private void SponsorServicesAndConnectionsRemotely(
            RemoteApplication remoteApp,
            IEnumerable<IGroundLinkService> registeredServices)
        {
            if (remoteApp.Connection.SponsorsLocally())
                return;

            this.Logger.TraceInfo("Sponsoring services and connections remotely. Please upgrade your proxy!");
            this.UnregisterRemoteSponsor(remoteApp.Info);

            var sponsors = new List<RemoteRef<object>>();
            this.sponsorsByApp[remoteApp.Info] = sponsors;

            foreach (var registeredService in registeredServices)
            {
                if (!(registeredService is GroundLinkRepositoryService repositoryService))
                    continue;

                sponsors.Add(new RemoteRef<object>(repositoryService.RemoteService));

                foreach (var connection in repositoryService.Connections)
                    sponsors.Add(new RemoteRef<object>(connection.RemoteConnection));
            }
        }

        private void UnregisterRemoteSponsor(RemoteApplicationInfo appInfo)
        {
            // TryRemove means each stored list is released once, even if several paths unregister
            // the same application.
            if (this.sponsorsByApp.TryRemove(appInfo, out var sponsors))
            {
                // Release all sponsors, the remote objects will get GC'd in the Ground Link proxy.
                foreach (var sponsor in sponsors)
                    sponsor.Release();
            }
        }

        public CyviRel.GroundLink.DataObjects.CloudAgentCapabilities GetCapabilities()
        {
            // Multi-server vault support is taken from a server feature flag.
            return new CyviRel.GroundLink.DataObjects.CloudAgentCapabilities(this)
            {
                MultiServerVault = CyviRel.Common.FlaggedFeatures.Server.F25539_GroundLinkForServiceFabricAndMultiServer
            };
        }

        private string GetServiceTraceStr(RemoteServiceInfo serviceInfo)
        {
            // Formats as vault name, two colons, service name, for trace messages.
            return $"{serviceInfo.VaultName}::{serviceInfo.Name}";
        }
        private string GetAppTraceStr(RemoteApplicationInfo appInfo)
        {
            // Same format as for services, using the application name.
            return $"{appInfo.VaultName}::{appInfo.ApplicationName}";
        }

        public bool ServerSupportsRepositoryConnectionRelocation()
        {
            // Relocation support depends only on whether the server access object implements the
            // relocation operations.
            return this.AppContext.ServerAccess is IConnectionRelocationOperations;
        }

        public LocalServiceInfo[] GetAllRepositoryServices()
        {
            // Throws NotSupportedException when the server access object lacks relocation
            // operations.
            if (!(this.AppContext.ServerAccess is IConnectionRelocationOperations serverOps))
                throw new NotSupportedException();

            return serverOps.GetRepositoryServicesForConnectionRelocation();
        }

        public IGroundRepositoryConnectionRelocator GetConnectionRelocationOperations(Guid remoteServiceGuid)
        {
            // Each check throws with its own message: unknown service, application not registered,
            // or application without relocation capability.
            if (!this.remoteServices.TryGetValue(remoteServiceGuid, out var remoteService))
                throw new Exception("Unknown service.");

            var remoteApp = this.remoteApps.FindByAppInfo(remoteService.AppInfo);
            if (null == remoteApp)
                throw new Exception("Remote application not found.");

            if (!remoteApp.GetCapabilities().ConnectionRelocation)
            {
                throw new Exception(
                    $"\"{remoteApp.Info.RemoteVaultInfo}\" does not support repository connection " +
                    "relocation. Please upgrade the ground link proxy server.");
            }

            return remoteApp.Instance.ConnectionRelocator;
        }

        public void ReinititalizeRepositoryConnections()
        {
            // Asks the vault to reinitialize repository connectors by reporting a vault structure
            // change.
            this.AppContext.ServerAccess.RepositoryConnectors.NotifyVaultStructureChange();
        }

        public bool ServiceAllowedByServerLicense(RemoteServiceStatusInfo service)
        {
            // Repositories are not restricted.
            if (service.ServiceType == ServiceType.RepositoryProvider
                || service.ServiceType == ServiceType.Unknown)
            {
                return true;
            }

            // Check proxy license.
            return this.AppContext.ServerAccess.License.ServerLicenseAllowsImlServices;
        }
    }
}
