/*
 * Runs the ground side of a link for external repository connectors. It registers itself as its
 * own only service, as the root node of a configuration domain and as an extension-method target.
 * Initialize builds the admin configuration manager around this object and loads settings from the
 * transaction vault. SaveConfiguration later replaces those cached settings and asks the server to
 * notify repository connectors of a structure change. Extension-method names are matched to status
 * and connection commands that find a ground application extension by GUID and answer in JSON, and
 * every other name goes to the admin manager. Dashboards merge the cached settings with live
 * status from each ground application extension the server reports.
 */
using CyviRel.Extensibility;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Domain.ClientDirective;
using CyviRel.VAF.Configuration.Domain.Dashboards;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRelAPI;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security;
using System.Security.AccessControl;
using System.Security.Authentication;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    /// <summary>
    /// Ground-side application for external repository connectors.
    /// </summary>
    public class GroundAgentApplication :
        ApplicationBase,
        IRepositoryConnectorService,
        IService,
        IExtensionMethodTarget,
        Configuration.IServiceConfigurationDomainNode,
        IConfigurationDomainNode
    {
        /// <summary>
        /// GUID of this application.
        /// </summary>
        public static Guid AppGuid { get; private set; } = Guid.Parse( "{2D3B57A0-4F72-41DC-91FF-3302339AFF09}" );

        const string NvsNamespace = "M-Files.Settings";
        const string NvsKey = "GroundAgent";

        /// <summary>
        /// M-Files vault used by this application.
        /// Might not be valid before the Initialize method is called.
        /// </summary>
        public Vault PermanentVault => appContext.PermanentVault;

        /// <inheritdoc />
        public Guid Guid { get; private set; } = AppGuid;

        /// <summary>
        /// Loads, validates, redacts and saves the agent settings. It is set once in the
        /// constructor and used by every configuration member below.
        /// </summary>
        SettingsHelper<GroundAgentSettings> settingsHelper;
        /// <summary>
        /// Created in Initialize. ExecuteExtensionMethod uses it for any method name it does not
        /// handle itself, so that path needs Initialize to have run first.
        /// </summary>
        Configuration.ImlAdminConfigurationManager adminManager;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GroundAgentApplication() : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GroundAgentApplication"/> class.
        /// </summary>
        /// <param name="settingsHelper">Settings helper instance. Optional.</param>
        public GroundAgentApplication(SettingsHelper<GroundAgentSettings> settingsHelper = null)
        {
            // A null argument falls back to the default helper, so the parameterless constructor
            // and an explicit null behave the same way.
            this.settingsHelper = settingsHelper ?? new GroundAgentSettingsHelper();
        }

        /// <inheritdoc />
        public override void Initialize(IOperationContext operationContext, IApplicationContext applicationContext)
        {
            // Must be stored before the manager is built, because PermanentVault reads through
            // appContext.
            this.appContext = applicationContext;
            this.adminManager = new Configuration.ImlAdminConfigurationManager(
                PermanentVault,
                VAF.Configuration.ConfigurationDomain.DefaultNamespaces.ConnectorDomains,
                AppGuid
                );
            // Registering this object as the root node lets the manager route configuration
            // requests to the domain-node members of this class.
            this.adminManager.AddRootNode(this);
            // NOTE: Using transaction vault which is a server thingy...
            this.settings = settingsHelper.Load(operationContext.TransactionVault);
        }

        /// <inheritdoc />
        public override void Reinitialize(IOperationContext operationContext, IApplicationContext applicationContext)
        {
            // Only the context is refreshed here. The admin manager and cached settings stay as
            // Initialize or SaveConfiguration left them.
            this.appContext = applicationContext;
        }

        /// <inheritdoc />
        public override void Uninitialize(IOperationContext operationContext, IApplicationContext applicationContext)
        {
        }

        /// <inheritdoc />
        public override IEnumerable<IService> Services => new[]
        {
            this
        };

        /// <inheritdoc />
        public string Name => Strings.GroundLink_ProxyApplicationName;

        /// <inheritdoc />
        public IRepositoryConnection CreateRepositoryConnection(IOperationContext operationContext, string connectionId)
        {
            throw new NotImplementedException();
        }

        /// <inheritdoc />
        public IEnumerable<string> GetRepositoryConnectionIds(IOperationContext operationContext, bool refresh)
        {
            // Always an empty array, whatever the value of refresh, so no connection IDs are
            // listed.
            return new string[0];
        }

        #region IExtensionMethodTarget implementation

        /// <summary>
        /// Grants access only when a transaction vault exists and the current user's vault roles
        /// include full control. Any other role set yields false.
        /// </summary>
        public bool CheckExtensionMethodAccess(IOperationContext operationContext, string instance, string method)
        {
            var vault = operationContext.TransactionVault;
            // The bitwise AND isolates the full-control bit. Any other role bits the user holds do
            // not affect the result.
            return vault != null
                && (vault.UserOperations.GetUserAccount(vault.CurrentLoggedInUserID).VaultRoles & MFUserAccountVaultRole.MFUserAccountVaultRoleFullControl) != 0;
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Here instance carries a ground application GUID,
        /// and input carries JSON with a ServerId for the single-server commands.
        /// </summary>
        public string ExecuteExtensionMethod(IOperationContext operationContext, string instance, string method, string input)
        {
            if (method == "GetApplicationStatuses")
            {
                return GetApplicationStatuses();
            } 
            else if (method == "GetApplicationStatus")
            {
                return GetApplicationStatus(instance);
            }
            else if (method == "ConnectAll")
            {
                return ConnectAll(instance);
            }
            else if (method == "DisconnectAll")
            {
                return DisconnectAll(instance);
            }
            else if (method == "PingAll")
            {
                return PingAll(instance);
            }
            else if (method == "Disconnect")
            {
                return Disconnect(instance, input);
            }
            else if (method == "Ping")
            {
                return Ping(instance, input);
            }
            else if (method == "LatencyCheck")
            {
                return LatencyCheck(instance, input);
            }


            // An unmatched method name falls through to the admin manager. The input is passed
            // both as the request body and as the only element of the argument array.
            var configurationContext = new GroundAgentConfigurationRequestContext(operationContext.TransactionVault, this);
            return this.adminManager.ProcessRequest(
                configurationContext, 
                input, 
                method,
                new[] { input }
                );
        }
        #endregion

        #region IConfigurationDomainNode implementation
        /// <summary>
        /// The "D" format gives hyphen-separated lowercase hex without braces, for example
        /// "2d3b57a0-4f72-41dc-91ff-3302339aff09" for AppGuid.
        /// </summary>
        public string ServiceId => Guid.ToString("D");
        public ConfigurationDomain.Capabilities GetCapabilities()
        {
            // The capability flags are combined with bitwise OR into a single value.
            return VAF.Configuration.ConfigurationDomain.Capabilities.CanCreateDeleteSubnodes |
                VAF.Configuration.ConfigurationDomain.Capabilities.CanDisplayDashboard |
                VAF.Configuration.ConfigurationDomain.Capabilities.CanModifyConfiguration |
                VAF.Configuration.ConfigurationDomain.Capabilities.HasCommands;
        }

        /// <summary>
        /// This is an iterator, so the extension list is queried only when the caller enumerates
        /// it. The update command always comes first, followed by one launch command per ground
        /// extension.
        /// </summary>
        public IEnumerable<CustomDomainCommand> GetCommands(IConfigurationRequestContext context)
        {
            yield return GetUpdateUiCommand();
            foreach (var app in GetGroundApplicationExtensions())
            {
                yield return GetLaunchServerConnectionsDashboardCommand(app);
            }
        }

        public string GetConfiguration(IConfigurationRequestContext context)
        {
            // Returns the stored configuration text in redacted form. SaveConfiguration writes
            // back through the matching redacted save.
            return settingsHelper.LoadRedactedText(context);
        }

        public Schema GetConfigurationSchema(IConfigurationRequestContext context)
        {
            return settingsHelper.GetSchema(context);
        }

        public string GetDashboardContent(IConfigurationRequestContext context)
        {
            // When this flag is set, ProxyDashboard produces the whole dashboard and none of the
            // layout below is built.
            if (CyviRel.Common.FlaggedFeatures.Server.F25539_GroundLinkForServiceFabricAndMultiServer)
            {
                var dashboard = new ProxyDashboard(
                    this,
                    this.settings,
                    this.settingsHelper.IsValid(context.Vault, this.settings)
                );
                return dashboard.GetDashboard().ToString();
            }

            var statusDashboard = new StatusDashboard();
            // The dashboard asks to be refreshed every ten seconds, so the statuses below are
            // re-read at that rate.
            statusDashboard.RefreshInterval = 10;  // seconds
            // Localized text goes through Escape before it is embedded in raw HTML, so markup
            // characters in it display as text.
            statusDashboard.Contents.Add(new DashboardCustomContent(
                    $"<div style=\"margin-top:1em;\">" +
                    $"<div style=\"float:right; position: relative;" +
                    $"background: url( './img/conf_groundlink.png') no-repeat;" +
                    $"width: 128px; height:128px;\"></div>" +
                    $"{Escape(Strings.GroundLinkDashboardTopText)}" +
                    $"</div>"
                ));

            statusDashboard.Contents.Add(new DashboardCustomContent(
                    $"<table style=\"border:0px;margin:12px 0px;font-size:12px;\">" +
                    $"<tbody><tr><td style=\"padding-right:6px;\">{Escape(Strings.GroundLink_LocalTime)}</td>" +
                    $"<td>{Escape(DateTime.Now.ToString())}</td></tr></tbody></table>"
                ));


            // Server connections.
            var config = new DashboardText();
            var statusSummary = new DomainStatusSummary();
            // Validity is computed once and only chooses the initial connection text and status.
            // Later steps can override both.
            var isValid = settingsHelper.IsValid(context.Vault, this.settings);
            // A disabled configuration takes precedence over validity, so an invalid but disabled
            // configuration shows as Disabled.
            if (!this.settings.Enabled)
            {
                config.Text = Strings.GroundLink_ProxyDisabled;
                statusSummary.Status = DomainStatus.Disabled;
            }
            else if( isValid )
            {
                // Placeholder 0 receives the channel's vault GUID and placeholder 1 its network
                // address.
                config.Text = String.Format(
                    Strings.GroundLink_ProxyConnected,
                    this.settings.Channel.VaultGuid,
                    this.settings.Channel.NetworkAddress
                    );
                statusSummary.Status = DomainStatus.Good;
            }
            else
            {
                config.Text = Strings.CloudAgent_Error_InvalidConfiguration;
                statusSummary.Status = DomainStatus.Error;
            }

            // The panel keeps a reference to the same config object. Text written to config later
            // in the loop therefore still shows up in this panel.
            var connections = new DashboardContentCollection();
            statusDashboard.Contents.Add(new DashboardPanel
            {
                InnerContent = connections
            });
            connections.Add(new DashboardPanel
            {
                Title = Strings.GroundLink_ProxyConnectionHeader,
                InnerContent = config,
                StatusSummary = statusSummary
            });

            // Connector apps.
            var repositoryServices = new DashboardContentCollection();
            statusDashboard.Contents.Add(new DashboardPanel()
            {
                Title = Strings.GroundLink_ProxyConnectorAppsHeader,
                InnerContent = repositoryServices
            });

            // Apps with version or licensing issues.
            var incompatibleItems = new DashboardContentCollection();
            // Built here but added to the dashboard only at the end, and only if something beyond
            // the intro line was added to it.
            var incompatibleApps = new DashboardPanel()
            {
                Title = Strings.GroundLink_ProxyIncompatibleAppsHeader,
                InnerContent = incompatibleItems
            };
            // This intro line is always the first item, which is why the final check compares the
            // count with 1.
            incompatibleItems.Add(new DashboardText(Strings.GroundLinkDashboardErrorIntro));

            // Stays null if the query throws. The loop then runs over an empty sequence, and the
            // exception message appears in the incompatible-apps panel.
            IEnumerable<ApplicationExtensionInfo> infos = null;
            try
            {
                infos = this.appContext.ServerAccess.ApplicationExtensions.GetApplicationExtensionInfos(
                            typeof(GroundApplicationExtension).FullName);
            }
            catch(Exception appStatusQueryException)
            {
                var errorMsg = $"{Strings.GroundLink_AppStatusQueryFailed}\n{appStatusQueryException.Message}";
                incompatibleItems.Add(
                    new DashboardPanel()
                    {
                        InnerContent = new DashboardText(errorMsg),
                        StatusSummary = new DomainStatusSummary() { Status = DomainStatus.Error }
                    }
                 );
            }

            // Count only extensions that can connect, split into connected and not connected.
            // Together they decide the proxy summary at the end.
            int countOfRunning = 0, countOfDown = 0;
            foreach (var repoService in infos ?? Enumerable.Empty< ApplicationExtensionInfo >() )
            {
                // The "as" cast yields null for other extension types. A null ext gives a null
                // status, and the entry is skipped.
                var ext = this.appContext.ServerAccess.ApplicationExtensions.GetApplicationExtension(
                    repoService.ApplicationInfo.Guid,
                    repoService.ExtensionInfo.ExtensionType,
                    repoService.ExtensionInfo.InstanceId,
                    null
                ) as GroundApplicationExtension;
                var status = ext?.GetStatus();
                if (status != null)
                {
                    // Each status with a vault name overwrites config.Text, so the last such
                    // extension in enumeration order decides the text shown.
                    if (!string.IsNullOrEmpty(status.VaultName))
                    {
                        // Pick connected vault info from connector status... we can have a better server connection dashboard.
                        config.Text = String.Format(
                            Strings.GroundLink_ProxyConnected2,
                            status.VaultName,
                            status.VaultGuid,
                            this.settings.Channel.NetworkAddress
                            );
                    }

                    // Incompatible extensions appear only in the incompatible-apps panel. They are
                    // never added to the connector list and never counted as running or down.
                    if (status.HasFlag(GroundLinkStatusFlags.Incompatible))
                    {
                        var incompatibilityInfo =
                            $"{String.Format(Strings.GroundLink_ConnectorGuid, status.Guid.ToString())}\n";

                        // Check for licensing issue.
                        if (status.LicenseError != null)
                        {
                            incompatibilityInfo +=
                                $"{String.Format(Strings.GroundLink_LicenceError, status.LicenseError)}\n";
                        }
                        else
                        {
                            incompatibilityInfo +=
                                $"{String.Join("\n", status.Errors)}\n";
                        }

                        incompatibleItems.Add(
                            new DashboardPanel()
                            {
                                Title = status.Name,
                                InnerContent = new DashboardText(incompatibilityInfo),
                                StatusSummary = new DomainStatusSummary()
                                {
                                    Status = DomainStatus.Error,
                                }
                            }
                         );
                    }
                    else
                    {

                        var panel = new DashboardPanel()
                        {
                            Title = status.Name,
                        };

                        // Under this flag the plain panel is wrapped together with the extension
                        // and this application.
                        if (Common.FlaggedFeatures.Server.F25539_GroundLinkForServiceFabricAndMultiServer)
                        {
                            repositoryServices.Add(new ConnectorDashboardPanel(panel, ext, this));
                        }
                        else
                        {
                            repositoryServices.Add(panel);
                        }


                        var valueLists = new DashboardList();
                        // Set when any connection has staged configuration. It forces
                        // PartiallyConfigured further down.
                        var hasConfigNeutralNote = false; // Need to know if "Waiting for proxy server..."
                        // needs to be added to panel.

                        var serviceContents = new DashboardFragment();
                        panel.InnerContent = serviceContents;

                        // An extension that cannot connect adds to neither counter and gets no
                        // connection-time text.
                        if (status.CanConnect)
                        {
                            if (!status.IsConnected)
                            {
                                countOfDown++;
                                DashboardText connectionInfo = new DashboardText();
                                serviceContents.Add(connectionInfo);
                                connectionInfo.Text += $"{String.Format(Strings.GroundLink_DisconnectedSince, status.TimeOfDisconnect)}\n";
                                // DateTime.MinValue marks that no connect attempt was recorded, so
                                // that line is left out.
                                if (status.TimeOfConnectTry != DateTime.MinValue)
                                {
                                    connectionInfo.Text += $"{String.Format(Strings.GroundLink_LastConnectAttempt, status.TimeOfConnectTry)}\n";
                                }

                                if (!string.IsNullOrEmpty(status.LastConnectionError))
                                {
                                    connectionInfo.Text += $"{String.Format(Strings.GroundLink_LastError, status.LastConnectionError)}\n";
                                }

                            }
                            else
                            {
                                countOfRunning++;
                                var connectedTime = new DashboardText();
                                // The connected-since time is taken from TimeOfConnectTry, the
                                // same field that records the last connect attempt.
                                connectedTime.Text += $"{String.Format(Strings.GroundLink_ConnectedSince, status.TimeOfConnectTry)}\n";
                                serviceContents.Add(connectedTime);
                            }
                        }

                        if (status.Connections != null)
                        {
                            // Connections are listed in name order, not in the dictionary's own
                            // order.
                            foreach (var conn in from c in status.Connections.Values orderby c.Name select c)
                            {
                                string info = "";
                                var connItem = new DashboardListItem() { Title = conn.Name };
                                valueLists.Items.Add(connItem);
                                if (conn.HasStagedConfig)
                                {
                                    info += Strings.GroundLink_StagedConfProxyMsg;
                                    hasConfigNeutralNote = true;
                                }

                                if (!conn.CanConnect)
                                {
                                    // A newline is added only when the staged-configuration note
                                    // is already present. For example, a staged and disabled
                                    // connection gets two lines, while a disabled-only one gets
                                    // one.
                                    if (info.Length > 0)
                                    {
                                        info += "\n";
                                    }
                                    info += Strings.GroundLink_ConnectionDisabled;
                                }

                                connItem.InnerContent = new DashboardText(info);
                            }
                            // The list is added only when it has at least one connection. This
                            // avoids an empty list element.
                            if (valueLists.Items.Count > 0)
                            {
                                serviceContents.Add(valueLists);
                            }
                        }

                        // Precedence is staged configuration first, then connected, then disabled,
                        // then error. For example, a connected extension with one staged
                        // connection shows PartiallyConfigured.
                        panel.StatusSummary = new DomainStatusSummary();

                        if (hasConfigNeutralNote)
                        {
                            panel.StatusSummary.Status = DomainStatus.PartiallyConfigured;
                        }
                        else if (status.IsConnected)
                        {
                            panel.StatusSummary.Status = DomainStatus.Good;
                        }
                        else if (!status.CanConnect)
                        {
                            panel.StatusSummary.Status = DomainStatus.Disabled;
                        }
                        else
                        {
                            panel.StatusSummary.Status = DomainStatus.Error;
                        }


                        // A remote license error overrides whichever status was chosen above and
                        // adds its own label and description.
                        if (!string.IsNullOrEmpty(status.RemoteLicenseError))
                        {
                            panel.StatusSummary.Status = DomainStatus.PartiallyConfigured;
                            panel.StatusSummary.Label = Strings.GroundLink_InvalidLicenseStatus;
                            panel.StatusSummary.Description = status.RemoteLicenseError;
                        }
                    }
                }
            }

            // Empty vs errors
            if (repositoryServices.Count == 0)
            {
                // A placeholder panel is added when nothing was listed. This covers having no
                // extensions, a failed query, and the case where every extension is incompatible.
                repositoryServices.Add(
                    new DashboardPanel()
                    {
                        Title = Strings.GroundLink_NoRepoServices,
                        StatusSummary = new DomainStatusSummary()
                        {
                            Status = DomainStatus.PartiallyConfigured
                        }
                    }
                );
            }

            // Summary status for proxy
            if (countOfDown > 0)
            {
                // With 2 running and 1 down the summary becomes PartiallyConfigured, and with 0
                // running and 3 down it becomes Error with the offline label. With none down, the
                // status chosen from the settings stays.
                if (countOfRunning > 0)
                {
                    // There are both running and inactive.
                    statusSummary.Status = DomainStatus.PartiallyConfigured;
                }
                else
                {
                    statusSummary.Status = DomainStatus.Error;
                    statusSummary.Label = Strings.GroundLink_OfflineStatus;
                }
            }

            // A failed extension query also adds an item here, so the panel is shown in that case
            // as well.
            if( incompatibleItems.Count > 1 )
            {
                // More than the "what are compatibility issues" line.
                statusDashboard.Contents.Add(incompatibleApps);
            }

            // The assembled dashboard object is serialized to the string the configuration UI
            // renders.
            return statusDashboard.ToString();
        }


        public string GetDescription(IConfigurationRequestContext context)
        {
            return Strings.GroundLinkTopDescription;
        }

        [SuppressMessage("Naming", "Jubjubnest_NameMethodsWithPascalCasing", Justification = "Interface method, we can't choose the name.")]
        public string GetID()
        {
            return ServiceId;
        }

        public string GetName(IConfigurationRequestContext context)
        {
            // The node is named after the permanent vault, so this needs Initialize to have set
            // appContext.
            return PermanentVault.Name;
        }

        public int GetSortPriority(IConfigurationRequestContext context)
        {
            // A fixed priority of 99, used by the configuration UI to order this node.
            return 99;
        }

        /// <summary>
        /// Repeats the settings-based part of the dashboard logic. It ignores extension connection
        /// counts and license errors.
        /// </summary>
        public DomainStatusSummary GetStatusSummary(IConfigurationRequestContext context)
        {
            var summary = new DomainStatusSummary();
            if (!this.settings.Enabled)
            {
                summary.Status = DomainStatus.Disabled;
                summary.Label = Strings.GroundLink_ProxyStatus_Disabled;
            }
            else if (!this.settingsHelper.IsValid(context.Vault, this.settings))
            {
                summary.Status = DomainStatus.Error;
                summary.Label = Strings.GroundLink_ProxyStatus_Error;
            }
            else
            {
                summary.Status = DomainStatus.Good;
                summary.Label = Strings.GroundLink_ProxyStatus_Enabled;
            }
            return summary;
        }

        public IEnumerable<IConfigurationDomainNode> GetSubDomainNodes(IConfigurationRequestContext context)
        {
            throw new NotImplementedException();
        }

        public void SaveConfiguration(IConfigurationRequestContext context, string configuration, ClientOperations clientOps)
        {
            // The cached settings are replaced by what the save returns, so dashboards and status
            // summaries reflect the change right away.
            this.settings = this.settingsHelper.SaveRedactedText(context, configuration);
            // Runs in the background, so this method does not wait for the connector notification
            // to happen.
            this.ForceReinitialization();
            // Tells the client to refresh this node's status after the save.
            clientOps.UpdateStatus();
        }

        public IEnumerable<ValidationFinding> Validate(IConfigurationRequestContext context, string configuration = null)
        {
            return settingsHelper.ValidateSettings(context.Vault, configuration);
        }
        #endregion

        #region Private methods

        private void ForceReinitialization()
        {
            // Fire-and-forget: exceptions thrown inside this task are not seen by
            // SaveConfiguration.
            Task.Run(() =>
            {
                // Force reinit.
                appContext.ServerAccess.RepositoryConnectors.NotifyVaultStructureChange();
            });
        }
        #endregion

        private string Escape(string content)
        {
            // Replaces the characters <, >, &, " and ' with XML entities so the text can be
            // embedded in HTML markup.
            return SecurityElement.Escape(content);
        }

        // Setting from VAF configuration.
        GroundAgentSettings settings;
        IApplicationContext appContext;

        #region extension methods  

        /// <summary>
        /// Gets the statuses with a JSON export representation
        /// </summary>
        public string GetApplicationStatuses()
        {

            // Produces one status per ground extension in GetGroundApplicationExtensions order,
            // and "[]" when there are none.
            var statuses = 
                this.GetGroundApplicationExtensions().Select(
                    ext => ext.GetStatus()
                ).ToArray();

            var json = Newtonsoft.Json.JsonConvert.SerializeObject(statuses);
            return json;
        }

        GroundApplicationExtension ResolveAppExtensionFromInstanceParam(string instance)
        {
            // There are three separate checks: missing instance, instance that is not a GUID, and
            // no matching extension. Each one throws an ArgumentException with its own message.
            if( string.IsNullOrEmpty(instance))
            {
                throw new ArgumentException(ErrorStrings.GroundLink_ProxyApi_InstanceNotSpecified);
            }
            // Guid.TryParse accepts the common GUID formats, so the GUID can be given with or
            // without braces or hyphens.
            if (!Guid.TryParse(instance, out Guid appGuid))
            {
                throw new ArgumentException(ErrorStrings.GroundLink_ProxyApi_InstanceInvalidGuid);
            }

            // The first extension whose AppGuid matches wins.
            var app = this.GetGroundApplicationExtensions().FirstOrDefault(i => i.AppGuid == appGuid);
            if( app == null)
            {
                throw new ArgumentException(
                    string.Format(ErrorStrings.GroundLink_ProxyApi_InstanceNotFound, instance)
                );
            }

            return app;
        }

        /// <summary>
        /// This is the expected shape of the JSON input. For example, {"ServerId":"abc"} resolves
        /// to "abc".
        /// </summary>
        class ApiInputArgs {
            public string ServerId { get; set; }
        }

        class ApiResponse
        {
            public string Message { get; set; }
            /// <summary>
            /// Wraps a message in a JSON object with a single Message property, for example
            /// {"Message":"..."}.
            /// </summary>
            public static string Generate(string msg)
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(new ApiResponse() { Message = msg });
            }
        }

        /// <summary>
        /// Every failure is rewrapped as one ArgumentException with the original as inner
        /// exception. This covers empty input, malformed JSON, JSON null (which deserializes to
        /// null) and a missing ServerId.
        /// </summary>
        string ResolveServerIdFromInputParam(string input)
        {
            try
            {
                if (string.IsNullOrEmpty(input))
                {
                    throw new ArgumentNullException(nameof(input));
                }
                var inputObject = Newtonsoft.Json.JsonConvert.DeserializeObject<ApiInputArgs>(input);
                if (string.IsNullOrEmpty(inputObject.ServerId))
                {
                    throw new ArgumentNullException(nameof(ApiInputArgs.ServerId));
                }
                return inputObject.ServerId;
            }
            catch(Exception e)
            {
                throw new ArgumentException(ErrorStrings.GroundLink_ProxyApi_InputInvalidServerId, e);
            }
        }

        public string GetApplicationStatus(string instance)
        {
            // Returns the status of the one extension named by instance, serialized to JSON.
            return Newtonsoft.Json.JsonConvert.SerializeObject(
                this.ResolveAppExtensionFromInstanceParam(instance).GetStatus()
            );
        }
        public string ConnectAll(string instance)
        {
            // The message is returned as soon as the call on the connection operations returns.
            ResolveAppExtensionFromInstanceParam(instance).ConnectionOperations.ConnectAll();
            return ApiResponse.Generate($"{Strings.GroundLink_ProxyApi_ConnectAllTriggered}");
        }
        public string DisconnectAll(string instance)
        {
            ResolveAppExtensionFromInstanceParam(instance).ConnectionOperations.DisconnectAll();
            return ApiResponse.Generate($"{Strings.GroundLink_ProxyApi_AllConnectionsClosed}");
        }
        public string PingAll(string instance)
        {
            ResolveAppExtensionFromInstanceParam(instance).ConnectionOperations.PingAll();
            return ApiResponse.Generate(Strings.GroundLink_ProxyApi_PingAllTriggered);
        }
        public string Disconnect(string instance, string input)
        {
            // The instance is resolved before the input. An invalid instance is therefore reported
            // even when the input is also invalid.
            var extension = ResolveAppExtensionFromInstanceParam(instance);
            var serverId = ResolveServerIdFromInputParam(input);
            extension.ConnectionOperations.Disconnect(serverId);
            return ApiResponse.Generate($"{String.Format(Strings.GroundLink_ProxyApi_ServerDisconnected, serverId)}");
        }
        public string Ping(string instance, string input)
        {
            var extension = ResolveAppExtensionFromInstanceParam(instance);
            var serverId = ResolveServerIdFromInputParam(input);
            extension.ConnectionOperations.Ping(serverId);
            return ApiResponse.Generate($"{String.Format(Strings.GroundLink_ProxyApi_PingTriggered, serverId)}");
        }
        public string LatencyCheck(string instance, string input)
        {
            var extension = ResolveAppExtensionFromInstanceParam(instance);
            var serverId = ResolveServerIdFromInputParam(input);
            // Called with 10 and a ten-second span. Each returned TimeSpan is cut to whole
            // milliseconds, so 12.7 ms becomes 12.
            var results = extension.ConnectionOperations.LatencyCheck(
                serverId,
                10,
                TimeSpan.FromSeconds(10)
                ).Select(ts => (int)ts.TotalMilliseconds).ToArray();

            // Placeholders receive the count, minimum, maximum and average. For example, [12, 15,
            // 30] gives 3, 12, 30 and 19. An empty result would make Min throw
            // InvalidOperationException.
            return ApiResponse.Generate(
                    string.Format( 
                        Strings.GroundLink_ProxyApi_LatencyResults, 
                        results.Length, results.Min(), results.Max(), results.Average()
                    )
                );
        }

        #endregion


        #region GroundLink dashboard

        /// <summary>
        /// Unlike the dashboard, this method lets query exceptions propagate. Null infos give an
        /// empty array, and entries that are not GroundApplicationExtension are skipped.
        /// </summary>
        public GroundApplicationExtension[] GetGroundApplicationExtensions()
        {
            List<GroundApplicationExtension> result = new List<GroundApplicationExtension>();
            var infos = this.appContext.ServerAccess.ApplicationExtensions.GetApplicationExtensionInfos(
                            typeof(GroundApplicationExtension).FullName);
            if (infos != null)
            {
                foreach (var repoService in infos)
                {
                        var ext = this.appContext.ServerAccess.ApplicationExtensions.GetApplicationExtension(
                        repoService.ApplicationInfo.Guid,
                        repoService.ExtensionInfo.ExtensionType,
                        repoService.ExtensionInfo.InstanceId,
                        null
                    ) as GroundApplicationExtension;
                    if (ext != null)
                    {
                        result.Add(ext);
                    }
                }

            }
            return result.ToArray();
        }

        public CustomDomainCommand GetUpdateUiCommand()
        {
            // Has no display name. Executing it refreshes the dashboard, the command list and the
            // status in that order.
            return new CustomDomainCommand()
            {
                ID = $"UpdateUi",
                Execute = (c, op) =>
                {
                    op.UpdateDashboard();
                    op.UpdateCommands();
                    op.UpdateStatus();
                }
            };
        }

        public CustomDomainCommand GetLaunchServerConnectionsDashboardCommand(GroundApplicationExtension app)
        {
            // The ID embeds the extension's GUID, which keeps it unique when there are several
            // extensions.
            return new CustomDomainCommand()
            {
                ID = $"LaunchServerConnectionsDashboard_{app.AppGuid}",
                DisplayName = Strings.GroundLink_ProxyCmd_LaunchServerConnectionsDashboard,
                Execute = (c, op) => {
                    // The status is read when the command runs, not when the command list was
                    // built, so the modal shows current data.
                    op.Directives.Add(new ShowModalDashboard() { Content = GetServerConnectionsDashboardContent(app.GetStatus()) });
                }
            };
        }

        public string GetServerConnectionsDashboardContent(GroundLinkStatusInfo appStatus)
        {
            // The HTML is read from a resource embedded in this class's assembly, under the fixed
            // name below.
            Assembly assembly = GetType().Assembly;
            string content_html;
            var resource_html = "CyviRel.ExternalConnectorHost.GroundLink.GroundAgent.ServerConnectivityDashboard.html";

            using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(resource_html)))
            {
                content_html = reader.ReadToEnd();
            }

            // The quotes around the placeholder are replaced too, so the page receives a JSON
            // object literal instead of a string. Every occurrence is replaced.
            return content_html.Replace(
                "\"%GROUND_LINK_STATUS_DATA%\"",
                Newtonsoft.Json.JsonConvert.SerializeObject(appStatus)
            );
        }

        #endregion
    }
}
