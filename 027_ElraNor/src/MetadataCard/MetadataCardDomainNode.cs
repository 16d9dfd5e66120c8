/*
 * Exposes the metadata card configuration as a configuration domain node. It loads the version-2
 * JSON through one MdccOperations instance and validates it by converting it down to version 1 and
 * back up. On save it writes both the version-2 configuration and a downgraded legacy copy. Its
 * commands build diff dashboards from an embedded HTML template, or ask for a file whose upload
 * comes back through HandleFileUpload. That file holds a version-1 rule, which is upgraded and
 * merged into the stored configuration before being sent to the editor. Dispose nulls mdccOps, so
 * every member that uses it must run before disposal.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Domain.ClientDirective;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRel.VAF.Configuration.JsonEditor;
using ElraNor.MetadataCard.Conversion;
using ElraNor.MetadataCard.Legacy;
using ElraNor.MetadataCard.Schema;
using ElraNor.Resources;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using VAF = CyviRel.VAF;

namespace ElraNor.MetadataCard
{
	public partial class MetadataCardDomainNode
	 : IConfigurationDomainNode,
		IDisposable,
		IFileUploadCapableNode
	{
	 /// <summary>
	 /// Shared by the load, save, diff, command and import paths; it is created in the constructor
	 /// and released and set to null by Dispose.
	 /// </summary>
	 MdccOperations mdccOps;

	 /// <summary>
	 /// Set on the first Dispose so that later calls do nothing.
	 /// </summary>
	 bool disposed;

	 /// <summary> The embedded resource holding the diff dashboard HTML. </summary>
	 private const string DashboardResourceId = "ElraNor.MetadataCard.MdcConversionDiffViewer.html";

	 /// <summary> Debug resource path for development/debug mode. (DEBUG ONLY) </summary>
	 private const string DebugResourcePath = @"C:\GIT\m-files\src\MFVaultSettingsManager\MFVaultSettingsManager\MetadataCard\MdcConversionDiffViewer.html";

	 /// <summary> The key/id for the file upload. </summary>
	 private const string ImportRuleVer1UploadId = "importRuleV1";

	 public MetadataCardDomainNode(
		CyviRelAPI.Vault vault
	 )
	 {
		this.mdccOps = new MdccOperations(vault);
	 }

	 public string LoadConfiguration()
	 {
		// Falling back to an empty JSON object means callers that deserialize this text get an
		// MdcConfiguration with default members instead of passing a null string to JsonConvert.
		return this.mdccOps.LoadVer2() ?? "{}";
	 }

	 public MdcConfiguration DeserializeConfiguration(string json)
	 {
		return JsonConvert.DeserializeObject<MdcConfiguration>(json);
	 }

	 ///<summary>Dispose the object.</summary>
	 public void Dispose()
	 {
		this.Dispose(true);
	 }

	 ///<summary>Dispose the object.</summary>
	 ///<param name="disposing">True to dispose.</param>
	 protected virtual void Dispose(bool disposing)
	 {
		if ( !disposed )
		{
		 // Managed resources are released only on the Dispose() path; with disposing false the
		 // object is just marked disposed.
		 if ( disposing )
		 {
			this.mdccOps?.Dispose();
			this.mdccOps = null;
		 }
		 disposed = true;
		}
	 }

	 public ConfigurationDomain.Capabilities GetCapabilities()
	 {
		// Ignore NoVaultInformation setting (obsolete)
		return ConfigurationDomain.Capabilities.CanImport
		 | ConfigurationDomain.Capabilities.CanParseXML
		 | ConfigurationDomain.Capabilities.CanExportXML
		 | ConfigurationDomain.Capabilities.CanValidate
		 | ConfigurationDomain.Capabilities.CanGenerateReport;
	 }

	 public string GetID()
	 {
		return "MetadataCard";
	 }

	 public string GetName(IConfigurationRequestContext context)
	 {
		return "Metadata Card";
	 }

	 public string GetDescription(IConfigurationRequestContext context)
	 {
		return "TODO";
	 }

	 public int GetSortPriority(IConfigurationRequestContext context)
	 {
		return 20;
	 }

	 public string GetDashboardContent(IConfigurationRequestContext context)
	 {
		return @"<div>"
		  + @"<div class=""content"">You can use metadata card configuration rules to alter the behavior and appearance of the metadata card,"
		  + @" and to assign set values for properties. The rules consist of a filter, a behavior definition and sub-rules."
		  + @" The filter specifies a metadata-based condition that must be met in order for the modifications defined in the behavior"
		  + @" section to take place, or for the sub-rules to be evaluated.</div>"
		  + @"<div style=""position: relative;background:url('./img/conf_metadatacard_node.png') no-repeat;width:500px; height:275px;""></div>"
		  + @"</div>";
	 }

	 public string GetConfiguration(IConfigurationRequestContext context)
	 {
		return this.LoadConfiguration();
	 }

	 public void SaveConfiguration(IConfigurationRequestContext context, string configuration, ClientOperations clientOps)
	 {
		SecurityAttribute.AssertUserIsAdmin(context);

		// Passed as the second DowngradeConfiguration argument, the one ShowDiffVer1Dashboard
		// names updateDebugFlag and sets to false.
		const bool debugMode = true;

		// Downgrade the new configuration and save it as the legacy configuration (enabling legacy frontend support)
		var confVer1 = this.mdccOps.DowngradeConfiguration(configuration, debugMode);

		// Write the new configuration and legacy configuration:
		var vaultConfigurationId = "Set through MDCC server domain.";
		// Set before both update calls so that they run with the saving user's ID.
		this.mdccOps.CurrentUserId = context.CurrentUserID;
		// The legacy configurations are written before the new one, and both writes use the same
		// configuration ID text.
		this.mdccOps.UpdateLegacyConfigurations(vaultConfigurationId, confVer1, configuration);
		this.mdccOps.UpdateNewConfiguration(vaultConfigurationId, configuration);

		// Update the commands available on the main domain to show the server "view diff" commands in debug mode.
		// For example, we go from no commands to commands when you hit the "Upload file"
		// button, visit the MDCC domain, then return to MVSM.
		clientOps.UpdateCommands(null);
	 }

	 public VAF.Configuration.JsonEditor.Schema GetConfigurationSchema(IConfigurationRequestContext context)
	 {
		var generator = new SchemaGenerator()
		{
		 ResourceManager = MdcResources.ResourceManager,
		 ConfigurationRequestContext = context
		};
		// The schema is generated by reflection over MdcConfiguration, with MdcResources supplied
		// for text lookups and the request context passed along.
		return generator.GenerateSchema(typeof(MdcConfiguration));
	 }

	 public IEnumerable<ValidationFinding> Validate(IConfigurationRequestContext context, string configuration = null)
	 {
		// ValidateConversions is an iterator and Concat is lazy, so the conversion work, and any
		// exception it throws, happens when the caller enumerates the result, outside this try.
		try
		{
		 // Validate the configuration using a normal validator
		 var conf = this.DeserializeConfiguration(configuration ?? this.LoadConfiguration());
		 var sv = new MetadataStructureValidator();
		 var baseResults = new ValidationResultForValidation();
		 const int maxValidationsPerType = 15;
		 sv.ValidateItem(context.Vault, "Configuration", conf,
			baseResults, TextResources.ResourceManager, null, maxValidationsPerType);

		 // Validate the conversion (if it fails, we cannot upload it to M-Files)
		 var conversionResults = this.ValidateConversions(context.Vault, conf);

		 return baseResults.GetAsValidationFindings(false).Concat(conversionResults);
		}
		catch ( Exception ex )
		{
		 // If deserializing or the structure validation throws, a single finding tagged
		 // "Configuration" replaces all other results.
		 return new[] { ValidationFinding.FromException(ex, "Configuration") };
		}
	 }

	 public IEnumerable<ValidationFinding> ValidateConversions(CyviRelAPI.Vault vault, MdcConfiguration conf)
	 {
		// Downgrade
		var converter = new MdccConverter(vault);
		// This converter is used only for the downgrade, so its log holds only downgrade entries;
		// a second converter handles the upgrade.
		var confVer1 = converter.DowngradeConfiguration(conf);
		var dgConversionLog = converter.ConversionLog.Dump(MdccConversionLog.EntryType.Info);
		if ( !string.IsNullOrWhiteSpace(dgConversionLog) )
		{
		 // The severity is the largest EntryType among all log entries, mapped through
		 // ToValidationFindingType, while the text comes from Dump with the Info filter.
		 yield return new ValidationFinding(
			converter.ConversionLog.Entries.Select(e => e.Type).Max().ToValidationFindingType(),
			"MetadataCard",
			"Downgrade Log",
			"Conversion",
			dgConversionLog);
		}

		// Add the downgraded configuration in debug mode
		if ( conf.Debug == true )
		{
		 yield return new ValidationFinding(
		 ValidationFindingType.Info,
		 "MetadataCard",
		 "Downgraded Version 1.0",
		 "Conversion",
		 JsonConvert.SerializeObject(confVer1, Formatting.Indented)
		 );
		}

		// Upgrade
		var converter2 = new MdccConverter(vault);
		// Upgrading the just-downgraded configuration makes a round trip whose result is compared
		// with the input below.
		var confUpgraded = converter2.UpgradeConfiguration(confVer1);
		var upConversionLog = converter2.ConversionLog.Dump(MdccConversionLog.EntryType.Info);
		if ( !string.IsNullOrWhiteSpace(upConversionLog) )
		{
		 yield return new ValidationFinding(
			converter2.ConversionLog.Entries.Select(e => e.Type).Max().ToValidationFindingType(),
			"MetadataCard",
			"Upgrade Log",
			"Conversion",
			upConversionLog);
		}

		// Add a validation diff if the configuration is different after the matching up-and-down-conversion
		if ( !JToken.DeepEquals(JObject.FromObject(conf), JObject.FromObject(confUpgraded)) )
		{
		 yield return new ValidationFinding(
			ValidationFindingType.Info,
			"MetadataCard",
			"Upgrade",
			"Conversion",
			"The upgraded configuration does not match the original."
		 );
		}
	 }

	 public IEnumerable<CustomDomainCommand> GetCommands(IConfigurationRequestContext context)
	 {
		// One list is shared by all three commands, so outside debug mode none of them has a menu
		// location.
		List<ICommandLocation> locations = new List<ICommandLocation>();
		if ( mdccOps.Debug )
		{
		 locations.Add(new ConfigurationMenuCommandLocation());
		}
		yield return new CustomDomainCommand()
		{
		 ID = "Diff2",
		 DisplayName = "Diff (Configurator Round-Trip)",
		 Execute = ShowDiffDashboard,
		 Locations = locations
		};
		yield return new CustomDomainCommand()
		{
		 ID = "Diff1",
		 DisplayName = "Diff (Version 1.0)",
		 Execute = ShowDiffVer1Dashboard,
		 Locations = locations
		};
		yield return new CustomDomainCommand()
		{
		 ID = "ImportRuleV1",
		 DisplayName = "Import Rule (Version 1.0)",
		 Execute = PromptImportRuleVer1,
		 Locations = locations,
		 ChangesPendingConfirmMessage = "Unsaved changes may be lost. Proceed?"
		};
	 }

	 /// <summary>
	 /// The placeholders are replaced in sequence and the JSON is inserted unescaped, so a
	 /// placeholder token inside json1 or title1 would itself be replaced by a later step.
	 /// </summary>
	 private string GetDiffDashboardHtml(string title1, string json1, string title2, string json2)
	 {
		string resource = null;

		if (resource == null)
		{
			 // The embedded template is read again on every call.
			 using ( var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(DashboardResourceId) )
			 using ( var reader = new StreamReader(stream) )
			 {
				resource = reader.ReadToEnd();
			 }
		}

		return resource
		 .Replace("%TITLE1%", title1)
		 .Replace("%JSON1%", json1)
		 .Replace("%TITLE2%", title2)
		 .Replace("%JSON2%", json2)
		 ;
	 }

	 public void ShowDiffDashboard(IConfigurationRequestContext context, ClientOperations clientOps)
	 {
		// Left side: the configuration as upgraded by the JavaScript code, normalized for diffing.
		string sourceJson = this.mdccOps.GetJsUpgradedConfiguration() ?? "{}";
		sourceJson = MdcJsonHelper.GetJsonForDiff(sourceJson);
		string downgradedJs = this.mdccOps.GetJsDowngradedConfiguration() ?? "{}";
		// Right side: the server upgrade of the JavaScript-downgraded text, so the diff shows
		// whether the JavaScript and server upgrades agree on the same input.
		string upgradedServer = this.mdccOps.UpgradeConfiguration(downgradedJs);
		upgradedServer = MdcJsonHelper.GetJsonForDiff(upgradedServer);
		var dashboardContent = this.GetDiffDashboardHtml(
		 "Javascript Upgraded",
		 sourceJson,
		 "Server Upgraded",
		 upgradedServer
		);
		clientOps.Directives.Add(new ShowModalDashboard
		{
		 Content = dashboardContent
		});
	 }

	 public void ShowDiffVer1Dashboard(IConfigurationRequestContext context, ClientOperations clientOps)
	 {
		string jsDowngradedConf = this.mdccOps.GetJsDowngradedConfiguration() ?? "{}";
		jsDowngradedConf = MdcJsonHelper.GetVer1DiffString(jsDowngradedConf);
		string configuration = this.GetConfiguration(context);
		// The stored configuration is downgraded on the server with updateDebugFlag false and
		// compared against the JavaScript downgrade.
		string upgradedServer = this.mdccOps.DowngradeConfiguration(configuration, updateDebugFlag: false);
		upgradedServer = MdcJsonHelper.GetVer1DiffString(upgradedServer);
		var dashboardContent = this.GetDiffDashboardHtml(
		 "Javascript Downgraded",
		 jsDowngradedConf,
		 "Server Downgraded",
		 upgradedServer
		);
		clientOps.Directives.Add(new ShowModalDashboard
		{
		 Content = dashboardContent
		});
	 }

	 public void PromptImportRuleVer1(IConfigurationRequestContext context, ClientOperations clientOps)
	 {
		// The cast requires the manager to be this controller type; any other manager throws
		// InvalidCastException.
		VaultSettingsMFAdminController CurrentController = (VaultSettingsMFAdminController)clientOps.Manager;
		var directive = new PromptUploadFile
		{
		 Base64Encode = false,
		 Extension = "*.json",
		 Filters = "JSON files|*.json",
		 Target = CurrentController.GetFileUploadSource(clientOps.DefaultNodeLocation, ImportRuleVer1UploadId, FileUpload.ContentType.PlainText)
		};
		clientOps.Directives.Add(directive);
	 }

	 /// <summary> Import the legacy rule uploaded as a file. (Appends the converted rule to the current configuration.) </summary>
	 /// <param name="context">    The request context. </param>
	 /// <param name="clientOps">  The client ops to add directives to. </param>
	 /// <param name="upload">     The file upload to handle. </param>
	 public void ImportRuleVer1(IConfigurationRequestContext context, ClientOperations clientOps, FileUpload upload)
	 {
		// The upload filename is the GUID that the new rule should (preferably) have
		string filenameGuid = null;
		// Example: a file named "3F2504E0-4F89-11D3-9A0C-0305E82C3301.json" gives
		// "3f2504e0-4f89-11d3-9a0c-0305e82c3301"; a missing name or a name that is not a GUID
		// falls through to a fresh random GUID.
		if ( !string.IsNullOrWhiteSpace(upload.FileName)
		  && Guid.TryParse(Path.GetFileNameWithoutExtension(upload.FileName), out var guid) )
		{
		 filenameGuid = guid.ToString("D").ToLower();
		}
		if ( string.IsNullOrWhiteSpace(filenameGuid) )
		{
		 filenameGuid = Guid.NewGuid().ToString("D").ToLower();
		}

		// Convert the rule
		MdccConverter converter = new MdccConverter(this.mdccOps.Vault);
		RuleV1 ruleV1 = JsonConvert.DeserializeObject<RuleV1>(upload.Content);
		// The GUID is passed as the preferred one; matching below uses newRule.Guid, whatever the
		// converter assigned.
		MdcRule newRule = converter.UpgradeRule(ruleV1, filenameGuid);

		// Append the converted rule to the current configuration
		MdcConfiguration newConfiguration = JsonConvert.DeserializeObject<MdcConfiguration>(this.mdccOps.LoadVer2() ?? "{}");
		if ( newConfiguration.Rules == null )
		{
		 newConfiguration.Rules = new List<MdcRule>();
		}
		// A rule with the same GUID is replaced at its existing position; otherwise the new rule
		// is appended at the end.
		var replaceIndex = newConfiguration.Rules.FindIndex(r => r.Guid == newRule.Guid);
		string resultMessage;
		if ( replaceIndex != -1 )
		{
		 var oldRule = newConfiguration.Rules[replaceIndex];
		 newConfiguration.Rules[replaceIndex] = newRule;
		 // The message says "Replaced" only when the name changed, and "Updated" when the names
		 // are equal.
		 if ( newRule.Name != oldRule.Name )
		 {
		 resultMessage = "Replaced Metadata card configuration rule " + oldRule.Name
			+ " with " + newRule.Name + ".";
		 }
		 else
		 {
		 resultMessage = "Updated Metadata card configuration rule " + newRule.Name
			+ ".";
		 }
		}
		else
		{
		 resultMessage = "Added Metadata card configuration rule " + newRule.Name
			+ ".";
		 newConfiguration.Rules.Add(newRule);
		}

		// Request the client/javascript code to load the new configuration
		clientOps.Directives.Add(new LoadConfiguration()
		{
		 IsDirty = true,
		 Configuration = JsonConvert.SerializeObject(newConfiguration)
		});

		resultMessage +=
		 "\n\n"
		 + "The changes to the configuration have been loaded into the editor. Please review the changes, altering the rule as needed before either saving or discarding."
		 ;
		// The conversion log is appended to the message only when it has non-blank content.
		var dump = converter.ConversionLog.Dump(MdccConversionLog.EntryType.Info);
		if ( !string.IsNullOrWhiteSpace(dump) )
		{
		 resultMessage += "\n\nConversion log:"
		 + "\n"
		 + dump;
		}

		// Show the result message to the user
		clientOps.ShowMessage(resultMessage);
	 }

	 public void HandleFileUpload(IConfigurationRequestContext context, ClientOperations clientOps, FileUpload upload)
	 {
		// Only the version-1 rule import ID is handled; any other upload ID throws
		// NotSupportedException.
		if ( upload.Id == ImportRuleVer1UploadId )
		{
		 this.ImportRuleVer1(context, clientOps, upload);
		 return;
		}

		throw new System.NotSupportedException("Unknown upload id: " + upload.Id);
	 }
	}
}
