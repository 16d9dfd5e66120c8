/*
 * Implements an external object type service that reads rows from an OLE DB source, and adds
 * configuration commands, validation, legacy upgrade and a data preview. The host calls
 * OpenConnection to get a DataSourceConnection. When the ConnectionString turns on IML
 * authentication, credentials come from the caller or from stored authentication data and are
 * attached to the ConnectionString before the connection is built. Commands registered in
 * GetServiceCommands and GetServiceSubDomainCommands are dispatched by key in
 * ExecuteCustomExtensionMethod. UpgradeConfigFromObjectType fills configuration from the object
 * type's legacy statements and from server settings, setting optional values only where they are
 * still empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.Framework.Applications;
using CyviRel.Extensibility.Framework.ExternalObjectTypes;
using CyviRelAPI;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Logging;
using CyviRel.Extensibility.Framework;
using System.Threading;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Reflection;
using CyviRel.Extensibility.Authentication;
using CyviRel.Extensibility.ExternalRepositories;

namespace CyviRel.EOT.OleDb
{
    /// <summary>
    /// This is the Data Source EOT with new VAF-based configuration implementation.
    /// </summary>
    public class DataSource
        : CyviRel.Extensibility.Framework.ExternalObjectTypes.ExternalObjectTypeServiceWithAuthentication<
            CyviRel.Extensibility.Framework.ExternalObjectTypes.ExternalObjectTypeConfiguration<ConfigurationRoot>>
    {
        public DataSource(IOperationContext operationContext, VaultApplication vaultApplication) : base(operationContext, vaultApplication)
        {
        }

        public override string Name => "M-Files OLE DB";
        /// <summary>
        /// A new Guid is built on each read, but Guid equality is by value, so every read compares
        /// equal to the previous ones.
        /// </summary>
        public override Guid Guid => new Guid("{d6925c62-f40c-4601-a643-d9fdfac4c53c}");

        /// <summary>
        /// We don't want to have this EOT as one that administrator can make a new configuration for and to which
        /// they can map external objects directly.
        /// </summary>
        public override ConfigurationDomain.Capabilities GetServiceSubDomainCapabilities() => base.GetServiceSubDomainCapabilities() | ConfigurationDomain.Capabilities.OnlyMappedServices;


        /// <summary>
        /// Runs the custom validation for the configurations.
        /// </summary>
        /// <remarks>
        /// This validates the configurations (duh), by getting the target object types' properties
        /// and checking that all the mapped properties etc. are in order.
        /// </remarks>
        /// <param name="operationContext">The application's operation context.</param>
        /// <param name="instance">The instance that the configuration is being validated for, or null if retrieving the sandbox configuration for all instances.</param>
        /// <param name="config">The configuration that is being validated.</param>
        /// <returns>The validation messages.</returns>
        public override IEnumerable<ValidationFinding> RunCustomValidation(IOperationContext operationContext, string instance, ExternalObjectTypeConfiguration<ConfigurationRoot> config)
        {
            // Stays null when the declaration has no object type id, and the validator then
            // receives a null target type.
            ObjType targetType = null;

            // ObjectTypeId is nullable, so the vault lookup runs only when an id is present;
            // reading .Value without this check would throw.
            if (null != config.Declaration.ObjectTypeId)
                targetType = operationContext.TransactionVault.ObjectTypeOperations.GetObjectType(config.Declaration.ObjectTypeId.Value);

            // This is an iterator, so nothing runs until the caller enumerates it. Findings from
            // the custom validator come first, then the base class findings.
            foreach (var v in ConfigurationValidator.ValidateConfiguration(targetType, config))
                yield return v;

            foreach (var v in base.RunCustomValidation(operationContext, instance, config))
                yield return v;

        }

        public override List<IConfigurationDomainCommand> GetServiceCommands(IOperationContext operationContext)
        {
            // Extends the base command list instead of replacing it, so the inherited service
            // commands stay available.
            var retVal = base.GetServiceCommands(operationContext);

            // The refresh command is service-wide rather than bound to a configuration, so it
            // passes an empty instance to the method call; ExecuteCustomExtensionMethod handles it
            // without reading the instance.
            var refreshCommand =
                new ConfigurationDomainCommand()
                {
                    ID = Cmd.RefreshProviderList,
                    DisplayName = Strings.RefreshProviderList,
                    ExtensionMethod = new MethodSourceDefinition(
                        new ExtendedVaultExtensionMethodSource()
                        {
                            Read = GetExtendedVaultExtensionMethodCall("", Cmd.RefreshProviderList)
                        })
                };

            // The list from the base call is changed in place and returned.
            retVal.Add(refreshCommand);

            return retVal;
        }

        public override List<IConfigurationDomainCommand> GetServiceSubDomainCommands(string instance)
        {
            // The per-configuration commands are built for the given instance, so the preview
            // opens against that configuration.
            var retVal = base.GetServiceSubDomainCommands(instance);
            // These parameters go with the preview call; "latest-configuration" is passed as the
            // "text" input for the PreviewPopup method.
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "text", "latest-configuration" }
            };

            // Only PreviewPopup gets a command entry here. PreviewRead has no command entry and is
            // reached only by its method key in ExecuteCustomExtensionMethod.
            var readCommand =
                new ConfigurationDomainCommand()
                {
                    ID = Cmd.PreviewPopup,
                    DisplayName = Strings.PreviewRead,
                    HelpText = Strings.PreviewRead_Help,
                    Locations = new List<ICommandLocation>()
                    {
                        new VAF.Configuration.Domain.ButtonBarCommandLocation(),
                        new VAF.Configuration.Domain.ConfigurationMenuCommandLocation(20, "play", true, false)
                    },
                    ExtensionMethod = new MethodSourceDefinition(
                        new ExtendedVaultExtensionMethodSource()
                        {
                            Read = GetExtendedVaultExtensionMethodCall(instance, Cmd.PreviewPopup, parameters)
                        })
                };

            retVal.Add(readCommand);

            return retVal;
        }

        protected override bool UseBatchedRefresh(ExternalObjectTypeConfiguration<ConfigurationRoot> config)
        {
            // Null-safe read: a missing custom configuration or Optional section gives false, so
            // batched refresh stays off by default.
            return config.CustomConfiguration?.Optional?.UseBatchedRefresh ?? false;
        }

        /// <summary>
        /// These keys define the extension commands that this service understands.
        /// </summary>
        private static class Cmd
        {
            /// <summary>
            /// This forces a refresh of the OLE provider list from M-Files system.
            /// </summary>
            public const string RefreshProviderList = "RefreshProviderList";

            /// <summary>
            /// This generates the modal popup to preview the read operation
            /// from the configured data set.
            /// </summary>
            public const string PreviewPopup = "PreviewPopup";

            /// <summary>
            /// This tells the read operation from the data set.
            /// </summary>
            public const string PreviewRead = "PreviewRead";
        }

        public override string ExecuteCustomExtensionMethod(IOperationContext operationContext, string instance, string method, Dictionary<string, object> inputs)
        {
            // Dispatches on the method key from the Cmd constants; any key not listed here is
            // passed to the base implementation.
            switch (method)
            {
                case Cmd.RefreshProviderList:
                    // The enumeration is forced to refresh. The count includes the custom provider
                    // entry that GetInstalledOleProvidersList always appends, so three installed
                    // providers report 4. If the enumerator type is missing, the empty list gives
                    // 0.
                    int i = ConnectionString.GetInstalledOleProvidersList(true).Count();
                    var refreshResult = new VAF.Configuration.Domain.ConfigurationDomainCommandResponse();
                    refreshResult.Directives.Add(new VAF.Configuration.Domain.ClientDirective.ShowMessage()
                    {
                        Message = string.Format(Strings.RefreshDoneMessage, i)
                    });
                    // Asks the client to redraw the dashboard after the message, so views built
                    // from the provider list reload.
                    refreshResult.Directives.Add(new VAF.Configuration.Domain.ClientDirective.RefreshDashboard());
                    return ConfigurationManager.SerializeObject(this, refreshResult);

                case Cmd.PreviewPopup:
                    // Returns the modal HTML that is bound to this instance.
                    return ConfigurationManager.SerializeObject(this, PreviewReadPopup(operationContext, instance));
                case Cmd.PreviewRead:
                    // The configuration comes from the call inputs rather than from the saved
                    // instance, so a preview can run against unsaved edits.
                    var config = ConfigFromInput(operationContext, instance, inputs);
                    // Returns the raw JSON string from the preview, not a serialized
                    // ConfigurationDomainCommandResponse like the other branches.
                    return PreviewReadFromSourceImpl(operationContext, config);
                default:
                    return base.ExecuteCustomExtensionMethod(operationContext, instance, method, inputs);
            }
        }

        protected override void UpgradeConfigFromObjectType(ObjTypeAdmin objTypeAdmin, ref ExternalObjectTypeConfiguration<ConfigurationRoot> config)
        {
            var customConfig = config.CustomConfiguration;
            // Makes sure a ConnectionString object exists, because its DataSource property is read
            // below.
            if (customConfig.ConnectionString == null)
                customConfig.ConnectionString = new ConnectionString();

            // Loads the client settings group from the permanent vault to find the per-object-type
            // "MFServer" options.
            CyviRel.Common.Settings.RemoteVaultSettingsManager manager = new CyviRel.Common.Settings.RemoteVaultSettingsManager();
            manager.LoadSettingsFromVault(this.ApplicationContext.PermanentVault, CyviRel.Common.Settings.SettingsGroup.ClientGroup);
            var serverSettings = manager.GetNode(CyviRel.Common.Settings.SettingsGroup.ClientGroup, "MFServer");

            bool found = false;

            // The legacy connection and all six statements are copied only when the stored data
            // source value is empty and the object type has a select statement. When both
            // conditions hold, statements already in the configuration are overwritten.
            if (string.IsNullOrEmpty(customConfig.ConnectionString.DataSource) && !string.IsNullOrEmpty(objTypeAdmin.SelectStatement))
            {
                customConfig.ConnectionString.SetString(objTypeAdmin.ConnectionString);
                customConfig.DeleteStatement = objTypeAdmin.DeleteStatement;
                customConfig.GetIdStatement = objTypeAdmin.SelectExtIDStatement;
                customConfig.InsertStatement = objTypeAdmin.InsertIntoStatement;
                customConfig.SelectStatement = objTypeAdmin.SelectStatement;
                customConfig.UpdateStatement = objTypeAdmin.UpdateStatement;

            }

            // found is passed by ref and set by the lookup. If serverSettings is null, the ?.
            // skips the call and found stays false, so the block below is skipped.
            var node = serverSettings?.GetArrayNode("Options.ExternalOTs", "ObjTypeID", objTypeAdmin.ObjectType.ID, ref found);
            if (found)
            {
                // Configure the optional part based on these: LastRefreshTimeFilteringEnabled and LastRefreshTimeFilteringSafetyMarginInSeconds

                // Due to the way the default values are converted, we need to take this reversed into use.
                var enabled = node.GetValue<bool>("LastRefreshTimeFilteringEnabled", false);

                // A margin of 0 means the setting is absent. A nonzero margin is applied only when
                // the configuration has no positive margin yet, so an existing margin of 30 is
                // kept, and an existing 0 or negative value is replaced.
                var safetyMargin = node.GetValue<int>("LastRefreshTimeFilteringSafetyMarginInSeconds", 0);
                if (safetyMargin != 0)
                {
                    if ((customConfig.Optional?.SafetyMargin ?? 0) <= 0)
                    {
                        if (customConfig.Optional == null)
                            customConfig.Optional = new OptionalSelect();
                        customConfig.Optional.SafetyMargin = safetyMargin;
                    }
                }

                // The delta select is taken only if the configuration has none. DisableDeltaSelect
                // is then the inverse of the legacy enabled flag, so enabled=false gives
                // DisableDeltaSelect=true.
                var deltaSql = node.GetValue<string>("LastRefreshTimeFilteringSelectStatement", "");
                if (!string.IsNullOrEmpty(deltaSql))
                {
                    if (string.IsNullOrEmpty(customConfig.Optional?.SelectDeltaStatement))
                    {
                        if (customConfig.Optional == null)
                            customConfig.Optional = new OptionalSelect();
                        customConfig.Optional.SelectDeltaStatement = deltaSql;
                        customConfig.Optional.DisableDeltaSelect = !enabled;
                    }
                }
            }

            // Must be reset before the second lookup. Otherwise a true value left from the first
            // search would make the block run even when this lookup finds nothing, or is skipped
            // when serverSettings is null.
            found = false;
            node = serverSettings?.GetArrayNode("QuickRefreshSelects", "ObjectTypeID", objTypeAdmin.ObjectType.ID, ref found);
            if (found)
            {
                // The quick-refresh SQL fills SelectOneStatement, and only when that statement is
                // still empty.
                var deltaSql = node.GetValue<string>("SQL", "");
                if (!string.IsNullOrEmpty(deltaSql))
                {
                    if (string.IsNullOrEmpty(customConfig.Optional?.SelectOneStatement))
                    {
                        if (customConfig.Optional == null)
                            customConfig.Optional = new OptionalSelect();
                        customConfig.Optional.SelectOneStatement = deltaSql;
                    }
                }

            }
        }

        /// <summary>
        /// Creates a result that contains a popup of the "latest-configuration" preview
        /// data set.
        /// </summary>
        private ConfigurationDomainCommandResponse PreviewReadPopup(IOperationContext operationContext, string instance)
        {

            var retVal = new VAF.Configuration.Domain.ConfigurationDomainCommandResponse();
            // The embedded resource name must match the manifest name exactly. A missing resource
            // gives a null stream, and the StreamReader constructor then throws
            // ArgumentNullException.
            var resourceName = "MFiles.EOT.OleDb.TestSelectPopup.html";
            string result;
            var asm = this.GetType().Assembly;
            using (Stream stream = asm.GetManifestResourceStream(resourceName))
            using (StreamReader sr = new StreamReader(stream))
            {
                result = sr.ReadToEnd();
            }
            // Writes the instance into the HTML placeholder, so the popup calls back for the right
            // configuration.
            var withConfigKey = result.Replace("%CONFIGURATION_INSTANCE%", instance);
            retVal.Directives.Add(new VAF.Configuration.Domain.ClientDirective.ShowModalDashboard()
            {
                Content = withConfigKey
            });
            return retVal;

        }

        /// <summary>
        /// Reads the contents the data set using the passed-in configuration.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="config">The configuration.</param>
        private string PreviewReadFromSourceImpl(IOperationContext operationContext, ExternalObjectTypeConfiguration<ConfigurationRoot> config)
        {
            // The checks run in order and throw on the first failure, so the message names the
            // first missing piece: connection string, then select statement, then mappings, then
            // object type.
            if (config.CustomConfiguration?.ConnectionString == null)
                throw new Exception(Strings.ErrorNoConnectionString);

            if (String.IsNullOrEmpty(config.CustomConfiguration.SelectStatement))
                throw new Exception(Strings.ErrorNoSelectStatement);

            if (null == config.ColumnMapping || config.ColumnMapping.Count() == 0)
                throw new Exception(Strings.ErrorNoMappings);

            // An id of -1 is treated the same as no id.
            if (null == config.Declaration.ObjectTypeId || -1 == config.Declaration.ObjectTypeId)
                throw new Exception(Strings.ErrorTargetObjectTypeNotValid);

            // Unlike OpenConnection, the preview has no caller-supplied credentials. It uses only
            // the stored authentication data, and that data must contain both a "username" and a
            // "password" entry.
            if (config.CustomConfiguration.ConnectionString.ImlAuthentication)
            {
                if (TryGetAuthenticationData(config.Declaration.ObjectTypeId.Value, out AuthenticationData value) && value.Data != null && value.Data.TryGetValue("username", out string username) && value.Data.TryGetValue("password", out string password))
                {
                    // Attaching the data to the ConnectionString makes ToString include the
                    // "/IML/" Base64 JSON suffix.
                    config.CustomConfiguration.ConnectionString.AuthenticationData = value;
                }
                else
                {
                    throw new Exception("The connection isn't authenticated.\r\nPlease go to the Dashboard tab of the connection configuration and authenticate the connection.");
                }
            }
            List<DataItem> data;
            int rowCount = 0;

            // The using block disposes the connection even if reading fails; the explicit close
            // before that runs only on success.
            using (DataSourceConnection connection = new DataSourceConnection(config, this.VaultApplication.StopToken))
            {
                // At most 10 items are fetched, which matches the limit of the row loop below. The
                // row count is asked for separately and can be larger than the rows shown.
                data = connection.GetFirstItems(10, out var moreAvailable);
                rowCount = connection.GetItemCount();
                connection.CloseConnection();
            }

            var mappings = new JArray();
            
            // Builds one descriptor per mapping in mapping order. The index of each entry matches
            // the value index used for the rows below.
            foreach (var mapping in config.ColumnMapping)
            {
                var col = mapping.SourceColumnName;
                var dtype = mapping.SourceType.ToString();
                string map;
                string vtype = "";

                // Each mapping gets a label: Ignore shows "-", ExternalID shows "Object ID", a
                // property shows "(id) name" plus its data type, and any other kind shows its enum
                // name.
                switch (mapping.MappingType)
                {
                    case ColumnMappingType.Ignore:
                        map = "-";
                        break;
                    case ColumnMappingType.ExternalID:
                        map = "Object ID";
                        break;
                    case ColumnMappingType.PropertyValue:
                        // Looks up the target property definition in the vault to get its name and
                        // data type for the preview.
                        var m = operationContext.TransactionVault.PropertyDefOperations
                            .GetPropertyDef(mapping.TargetPropertyDefId.Value);

                        map = $"({mapping.TargetPropertyDefId}) {m.Name}";
                        vtype = m.DataType.ToString();
                        break;
                    default:
                        map = mapping.MappingType.ToString();
                        break;
                }

                JObject row = new JObject();
                row["name"] = col;
                row["type"] = dtype;
                row["map"] = map;
                row["dtype"] = vtype;
                mappings.Add(row);
            }

            var result = new JArray();

            // DataItem data[r] contains result rows.
            // We have to loop through the mappings and get the value from the data result set.
            // We can't rely on the data type conversion to work because we only have string value
            // possibility in our preview dataset. Sadly it means that we will populate the dataset
            // with all string values, even though their target types would be different.
            for (int i = 0; i < 10 && i < data.Count; i++)
            {
                // Rows that are not DataItemSimple are skipped, so fewer than ten rows can appear
                // even when ten were fetched.
                if (!(data[i] is DataItemSimple simpleData))
                    continue;
                int j = 0;
                JArray row = new JArray();
                // Values are read by position j, counted up once per mapping. Column i of the row
                // therefore lines up with mapping i in "columns".
                foreach (var map in config.ColumnMapping)
                {
                    object o;
                    try
                    {
                        o = simpleData.GetValue(j);
                    }
                    catch (Exception)
                    {
                        // A value that can't be read shows as "?" instead of failing the whole
                        // preview.
                        o = "?";
                    }
                    row.Add(new JValue(o));
                    j++;
                }

                result.Add(row);
            }

            // Returns JSON shaped as {select, count, columns, rows}, where rows is an array of
            // value arrays.
            JObject retVal = new JObject
            {
                ["select"] = config.CustomConfiguration.SelectStatement,
                ["count"] = rowCount,
                ["columns"] = mappings,
                ["rows"] = result
            };
            return retVal.ToString();
        }

        /// <summary>
        /// To support the IML authentication we need to allow login.
        /// </summary>
        public override UserLevel SetupUserLevel => UserLevel.SystemAdministrator;

        public override string GetCustomInfoMessage(ConfiguredInstanceData<ExternalObjectTypeConfiguration> connection)
        {
            // The cast assumes the generic configuration type; the custom section gives the
            // connection details.
            var cfg = connection.Configuration as ExternalObjectTypeConfiguration<ConfigurationRoot>;
            var data = cfg.CustomConfiguration;

            // The ConnectionString properties return "-" when a key is missing, so
            // Strings.Undefined appears only when there is no ConnectionString at all.
            var datasource = data.ConnectionString?.DataSource ?? Strings.Undefined;
            var catalog = data.ConnectionString?.Database ?? Strings.Undefined;
            // Provider already replaces the custom tag with CustomProvider. Provider is null only
            // when there is no ConnectionString, and that makes the message invalid.
            var provider = data.ConnectionString?.Provider == ConnectionString.CustomProviderTag ? data.ConnectionString.CustomProvider : data.ConnectionString?.Provider?.ToString();

            // Counts the mappings that are not Ignore and subtracts one when the count is
            // positive. Three such mappings report 2, and zero stays 0.
            var cnt = connection.Configuration.ColumnMapping?.Count(m => m.MappingType != ColumnMappingType.Ignore) ?? 0;
            if (cnt > 0) cnt--;

            // A missing provider or an absent or empty mapping list gives the
            // invalid-configuration message. Otherwise the message lists catalog, data source,
            // provider and count in that order.
            var message = string.IsNullOrEmpty(provider) || !(cfg.ColumnMapping?.Count() > 0)
                ? Strings.InfoInvalidConfiguration
                : string.Format(Strings.InfoMessage, catalog, datasource, provider, cnt);
            
            return message;
        }

        public override IExternalObjectTypeConnection OpenConnection(ExternalObjectTypeConfiguration<ConfigurationRoot> config, CancellationToken stopToken, AuthenticationData authenticationData = null)
        {
            try
            {
                LogManager.GetLogger<DataSource>().Info($"Opening new connection.");

                // Placeholder-only configurations skip the credential check entirely and still get
                // a connection.
                if (!config.PlaceholderOnly)
                {
                    // Check if we need to inject the username/password from external object type's authentication
                    // mechanism. 
                    if (config.CustomConfiguration != null &&
                        config.CustomConfiguration.ConnectionString != null &&
                        config.CustomConfiguration.ConnectionString.ImlAuthentication == true)
                    {
                        LogManager.GetLogger<DataSource>().Info($"Using IML authentication mechanism.");
                        // Credentials passed in by the caller take precedence. The stored
                        // authentication data is read only when none were passed.
                        var auth = authenticationData;
                        // Get from the VAF configuration.
                        if (auth == null)
                            this.TryGetAuthenticationData(config.Declaration.ObjectTypeId.Value, out auth);

                        // Both a "username" and a "password" entry are required. Missing data or
                        // either key missing throws, and no connection is created.
                        if (auth != null && auth.Data != null && auth.Data.TryGetValue("username", out string username) && auth.Data.TryGetValue("password", out string password))
                        {
                            config.CustomConfiguration.ConnectionString.AuthenticationData = auth;
                        }
                        else
                        {
                            throw new Exception(
                                "The connection isn't authenticated.\r\nPlease go to the Dashboard tab of the connection configuration and authenticate the connection.");
                        }
                    }
                }

                LogManager.GetLogger<DataSource>().Info($"Connection opened.");

                // The connection is created only after credentials, if needed, have been attached
                // to the ConnectionString in config.
                return new DataSourceConnection(config, stopToken);
            }
            catch (Exception e)
            {
                LogManager.GetLogger<DataSource>().Error(e);
                // A bare throw rethrows the same exception with its stack intact, after it has
                // been logged.
                throw;
            }
        }

        /// <summary>
        /// Returns the authentication methods that the configured connection supports.
        /// </summary>
        /// <param name="config">The configuration.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="reason">The reason.</param>
        public override AuthenticationInfoCollection GetSupportedAuthentications(ExternalObjectTypeConfiguration<ConfigurationRoot> config, string instanceId, AuthenticationReason reason)
        {
            AuthenticationInfoCollection collection = null;
            collection = new AuthenticationInfoCollection();
            // Basic authentication is offered only when IML authentication is on; otherwise an
            // empty collection is returned.
            if (config?.CustomConfiguration?.ConnectionString != null && config.CustomConfiguration.ConnectionString.ImlAuthentication)
            {
                var username = new BasicAuthenticationInfo("BasicAuthentication");
                collection.Add(username);
            }

            return collection;
        }


    }
}
