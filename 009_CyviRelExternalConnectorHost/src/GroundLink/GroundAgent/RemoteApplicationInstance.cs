/*
 * Hosts one remote application for one server connection on behalf of a local multi-server
 * wrapper. InitializeRemoteServicesImpl checks multi-server support, creates the remote
 * application through the factory and records its license status. It then builds a
 * RemoteServiceInfo for each supported service, registering the instance, services and connections
 * with a cancelable sponsor, and reports each connection to the status manager.
 * UninitializeRemoteApp reverses this by stopping the application, clearing it, cancelling the
 * sponsor and stopping connection logging. Initialization and teardown share a static lock, and
 * the instance-configuration operations require the configured apply password and store data as
 * named values in the permanent vault.
 */
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.ExternalConnectorHost.ApplicationHosting;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using CyviRel.GroundLink;
using CyviRel.GroundLink.DataObjects;
using CyviRel.GroundLink.Interfaces;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Domain;
using CyviRelAPI;
using NLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    public class RemoteApplicationInstance
            : MarshalByRefObject
            , IGroundApplicationV1
            , IGroundApplicationV2
            , IGroundExternalObjectTypes
            , IGroundPlaintextProvider
            , IGroundPlaintextProviderForIndexing
            , IGroundApplicationCapabilityProvider
            , IGroundRepositoryConnectionRelocator
    {
        /// <summary>
        /// Static, so initialization and teardown run one at a time across every instance in the
        /// process, not only across calls on the same instance.
        /// </summary>
        private static readonly object initLock = new object();

        /// <summary>
        /// Static across instances; holds the last initialization failure so that a repeat of the
        /// same message is logged at trace level instead of as an error. It is reset to null after
        /// any successful initialization.
        /// </summary>
        private static Exception lastAppInitError = null;
        /// <summary>
        /// Per-instance counterpart of lastAppInitError; the catch block checks both, and both are
        /// set and cleared together.
        /// </summary>
        private Exception lastInstanceInitError = null;
        /// <summary>
        /// Filled by the factory alongside RemoteApp; UninitializeRemoteApp builds its stop context
        /// from this value's PermanentVault, so it must stay set while RemoteApp is non-null.
        /// </summary>
        private VaultApplicationInfo remoteAppContext = null;
        /// <summary>
        /// Holds registrations for this object, its supported services and their successfully
        /// opened connections. It is replaced on every initialization and cancelled on teardown and
        /// in the finalizer.
        /// </summary>
        private CancelableServerSideSponsor serviceSponsor = null;
        private IServerAccess remoteServerAccess = null;

        public GroundApplicationWrapperMultiServer LocalWrapper { get; private set; }
        public ServerConnectionInfo Server { get; private set; }
        /// <summary>
        /// These pass-through properties read from Server or LocalWrapper on every access rather
        /// than caching the values.
        /// </summary>
        public CyviRel.GroundLink.CloudAgent CloudAgent => Server.CloudAgent;
        public IGrpcRemotingConnection Connection => Server.Connection;
        public ApplicationBase RemoteApp { get; private set; }
        public GroundApplicationFactory AppFactory => LocalWrapper.AppFactory;
        public IApplicationContext LocalAppContext => LocalWrapper.LocalAppContext;
        public Vault PermanentVault => LocalAppContext.PermanentVault;
        public StagedConfigurationManager StagedConfManager => LocalWrapper.StagedConfManager;
        public ExtensionMethodInterceptor ExtMethodInterceptor => LocalWrapper.ExtMethodInterceptor;
        public GroundAppStatusManager StatusManager => LocalWrapper.StatusManager;
        public GroundLinkLogger Logger => LocalWrapper.Logger;
        public GroundAgentSettings Settings => LocalWrapper.Settings;

        /// <summary>
        /// Only stores its arguments; RemoteApp stays null until InitializeRemoteServices succeeds.
        /// </summary>
        public RemoteApplicationInstance(GroundApplicationWrapperMultiServer localWrapper, ServerConnectionInfo server)
        {
            LocalWrapper = localWrapper;
            Server = server;
        }

        /// <summary>
        /// Cancels the sponsor when the instance is finalized without having been uninitialized.
        /// </summary>
        ~RemoteApplicationInstance()
        {
            serviceSponsor?.Cancel();
        }

        /// <summary>
        /// Returns the current UTC time as text; DateTime.ToString() formats it with the current
        /// thread culture.
        /// </summary>
        public string Ping()
        {
            return DateTime.UtcNow.ToString();
        }

        /// <summary>
        /// Marked obsolete with error set, so calls fail to compile; a call made through the
        /// interface at runtime throws.
        /// </summary>
        [Obsolete("Use InitializeRemoteServices() instead.", true)]
        public Dictionary<RemoteServiceInfo, IRepositoryConnectorService> InitializeRemoteRepositoryServices(IOperationContext operationContext, IServerAccess serverAccess)
        {
            throw new NotImplementedException("Use InitializeRemoteServices() instead.");
        }

        /// <summary>
        /// Returns an empty map, so callers of the old entry point get no object-type services;
        /// services are produced by InitializeRemoteServices.
        /// </summary>
        [Obsolete("Use InitializeRemoteServices() instead.")]
        public Dictionary<RemoteServiceInfo, IExternalObjectTypeService> InitializeRemoteObjectTypeServices(IOperationContext operationContext, IServerAccess serverAccess)
        {
            return new Dictionary<RemoteServiceInfo, IExternalObjectTypeService>(); // Should not be called -> Just return an empty dictionary.
        }

        public Dictionary<RemoteServiceInfo, IService> InitializeRemoteServices(IOperationContext operationContext, IServerAccess serverAccess)
        {
            return InitializeRemoteServicesImpl(operationContext, serverAccess);
        }
        
        /// <summary>
        /// Extraction is delegated to the local server access only when it implements
        /// IExternalRepositoryOperations; otherwise null is returned.
        /// </summary>
        public FileContent GetFileContentAsPlaintext(IRepositorySession session, ObjectIdentity objectId, FileVersionIdentity fileId, ObjectVersionInfoRequest request)
        {
            if (LocalAppContext.ServerAccess is IExternalRepositoryOperations operations)
                return operations.GetRepositoryFileContentAsPlaintext(session, objectId, fileId, request);
            else
                return null;
        }

        /// <summary>
        /// Same delegation as the plain variant, forwarding the length, timeout and flag arguments
        /// unchanged.
        /// </summary>
        public FileContent GetFileContentAsPlaintextForIndexing(IRepositorySession session, ObjectIdentity objectId, FileVersionIdentity fileId, ObjectVersionInfoRequest request, int iPlainTextLengthLimitBytes, int iPlainTextExtractionTimeoutSeconds, int iPlainTextFieldFlags, int iPlainTextTextFlags)
        {
            if (LocalAppContext.ServerAccess is IExternalRepositoryOperations operations)
                return operations.GetRepositoryFileContentAsPlaintextForIndexing(session, objectId, fileId, request, iPlainTextLengthLimitBytes, iPlainTextExtractionTimeoutSeconds, iPlainTextFieldFlags, iPlainTextTextFlags);
            else
                return null;
        }


        /// <summary>
        /// Runs under initLock. It returns a map from service description to service for every
        /// supported service. On any exception the server is marked as failed, the error is logged,
        /// and the exception is rethrown.
        /// </summary>
        private Dictionary<RemoteServiceInfo, IService> InitializeRemoteServicesImpl(IOperationContext operationContext, IServerAccess serverAccess)
        {
            lock (initLock)
                try
                {
                    Server.SetState(ServerConnectionState.Initializing);
                    (operationContext as RemoteOperationContext)?.Cache();
                    // More than one server attachment counts as multi-server, e.g. two attachments
                    // give true and one gives false.
                    var multiServerVault = operationContext.TransactionVault.GetVaultServerAttachments().Count > 1;
                    var capabilities = this.CloudAgent.GetCapabilities();
                    // The cloud agent's capabilities must allow multi-server vaults before a
                    // multi-server vault is accepted at all.
                    if (!capabilities.MultiServerVault && multiServerVault)
                        throw new Exception(ErrorStrings.GroundLink_GroundApp_MultiServerNotSupportedByCloud);
                    // The app-level check throws only when enforcement is explicitly true and the
                    // app GUID, in braced "B" format, is absent from the ignore list. A null or
                    // false Enforce lets an incompatible app proceed.
                    if (multiServerVault && !LocalAppContext.ApplicationInfo.MultiServerCompatible)
                        if (Settings.MultiServerCompatibility?.Enforce == true)
                            if (!(Settings.MultiServerCompatibility.IgnoreApplications?.Any(s => s == LocalAppContext.Guid.ToString("B")) == true))
                                throw new Exception(ErrorStrings.GroundLink_GroundApp_MultiServerNotSupportedByApp);


                    // The previous sponsor is cancelled before a new one replaces it, so
                    // re-initialization does not leave the old registrations alongside the new
                    // ones.
                    serviceSponsor?.Cancel();
                    serviceSponsor = new CancelableServerSideSponsor();
                    serviceSponsor.Register(this);
                    remoteServerAccess = serverAccess;
                    // The factory also outputs remoteAppContext, which teardown later depends on.
                    RemoteApp = AppFactory.CreateAndInitializeRemoteApplication(LocalAppContext, operationContext, serverAccess, out remoteAppContext);

                    // Applications that do not implement ILicensedApplication are reported as
                    // valid with null details.
                    var status = MFApplicationLicenseStatus.MFLicenseStatusValid;
                    var details = (string)null;
                    if (RemoteApp is ILicensedApplication licensedApp)
                    {
                        status = licensedApp.GetApplicationLicenseStatus();
                        details = licensedApp.GetApplicationLicenseDetails();
                    }
                    Server.SetLicenseStatus(status, details);
                    // Only valid and evaluation statuses stay silent; any other status logs a
                    // warning, but initialization continues.
                    if (status != MFApplicationLicenseStatus.MFLicenseStatusValid && status != MFApplicationLicenseStatus.MFLicenseStatusEvaluation)
                        Logger.Warn(string.Format(Strings.GroundLink_InvalidAppLicenseRemote, status, details));

                    var vault = operationContext.TransactionVault;
                    StatusManager.SetRemoteVaultInfo(vault.Name, vault.GetGUID());
                    // Staged domain definitions are read once here and then looked up per service
                    // by its default domain key.
                    var staged = PermanentVault.NamedValueStorageOperations.GetNamedValues(MFNamedValueType.MFAppDefNamedValueType, ConfigurationDomain.DefaultNamespaces.ConnectorDomains);


                    var services = new Dictionary<RemoteServiceInfo, IService>();
                    // Cleared before rebuilding, so connections reported by an earlier
                    // initialization do not remain in the status.
                    StatusManager.ClearConnections();
                    foreach (var service in RemoteApp.Services)
                    {
                        // Unsupported services are neither sponsored nor returned.
                        if (IsSupportedServiceType(service))
                        {
                            serviceSponsor.Register(service);
                            ProxyServiceDetails proxyServiceDetails = null;
                            // Proxy details are fetched only when the cloud supports multi-server
                            // vaults; otherwise they stay null and the info's RemoteGuid is left
                            // unset.
                            if (capabilities.MultiServerVault)
                                proxyServiceDetails = LocalWrapper.ServiceCache.GetOrCreateServiceDetails(service.Guid, operationContext.TransactionVault);
                            var serviceInfo = GetRemoteServiceInfo(operationContext, LocalAppContext, service, proxyServiceDetails);
                            services[serviceInfo] = service;

                            var key = serviceInfo.GetDefaultDomainDefinitionKey();
                            // A staged definition found under the service's default key overrides
                            // the info's DomainDefinition.
                            if (staged.Contains(key))
                                serviceInfo.DomainDefinition = staged.get_Value(key) as string;

                            // Each tuple's first item is the JSON built by GetRemoteConnectionInfo
                            // and is parsed back to recover Id and Name. Connectability is
                            // CanOpenSessions, which is false when creation failed and the
                            // connection is null.
                            foreach (var connection in serviceInfo.Connections)
                            {
                                var connectionInfo = JObject.Parse(connection.Item1).ToObject<RemoteConnectionInfo>();
                                var hasStagedConfig = StagedConfManager.GetStagedConfiguration(service, connectionInfo.Id, out var configuration);
                                StatusManager.SetConnection(connectionInfo.Id, connectionInfo.Name, connection.Item2?.CanOpenSessions ?? false, hasStagedConfig);
                            }

                            // Object-type connections count as connectable only when their
                            // declaration's Enabled is true; a null connection or declaration
                            // counts as false.
                            foreach (var eotConnection in serviceInfo.EotConnections)
                            {
                                var connectionInfo = JObject.Parse(eotConnection.Item1).ToObject<RemoteConnectionInfo>();
                                var hasStagedConfig = StagedConfManager.GetStagedConfiguration(service, connectionInfo.Id, out var configuration);
                                StatusManager.SetConnection(connectionInfo.Id, connectionInfo.Name, eotConnection.Item2?.Declaration?.Enabled == true, hasStagedConfig);
                            }
                            // Set inside the loop once per supported service, so when no service
                            // is supported the Connected flag is not touched here.
                            StatusManager.SetStatus(GroundLinkStatusFlags.Connected, true);
                        }
                    }
                    Server.SetInitialized();
                    // Both records are cleared so that the next failure after a success is logged
                    // as a full error.
                    lastAppInitError = null;
                    lastInstanceInitError = null;
                    return services;
                }
                catch (Exception exception)
                {
                    Server.SetInitializationFailed(exception);
                    // A failure with the same message as the last recorded one is logged as a
                    // trace warning; a new message is logged as an error and becomes the recorded
                    // one. For example, retries failing with one message give one error, then
                    // trace warnings. The doubled braces leave {0} and {1} placeholders in the
                    // interpolated text, to be filled with the server id and message.
                    if (lastAppInitError?.Message == exception.Message || lastInstanceInitError?.Message == exception.Message)
                        Logger.TraceWarning($"{Strings.GroundLink_InitializeRemoteAppFailed}\n\tServer: {{0}}\n\t{{1}}", Server.ServerId, exception.Message);
                    else
                    {
                        Logger.Error(Strings.GroundLink_InitializeRemoteAppFailed, exception);
                        lastAppInitError = exception;
                        lastInstanceInitError = exception;
                    }
                    // A bare throw rethrows the original exception with its stack trace.
                    throw;
                }
        }

        /// <summary>
        /// Builds the description of one service. Repository services create a connection per id,
        /// and object-type services open a connection per domain. If one connection fails, the
        /// failure is logged and the connection is still listed with a null object and an empty
        /// declaration, so the remaining connections are processed.
        /// </summary>
        private RemoteServiceInfo GetRemoteServiceInfo(IOperationContext operationContext, IApplicationContext appContext, IService service, ProxyServiceDetails details)
        {
            var result = new RemoteServiceInfo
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
                
                Connections = new List<Tuple<string, IRepositoryConnection>>(),
            };
            if (details != null)
                result.RemoteGuid = details.RemoteServiceGuid;

            if (service is IRepositoryConnectorService repoService)
            {
                result.ServiceType = ServiceType.RepositoryProvider;
                foreach (var connId in repoService.GetRepositoryConnectionIds(operationContext, true))
                    try
                    {
                        var conn = repoService.CreateRepositoryConnection(operationContext, connId);
                        var connInfo = GetRemoteConnectionInfo(result, connId, conn);
                        var connJson = JsonConvert.SerializeObject(connInfo);
                        result.Connections.Add(new Tuple<string, IRepositoryConnection>(connJson, conn));
                        // Per-connection logging is configured from the declaration's debug
                        // logging options, keyed by server id and connection id.
                        LocalWrapper.UpdateConnectionLogging(Server.ServerId, connInfo.Id, connInfo.Declaration.DisplayName, connInfo.Declaration.DebugOptions.LoggingOptions);
                        // Only connections that were created successfully are registered with the
                        // sponsor.
                        serviceSponsor.Register(conn);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(Strings.GroundLink_ConnectionCreationFailed, ex);
                        var connInfo = GetRemoteConnectionInfo(result, connId, null);
                        var connJson = JsonConvert.SerializeObject(connInfo);
                        result.Connections.Add(new Tuple<string, IRepositoryConnection>(connJson, null));
                    }
            }
            else if (service is IExternalObjectTypeService eotService)
            {
                result.ServiceType = ServiceType.ExternalObjectTypePlugin;
                foreach (var connDomain in eotService.GetConnectionIds(operationContext, true))
                    try
                    {
                        var connId = -1L; // User connection.
                        // The configuration string is "Config=" followed by the domain, e.g.
                        // domain "abc" gives "Config=abc".
                        var connConfig = "Config=" + connDomain;
                        var conn = eotService.OpenConnection(operationContext, connId, connConfig, true);
                        // For object-type connections, the domain string serves as the connection
                        // id.
                        var connInfo = GetRemoteConnectionInfoEot(result, connDomain, conn);
                        var connJson = JsonConvert.SerializeObject(connInfo);
                        result.EotConnections.Add(new Tuple<string, IExternalObjectTypeConnection>(connJson, conn));
                        serviceSponsor.Register(conn);
                    }
                    catch (Exception ex)
                    {
                        Logger?.Error(Strings.GroundLink_ConnectionCreationFailed, ex);
                        var connInfo = GetRemoteConnectionInfoEot(result, connDomain, null);
                        var connJson = JsonConvert.SerializeObject(connInfo);
                        result.EotConnections.Add(new Tuple<string, IExternalObjectTypeConnection>(connJson, null));
                    }
            }
            return result;
        }

        /// <summary>
        /// With a null connection, it uses a default declaration and a ConnectionInfo made of two
        /// empty strings. ObjectTypeDeclaration is left null, which distinguishes repository
        /// entries from object-type entries.
        /// </summary>
        private RemoteConnectionInfo GetRemoteConnectionInfo(RemoteServiceInfo serviceInfo, string id, IRepositoryConnection connection)
        {
            SerializableRepositoryConnectorDeclaration dec;
            ConnectionInfo connInfo;
            if (connection != null)
            {
                dec = new SerializableRepositoryConnectorDeclaration(connection.Declaration);
                connInfo = connection.GetConnectionInfo();
            }
            else
            {
                dec = new SerializableRepositoryConnectorDeclaration();
                connInfo = new ConnectionInfo(string.Empty, string.Empty);
            }
            return new RemoteConnectionInfo
            {
                VaultGuid = serviceInfo.VaultGuid,
                ApplicationGuid = serviceInfo.ApplicationGuid,
                ServiceGuid = serviceInfo.Guid,
                Id = id,
                Declaration = dec,
                ConnectionInfo = connInfo,
                ObjectTypeDeclaration = null,
            };
        }

        /// <summary>
        /// Mirror of GetRemoteConnectionInfo: only ObjectTypeDeclaration is set, while Declaration
        /// and ConnectionInfo are null.
        /// </summary>
        private RemoteConnectionInfo GetRemoteConnectionInfoEot(RemoteServiceInfo serviceInfo, string id, IExternalObjectTypeConnection connection)
        {
            SerializableExternalObjectTypeDeclaration dec;
            if (connection != null)
                dec = new SerializableExternalObjectTypeDeclaration(connection.Declaration);
            else
                dec = new SerializableExternalObjectTypeDeclaration();

            return new RemoteConnectionInfo
            {
                VaultGuid = serviceInfo.VaultGuid,
                ApplicationGuid = serviceInfo.ApplicationGuid,
                ServiceGuid = serviceInfo.Guid,
                Id = id,
                Declaration = null,
                ConnectionInfo = null,
                ObjectTypeDeclaration = dec,
            };
        }

        public void Disconnect()
        {
            Logger.Info(Strings.GroundLink_VaultDisconnecting);
            UninitializeRemoteApp();
        }

        /// <summary>
        /// Under initLock, the application gets PrepareToStop and then Uninitialize, using a
        /// context built on the remote app context's vault; failures are only logged as warnings.
        /// When RemoteApp is null those calls are skipped, but the rest of the cleanup still runs.
        /// </summary>
        public void UninitializeRemoteApp()
        {
            lock (initLock)
            {
                if (RemoteApp != null)
                    try
                    {
                        var context = new OperationContext { TransactionVault = remoteAppContext.PermanentVault };
                        RemoteApp.PrepareToStop(context, remoteAppContext);
                        RemoteApp.Uninitialize(context, remoteAppContext);
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn(Strings.GroundLink_AppUnintializationFailed, ex);
                    }
                // Cleared even when stopping threw, so a later initialization starts from an empty
                // state.
                RemoteApp = null;
                remoteAppContext = null;
                serviceSponsor?.Cancel();
            }
            try
            {
                // Runs outside the lock, and a failure here is only logged as a warning.
                LocalWrapper.StopServerConnectionLogging(Server.ServerId);
            }
            catch (Exception ex)
            {
                Logger.Warn(null, ex);
            }
        }

        public string ExecuteExtensionMethodWithAccessCheck(IOperationContext operationContext, IExtensionMethodTarget target, string instance, string method, string input)
        {
            return ExtMethodInterceptor.ExecuteExtensionMethodWithAccessCheck(operationContext, target, instance, method, input);
        }

        /// <summary>
        /// A null allowEotServices is passed through to the wrapper unchanged.
        /// </summary>
        public bool IsSupportedServiceType(IService service, bool? allowEotServices = null)
        {
            return LocalWrapper.IsSupportedServiceType(service, allowEotServices);
        }

        /// <summary>
        /// Does nothing when RemoteApp is null or does not implement ILicensedApplication.
        /// </summary>
        public void SetApplicationLicense(string license)
        {
            (RemoteApp as ILicensedApplication)?.SetApplicationLicense(license);
        }

        /// <summary>
        /// Reports fixed capabilities, independent of the loaded application.
        /// </summary>
        public GroundApplicationCapabilities GetCapabilities()
        {
            return new GroundApplicationCapabilities
            {
                MultiServerVault = true,
                ConnectionRelocation = true,
            };
        }


        public string GetFullInstanceConfiguration(Guid service, string instance, string applyPassword)
        {
            AssertGroundApplyPasswordCorrect(applyPassword);
            
            return GetInstanceConfigurationManager(service, instance).Load();
        }

        /// <summary>
        /// A whitespace-only configuration is rejected in the same way as a null one.
        /// </summary>
        public void AddInstance(Guid service, string instance, string configuration, string applyPassword)
        {
            AssertGroundApplyPasswordCorrect(applyPassword);

            if (string.IsNullOrWhiteSpace(configuration))
                throw new ArgumentNullException(nameof(configuration));

            GetInstanceConfigurationManager(service, instance).Set(configuration);
        }

        public void RemoveInstance(Guid service, string instance, string applyPassword)
        {
            AssertGroundApplyPasswordCorrect(applyPassword);

            GetInstanceConfigurationManager(service, instance).Remove();
        }

        /// <summary>
        /// The configuration is saved under the new id before the old one is removed, so a failure
        /// between the two steps leaves both copies rather than neither. An empty or missing old
        /// configuration throws before anything is written.
        /// </summary>
        public void ChangeInstanceId(Guid service, string instance, string newId, string applyPassword)
        {
            AssertGroundApplyPasswordCorrect(applyPassword);
            
            var oldConfigManager = GetInstanceConfigurationManager(service, instance);
            var newConfigManager = GetInstanceConfigurationManager(service, newId);
            var oldConfig = oldConfigManager.Load();
            if (string.IsNullOrWhiteSpace(oldConfig))
                throw new Exception("Configuration not found.");

            newConfigManager.Set(oldConfig);
            oldConfigManager.Remove();
        }

        private void AssertGroundApplyPasswordCorrect(string password)
        {
            // A null or empty password is always rejected, even when the configured password is
            // also empty, e.g. configured "" with supplied "" throws.
            if (string.IsNullOrEmpty(password) || Settings.ConfigurationPassword != password)
                throw new UnauthorizedAccessException();
        }

        /// <summary>
        /// Each call builds a fresh manager keyed by app GUID, service GUID and instance; a blank
        /// instance id throws.
        /// </summary>
        private InstanceConfigurationManager GetInstanceConfigurationManager(Guid service, string instance)
        {
            if (string.IsNullOrWhiteSpace(instance))
                throw new ArgumentNullException(nameof(instance));

            return new InstanceConfigurationManager(PermanentVault, MFNamedValueType.MFGroundLinkNamesapceConnectorNamedValueType, LocalAppContext.Guid, service, instance);
        }
    }
}
