using System;
using System.Collections.Generic;
using CyviRel.ExternalConnectorHost.ApplicationHosting;
using CyviRelAPI;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.Extensibility.Applications;
using CyviRel.ExternalConnectorHost.ApplicationServiceHosts;
using System.Linq;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.ExternalRepositories;
using System.Threading;
using CyviRel.Common.Types;
using ExtensionAuthenticationTarget = CyviRel.Common.Types.ExtensionAuthenticationTarget;

namespace CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting
{    
    /// <summary>
    /// Service host class for Object type providers
    /// </summary>
    public sealed class ExternalObjectTypeHost : MarshalByRefObject, IServiceHost, IDisposable
    {
        /// <summary>
        /// Token for stopping operations.
        /// </summary>
        CancellationTokenSource stop = null;

        /// <summary>
        /// Reference to the application host.
        /// </summary>
        public ApplicationHost ApplicationHost { get; private set; } = null;
        
        /// <summary>
        /// Services allowed in this application host.
        /// </summary>
        private readonly Dictionary<Guid, ExternalObjectTypeDS> eotServices = new Dictionary<Guid, ExternalObjectTypeDS>();
        /// <summary>
        /// Data sources generated from those services. One data source per object type.
        /// </summary>
        private readonly Dictionary<long, ExternalObjectTypeDS> eotDataSources = new Dictionary<long, ExternalObjectTypeDS>();
        /// <summary>
        /// Object type id to service GUID, rebuilt from the vault's object type connection strings
        /// on every Start; a string without a parsable GUID leaves its type out.
        /// </summary>
        private readonly Dictionary<long, Guid> serviceByObjectType = new Dictionary<long, Guid>();

        #region Initialization

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="applicationHost"></param>
        public ExternalObjectTypeHost(ApplicationHost applicationHost)
        {
            // Only stores the host; the stop token and services are set up in Start, so StopToken
            // must not be read before Start runs.
            ApplicationHost = applicationHost;
        }

        /// <summary>
        /// Start the host.
        /// </summary>
        /// <param name="adminVault">Vault for making API calls.</param>
        /// <param name="nativeConverter">Helper for serialisation.</param>
        /// <param name="domainMap">Hosting module communication method.</param>
        /// <param name="factoryServices">Services from separate assemblies that have their own domain.</param>
        public void Start(
            CyviRelAPI.Vault adminVault,
            INativeConverter nativeConverter,
            IRemoteDomainMap domainMap,
            IEnumerable<Tuple<VaultApplicationInfo, RemoteRef<IService>>> factoryServices)
        {
            // A repeated Start replaces the token source; the old one is disposed first so its
            // handle is not leaked.
            if (stop != null) { stop.Dispose(); }
            stop = new CancellationTokenSource();

            // Only targets that implement IExternalObjectTypeService are kept; other factory
            // services are skipped without error.
            foreach (var factoryService in factoryServices)
            {
                if (factoryService.Item2.Target is IExternalObjectTypeService str)
                {
                    // Dictionary.Add throws if two factory services share a GUID, which stops
                    // Start part way.
                    eotServices.Add(str.Guid, new ExternalObjectTypeDS(ApplicationHost, str, factoryService.Item1, StopToken));
                }
            }

            // Runs after the services are registered, and needs the admin vault to list object
            // types.
            UpdateResponsibleServices(adminVault);
        }

        #endregion

        #region Services

        /// <summary>
        /// Get the DS for the given object type.
        /// </summary>
        /// <param name="objectTypeId">Relevant object type.</param>
        /// <param name="connectionString">Connection string, may be null when asking a DS that may be for any object type.</param>
        /// <returns></returns>
        public ExternalObjectTypeDS GetExternalObjectTypeDS(long objectTypeId, string connectionString)
        {
            // eotServices is the lock for both dictionaries; every method that touches either one
            // takes it.
            lock (eotServices)
            {
                // Throws for a null, empty, unparsable or unregistered service GUID, so
                // eotServices[serviceGuid] below always finds an entry.
                ParseConnectionString(connectionString, out var serviceGuid, out var connectionOptions);
                // A negative id means the caller did not know the type; it is read from the "OT"
                // option, e.g. an "OT" value of 12 gives type 12.
                if (objectTypeId <0)
                {
                    string ext;
                    CyviRel.Extensibility.ExternalObjectTypes.ConnectionStringHelper.Split(connectionOptions, new[] { "OT" }, out var results, out ext);
                    // A failed TryParse sets objectTypeId to 0, not back to a negative, so a bad
                    // "OT" value passes the check below as type 0.
                    if (results.Length > 0 && results[0] != null)
                        long.TryParse(results[0], out objectTypeId);

                    // Still negative only when no "OT" value was found.
                    if (objectTypeId < 0 )
                        throw new ArgumentException(ErrorStrings.Eot_UnknownObjectType);
                }

                // Check for erased services.
                if (eotDataSources.ContainsKey(objectTypeId) && serviceGuid != eotDataSources[objectTypeId].ServiceGuid)
                {
                    // The GUID is copied out before disposal so the error message can still name
                    // it.
                    var erasedServiceGuid = eotDataSources[objectTypeId].ServiceGuid;
                    eotDataSources[objectTypeId].Dispose();
                    eotDataSources.Remove(objectTypeId);
                    // The stale data source is already gone when this throws, so a retry with the
                    // same string creates a fresh one for the new service.
                    throw new Exception(string.Format(ErrorStrings.Eot_ActiveServiceErased,
                        objectTypeId,
                        erasedServiceGuid,
                        serviceGuid));
                }

                if (!eotDataSources.ContainsKey(objectTypeId))
                {
                    // Data sources are created lazily, one per object type, and reused by later
                    // calls.
                    eotDataSources.Add(objectTypeId, new ExternalObjectTypeDS(eotServices[serviceGuid], objectTypeId));
                }

                return eotDataSources[objectTypeId];
            }
        }

        /// <summary>
        /// Delete the DS for a specific object type if available.
        /// </summary>
        /// <param name="objectTypeId">Object type.</param>
        public void DeleteExternalObjectTypeDS(long objectTypeId)
        {
            lock (eotServices)
            {
                if (eotDataSources.ContainsKey(objectTypeId))
                {
                    eotDataSources[objectTypeId].Dispose();
                    eotDataSources.Remove(objectTypeId);
                }
            }
        }

        /// <summary>
        /// Returns the setup level a plugin asks for; a plugin with no service object lets all
        /// users set it up.
        /// </summary>
        public UserLevel GetPluginSetupUserLevel(string connectionString)
        {
            lock (eotServices)
            {
                // Get the plugin
                ParseConnectionString(connectionString, out var serviceGuid, out var connectionOptions);
                // ParseConnectionString already throws for an unknown GUID, so this check does not
                // fail after it.
                if (!eotServices.ContainsKey(serviceGuid))
                    throw new ArgumentException(string.Format(ErrorStrings.Eot_UnknownServiceGuid, serviceGuid));

                return eotServices[serviceGuid].Service?.SetupUserLevel ?? UserLevel.AllUsers;
            }
        }

        /// <summary>
        /// Parse the service guid and connection options from a connection string.
        /// </summary>
        /// <param name="connectionString">Original string.</param>
        /// <param name="serviceGuid">Parsed GUID.</param>
        /// <param name="connectionOptions">Remaining information.</param>
        private void ParseConnectionString(string connectionString, out Guid serviceGuid, out string connectionOptions)
        {
            // Both outs are set before any throw, as C# requires.
            serviceGuid = Guid.Empty;
            connectionOptions = string.Empty;

            var serviceGuidAsString = string.Empty;
            if (!string.IsNullOrEmpty(connectionString))
                CyviRel.Extensibility.ExternalObjectTypes.ConnectionStringHelper.Split(connectionString, out serviceGuidAsString, out connectionOptions);

            if (!string.IsNullOrEmpty(serviceGuidAsString))
            {
                if (!Guid.TryParse(serviceGuidAsString, out serviceGuid))
                    throw new ArgumentException(string.Format(ErrorStrings.Eot_InvalidServiceGuid, serviceGuidAsString));

                // Only services registered in Start or by a later recreate are accepted; this
                // needs the caller to hold the eotServices lock.
                if (!eotServices.ContainsKey(serviceGuid))
                    throw new ArgumentException(string.Format(ErrorStrings.Eot_UnknownServiceGuid, serviceGuidAsString));
            }
            else
                throw new ArgumentException(ErrorStrings.Eot_NoServiceGuid);
        }

        /// <summary>
        /// Token for checking that the host is stopping.
        /// </summary>
        internal CancellationToken StopToken => stop.Token;

        /// <summary>
        /// Before killing the domain.
        /// </summary>
        public void PrepareToStop() { stop.Cancel(); }

        /// <summary>
        /// Stop the host.
        /// </summary>
        /// <param name="permanentVault">Permanent vault for making some API calls.</param>
        public void Stop(CyviRelAPI.Vault permanentVault)
        {
            // Cancels work that holds the stop token before the stored settings are removed.
            stop.Cancel();

            // Remove the stored connector domain settings.
            string keyMachineName = "M-Files.Configuration.ConnectorDomains";
            // Reads every name under the key and removes them all, which empties the stored
            // connector domain settings.
            CyviRelAPI.NamedValues data = permanentVault.NamedValueStorageOperations.GetNamedValues(MFNamedValueType.MFAdminConfiguration, keyMachineName);
            permanentVault.NamedValueStorageOperations.RemoveNamedValues(MFNamedValueType.MFAdminConfiguration, keyMachineName, data.Names);
        }

        /// <summary>
        /// Invalidate all DSs based on a service.
        /// </summary>
        /// <param name="operationContext">Relevant operation context.</param>
        /// <param name="service">Needed for the unique object name.</param>
        /// <param name="applicationContextCbn">Source of some useful services.</param>
        /// <param name="applicationGuid">New app guid.</param>
        /// <param name="recreate">True if the service should be recreated after invalidation.</param>
        public void InvalidateService(
            IOperationContext operationContext,
            IExternalObjectTypeService service,
            IApplicationContext applicationContextCbn,
            Guid applicationGuid,
            bool recreate)
        {
            lock (eotServices)
            {
                var guid = service.Guid;
                // An unknown GUID is not an error; with recreate set it is just added.
                if (eotServices.ContainsKey(guid))
                {
                    // Kill eotDS pointing to this service and remove them
                    foreach (var objectTypeId in eotDataSources.Where(ds => ds.Value.ServiceGuid == guid).Select(ds => ds.Key).ToList())
                    {
                        // The keys are copied with ToList first, because removing from a
                        // dictionary while enumerating it throws.
                        eotDataSources[objectTypeId]?.Dispose();
                        eotDataSources.Remove(objectTypeId);
                    }
                    // Kill service
                    eotServices[guid].Dispose();
                    eotServices.Remove(guid);
                }

                // Create again
                if (recreate)
                    eotServices.Add(guid, new ExternalObjectTypeDS(ApplicationHost, service, applicationContextCbn, StopToken));
            }
        }

        /// <summary>
        /// Get information about the hosted object environment plugins.
        /// </summary>
        /// <returns>Information about them.</returns>
        public List<ApplicationInfo> GetPluginApplicationInfos()
        {
            // No lock is taken here, unlike GetPluginInfos, so this must not run at the same time
            // as calls that change eotServices.
            return eotServices.Select(plugin =>
            {
                return new ApplicationInfo(
                    plugin.Key,
                    plugin.Value.ApplicationContext?.Name,
                    plugin.Value.ApplicationContext?.ApplicationInfo.Version,
                    plugin.Value.ApplicationContext?.ApplicationInfo.Description,
                    plugin.Value.ApplicationContext?.ApplicationInfo.Publisher,
                    true);
            }).ToList();
        }

        /// <summary>
        /// Get information about the hosted object environment plugins.
        /// </summary>
        /// <returns>Information about them.</returns>
        public List<ExternalObjectTypePluginInfo> GetPluginInfos()
        {
            // The application read lock is taken before the eotServices lock; keeping this order
            // in every method avoids a deadlock between the two.
            using (ApplicationHost.ApplicationLock.Read())
            {
                lock (eotServices)
                {
                    return eotServices.Select(plugin =>
                    {
                        return new ExternalObjectTypePluginInfo(
                            new ApplicationInfo(
                                plugin.Key,
                                (plugin.Value.Service is GroundLink.CloudAgent.IGroundLinkService) ?
                                    string.Format(Strings.Eot_NameFromProxy, plugin.Value.Service.Name, (plugin.Value.Service as GroundLink.CloudAgent.IGroundLinkService).ServiceInfo.VaultName) :
                                    string.Format(Strings.Eot_NameFromLocal, plugin.Value.Service.Name, plugin.Value.ApplicationContext.PermanentVault.Name),
                                plugin.Value.ApplicationContext?.ApplicationInfo.Version,
                                plugin.Value.ApplicationContext?.ApplicationInfo.Description,
                                plugin.Value.ApplicationContext?.ApplicationInfo.Publisher,
                                true), // ApplicationInfo
                            plugin.Value.Service.GetDomainId(""),
                            plugin.Value.Service.GetInitialPageToOpen(),
                            plugin.Value.Service.GetConfiguredObjectTypeIds()); // ExternalObjectTypePluginInfo
                    }).ToList();
                }
            }
        }

        /// <summary>
        /// Get the information required to open a connection to a service.
        /// </summary>
        /// <param name="pluginGuid">Plugin to open.</param>
        /// <param name="domainId">Service connection</param>
        /// <param name="info">Service configuration.</param>
        public void GetPluginConnectionInfo(Guid pluginGuid, long objectType, out string domainId, out string info)
        {
            // Only ApplicationException is caught and turned into a message in info; any other
            // exception still reaches the caller.
            try
            {
                using (ApplicationHost.ApplicationLock.Read())
                {
                    lock (eotServices)
                    {
                        if (eotServices.ContainsKey(pluginGuid))
                        {
                            eotServices[pluginGuid].Service.GetConfigurationInfo(new OperationContext() { TransactionVault = ApplicationHost.ServerVaultDataAccess.Vault } , objectType, out domainId, out info);
                        }
                        else
                        {
                            domainId = string.Empty;
                            // An unknown plugin does not throw; the caller gets an empty domain id
                            // and the error text in info.
                            info = string.Format(ErrorStrings.Eot_InvalidServiceGuid, pluginGuid);
                        }
                    }
                }
            }
            catch (System.ApplicationException ax) // Service unavailable or some other error running it.
            {
                domainId = string.Empty;
                info = ErrorStrings.GroundLink_ServiceUnavailable + "\n" + ax.Message;
            }
        }

        private void UpdateResponsibleServices(CyviRelAPI.Vault adminVault)
        {
            // A separate lock from eotServices, so reading this map has to lock
            // serviceByObjectType.
            lock(serviceByObjectType)
            {
                serviceByObjectType.Clear();
                var eots = adminVault.ObjectTypeOperations.GetObjectTypesAdmin();
                foreach (IObjectTypeAdmin eot in eots)
                {
                    if (!string.IsNullOrEmpty(eot.ConnectionString))
                    {
                        CyviRel.Extensibility.ExternalObjectTypes.ConnectionStringHelper.Split(eot.ConnectionString, out string serviceGuidStr, out string origConnectionString);
                        if (!string.IsNullOrEmpty(serviceGuidStr) && Guid.TryParse(serviceGuidStr, out var serviceGuid))
                        {
                            // Add throws if the vault reports the same object type id twice.
                            serviceByObjectType.Add(eot.ObjectType.ID, serviceGuid);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get the object environment service.
        /// </summary>
        /// <param name="serviceGuid">Service GUID.</param>
        /// <returns>The service.</returns>
        internal IExternalObjectTypeService GetService(Guid serviceGuid)
        {
            lock(eotServices)
            {
                // The indexer throws KeyNotFoundException for an unknown GUID; the ?. only covers
                // a stored null.
                return eotServices[serviceGuid]?.Service;
            }
        }

        #endregion
                
        #region Functionality


        /// <summary>
        /// Create a call context.
        /// </summary>
        /// <param name="information">User information.</param>
        /// <returns>The context.</returns>
        public CallContext CreateCallContext(CallInformation information)
        {
            return new CallContext(information, ApplicationHost.ServerVaultDataAccess);
        }

        #endregion

        #region Authentication

        /// <summary>
        /// Initialize all services that have some kind of authentication data.
        /// </summary>
        public void InitializeServiceAuthentications()
        {
            // One operation context on the server vault is shared by every service in the loop.
            var context = new OperationContext() { TransactionVault = ApplicationHost.ServerVaultDataAccess.Vault };
            lock (eotServices)
            {
                foreach (var service in eotServices)
                {
                    switch (service.Value.Service)
                    {
                        // GroundLink services get vault data access in place of per-connection
                        // auth stores; case order matters if a type matches both.
                        case GroundLink.CloudAgent.GroundLinkObjectTypeService gls:
                            gls.ServerVaultDataAccess = ApplicationHost.ServerVaultDataAccess;
                            break;
                        // Each connection of the service gets a store that refreshes its own auth
                        // data as the background user.
                        case CyviRel.Extensibility.ExternalObjectTypes.IAuthenticationDataSupport authDataSupport:
                            var targets = service.Value.Service.GetConnectionIds(context, false);
                            var authSupport = service.Value.Service as CyviRel.Extensibility.ExternalObjectTypes.IAuthenticationDataSupport;
                            foreach (var target in targets)
                            {
                                // Set application level.
                                var userId = CallContext.Background.UserId;
                                IAuthenticationDataStore cb = new ExternalObjectTypeConnectorAuthenticationRefreshCallback(target, ApplicationHost.ServerVaultDataAccess, ExtensionAuthenticationSpecialUserType.None, userId);
                                authSupport.SetAuthenticationDataStore(target, cb);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the service that owns target, opens a test connection with the given data, stores
        /// that data and installs the store.
        /// </summary>
        public void TestAuthentication(CallContext callContext, int userId, ExtensionAuthenticationSpecialUserType easut, string target, ExtensionAuthenticationResponse earData)
        {
            // Null or invalid auth data goes to the ArgumentException at the end.
            if (earData?.HasValidAuthenticationData() == true)
            {
                var context = new OperationContext() { TransactionVault = ApplicationHost.ServerVaultDataAccess.Vault };
                lock (eotServices)
                {
                    ExternalObjectTypeDS repo = null;
                    foreach (var service in eotServices)
                    {
                        var targets = service.Value.Service.GetConnectionIds(context, configuredConnectionsOnly: false);
                        // The first service listing the target wins; later services are not asked.
                        if (targets.Any(x => x == target))
                        {
                            repo = service.Value;
                            break;
                        }
                    }
                    if (repo == null)
                        throw new Extensibility.ExternalRepositories.Exceptions.NotFoundException(
                            string.Format(ErrorStrings.ConnectionNotFound, target));

                    CyviRel.Extensibility.ExternalObjectTypes.IAuthenticationDataSupport target_service;
                    if (repo.Service is CyviRel.Extensibility.ExternalObjectTypes.IAuthenticationDataSupport)
                    {
                        target_service = repo.Service as CyviRel.Extensibility.ExternalObjectTypes.IAuthenticationDataSupport;
                    }
                    else
                    {
                        throw new Extensibility.ExternalRepositories.Exceptions.NotFoundException(
                            string.Format(ErrorStrings.ConnectionNotFound, target));
                    }

                    var propBag = new Dictionary<string, string>();
                    // Only text values reach the plugin; values of other data types are dropped.
                    foreach (var authValue in earData.Output.Where(nv => nv.Value.DataType == DataType.Text))
                    {
                        propBag[authValue.Name] = authValue.Value.Value.Text;
                    }
                    var authData = new Extensibility.Authentication.AuthenticationData(earData.ConfigurationName, new Extensibility.Authentication.AuthenticationProperties(propBag));


                    // A connection that cannot be cast to IDisposable shows up as null, so it is
                    // reported as a failed session.
                    using (IDisposable s = target_service.OpenConnection(context, target, authData) as IDisposable)
                    {
                        if (s == null)
                        {
                            throw new InvalidOperationException(ErrorStrings.FailedToCreateSession);
                        }

                        var cb = new ExternalObjectTypeConnectorAuthenticationRefreshCallback(target, ApplicationHost.ServerVaultDataAccess, easut, CallContext.Background.UserId);
                        // Data is written only when the callback has not been updated yet, so
                        // newer stored data is kept.
                        if (!cb.AuthenticationDataUpdated)
                        {
                            string progress = CallContext.Background.UserId.ToString();
                            cb.UpdateAuthenticationData(authData, progress);
                        }

                        // Set inside the using block, after the test connection opened, so a
                        // failed open installs no store.
                        target_service.SetAuthenticationDataStore(target, cb);
                    }
                }
            }
            else
                throw new ArgumentException(ErrorStrings.NoAuthenticationData);
        }

        /// <summary>
        /// Lists one target for each connection of each service that supports auth data.
        /// </summary>
        public IEnumerable<ExtensionAuthenticationTarget> GetAuthenticationTargets(CallContext callContext)
        {
            var returnData = new List<ExtensionAuthenticationTarget>();

            var context = new OperationContext() { TransactionVault = ApplicationHost.ServerVaultDataAccess.Vault };

            lock (eotServices)
            {
                foreach (KeyValuePair<Guid, ExternalObjectTypeDS> objectTypeDs in eotServices)
                {
                    if (objectTypeDs.Value.Service is CyviRel.Extensibility.ExternalObjectTypes.IAuthenticationDataSupport)
                    {
                        var authService = objectTypeDs.Value.Service as CyviRel.Extensibility.ExternalObjectTypes.IAuthenticationDataSupport;

                        var targets = objectTypeDs.Value.Service.GetConnectionIds(context, configuredConnectionsOnly: false);
                        foreach (string target in targets)
                        {
                            var returnValue = new ExtensionAuthenticationTarget();
                            returnValue.RequiresUserSpecificAuthentication = false;
                            returnValue.DisplayName = objectTypeDs.Value.Service.Name;
                            returnValue.ID = target;
                            returnValue.IconID = String.Empty;

                            // Added to the result before PluginInfos is set; the same object is
                            // filled in below.
                            returnData.Add(returnValue);

                            CyviRel.Extensibility.Authentication.AuthenticationInfoCollection infoCollection = authService.GetSupportedAuthentications(context, target, 
                                Extensibility.ExternalRepositories.AuthenticationReason.StandaloneAccessFromUserConsole);

                            // A null collection from the plugin is turned into an empty one before
                            // conversion.
                            returnValue.PluginInfos = AuthenticationHelper.ConvertPluginInfos(infoCollection ?? new CyviRel.Extensibility.Authentication.AuthenticationInfoCollection());
                        }
                    }
                }
            }

            return returnData;
        }

        #endregion

        #region Dispose

        private bool disposedValue = false;
        /// <summary>
        /// Disposes data sources before services, since each data source is built from a service; a
        /// second call does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Dispose eotDS
                    foreach (var ds in eotDataSources)
                        ds.Value.Dispose();
                    eotDataSources.Clear();

                    // Kill services
                    foreach (var service in eotServices)
                        service.Value.Dispose();
                    eotServices.Clear();

                    // Release the stop token
                    stop.Dispose();
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        #endregion

        /// <summary>
        /// Create a service from an existing object.
        /// This is used when the server shuts down but is expecting to continue without dropping already running operations.
        /// It causes less confusion to users when they can continue running things after a restart.
        /// </summary>
        /// <param name="adminVault"><see cref="CyviRelAPI.Vault"/> object based on administrator context. Use this for background actions</param>
        /// <param name="serviceHandle">Handle for the service</param>
        /// <param name="appContext">Application context to add to the service on creation</param>
        public void CreateDataSourceFromService(CyviRelAPI.Vault adminVault, RemoteRef<IService> serviceHandle, IApplicationContext appContext)
        {
            // A handle whose target is not an object type service is ignored; a duplicate GUID
            // throws from Add.
            if (serviceHandle.Target is IExternalObjectTypeService eots)
            {
                lock (eotServices)
                {
                    eotServices.Add(eots.Guid, new ExternalObjectTypeDS(ApplicationHost, eots, appContext, StopToken));
                }
            }
        }
    }

    #region Logic

    /// <summary>
    /// Plugin with information.
    /// </summary>
    [Serializable]
    public class ExternalObjectTypePluginInfo
    {
        /// <summary>
        /// Information about the plugin application.
        /// </summary>
        public ApplicationInfo ApplicationInfo { get; set; }
        /// <summary>
        /// Domain GUID.
        /// </summary>
        public string DomainId { get; set; }
        /// <summary>
        /// Handled object types.
        /// </summary>
        public List<int> ObjectTypes { get; set; }
        /// <summary>
        /// Page that should be shown if no page exists in the connection template.
        /// </summary>
        public string InitialPageToOpen { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="appInfo">Plugin application information if available.</param>
        /// <param name="domainId">Segment Id if any. NULL is treated as an empty domain.</param>
        /// <param name="initialPageToOpen">Page that should be shown if no page exists in the connection template else empty string.</param>
        /// <param name="objectTypes">Handled object types.</param>
        public ExternalObjectTypePluginInfo(ApplicationInfo appInfo, string domainId, string initialPageToOpen, IEnumerable<int> objectTypes)
        {
            ApplicationInfo = appInfo;
            DomainId = domainId;
            InitialPageToOpen = initialPageToOpen;
            // Copies the object types into a list, so a lazy sequence is read once here; a null
            // sequence throws.
            ObjectTypes = objectTypes.ToList();
        }
    }

    #endregion
}
