/*
 * Builds an admin dashboard for moving repository connection configurations between the cloud
 * vault and connected proxy hosts, or for giving a connection a new id, and carries out the chosen
 * change when the dashboard calls back. GetViewModel gathers local services from the vault's
 * stored configurations, and proxies and remote services from ICloudAgentOperations, into one
 * JSON-serializable model. That model decides which dashboard items appear and is embedded into an
 * HTML resource shown as a modal dashboard. The dashboard submits its choice through the extension
 * method named by ExtMethodRelocateConnection. RelocateConnection resolves a relocator for the
 * source and, for a move, the target host, renames or copies the configuration, and then asks
 * CloudOps to reinitialize repository connections.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using CyviRel.Extensibility;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.GroundLink;
using CyviRel.GroundLink.Interfaces;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Domain.ClientDirective;
using CyviRel.VAF.Configuration.Domain.Dashboards;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRelAPI;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
    /// <summary>
    /// Keeps only the cloud vault and the cloud agent operations; every view model and relocation
    /// reads live state through them, so nothing is cached between calls.
    /// </summary>
    public class RepositoryConnectionRelocator
    {
        /// <summary>
        /// Every extension method this class answers starts with this prefix; CanProcess routes on
        /// it, and appending to it gives "ConnectionRelocation_RelocateConnection" for the one
        /// method actually handled.
        /// </summary>
        public string ExtMethodPrefix => "ConnectionRelocation_";
        public string ExtMethodRelocateConnection => ExtMethodPrefix + "RelocateConnection";

        /// <summary>
        /// The dashboard links in GetDashboardContent point at these ids, which are also the ids of
        /// the commands GetCommands yields, so a link click runs the matching command.
        /// </summary>
        public const string LaunchRelocationDashboardCmdId = "LaunchConnectionRelocationDashboard";
        public const string LaunchChangeConnectionIdDashboardCmdId = "LaunchChangeConnectionIdDashboard";

        public Vault CloudVault { get; }
        public ICloudAgentOperations CloudOps { get; }

        /// <summary>
        /// Both dependencies are required up front because every dashboard and relocation path
        /// calls through them.
        /// </summary>
        public RepositoryConnectionRelocator(Vault cloudVault, ICloudAgentOperations cloudOps)
        {
            if (cloudVault == null)
                throw new ArgumentNullException(nameof(cloudVault));
            if (cloudOps == null)
                throw new ArgumentNullException(nameof(cloudOps));

            CloudVault = cloudVault;
            CloudOps = cloudOps;
        }

        /// <summary>
        /// True for any name sharing the prefix, including names ProcessExtensionMethod then
        /// rejects; the method name must not be null.
        /// </summary>
        public bool CanProcess(string method)
        {
            return method.StartsWith(ExtMethodPrefix);
        }

        #region Admin UI commands and dashboard content.
        /// <summary>
        /// Iterator, so GetViewModel runs only when the caller starts enumerating and the content
        /// reflects services and proxies at that moment. It yields at most one list. With no
        /// connection on any service it yields nothing; the migrate item appears only when a proxy
        /// host exists, and the replace-id item appears whenever any connection exists.
        /// </summary>
        public IEnumerable<IDashboardContent> GetDashboardContent()
        {
            ViewModel viewModel = GetViewModel();
            if (!HasRepositoryConnections(viewModel))
            {
                // Nothing to do, so let's return nothing at all.
                yield break;
            }

            // Let's add the custom commands to the dashboard element. We want to hide the
            // buttons in the header of the dashboard, so we can't use the CustomDashboard
            // options in the admin UI class.
            DashboardList dashboardList = new DashboardList();
            dashboardList.Title = "Manage Connections";

            if (HasProxies(viewModel))
            {
                // Show this only if there are any proxies.
                var relocateCommand = GetLaunchRelocateConnectionDashboardCommand();
                // Each item pairs explanatory text with a link floated right; the trailing
                // clear:both div makes the item extend below the floated link.
                dashboardList.Items.Add(new DashboardListItem()
                {
                    InnerContent = new DashboardContentCollection()
                    {
                        new DashboardText("Here you can migrate a repository connection to a Ground Link proxy or to another vault. This lets you preserve the repository’s index and the metadata of promoted objects."),
                        new DashboardDomainCommand()
                        {
                            DomainCommandID = relocateCommand.ID,
                            Title = relocateCommand.DisplayName,
                            Style = DashboardCommandStyle.Link,
                            Attributes = { { "style", "float:right;" } }
                        },
                        new DashboardCustomContent("<div style='clear:both;'></div>"),
                    }
                });
            }

            var changeIdCommand = GetLaunchChangeConnectionIdDashboardCommand();
            dashboardList.Items.Add(new DashboardListItem()
            {
                InnerContent = new DashboardContentCollection()
                {
                    new DashboardText("With this operation, you can give a repository connection a new ID. For example, if you deleted a connection and recreated it, but the vault users get an error when they try to access promoted external objects, replace the connection ID with the ID that is shown in the error message."),
                    new DashboardDomainCommand()
                    {
                        DomainCommandID = changeIdCommand.ID,
                        Title = changeIdCommand.DisplayName,
                        Style = DashboardCommandStyle.Link,
                        Attributes = { { "style", "float:right" } }
                    },
                    new DashboardCustomContent("<div style='clear:both;'></div>"),
                }
            });

            yield return dashboardList;
        }
        /// <summary>
        /// The Execute callback defers to ShowDialog, which rebuilds the view model at click time
        /// and fails with a message if the connections or proxies it needs are gone since the
        /// dashboard was drawn.
        /// </summary>
        public CustomDomainCommand GetLaunchRelocateConnectionDashboardCommand()
        {
            return new CustomDomainCommand()
            {
                ID = LaunchRelocationDashboardCmdId,
                DisplayName = "Migrate Connection",
                Execute = (context, clientOps) => ShowDialog(context, clientOps, RelocateOpType.Relocate)
            };
        }
        /// <summary>
        /// Replacing an id needs only an existing connection, so ShowDialog does not require a
        /// proxy for this command.
        /// </summary>
        public CustomDomainCommand GetLaunchChangeConnectionIdDashboardCommand()
        {
            return new CustomDomainCommand()
            {
                ID = LaunchChangeConnectionIdDashboardCmdId,
                DisplayName = "Replace Connection ID",
                Execute = (context, clientOps) => ShowDialog(context, clientOps, RelocateOpType.ChangeId)
            };
        }

        /// <summary>
        /// Entry point for dashboard callbacks. Only ExtMethodRelocateConnection is handled, and
        /// any other name, with or without the prefix, raises ArgumentException. The input is the
        /// JSON that RelocateConnection reads.
        /// </summary>
        public string ProcessExtensionMethod(IOperationContext operationContext, string method, string input)
        {
            if (!CanProcess(method))
            {
                throw new ArgumentException("Unrecognized method: " + method, nameof(method));
            }
            if (method == ExtMethodRelocateConnection)
            {
                return RelocateConnection(operationContext, input);
            }

            // Else unknown request.
            throw new ArgumentException("Unrecognized method: " + method, nameof(method));
        }

        /// <summary>
        /// Virtual so a subclass can change the set; each enumeration yields newly built command
        /// objects.
        /// </summary>
        public virtual IEnumerable<CustomDomainCommand> GetCommands(IConfigurationRequestContext context)
        {
            yield return GetLaunchRelocateConnectionDashboardCommand();
            yield return GetLaunchChangeConnectionIdDashboardCommand();
        }

        /// <summary>
        /// Builds one menu command whose read call targets ExtMethodRelocateConnection on the given
        /// application and service, with an empty instance and null input. Its ID is the extension
        /// method name rather than one of the dashboard command ids.
        /// </summary>
        public IEnumerable<IConfigurationDomainCommand> GetDashboardCommands(string appGuid, string serviceGuid)
        {
            var methodSource = new ExtendedVaultExtensionMethodSource()
            {
                Read = new ExtendedVaultExtensionMethodCall()
                {
                    ApplicationGuid = appGuid,
                    Service = serviceGuid,
                    Instance = "",
                    Method = ExtMethodRelocateConnection,
                    Input = null
                }
            };
            yield return new ConfigurationDomainCommand()
            {
                ID = ExtMethodRelocateConnection,
                ExtensionMethod = new MethodSourceDefinition(methodSource),
                DisplayName = "Relocate Connections",
                Locations = new List<ICommandLocation>()
                {
                    new DomainMenuCommandLocation(30, null, false, false)
                }
            };
        }

        /// <summary>
        /// Snapshot serialized into the dashboard page. Newtonsoft honors DataContract, so only
        /// members marked DataMember are written, under their given names, and the helper methods
        /// here never reach the JSON. Services are keyed by braced upper-case GUID.
        /// </summary>
        [DataContract]
        private class ViewModel
        {
            /// <summary>
            /// Registers the cloud vault as the single Vault-type host, keyed by the string GetGUID
            /// returns rather than by FormatGuid. Dictionary.Add throws on a repeated key, so this
            /// runs once per model.
            /// </summary>
            public void SetVault(Vault vault)
            {
                var viewModel = new HostViewModel()
                {
                    Id = vault.GetGUID(),
                    Name = vault.Name,
                    Type = ConnectionHostType.Vault
                };
                Hosts.Add(viewModel.Id, viewModel);
            }

            /// <summary>
            /// Proxy hosts are keyed through FormatGuid so that AddRemoteService can find them by
            /// formatting a service's VaultGuid the same way; a repeated proxy GUID throws from
            /// Add.
            /// </summary>
            public void AddProxy(RemoteVaultInfo proxy)
            {
                var viewModel = new HostViewModel()
                {
                    Id = FormatGuid(proxy.Guid),
                    Name = proxy.Name,
                    Type = ConnectionHostType.Proxy
                };
                Hosts.Add(viewModel.Id, viewModel);
            }

            /// <summary>
            /// For example, the GUID 3f2504e0-4f89-11d3-9a0c-0305e82c3301 becomes
            /// "{3F2504E0-4F89-11D3-9A0C-0305E82C3301}". Proxy and service keys all share this
            /// form, so their lookups match.
            /// </summary>
            private string FormatGuid(Guid guid) => guid.ToString("B").ToUpper();

            /// <summary>
            /// Local services run in the cloud vault, so their application attaches to the
            /// Vault-type host from SetVault. That host must already be present, or FirstOrDefault
            /// returns null. Local applications are always marked connected and relocatable, and
            /// the cloud agent's own application is left out of the model.
            /// </summary>
            public void AddLocalService(LocalServiceInfo serviceInfo)
            {
                if (serviceInfo.Application.Guid == CloudAgentApplication.AppGuid)
                    return; // Skip Ground Link Enterprise cloud agent app.

                var serviceViewModel = GetOrCreateService(serviceInfo.Guid, serviceInfo.Name);
                var appVm = serviceViewModel.AddApplication(
                    hostId: Hosts.Values.FirstOrDefault(h => h.Type == ConnectionHostType.Vault).Id,
                    name: serviceInfo.Application.Name,
                    version: serviceInfo.Application.Version,
                    connected: true,
                    supportsRelocation: true);
                foreach (var connection in serviceInfo.Connections)
                {
                    serviceViewModel.AddConnection(appVm.HostId, connection.Id, connection.Name);
                }
            }

            /// <summary>
            /// Only repository-provider services are modelled. The owning proxy is found by its
            /// formatted VaultGuid, so AddProxy must already have run for it. The connected flag
            /// and relocation support come from the remote status.
            /// </summary>
            public void AddRemoteService(RemoteServiceStatusInfo remoteService)
            {
                if (remoteService.ServiceType != ServiceType.RepositoryProvider)
                    return; // Skip non-repository services.

                var serviceViewModel = GetOrCreateService(remoteService.Guid, remoteService.Name);
                var proxy = Hosts.Values.FirstOrDefault(h => h.Id == FormatGuid(remoteService.VaultGuid));
                var appVm = serviceViewModel.AddApplication(
                    hostId: proxy.Id,
                    name: remoteService.ApplicationName,
                    version: remoteService.Version,
                    connected: remoteService.IsConnected,
                    supportsRelocation: remoteService.SupportsRelocation);
                foreach (var connection in remoteService.Connections)
                {
                    serviceViewModel.AddConnection(appVm.HostId, connection.Id, connection.Name);
                }
            }

            /// <summary>
            /// The same service GUID reported locally and by proxies yields one entry, whose
            /// applications and connections accumulate from each report. The first name seen is
            /// kept.
            /// </summary>
            private ServiceViewModel GetOrCreateService(Guid guid, string name)
            {
                ServiceViewModel svm;
                var id = FormatGuid(guid);
                if (!Services.TryGetValue(id, out svm))
                {
                    svm = new ServiceViewModel()
                    {
                        Id = id,
                        Name = name
                    };
                    Services[id] = svm;
                }
                return svm;
            }

            [DataMember(Name = "hosts")]
            public Dictionary<string, HostViewModel> Hosts { get; set; } = new Dictionary<string, HostViewModel>();

            [DataMember(Name = "services")]
            public Dictionary<string, ServiceViewModel> Services { get; set; } = new Dictionary<string, ServiceViewModel>();
        }

        /// <summary>
        /// Applications are keyed by host id, giving one entry per host, and connections are keyed
        /// by connection id, each remembering its host. A connection id reported on two hosts keeps
        /// only the later report.
        /// </summary>
        [DataContract]
        private class ServiceViewModel
        {
            [DataMember(Name = "name")]
            public string Name { get; set; }

            [DataMember(Name = "id")]
            public string Id { get; set; }

            [DataMember(Name = "applications")]
            public Dictionary<string, ApplicationViewModel> Applications { get; set; } = new Dictionary<string, ApplicationViewModel>();

            [DataMember(Name = "connections")]
            public Dictionary<string, ConnectionViewModel> Connections { get; set; } = new Dictionary<string, ConnectionViewModel>();

            /// <summary>
            /// Overwrites any application already recorded for this host, so the last report for a
            /// host wins.
            /// </summary>
            public ApplicationViewModel AddApplication(string hostId, string name, string version, bool connected, bool supportsRelocation)
            {
                var app = new ApplicationViewModel()
                {
                    HostId = hostId,
                    Name = name,
                    Version = version,
                    Connected = connected,
                    SupportsRelocation = supportsRelocation
                };

                Applications[hostId] = app;

                return app;
            }

            /// <summary>
            /// Copies the owning service id into the connection, so a connection carries its
            /// service and host without a walk back up the tree.
            /// </summary>
            public ConnectionViewModel AddConnection(string hostId, string id, string name)
            {
                var conn = new ConnectionViewModel()
                {
                    ServiceId = this.Id,
                    HostId = hostId,
                    Id = id,
                    Name = name
                };
                Connections[id] = conn;
                return conn;
            }
        }

        [DataContract]
        private class ApplicationViewModel
        {
            [DataMember(Name = "hostId")]
            public string HostId { get; set; }

            [DataMember(Name = "name")]
            public string Name { get; set; }

            [DataMember(Name = "version")]
            public string Version { get; set; }

            [DataMember(Name = "connected")]
            public bool Connected { get; set; }

            [DataMember(Name = "supportsRelocation")]
            public bool SupportsRelocation { get; set; }
        }

        [DataContract]
        private class HostViewModel
        {
            [DataMember(Name = "id")]
            public string Id { get; set; }

            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// StringEnumConverter writes the host type as its name, "Vault" or "Proxy", rather
            /// than as 1 or 2.
            /// </summary>
            [DataMember(Name = "type")]
            [JsonConverter(typeof(StringEnumConverter))]
            public ConnectionHostType Type { get; set; }
        }

        [DataContract]
        private class ConnectionViewModel
        {
            [DataMember(Name = "id")]
            public string Id { get; set; }

            [DataMember(Name = "name")]
            public string Name { get; set; }

            [DataMember(Name = "service")]
            public string ServiceId { get; set; }

            [DataMember(Name = "host")]
            public string HostId { get; set; }
        }

        /// <summary>
        /// Shape of the JSON posted to RelocateConnection. service and connection identify the
        /// source. newId is read only for ChangeId, and targetHost and targetPassword only for
        /// Relocate. sourcePassword goes to every source-side call.
        /// </summary>
        [DataContract]
        private class ConnectionRelocationArguments
        {
            [DataMember(Name = "service")]
            public string ServiceId { get; set; }

            [DataMember(Name = "connection")]
            public string ConnectionId { get; set; }

            /// <summary>
            /// ChangeId is 1 and Relocate is 2; a missing operation leaves 0, Unknown, which
            /// RelocateConnection rejects.
            /// </summary>
            [DataMember(Name = "operation")]
            public RelocateOpType Operation { get; set; }

            [DataMember(Name = "newId")]
            public string NewConnectionId { get; set; }

            [DataMember(Name = "targetHost")]
            public string TargetHostId { get; set; }

            [DataMember(Name = "sourcePassword")]
            public string SourcePassword { get; set; }

            [DataMember(Name = "targetPassword")]
            public string TargetPassword { get; set; }

        }

        private enum ConnectionHostType
        {
            Unknown = 0,
            Vault,
            Proxy
        }

        protected enum RelocateOpType
        {
            Unknown = 0,
            ChangeId,
            Relocate
        }

        /// <summary>
        /// Reads only the declaration from a stored connection configuration, which is enough for
        /// the enabled flag and display name; other JSON properties are ignored. A configuration
        /// with no declaration property makes the read throw, and the caller then skips that
        /// connection.
        /// </summary>
        [DataContract]
        private class MinimalRepoConfiguration
        {
            /// <summary>
            /// The declaration.
            /// </summary>
            [DataMember(IsRequired = true)]
            public SerializableRepositoryConnectorDeclaration Declaration { get; set; }
        }

        /// <summary>
        /// Relocator for connections whose configuration is stored in the given vault. Each
        /// operation opens an InstanceConfigurationManager scoped by application, service and
        /// instance, and loads, sets or removes the configuration there. Remote hosts get their
        /// relocator from CloudOps instead, and RelocateConnection drives both through the same
        /// interface calls.
        /// </summary>
        private class LocalRelocator : IGroundRepositoryConnectionRelocator
        {
            public Vault Vault { get; }
            public Guid Application { get; }

            public LocalRelocator(Vault vault, Guid application)
            {
                Vault = vault;
                Application = application;
            }

            public string GetFullInstanceConfiguration(Guid service, string instance, string applyPassword)
            {
                return GetInstanceConfigurationManager(service, instance)
                    .Load();
            }

            /// <summary>
            /// Whitespace-only text is rejected as well, so a blank configuration is never stored.
            /// </summary>
            public void AddInstance(Guid service, string instance, string configuration, string applyPassword)
            {
                if (string.IsNullOrWhiteSpace(configuration))
                    throw new ArgumentNullException(nameof(configuration));

                GetInstanceConfigurationManager(service, instance)
                    .Set(configuration);
            }

            public void RemoveInstance(Guid service, string instance, string applyPassword)
            {
                GetInstanceConfigurationManager(service, instance)
                    .Remove();
            }

            /// <summary>
            /// Copies before deleting: the configuration is written under the new id first, and the
            /// old id is removed only after that succeeds, so a failure part way leaves the
            /// original in place. A missing or blank configuration throws before anything is
            /// written.
            /// </summary>
            public void ChangeInstanceId(Guid service, string instance, string newId, string applyPassword)
            {
                var oldManager = GetInstanceConfigurationManager(service, instance);
                var newManager = GetInstanceConfigurationManager(service, newId);

                var configuration = oldManager.Load();
                if (string.IsNullOrWhiteSpace(configuration))
                    throw new Exception("Configuration not found.");
                newManager.Set(configuration);

                oldManager.Remove();
            }

            private InstanceConfigurationManager GetInstanceConfigurationManager(Guid service, string instance)
            {
                return new InstanceConfigurationManager(Vault, MFNamedValueType.MFSystemValueTypeConfiguration, Application, service, instance);
            }
        }

        /// <summary>
        /// Order matters. SetVault must precede the local services, which attach to the vault host,
        /// and proxies must precede the remote services, which look up their proxy by id.
        /// </summary>
        private ViewModel GetViewModel()
        {
            var vm = new ViewModel();
            vm.SetVault(CloudVault);
            foreach (var local in GetAllLocalRepositoryServicesAndConnections())
            {
                vm.AddLocalService(local);
            }
            foreach (var proxy in CloudOps.GetRemoteVaults())
            {
                vm.AddProxy(proxy);
            }
            foreach (var connOp in CloudOps.GetStatusInfoForRemoteServices())
            {
                vm.AddRemoteService(connOp);
            }

            return vm;
        }

        /// <summary>
        /// True when any service in the model, local or remote, has at least one connection.
        /// </summary>
        private bool HasRepositoryConnections(ViewModel vm)
        {
            return vm.Services.SelectMany(s => s.Value.Connections).Any();
        }

        /// <summary>
        /// SetVault always adds exactly one host, so a count above one means at least one proxy was
        /// added; for example, two proxies give a count of 3.
        /// </summary>
        private bool HasProxies(ViewModel vm)
        {
            // We always expect there to be the current host.
            return vm.Hosts.Count > 1;
        }

        /// <summary>
        /// Rebuilds the model so the checks use current state, and reports a missing precondition
        /// as an exception with a readable message instead of opening an empty dialog. Replacing an
        /// id needs only a connection, while a move also needs a proxy.
        /// </summary>
        private void ShowDialog(IConfigurationRequestContext context, ClientOperations clientOps, RelocateOpType operationType)
        {
            var vm = GetViewModel();
            if (!HasRepositoryConnections(vm))
            {
                throw new Exception("There are currently no repository connections configured for the vault.");
            }
            if (operationType == RelocateOpType.Relocate && !HasProxies(vm))
            {
                throw new Exception("There are currently no Ground Link proxies connected to the vault.");
            }

            // Show dashboard, and display the configuration menu.
            clientOps.Directives.Add(new ShowModalDashboard()
            {
                Content = GetServerConnectionsDashboardContent(vm, operationType)
            });
        }

        /// <summary>
        /// Picks the embedded HTML page for the operation, reads it from the assembly's manifest
        /// resources under this namespace, and substitutes the model as JSON. Unknown throws before
        /// any resource is read.
        /// </summary>
        private string GetServerConnectionsDashboardContent(ViewModel vm, RelocateOpType operationType)
        {
            string resourceName;
            if (operationType == RelocateOpType.Relocate)
            {
                resourceName = "RepositoryConnectionRelocationDashboard.html";
            }
            else if (operationType == RelocateOpType.ChangeId)
            {
                resourceName = "RepositoryConnectionChangeIdDashboard.html";
            }
            else
                throw new ArgumentException("Unknown operation type.", "operationType");

            // Show existing connections and their applications.
            string template = null;
            var asm = this.GetType().Assembly;
            // The name must match the embedded resource's namespace-qualified name exactly;
            // otherwise GetManifestResourceStream returns null and the StreamReader constructor
            // throws.
            using (var sr = new StreamReader(asm.GetManifestResourceStream(
                "CyviRel.ExternalConnectorHost.GroundLink.CloudAgent." + resourceName))
                )
            {
                template = sr.ReadToEnd();
            }

            // Populate view model.
            var html = template.Replace(@"""%VIEWMODEL%""", JsonConvert.SerializeObject(vm, Formatting.Indented,
                new JsonSerializerSettings() { StringEscapeHandling = StringEscapeHandling.EscapeHtml }));

            return html;
        }

        /// <summary>
        /// Reads the posted arguments and finds a relocator for the source by service and
        /// connection id. It then either renames the connection on that host, or copies the
        /// configuration to the target host and deletes it at the source. After either change,
        /// CloudOps reinitializes repository connections, and the returned text is what the caller
        /// receives.
        /// </summary>
        private string RelocateConnection(IOperationContext operationContext, string input)
        {
            var connectRequest = JsonConvert.DeserializeObject<ConnectionRelocationArguments>(input);
            // ServiceId must parse as a GUID; Guid.Parse also accepts the braced form the view
            // model uses. A malformed value throws FormatException before anything changes.
            var serviceId = Guid.Parse(connectRequest.ServiceId);
            var connectionId = connectRequest.ConnectionId;

            var localServices = GetAllLocalRepositoryServicesAndConnections();
            // ToArray takes one snapshot of the remote status, so the source and target lookups
            // see the same list.
            var remoteServices = CloudOps.GetStatusInfoForRemoteServices().ToArray();

            // Resolve configuration manager from source.
            var source = ResolveRelocatorForService(operationContext.TransactionVault, localServices, remoteServices, serviceId, connectionId);

            // Covers an unknown service, a connection id that no local or remote service reports,
            // and a remote service with no matching connection.
            if (source == null)
                throw new Exception($"Connection \"{connectionId}\" not found on service \"{serviceId:b}\".");

            if (connectRequest.Operation == RelocateOpType.ChangeId)
            {
                // The new id must be a non-empty GUID in any format Guid.Parse accepts. It is
                // stored as 32 lower-case hex digits, so {3F2504E0-4F89-11D3-9A0C-0305E82C3301}
                // becomes 3f2504e04f8911d39a0c0305e82c3301.
                var newId = Guid.Parse(connectRequest.NewConnectionId);
                if (newId == Guid.Empty)
                {
                    throw new ArgumentException(nameof(connectRequest.NewConnectionId));
                }
                var newConnectionId = newId.ToString("N").ToLower();

                // Rename.
                source.ChangeInstanceId(serviceId, connectionId, newConnectionId, connectRequest.SourcePassword);
            }
            else if (connectRequest.Operation == RelocateOpType.Relocate)
            {
                // Resolve configuration manager from destination.
                var targetId = Guid.Parse(connectRequest.TargetHostId);
                // For the target only the service and host are matched, with no connection id,
                // because the connection does not exist there yet. A target equal to the cloud
                // vault's GUID resolves to a local relocator.
                var target = ResolveRelocatorForService(operationContext.TransactionVault, localServices, remoteServices, serviceId, host: targetId);

                if (target == null)
                    throw new Exception($"Service \"{serviceId:b}\" not found on host \"{targetId:b}\".");

                // Relocate.
                var configuration = source.GetFullInstanceConfiguration(
                    service: serviceId,
                    instance: connectionId,
                    applyPassword: connectRequest.SourcePassword);
                // Adds before removing: if writing to the target throws, the source configuration
                // is still in place. Each side gets its own password.
                target.AddInstance(serviceId, connectionId, configuration, connectRequest.TargetPassword);
                source.RemoveInstance(serviceId, connectionId, connectRequest.SourcePassword);
            }
            else
                throw new ArgumentException(nameof(connectRequest.Operation));

            // Apply changes.
            CloudOps.ReinititalizeRepositoryConnections();
            // Reinitialization is reached only after a successful change, since any exception
            // above leaves the method first.
            return "Success!";
        }
        #endregion

        #region Client ops.
        /// <summary>
        /// For each repository service from CloudOps, lists the stored instance ids through a
        /// service-level manager and loads each instance's configuration. Non-blank configurations
        /// whose declaration deserializes are added as LocalRepositoryConnectionInfo to the
        /// Connections of the service objects that are then returned; blank or unreadable ones are
        /// left out.
        /// </summary>
        private LocalServiceInfo[] GetAllLocalRepositoryServicesAndConnections()
        {
            var services = CloudOps.GetAllRepositoryServices();
            foreach (var service in services)
            {
                // Skips the cloud agent's own application, matching the filter in
                // ViewModel.AddLocalService; that service stays in the array with no connections
                // added.
                if (service.Application.Guid == CloudAgentApplication.AppGuid)
                    continue;

                var cfgsmanager = GetLocalConfigurationManager(
                    application: service.Application.Guid,
                    service: service.Guid,
                    instance: "");
                foreach (var connection in cfgsmanager.GetServiceInstances())
                {
                    var serviceConfigsMngr = GetLocalConfigurationManager(
                        application: service.Application.Guid,
                        service: service.Guid,
                        instance: connection);
                    var cfg = serviceConfigsMngr.Load();
                    if (!string.IsNullOrWhiteSpace(cfg))
                    {
                        // A configuration that fails to parse, or whose declaration is null,
                        // throws here, and that connection is simply left out of the list.
                        try
                        {
                            var reconfig = JsonConvert.DeserializeObject<MinimalRepoConfiguration>(cfg);
                            var localRepositoryConnection = new LocalRepositoryConnectionInfo()
                            {
                                Id = connection,
                                Enabled = reconfig.Declaration.Enabled,
                                Name = reconfig.Declaration.DisplayName
                            };
                            service.Connections.Add(localRepositoryConnection);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            return services;
        }

        /// <summary>
        /// Resolve (relocatable) service.
        /// </summary>
        /// <param name="localServices">Array or local services, the service either returned or relocated.</param>
        /// <param name="remoteServices">Array or connected or known remote services.</param>
        /// <param name="vault">Vault reference.</param>
        /// <param name="service">Destination service.</param>
        /// <param name="connection">Destination connection.</param>
        /// <param name="host">Destination host instance.</param>
        /// <returns>The relocator.</returns>
        private IGroundRepositoryConnectionRelocator ResolveRelocatorForService(
            Vault vault,
            LocalServiceInfo[] localServices,
            RemoteServiceStatusInfo[] remoteServices,
            Guid service,
            string connection = default(string),
            Guid? host = default(Guid?))
        {
            // If local service...
            var local = localServices.FirstOrDefault(s => s.Guid == service);
            // A null connection or host skips that check. For the local case, only the first local
            // service with the GUID is tested, and the host check compares against the cloud
            // vault's GUID. A match returns a LocalRelocator built on the passed vault and the
            // service's application.
            if (local != null
                && (connection == null || local.Connections.Any(c => c.Id == connection))
                && (!host.HasValue || Guid.Parse(CloudVault.GetGUID()) == host))
                return new LocalRelocator(vault, local.Application.Guid);

            // Else remote or not found.
            foreach (var remote in remoteServices)
            {
                // Remote services are tried in order, and the first whose service GUID, connection
                // and proxy VaultGuid all match wins; its relocator comes from CloudOps by
                // RemoteGuid.
                if (remote.Guid == service
                    && (connection == null || remote.Connections.Any(c => c.Id == connection))
                    && (!host.HasValue || remote.VaultGuid == host))
                    return CloudOps.GetConnectionRelocationOperations(remote.RemoteGuid);
            }

            // Null tells RelocateConnection to report the missing connection or service.
            return null;
        }
        #endregion

        #region General
        /// <summary>
        /// Same storage scope that LocalRelocator uses, but always on CloudVault.
        /// GetAllLocalRepositoryServicesAndConnections calls it once to list a service's instances
        /// and once per instance to load its configuration.
        /// </summary>
        private InstanceConfigurationManager GetLocalConfigurationManager(Guid application, Guid service, string instance)
        {
            return new InstanceConfigurationManager(
                CloudVault,
                MFNamedValueType.MFSystemValueTypeConfiguration,
                application,
                service,
                instance);
        }
        #endregion
    }
}
