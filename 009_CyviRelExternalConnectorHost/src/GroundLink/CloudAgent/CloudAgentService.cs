/*
 * Presents the cloud agent as a configuration domain node that loads its settings from a vault and
 * registers itself as the root node of an admin configuration manager. Extension method calls are
 * routed in a fixed order: sub-domain definitions, a JSON status dump, a no-op save hook,
 * repository relocation, and finally the admin manager. The class also builds one sub-domain node
 * per remote vault, the domain commands (refresh, forget service, keep-alive), an HTML status
 * dashboard with per-service listings, and a footer status summary. Initialize must run before
 * requests are served, because it sets the settings, the admin manager and the relocator that the
 * other members read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security;
using CyviRel.Common;
using CyviRel.Common.Types;
using CyviRel.ExternalConnectorHost.GroundLink.Configuration;
using CyviRel.Extensibility.Applications;
using CyviRel.GroundLink;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Domain.ClientDirective;
using CyviRel.VAF.Configuration.Domain.Dashboards;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRelAPI;
using CyviRel.Extensibility.ExternalRepositories;
using Newtonsoft.Json;
using CyviRel.Extensibility.Hosting;
using CyviRel.ExternalConnectorHost.UIDashboards;
using Capabilities = CyviRel.VAF.Configuration.ConfigurationDomain.Capabilities;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
    /// <summary>
    /// Most members read the private settings field, which is only set by RefreshSettings or
    /// SaveConfiguration, so they depend on one of those having run first.
    /// </summary>
    public class CloudAgentService : IServiceConfigurationDomainNode
    {
        public virtual bool Enabled => settings.Enabled;
        /// <summary>
        /// Recomputed from settingsHelper.IsValid each time settings are loaded or saved; nothing
        /// else changes it.
        /// </summary>
        public virtual bool IsValid { get; private set; }
        /// <summary>
        /// Both conditions must hold; for example, settings that are enabled but fail validation
        /// give false.
        /// </summary>
        public virtual bool CanRun => Enabled && IsValid;
        public virtual int ReinitializationDelaySeconds => settings.ReinitializationDelaySeconds;
        public virtual int KeepAliveIntervalSeconds => settings.KeepAliveIntervalSeconds;
        public virtual bool Debug => settings.Debug;
        public virtual GroundLinkTraceOptions TraceOptions => settings.TraceOptions;

        /// <summary>
        /// Raised only from SaveConfiguration, after the new settings and IsValid are stored;
        /// RefreshSettings does not raise it.
        /// </summary>
        public virtual event EventHandler<EventArgs> SettingsChanged;

        /// <summary>
        /// Used as the key when the admin configuration manager is created, and it is the same GUID
        /// that ServiceId formats.
        /// </summary>
        public virtual Guid Guid => CloudAgentApplication.AppGuid;

        public virtual GroundLinkLogger Logger { get; protected set; }

        public virtual string Name { get; private set; } = Strings.GroundLink_VaultApplicationName;

        /// <summary>
        /// Only cloudAgentOps is required; passing null for any of the other three uses the default
        /// concrete implementation.
        /// </summary>
        public CloudAgentService(
            ICloudAgentOperations cloudAgentOps,
            SettingsHelper<CloudAgentSettings> settingsHelper = null,
            ImlAdminConfigurationManagerFactory adminManagerFactory = null,
            RemoteVaultConfigurationNodeFactory vaultNodeFactory = null)
        {
            this.cloudAgentOps = cloudAgentOps ?? throw new ArgumentNullException(nameof( cloudAgentOps));
            this.settingsHelper = settingsHelper ?? new CloudAgentSettingsHelper();
            this.adminManagerFactory = adminManagerFactory ?? new ImlAdminConfigurationManagerFactory();
            this.vaultNodeFactory = vaultNodeFactory ?? new RemoteVaultConfigurationNodeFactory();
        }

        /// <summary>
        /// The logger is stored before RefreshSettings so that the loaded Debug flag can be applied
        /// to it, and the relocator is created last, bound to this vault.
        /// </summary>
        public virtual void Initialize(Vault vault, GroundLinkLogger logger = null)
        {
            if (vault == null) throw new ArgumentNullException( nameof( vault));

            Logger = logger;

            RefreshSettings( vault);

            // Creates the manager under the connector domains namespace and adds this object as
            // its root node, which is what lets ProcessRequest in ExecuteExtensionMethod reach the
            // IServiceConfigurationDomainNode members below.
            adminManager = adminManagerFactory.Create( vault, ConfigurationDomain.DefaultNamespaces.ConnectorDomains, Guid);
            adminManager.AddRootNode(this);

            // ExecuteExtensionMethod, GetCommands and GetDashboardContent all use this relocator,
            // so they need Initialize to have run first.
            relocator = new RepositoryConnectionRelocator( vault, cloudAgentOps);

            Logger?.Debug(
                "Registered Ground Link configuration node." +
                "\nNamespace: " + adminManager.RegistrationNamespace);
        }

        /// <summary>
        /// Only recreates and re-registers the admin manager; the settings, the logger and the
        /// relocator stay as Initialize left them, so the relocator keeps the vault it was first
        /// given.
        /// </summary>
        public virtual void Reinitialize(Vault vault)
        {
            if (vault == null) throw new ArgumentNullException( nameof( vault));

            adminManager = adminManagerFactory.Create( vault, ConfigurationDomain.DefaultNamespaces.ConnectorDomains, Guid);
            adminManager.AddRootNode(this);

            Logger?.Debug(
                "Registered Ground Link configuration node." +
                "\nNamespace:" + adminManager.RegistrationNamespace);
        }

        public virtual void Uninitialize()
        {
        }

        public virtual CloudAgentSettings GetSettings()
        {
            // Callers get whatever CloudAgentSettings.Clone returns rather than the stored field
            // itself.
            return settings.Clone();
        }

        /// <summary>
        /// Validity is checked against whatever Load returned. The logger's debug switch is only
        /// updated when both the logger and the settings are non-null.
        /// </summary>
        public virtual void RefreshSettings( Vault vault)
        {
            settings = settingsHelper.Load( vault);
            IsValid = settingsHelper.IsValid(vault, settings);

            if (Logger != null && settings != null)
                Logger.LogDebugMessages = settings.Debug;
        }

        /// <summary>
        /// Returns true for every caller, instance and method name, so any request that reaches
        /// ExecuteExtensionMethod is handled.
        /// </summary>
        public virtual bool CheckExtensionMethodAccess( IOperationContext operationContext, string instance, string method)
        {
            // Always allow operators to execute any/all commands
            return true;
        }

        /// <summary>
        /// The checks run in order and the first match returns. For example,
        /// GenerateSubDomainDefinitions with a blank instance does not match the first check and
        /// falls through. A non-blank instance that is not a GUID makes Guid.Parse throw a
        /// FormatException.
        /// </summary>
        public virtual string ExecuteExtensionMethod(IOperationContext operationContext, string instance, string method, string input)
        {
            // Add new repository connections to a VaultConfigurationDomain node
            if (!string.IsNullOrWhiteSpace(instance) && method == nameof(BuiltInDomainCommand.GenerateSubDomainDefinitions))
                return GenerateVaultSubDomainDefinitions(Guid.Parse(instance));

            // Provide a hook for external tool to monitor the application state and other associated connctions
            if (method == nameof( cloudAgentOps.GetStatusInfoForRemoteServices))
                return GetStatusInfoForRemoteServices();

            // Support the global configuration extension event
            if (string.IsNullOrWhiteSpace(instance) && method == "OnSaveConfigurationExecuted")
                return "{}"; // Nothing to do.

            // Handle repository move, possibly from submenu
            if (relocator.CanProcess( method))
                return relocator.ProcessExtensionMethod( operationContext, method, input);

            // Anything not matched above goes to the admin manager, with a context built on the
            // transaction vault; the input string is passed both as the request body and as the
            // only argument.
            var context = new ImlConfigurationRequestContext(operationContext.TransactionVault);
            return adminManager.ProcessRequest(context, input, method, new[] { input });
        }

        /// <summary>
        /// Responsible for supplying hosted configuration domain nodes per Ground Link repository connection.
        /// </summary>
        public virtual string GenerateVaultSubDomainDefinitions(Guid vaultGuid)
        {
            // Keeps a service's definition only when it is connected, has a non-blank definition,
            // and is allowed by the server licence. Because of short-circuit evaluation, the
            // licence check only runs when the first two conditions pass.
            var definitions = new List<string>();
            foreach (var str in cloudAgentOps.GetStatusInfoForRemoteServices(vaultGuid))
            {
                if( str.IsConnected && !string.IsNullOrWhiteSpace( str.DomainDefinition) && cloudAgentOps.ServiceAllowedByServerLicense( str))
                    definitions.Add( str.DomainDefinition);
            }
            
            // Definitions are inserted as raw text, so each must already be valid JSON. Two
            // definitions {a} and {b} give "[{a},{b}]", and none gives "[]".
            return "[" + string.Join(",", definitions) + "]";
        }

        #region IServiceConfigurationDomainNode

        /// <summary>
        /// As there is a single instance of the CloudAgentService, there can only be one service ID.
        /// </summary>
        public virtual string ServiceId => CloudAgentApplication.AppGuid.ToString("D");

        /// <summary>
        /// Domains supported by this service.
        /// </summary>
        public virtual Capabilities GetCapabilities()
        {
            // Seven flags are OR'd together as integers and cast back to the enum. Removing a line
            // here hides the matching feature in the configuration client.
            return (Capabilities)(0
                // Ability to run commands on the root and sub-node target(s). A sub-node can be selected in the configuration client if GetSubDomainNodes returns more than one, otherwise it's the root (single) node.
                | (int)Capabilities.HandleCommands
                // Ability to show a per-instance configuration panel for the root node, per service Id.
                | (int)Capabilities.ProvideConfiguration
                // Ability to expose sub-domain nodes. One domain per repository connection.  
                | (int)Capabilities.ProvideSubDomainNodes
                // Ability to supply a dashboard.
                | (int)Capabilities.ProvideDashboards
                // Ability to supply a description for the root node.
                | (int)Capabilities.ProvideDescription
                // Ability to supply the root node label.
                | (int)Capabilities.ProvideLabel
                // Ability to supply a status summary for the root node (in the footer bar).
                | (int)Capabilities.ProvideStatusSummary);
        }

        /// <summary>
        /// Commands are ordered as refresh first, then relocator commands, then one forget command
        /// per forgettable service across all vaults, and keep-alive last when Debug is on.
        /// </summary>
        public virtual IEnumerable<CustomDomainCommand> GetCommands(IConfigurationRequestContext context)
        {
            var commands = new List<CustomDomainCommand>();
            commands.Add(GetRefreshCommand());
            commands.AddRange(relocator.GetCommands(context));

            // The parameterless overload covers services of every remote vault, unlike the
            // per-vault overload used by the dashboard.
            foreach (var service in cloudAgentOps.GetStatusInfoForRemoteServices())
            {
                if (service.IsForgettable)
                    commands.Add(GetForgetServiceCommand(service));
            }

            // Debug reads settings.Debug, so the keep-alive command appears only after settings
            // with Debug enabled are loaded or saved.
            if (Debug)
                commands.Add(GetKeepAliveCommand());

            return commands;
        }

        [SuppressMessage("Naming", "Jubjubnest_NameMethodsWithPascalCasing", Justification="Interface method, we can't choose the name.")]
        public virtual string GetID()
        {
            // Returns the same value as ServiceId, the application GUID in hyphenated "D" format.
            return ServiceId;
        }

        /// <summary>
        /// 99 to sort below other domains, but above less frequently used ones.
        /// </summary>
        public virtual int GetSortPriority(IConfigurationRequestContext context)
        {
            return 99;
        }

        public virtual string GetName(IConfigurationRequestContext context)
        {
            return Strings.GroundLink_Domain_Label;
        }
        /// <summary>
        /// New node objects are built on every call, one per remote vault. All of them share this
        /// service's ID and the same operations object.
        /// </summary>
        public virtual IEnumerable<IConfigurationDomainNode> GetSubDomainNodes(IConfigurationRequestContext context)
        {
            var vaultNodes = new List<RemoteVaultConfigurationNode>();
            
            foreach (RemoteVaultInfo info in cloudAgentOps.GetRemoteVaults())
                vaultNodes.Add(vaultNodeFactory.Create( ServiceId, info, cloudAgentOps));

            return vaultNodes;
        }

        /// <summary>
        /// The text comes from settingsHelper for the request context, not from the cached settings
        /// field.
        /// </summary>
        public virtual string GetConfiguration(IConfigurationRequestContext context)
        {
            // We are supplying a different "source".
            return settingsHelper.LoadRedactedText(context);
        }

        /// <summary>
        /// The steps run in this order: persist, replace the cache, revalidate against the
        /// request's vault, raise SettingsChanged, then refresh the client status. Event handlers
        /// therefore already see the new settings and IsValid.
        /// </summary>
        public virtual void SaveConfiguration(IConfigurationRequestContext context, string configuration, ClientOperations clientOps)
        {
            var newSettings = settingsHelper.SaveRedactedText(context, configuration);
            settings = newSettings;

            IsValid = settingsHelper.IsValid(context.Vault, settings);

            OnSettingsChanged();
            clientOps.UpdateStatus(null);
        }

        public virtual Schema GetConfigurationSchema(IConfigurationRequestContext context)
        {
            return settingsHelper.GetSchema(context);
        }

        /// <summary>
        /// A null configuration is passed through unchanged to the helper.
        /// </summary>
        public virtual IEnumerable<ValidationFinding> Validate(IConfigurationRequestContext context, string configuration = null)
        {
            return settingsHelper.ValidateSettings(context.Vault, configuration);
        }

        /// <summary>
        /// The dashboard is built in order: header with icon, vault table, refresh link, then
        /// either per-vault service listings or a "no remote vaults" banner, and finally relocator
        /// content.
        /// </summary>
        public virtual string GetDashboardContent(IConfigurationRequestContext context)
        {
            var dashboard = new StatusDashboard();
            // Points the dashboard's automatic update at the "RefreshAll" command and sets its
            // refresh interval to 10.
            dashboard.UpdateCommand = GetRefreshCommand().ID;
            dashboard.RefreshInterval = 10;

            // Inline CSS that floats a 128 by 128 icon to the right of the header text.
            const string iconDiv = "float: right;position: relative;background: url( './img/conf_groundlink.png' ) no-repeat;width: 128px;height: 128px;";

            dashboard.Contents.Add(new DashboardCustomContent(
                "<div style=\"margin-top:1em;\">" +
                  $"<div style=\"{iconDiv}\"></div>" +
                  $"{Escape(Strings.CloudAgent_Dashboard_TopText)}" +
                "</div>"));

            // Static
            var vaultTable = new PropertyValueTable();
            dashboard.Contents.Add(vaultTable);
            // Always shows the vault GUID. A server ID row is added below it only in debug mode.
            vaultTable.Add(Strings.CloudAgent_Dashboard_VaultGuidColLabel, context.Vault.GetGUID());

            // A null settings object counts as Debug off, and the server ID row appears only if
            // TryGetServerId found a current attachment.
            if((settings?.Debug ?? false) && TryGetServerId( context.Vault, out string serverId))
                vaultTable.Add(Strings.CloudAgentDashboard_ServerId, serverId);

            var refreshCommand = dashboard.UpdateCommand.ToString();
            // Gives both the text span and the icon the same attribute, so clicking either runs
            // the RefreshAll command; the attribute value here is "RefreshAll".
            var commandAttribute = $"{DashboardHelper.CustomAttributes.DomainCommand}=\"{refreshCommand}\"";
            dashboard.Contents.Add(
                new DashboardCustomContent(
                    "<div style=\"margin-top:1em;\">" +
                        "<a style=\"font-size:12px; color: #333;\">" +
                           $"<span {commandAttribute}>{Escape(Strings.CloudAgentDashboard_Refresh)}</span>" +
                           ImageHelper.ToDiv( "refresh.png", 16, 16, "margin-left:4px; vertical-align: sub;", commandAttribute) +
                        "</a>" +
                    "</div>"));

            // Connected Repository Credentials from IMAP

            RemoteVaultInfo[] vaultCredentialsList = cloudAgentOps.GetRemoteVaults().ToArray();

            // With no remote vaults, a single escaped info banner replaces all the listings.
            if( vaultCredentialsList.Length == 0)
            {
                dashboard.AddContent(
                    new DashboardCustomContent(
                       $"<div class=\"info-banner\">{Escape( Strings.CloudAgent_Dashboard_NoRemoteVaults)}</div>"));
            }
            else 
            {
                foreach (RemoteVaultInfo vaultCredentials in vaultCredentialsList)
                {
                    var services = cloudAgentOps.GetStatusInfoForRemoteServices( vaultCredentials.Guid);

                    // Each listing is titled by formatting the resource string with the vault
                    // name. Its tree path is the vault GUID in hyphenated "D" form, which is the
                    // same key the sub-domain nodes use.
                    string name = string.Format( Strings.CloudAgent_Dashboard_ServicesHeader, vaultCredentials.Name);
                    string treePath = vaultCredentials.Guid.ToString( "D");
                    dashboard.Contents.Add(
                        GetRemoteVaultServiceListing( name, treePath, services));
                }
            }

            // Relocator content is always appended last, after the vault listings or the banner.
            dashboard.Contents.AddRange(relocator.GetDashboardContent());

            return dashboard.ToString();
        }

        public virtual string GetDescription(IConfigurationRequestContext context)
        {
            return Strings.GroundLink_Domain_Description;
        }

        /// <summary>
        /// Provide a status based on the settings, their validity and whether the server is listening.
        /// </summary>
        public virtual DomainStatusSummary GetStatusSummary(IConfigurationRequestContext context)
        {
            // Precedence runs disabled, then invalid, then running and listening, then a generic
            // error. An enabled but invalid configuration reports Error with the
            // invalid-configuration description and never queries the server.
            var statusSummary = new DomainStatusSummary();

            if (!settings.Enabled)
            {
                statusSummary.Status = DomainStatus.Disabled;
                statusSummary.Label = Strings.CloudAgent_Status_Disabled;
                return statusSummary;
            }

            if( !IsValid)
            {
                statusSummary.Status = DomainStatus.Error;
                statusSummary.Label = Strings.CloudAgent_Status_Error;
                statusSummary.Description = Strings.CloudAgent_Error_InvalidConfiguration;
            }
            else if(CanRun && cloudAgentOps.IsServerListening())
            {
                statusSummary.Status = DomainStatus.Active;
                statusSummary.Label = Strings.CloudAgent_Status_Active;
            }
            else
            {
                statusSummary.Status = DomainStatus.Error;
                statusSummary.Label = Strings.CloudAgent_Status_Error;
                // When no last server error is available, the null-conditional operators leave
                // Description null.
                statusSummary.Description = cloudAgentOps?.GetLastServerError()?.Message;
            }

            return statusSummary;
        }
        #endregion

        #region CommandExtensions        
        /// <summary>
        /// Dashboard and domain command to trigger refresh without incurring a HTTP request by the dashboard webpage. 
        /// </summary>      
        public CustomDomainCommand GetRefreshCommand()
        {
            // Has a fixed ID and no display name or locations. It is used both as a domain command
            // and as the dashboard's update command, and it redraws the domain and replaces the
            // dashboard.
            return new CustomDomainCommand
            {
                ID = "RefreshAll",
                Execute = (c, op) =>
                {
                    op.UpdateDomain(null);
                    op.UpdateDashboard(null, null, DashboardUpdateMode.Replace);
                },
            };
        }

        public CustomDomainCommand GetForgetServiceCommand(RemoteServiceStatusInfo service)
        {
            // The ID embeds the remote service GUID, so every forgettable service gets a distinct
            // command ID that the dashboard item can reference.
            var command = new CustomDomainCommand
            {
                ID = $"ForgetService_{service.RemoteGuid}",
                DisplayName = Strings.GroundLink_ForgetService_Label,
                Execute = (c, op) =>
                {
                    // Finds the sub-domain node for the service's vault by rebuilding the node
                    // list. Its location is taken before the service is forgotten.
                    var node = GetSubDomainNodes(c).FirstOrDefault(
                        n =>
                        {
                            var r = n as RemoteVaultConfigurationNode;
                            return (r != null && r.VaultInfo.Guid == service.VaultGuid);
                        });
                    var nodeLocation = op.DefaultNodeLocation.CreateSubNodeLocation(node);

                    // After forgetting, an empty service list for that vault means its node is
                    // removed, and then the domain and dashboard are refreshed.
                    cloudAgentOps.ForgetService(service.RemoteGuid);

                    // Remove the domain instance node, if it's the last repository connection
                    if (cloudAgentOps.GetStatusInfoForRemoteServices(service.VaultGuid).Count() < 1)
                        op.RemoveNode(nodeLocation);

                    // Refresh the domain & dashboard
                    op.UpdateDomain(null);
                    op.UpdateDashboard(null, null, DashboardUpdateMode.Replace);
                },
            };

            // A confirmation prompt is attached only when the service still has connections. For
            // example, three connections put 3 into the warning text.
            if( service.Connections.Count > 0)
            {
                command.ConfirmMessage = string.Format( Strings.GroundLink_ForgetService_Warning, service.Connections.Count);
            }

            return command;
        }

        /// <summary>
        /// Debug command allowing operators to trigger a keep-alive check. 
        /// </summary>
        public CustomDomainCommand GetKeepAliveCommand()
        {
            // Shown in the domain menu at order 9 with separators around it. GetCommands only
            // registers it when Debug is on.
            return new CustomDomainCommand
            {
                ID = "KeepAlive",
                DisplayName = Strings.CloudAgentDashboard_HealthCheck,
                Execute = (c, op) =>
                {
                    cloudAgentOps.KeepAlive();

                    // Refresh the domain & dashboard
                    op.UpdateDomain(null);
                    op.UpdateDashboard(null, null, DashboardUpdateMode.Replace);
                },
                Locations = new List<CyviRel.VAF.Configuration.Interfaces.Domain.ICommandLocation>
                {
                    new DomainMenuCommandLocation(order:  9, separatorGroupLabel:null, includeSeparatorsAround: true, defaultCommand:false )
                }
            };
        }
        #endregion

        #region DashboardHelpers
        /// <summary>
        /// Builds one list per remote vault with one item per service. Each item gets a status
        /// summary, optional duplicate and error details, and an optional forget button.
        /// </summary>
        public DashboardList GetRemoteVaultServiceListing(
            string name, 
            string treePath, 
            IEnumerable<RemoteServiceStatusInfo> services)
        {
            var repoDashboardList = new DashboardList();
            repoDashboardList.Title = name;
            repoDashboardList.TreePath = treePath;

            foreach (var service in services)
            {
                var listItem = new DashboardListItem();
                repoDashboardList.Items.Add(listItem);
                listItem.Title = service.Name;

                var itemContents = new DashboardFragment();
                listItem.InnerContent = itemContents;

                // Create initial status indicator dependand on the remote service state. 
                listItem.StatusSummary = new DomainStatusSummary();

                // Retrieve duplicate connection IDs if any
                List<string> duplicateIdShares = new List<string>();
                // Duplicate connection names are only found when the operations object is a
                // CloudAgentApplication holding a GroundLinkRepositoryService with the same remote
                // GUID. In any other case the list stays empty.
                if ((cloudAgentOps as CloudAgentApplication)?.Services
                    .FirstOrDefault(s => (s as GroundLinkRepositoryService)?.ServiceInfo?.RemoteGuid == service.RemoteGuid) is GroundLinkRepositoryService serviceInstance)
                {
                    // Each duplicate connection name is wrapped in double quotes. For example,
                    // names A and B become "A" and "B" and are later joined with a comma and a
                    // space.
                    duplicateIdShares = serviceInstance.ServiceInfo
                        .GetConnections().Where(c => c.Item1.Duplicate).Select(c => $"\"{c.Item1.Name}\"").ToList();
                }

                // Status precedence is licence missing, then disconnected or no app status, then
                // failed, then connected and not initializing (Active), and otherwise Warning with
                // an initializing label.
                if (!cloudAgentOps.ServiceAllowedByServerLicense(service))
                {
                    listItem.StatusSummary.Status = DomainStatus.Error;
                    listItem.StatusSummary.Label = Strings.GroundLink_Status_NoImlLicence;
                }
                else if (service.AppStatus == null || service.AppStatus.Flags.HasFlag(RemoteAppStatusFlags.Disconnected))
                {
                    listItem.StatusSummary.Label = Strings.GroundLink_Status_Disconnected;
                    listItem.StatusSummary.Status = DomainStatus.Disabled;
                }
                else if (service.AppStatus.Flags.HasFlag(RemoteAppStatusFlags.Failed))
                {
                    listItem.StatusSummary.Label = Strings.GroundLink_Status_Error;
                    listItem.StatusSummary.Status = DomainStatus.Error;
                }
                else if (!service.AppStatus.Flags.HasFlag(RemoteAppStatusFlags.Initializing) && service.IsConnected)
                {
                    listItem.StatusSummary.Label = Strings.GroundLink_Status_Connected;
                    listItem.StatusSummary.Status = DomainStatus.Active;
                }
                else
                {
                    listItem.StatusSummary.Status = DomainStatus.Warning;
                    listItem.StatusSummary.Label = Strings.GroundLink_Status_Initializing;
                }

                // Duplicates override the chosen status with Error but keep the label selected
                // above.
                if (duplicateIdShares.Count() > 0)
                {
                    listItem.StatusSummary.Status = DomainStatus.Error;
                    // The fragment is built through a callback that receives the XML document: a
                    // paragraph holding a list with a single item containing all the quoted names.
                    itemContents.Add(new DashboardCustomContent(xml =>
                    {
                        var content = xml.CreateDocumentFragment();
                        var p = xml.CreateElement("p");
                        content.AppendChild(p);
                        p.InnerText = Strings.GroundLink_DuplicateConnectionID;

                        var e = xml.CreateElement("ul");
                        p.AppendChild(e);
                        e.SetAttribute("style", "list-style:none;");

                        var li = xml.CreateElement("li");
                        e.AppendChild(li);
                        li.InnerText = string.Join(", ", duplicateIdShares);

                        return content;
                    }));
                }

                // Show any/all error messages
                if (service.AppStatus != null 
                    && service.AppStatus.Flags.HasFlag(RemoteAppStatusFlags.Failed) 
                    && !string.IsNullOrEmpty( service.AppStatus.LastErrorMessage))
                    itemContents.Add(new DashboardText(service.AppStatus.LastErrorMessage));

                // Expose a forget command if this is an old or duplicate connection entry
                if (service.IsForgettable)
                {
                    // The button only refers to the command by ID. The matching executable command
                    // is the one GetCommands registers for the same forgettable service, so both
                    // IDs come from GetForgetServiceCommand.
                    var forgetCmd = GetForgetServiceCommand(service);

                    var command = new DashboardDomainCommand
                    {
                        DomainCommandID = forgetCmd.ID,
                        Style = DashboardCommandStyle.ImageOnly,
                        Title = forgetCmd.DisplayName,
                    };
                    listItem.Commands.Add(command);
                }
            }

            return repoDashboardList;
        }
        #endregion

        #region APIHelpers
        /// <summary>
        /// Hidden API endpoint, exposed for internal tools. 
        /// 
        /// Could also help support debugging.
        /// </summary>
        public string GetStatusInfoForRemoteServices()
        {
            // Serializes the status of services across all remote vaults as a JSON array.
            // ExecuteExtensionMethod returns it when the method name matches.
            return JsonConvert.SerializeObject(cloudAgentOps.GetStatusInfoForRemoteServices().ToArray());
        }

        /// <summary>
        /// Serializes the registered applications as JSON. 
        /// 
        /// Could also help support debugging.
        /// </summary>
        public string GetRegisteredApplications()
        {
            // Serializes the registered applications as a JSON array.
            return JsonConvert.SerializeObject(cloudAgentOps.GetRegisteredApplications().ToArray());
        }
        #endregion

        #region ReservedHooksAndCallbacks

        private void OnSettingsChanged()
        {
            // Handlers receive this service as the sender and a new EventArgs.
            SettingsChanged?.Invoke(this, new EventArgs());
        }
        #endregion

        #region Helpers
        private string Escape(string content)
        {
            // SecurityElement.Escape replaces the XML special characters &, <, >, " and ' with
            // entities before text is placed into dashboard HTML.
            return SecurityElement.Escape(content);
        }

        private bool TryGetServerId( Vault vault, out string id)
        {
            id = null;

            // Returns false, with the id left null, while the feature flag is off.
            if (!FlaggedFeatures.Server.F25539_GroundLinkForServiceFabricAndMultiServer)
                return false;

            // First attempt
            if (string.IsNullOrEmpty(serverId))
            {
                // Takes the ServerID of the first current attachment and caches it in the serverId
                // field, so later calls skip the vault query. If no attachment is current, the
                // field stays empty and the lookup is repeated on the next call.
                foreach (VaultServerAttachment vsa in vault.GetVaultServerAttachments())
                {
                    if (!vsa.IsCurrent)
                        continue;

                    serverId = vsa.ServerID;
                    break;
                }
            }

            id = serverId;
            return !string.IsNullOrEmpty(serverId);
        }
        #endregion

        #region Fields
        private ICloudAgentOperations cloudAgentOps;
        private readonly SettingsHelper<CloudAgentSettings> settingsHelper;
        /// <summary>
        /// Replaced wholesale by RefreshSettings and SaveConfiguration; GetSettings hands out a
        /// clone of it.
        /// </summary>
        private CloudAgentSettings settings;

        private readonly ImlAdminConfigurationManagerFactory adminManagerFactory;
        private ImlAdminConfigurationManager adminManager;

        private RemoteVaultConfigurationNodeFactory vaultNodeFactory;
        /// <summary>
        /// Cache filled by TryGetServerId and never cleared within this class.
        /// </summary>
        private string serverId;
        private RepositoryConnectionRelocator relocator;
        #endregion Fields
    }
}
