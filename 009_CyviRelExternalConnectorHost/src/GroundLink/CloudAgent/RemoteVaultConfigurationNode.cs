/*
 * Presents one remote vault as a configuration-domain node with a dashboard and commands. The
 * dashboard shows an HTML header with the vault's name and GUID, followed by a status list of the
 * remote services that offer the vault. The service list is fetched from cloudAgentOps on first
 * use and cached in `services`. Forgetting a service re-fetches the list with refresh=true.
 * Commands are rebuilt from that list on every GetCommands call. Per-service command IDs embed the
 * service's RemoteGuid, so dashboard links, which refer to commands only by ID, resolve to the
 * commands GetCommands returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CyviRel.ExternalConnectorHost.GroundLink.Configuration;
using CyviRel.ExternalConnectorHost.UIDashboards;
using CyviRel.GroundLink;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Domain.ClientDirective;
using CyviRel.VAF.Configuration.Domain.Dashboards;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.Interfaces.Domain;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
    /// <summary>
    /// Represents a remote repository configuration node.
    /// </summary>
    public class RemoteVaultConfigurationNode
        : IServiceInstanceConfigurationDomainNode
    {
        /// <summary>
        /// A reference to the cloud agent operations.
        /// </summary>
        private readonly ICloudAgentOperations cloudAgentOps;

        /// <summary>
        /// The list of remote services offering the vault.
        /// </summary>
        private List<RemoteServiceStatusInfo> services;

        /// <summary>
        /// The remote vault information.
        /// </summary>
        public RemoteVaultInfo VaultInfo { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serviceId">The service ID.</param>
        /// <param name="vaultInfo">The remote vault information.</param>
        /// <param name="cloudAgentOps">The cloud agent operations.</param>
        public RemoteVaultConfigurationNode(string serviceId, RemoteVaultInfo vaultInfo, ICloudAgentOperations cloudAgentOps)
        {
            this.ServiceId = serviceId;
            this.VaultInfo = vaultInfo;
            this.cloudAgentOps = cloudAgentOps;
        }

        /// <summary>
        /// Gets the list of services for this vault.
        /// </summary>
        /// <param name="refresh">Optional. Whether the list is forcefully refreshed instead of using the cached list.</param>
        /// <returns>The list of remote services offering this vault.</returns>
        public List<RemoteServiceStatusInfo> GetServices(bool refresh = false)
        {
            // The cache is null until the first call; refresh forces a new query. Every caller
            // gets the same list instance until the next refresh.
            if (refresh || services == null)
                services = cloudAgentOps.GetStatusInfoForRemoteServices(VaultInfo.Guid)
                    .ToList();
            return services;
        }

        #region IConfigurationDomainNode

        /// <inheritdoc/>
        public string ServiceId { get; private set; }

        /// <inheritdoc/>
        public string InstanceId => VaultInfo.Guid.ToString("D");
        
        /// <inheritdoc/>
        public ConfigurationDomain.Capabilities GetCapabilities()
        {
            // Flags are combined with bitwise OR; no other capability is advertised.
            return ConfigurationDomain.Capabilities.Dashboard | ConfigurationDomain.Capabilities.Commands;
        }

        /// <inheritdoc/>
        public IEnumerable<CustomDomainCommand> GetCommands(IConfigurationRequestContext context)
        {
            var commands = new List<CustomDomainCommand>();

            // Refresh is always first and is present even when the vault has no services.
            commands.Add(GetRefreshCommand());

            // Reads the cached list, so commands reflect the last fetch, not necessarily the
            // current remote state.
            foreach (var service in GetServices())
            {
                commands.Add(GetShowRemoteServicePropertiesCommand(service));

                // The forget command is offered only for services marked forgettable, matching the
                // link the dashboard listing shows.
                if (service.IsForgettable)
                    commands.Add(GetForgetServiceCommand(service));

                // Adds three debug commands per service, but only when the agent runs in debug
                // mode and that service is connected.
                if (cloudAgentOps.DebugMode && service.IsConnected)
                {
                    commands.Add(GetZombifyServiceCommand(service));
                    commands.Add(GetKillServiceConnectionCommand(service));
                    commands.Add(GetFloodServiceCallCommand(service));
                }
            }

            // Example: two services, one forgettable, with debug mode off gives 1 refresh + 2
            // properties + 1 forget = 4 commands.
            return commands;
        }

        /// <inheritdoc/>
        public string GetConfiguration(IConfigurationRequestContext context)
        {
            throw new NotImplementedException();
        }

        /// <inheritdoc/>
        public Schema GetConfigurationSchema(IConfigurationRequestContext context)
        {
            throw new NotImplementedException();
        }

        /// <inheritdoc/>
        public string GetDashboardContent(IConfigurationRequestContext context)
        {           
            var dashboard = new StatusDashboard();
            dashboard.RefreshInterval = 10;
            // Points the dashboard's periodic update at the Refresh command's ID, so each tick
            // runs the command that updates both dashboard and commands.
            dashboard.UpdateCommand = GetRefreshCommand().ID;

            // Inline CSS floats the proxy image at 100x100 to the right of the header text.
            var proxyIconStyle = "float: right;position: relative;background: url( './img/conf_groundlinkproxy.png' ) no-repeat;background-size: 100px;width: 100px;height: 100px;";
            // Every localized label and the vault name pass through Escape before being embedded
            // in the HTML; the GUID is shown in braced "B" format and uppercased.
            dashboard.Contents.Add(new DashboardCustomContent(
                $@"<div style=""margin-top:1em;""><div style=""{proxyIconStyle}"" ></div><div style=""font-size:16px;font-weight:500;color:#333;"">{Escape(Strings.GroundLink_RemoteVault_Header)}</div><table style=""border:0px;color:#333;margin:12px 0px;font-size:12px;""><tbody><tr><td style=""padding-right:6px;"">{Escape(Strings.GroundLink_RemoteVault_VaultName)}</td><td>{Escape(VaultInfo.Name)}</td></tr><tr><td style=""padding-right:6px;"">{Escape(Strings.GroundLink_RemoteVault_VaultGuid)}</td><td>{Escape(VaultInfo.Guid.ToString("B").ToUpper())}</td></tr></tbody></table></div>"));

            // The service status list follows the header, built from the cached service list.
            dashboard.Contents.Add(GetRemoteVaultServiceListing());
            return dashboard.ToString();
        }

        /// <inheritdoc/>
        public string GetDescription(IConfigurationRequestContext context)
        {
            return Strings.GroundLink_RemoteVault_Description;
        }

        /// <inheritdoc/>
        [SuppressMessage("Naming", "Jubjubnest_NameMethodsWithPascalCasing", Justification = "Interface method, we can't choose the name.")]
        public string GetID()
        {
            // Uses the same "D" format as InstanceId, so both return identical strings.
            return VaultInfo.Guid.ToString("D");
        }

        /// <inheritdoc/>
        public string GetName(IConfigurationRequestContext context)
        {
            return VaultInfo.Name;
        }

        /// <inheritdoc/>
        public int GetSortPriority(IConfigurationRequestContext context)
        {
            // Every node of this type has the same priority, 0.
            return 0;
        }

        /// <inheritdoc/>
        public DomainStatusSummary GetStatusSummary(IConfigurationRequestContext context)
        {
            throw new NotImplementedException();
        }

        /// <inheritdoc/>
        public IEnumerable<IConfigurationDomainNode> GetSubDomainNodes(IConfigurationRequestContext context)
        {
            throw new NotImplementedException();
        }

        /// <inheritdoc/>
        public void SaveConfiguration(IConfigurationRequestContext context, string configuration, ClientOperations clientOps)
        {
            throw new NotImplementedException();
        }

        /// <inheritdoc/>
        public IEnumerable<ValidationFinding> Validate(IConfigurationRequestContext context, string configuration = null)
        {
            throw new NotImplementedException();
        }

        #endregion IConfigurationDomainNode

        #region Commands

        /// <summary>
        /// Gets the refresh command.
        /// </summary>
        /// <returns>The command.</returns>
        public CustomDomainCommand GetRefreshCommand()
        {
            // The fixed ID "Refresh" is identical on every call, which is what lets the
            // dashboard's UpdateCommand refer to it.
            return new CustomDomainCommand
            {
                ID = "Refresh",
                Execute = (c, op) =>
                {
                    op.UpdateDashboard();
                    op.UpdateCommands();
                }
            };
        }

        /// <summary>
        /// Gets the forget service command.
        /// </summary>
        /// <param name="service">The remote service the command will act upon.</param>
        /// <returns>The command.</returns>
        public CustomDomainCommand GetForgetServiceCommand(RemoteServiceStatusInfo service)
        {
            // Embedding RemoteGuid in the ID keeps the forget commands of different services
            // distinct.
            var command = new CustomDomainCommand
            {
                ID = $"ForgetService_{service.RemoteGuid}",
                DisplayName = Strings.GroundLink_ForgetService_Label,
                Execute = (c, op) =>
                {
                    // The service is forgotten first and the list is then re-fetched, so the count
                    // reflects the removal. Zero remaining services removes this node; otherwise
                    // commands and dashboard are refreshed.
                    cloudAgentOps.ForgetService(service.RemoteGuid);
                    if (GetServices(true).Count < 1)
                        op.RemoveNode();
                    else
                    {
                        op.UpdateCommands();
                        op.UpdateDashboard();
                    }
                }
            };
            // A confirmation prompt is attached only when the service still has connections, with
            // that count formatted into the warning.
            if (service.Connections.Count > 0)
                command.ConfirmMessage = string.Format(Strings.GroundLink_ForgetService_Warning, service.Connections.Count);

            return command;
        }

        /// <summary>
        /// Gets the show remote service properties command.
        /// </summary>
        /// <param name="service">The remote service properties.</param>
        /// <returns>The command.</returns>
        public CustomDomainCommand GetShowRemoteServicePropertiesCommand(RemoteServiceStatusInfo service)
        {
            // The execute lambda captures `service`, so the properties shown are those from the
            // fetch that built this command.
            return new CustomDomainCommand
            {
                ID = $"RemoteServiceProperties_{service.RemoteGuid}",
                DisplayName = Strings.GroundLink_RemoteVault_PropertiesLinkLabel,
                Execute = (c, op) =>
                {
                    var table = new PropertiesTable();
                    table.Title = Strings.RemoteServiceProperties_Caption;
                    table.Width = 500;
                    table.Height = 300;
                    table.Resizable = false;
                    // Null text properties display as empty strings; both GUIDs below are shown in
                    // braced "B" format.
                    table.Properties[Strings.RemoteServiceProperties_ApplicationName] = service.ApplicationName ?? "";
                    table.Properties[Strings.RemoteServiceProperties_Version] = service.Version ?? "";
                    table.Properties[Strings.RemoteServiceProperties_Publisher] = service.Publisher ?? "";
                    table.Properties[Strings.RemoteServiceProperties_Description] = service.Description ?? "";
                    table.Properties[Strings.RemoteServiceProperties_ServiceName] = service.Name ?? "";
                    table.Properties[Strings.RemoteServiceProperties_ServiceGuid] = service.Guid.ToString("B");
                    table.Properties[Strings.RemoteServiceProperties_RemoteGuid] = service.RemoteGuid.ToString("B");

                    // The table's HTML is shown in a modal dialog through a client directive added
                    // to the operation.
                    var directive = new ShowModalDashboard();
                    directive.Content = table.GetHtml();
                    op.Directives.Add(directive);
                }
            };
        }

        /// <summary>
        /// Gets the "zombify service" command.
        /// </summary>
        /// <param name="service">The service.</param>
        /// <returns>The command.</returns>
        public CustomDomainCommand GetZombifyServiceCommand(RemoteServiceStatusInfo service)
        {
            return new CustomDomainCommand
            {
                ID = $"ZombieService_{service.RemoteGuid}",
                DisplayName = $"Debug: Zombify ({service.Name})",
                Execute = (c, op) =>
                {
                    // After the agent acts on the service, the dashboard and commands are redrawn
                    // so the changed connection state can appear.
                    cloudAgentOps.ZombifyService(service.RemoteGuid);
                    op.RefreshDashboard();
                    op.UpdateCommands();
                },
                Locations = new List<ICommandLocation> { new DomainMenuCommandLocation(9, null, true, false) }
            };
        }

        /// <summary>
        /// Gets the "kill service connection" command.
        /// </summary>
        /// <param name="service">The service.</param>
        /// <returns>The command.</returns>
        public CustomDomainCommand GetKillServiceConnectionCommand(RemoteServiceStatusInfo service)
        {
            return new CustomDomainCommand
            {
                ID = $"KillServiceConnection_{service.RemoteGuid}",
                DisplayName = $"Debug: Disconnect ({service.Name})",
                Execute = (c, op) =>
                {
                    // Same follow-up as the zombify command: the dashboard and commands are
                    // redrawn after the agent call.
                    cloudAgentOps.KillServiceConnection(service.RemoteGuid);
                    op.RefreshDashboard();
                    op.UpdateCommands();
                },
                Locations = new List<ICommandLocation> { new DomainMenuCommandLocation(8, null, false, false) }
            };
        }

        /// <summary>
        /// Gets the "flood service call" command.
        /// </summary>
        /// <param name="service">The service.</param>
        /// <returns>The command.</returns>
        public CustomDomainCommand GetFloodServiceCallCommand(RemoteServiceStatusInfo service)
        {
            return new CustomDomainCommand
            {
                ID = $"FloodServiceCall_{service.RemoteGuid}",
                DisplayName = $"Debug: Flood ({service.Name})",
                Execute = (c, op) =>
                {
                    // Wall-clock time around the flood call is reported to the user; the TimeSpan
                    // uses its default string format.
                    DateTime start = DateTime.Now;
                    cloudAgentOps.FloodServiceConnection(service.RemoteGuid);
                    TimeSpan duration = DateTime.Now - start;
					
                    op.ShowMessage($"Finished flooding service. Duration: {duration}.");
                },
                Locations = new List<ICommandLocation> { new DomainMenuCommandLocation(7, null, false, false) }
            };
        }

        #endregion Commands

        /// <summary>
        /// Escapes the string according to XML rules.
        /// </summary>
        /// <param name="content">The content.</param>
        /// <returns></returns>
        private string Escape(string content)
        {
            // SecurityElement.Escape replaces the five XML special characters, for example "<b>"
            // becomes "&lt;b&gt;".
            return System.Security.SecurityElement.Escape(content);
        }

        /// <summary>
        /// Gets the dashboard status list of remote services.
        /// </summary>
        /// <returns>The remote service listing.</returns>
        public DashboardList GetRemoteVaultServiceListing()
        {
            // One list item is created per cached service, in the order the agent returned them.
            var list = new DashboardList() { Title = Strings.GroundLink_RemoteVault_ServicesHeader };
            foreach (var service in GetServices())
            {
                var item = new DashboardListItem();
                // The item is added before it is filled in; later assignments still appear because
                // the list holds the same reference.
                list.Items.Add(item);
                item.Title = service.Name;

                item.StatusSummary = new DomainStatusSummary();
                // The license check takes precedence: an unlicensed service shows Error even if
                // connected. Otherwise a disconnected service shows Warning and a connected one
                // shows Success.
                if (!cloudAgentOps.ServiceAllowedByServerLicense(service))
                {
                    item.StatusSummary.Status = DomainStatus.Error;
                    item.StatusSummary.Label = Strings.GroundLink_Status_NoImlLicence;
                }
                else if (!service.IsConnected)
                {
                    item.StatusSummary.Label = Strings.GroundLink_Status_Disconnected;
                    item.StatusSummary.Status = DomainStatus.Warning;
                }
                else
                {
                    item.StatusSummary.Label = Strings.GroundLink_Status_Connected;
                    item.StatusSummary.Status = DomainStatus.Success;
                }

                // The command is built only to reuse its ID and DisplayName; the link refers to it
                // by ID, which matches the command GetCommands produces for the same service.
                var propertiesCommand = GetShowRemoteServicePropertiesCommand(service);
                item.Commands.Add(new DashboardDomainCommand
                {
                    DomainCommandID = propertiesCommand.ID,
                    Style = DashboardCommandStyle.Link,
                    Title = propertiesCommand.DisplayName
                });

                // Mirrors the forgettable check in GetCommands, so every forget link has a
                // matching command.
                if (service.IsForgettable)
                {
                    var forgetCommand = GetForgetServiceCommand(service);
                    item.Commands.Add(new DashboardDomainCommand
                    {
                        DomainCommandID = forgetCommand.ID,
                        Style = DashboardCommandStyle.Link,
                        Title = forgetCommand.DisplayName
                    });
                }

                // The connection count is formatted into the localized text and then escaped
                // before being used as HTML content.
                item.InnerContent = new DashboardCustomContent(Escape(string.Format(Strings.GroundLink_RemoteVault_ServiceConnectionsCount, service.Connections.Count)));
            }
            return list;
        }
    }
}
