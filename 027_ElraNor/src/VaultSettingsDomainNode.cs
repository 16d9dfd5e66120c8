/*
 * Presents vault settings as one configuration domain. On read, the JSON held by seven targets is
 * merged into a single JObject. On save, an edited JObject is split back into per-target JSON and
 * written as one batch through a shared named-value storage. Loading passes one object through
 * every target in list order, and both reading and saving start from that load. A save passes the
 * admin check and the security filter, then may stop at a confirmation dialog whose OK button
 * sends the configuration back with a flag so the next pass writes it. Validation deserializes
 * into the schema type and gathers attribute-based findings plus custom checks on hierarchies,
 * notification templates, search indexes and Aino filters.
 */
using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.Diagnostics;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.Domain;
using ElraNor.Schema.VaultSettings.Search.Indexing;
using ElraNor.Schema.VaultSettings.Notifications.Templates;
using static ElraNor.Schema.VaultSettings.RealObjectTypeHierarchies.Hierarchies.HierarchiesNode;
using ElraNor.Schema.VaultSettings.RealObjectTypeHierarchies.Hierarchies;
using System.IO;
using Newtonsoft.Json.Converters;
using CyviRel.Common;
using ElraNor.Schema.VaultSettings.Aino;
using ElraNor.Schema.VaultSettings.Notifications.Templates.EmailRule;
using ElraNor.Schema.VaultSettings.Notifications.Templates.PushRule;
using ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectIndexingFilters;
using ElraNor.UiDashboards.Components.ConfirmationPrompt;
using VAF = CyviRel.VAF;
using ClientDirective = CyviRel.VAF.Configuration.Domain.ClientDirective;

namespace ElraNor
{
	/// <summary>
	/// Owns the targets and the storage it creates, and releases both in Dispose. After Dispose,
	/// targets is null, so any later load throws a NullReferenceException.
	/// </summary>
	public class VaultSettingsDomainNode : IConfigurationDomainNode, IDisposable
	{
		/// <summary>
		/// Tells SaveConfiguration which dialog it must show before writing. None lets the save go
		/// ahead at once.
		/// </summary>
		private enum ConfirmationDialog
		{
			None,
			PreventCsvInjectionsInExportedValues,
			Client
		}
		/// <summary>
		/// The seven targets, in the order PopulateSourceValues runs over them. On save, each
		/// contributes the value written under its Key.
		/// </summary>
		private List<JsonTarget<Schema.VaultSettings.VaultSettingsSchema>> targets;
		/// <summary>
		/// Every target shares this storage, and this class also uses it for its batched writes. It
		/// is created and disposed by this node.
		/// </summary>
		private NamedValueStorage namedValueStorage;
		/// <summary>
		/// Set to administrator level. It strips passwords on read and enforces secured sections on
		/// save.
		/// </summary>
		private SecuritySettings<Schema.VaultSettings.VaultSettingsSchema> securitySettings;
		/// <summary>Where named-value storage keeps the JSON targets' documents, each under its key.</summary>
		public const CyviRelAPI.MFNamedValueType SettingsType = CyviRelAPI.MFNamedValueType.MFSystemSessionConfiguration;
		/// <summary>
		/// Passed, together with SettingsType, to every SetNamedValues call in this class.
		/// </summary>
		public const string SettingsNamespace = "M-Files.Settings";
		/// <summary>
		/// A temporary top-level property marking a configuration as already confirmed for enabling
		/// the client. ShowUserConfirmationPrompt adds it, and RequiresUserConfirmation reads and
		/// removes it.
		/// </summary>
		private const string ConfirmationJsonPropertyName = "userConfirmedChanges";
		/// <summary>
		/// Plays the same role as ConfirmationJsonPropertyName, but for the setting on CSV
		/// injections in exported values.
		/// </summary>
		private const string ConfirmationJsonPropertyNameForPreventCsvInjections = "userConfirmedChangesForPreventCSVInjections";
		/// <summary>
		/// True when the constructor got allowWriteOnRead false. GetConfiguration then never writes
		/// generated GUIDs back.
		/// </summary>
		private bool readOnly;
		/// <summary>
		/// Guards Dispose(bool), so repeated calls release the targets and storage only once.
		/// </summary>
		private bool disposed;

		public VaultSettingsDomainNode(CyviRelAPI.Vault vault, bool allowWriteOnRead)
		{
			// Created first because every target constructor below takes it.
			namedValueStorage = new NamedValueStorage(vault);
			// The list is fixed here. GetDashboardContent relies on it holding an MFAdminJson, and
			// GetConfiguration skips CommentsJson and MFAdminJson by exact type.
			targets = new List<JsonTarget<Schema.VaultSettings.VaultSettingsSchema>>
			{
				new JsonTargets.ServerJson(vault, namedValueStorage),
				new JsonTargets.RegistryJson(vault, namedValueStorage),
				new JsonTargets.ClientJson(vault, namedValueStorage),
				new JsonTargets.CommentsJson(vault, namedValueStorage),
				new JsonTargets.MFAdminJson(vault, namedValueStorage),
				new JsonTargets.IndexJson(vault, namedValueStorage),
				new Schema.VaultSettings.Search.Faceting.FacetJson(vault, namedValueStorage)
			};
			securitySettings = new SecuritySettings<Schema.VaultSettings.VaultSettingsSchema>(SecurityAttribute.UserLevel.ADMINISTRATOR);

			readOnly = !allowWriteOnRead;
		}

		/// <summary>
		/// Each target receives the object built by the targets before it, and what it returns is
		/// handed to the next. The result is whatever the last target returns, so a later target
		/// sees every earlier value. With no targets the result would be an empty object.
		/// </summary>
		public JObject LoadConfigurationStructure()
		{
			var intermediateSource = new JObject();

			foreach (var target in this.targets)
			{
				intermediateSource = target.PopulateSourceValues(intermediateSource);
			}

			return intermediateSource;
		}

		public Schema.VaultSettings.VaultSettingsSchema LoadConfiguration()
		{
			var intermediateSource = LoadConfigurationStructure();

			// Turns the merged tree into the typed schema. Validate uses this when it is given no
			// configuration string.
			return intermediateSource.ToObject<Schema.VaultSettings.VaultSettingsSchema>();
		}

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Disposes each target, then the shared storage, then sets both to null. The disposed flag
		/// turns a second call into a no-op. With disposing false, only the flag is set.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					if (targets != null)
					{
						foreach (var target in targets)
						{
							target.Dispose();
						}

						targets.Clear();
					}
					targets = null;

					if (namedValueStorage != null)
					{
						namedValueStorage.Dispose();
					}
					namedValueStorage = null;
				}

				disposed = true;
			}
		}

		public ConfigurationDomain.Capabilities GetCapabilities()
		{
			return ConfigurationDomain.Capabilities.CanProvideInstanceName
				| ConfigurationDomain.Capabilities.CanProvideResourceName
				| ConfigurationDomain.Capabilities.CanReadConfiguration
				| ConfigurationDomain.Capabilities.CanWriteConfiguration
				| ConfigurationDomain.Capabilities.CanProvideConfigurationSchema;
		}

		public string GetID()
		{
			return "VaultSettings";
		}

		public string GetName(IConfigurationRequestContext context)
		{
			return Resources.TextResources.VaultSettingsDomainNode__Label;
		}

		public string GetDescription(IConfigurationRequestContext context)
		{
			return Resources.TextResources.VaultSettingsDomainNode__Description;
		}

		public int GetSortPriority(IConfigurationRequestContext context)
		{
			return 10;
		}

		public IEnumerable<IConfigurationDomainNode> GetSubDomainNodes(IConfigurationRequestContext context)
		{
			throw new NotSupportedException();
		}

		public string GetDashboardContent(IConfigurationRequestContext context)
		{
			// Makes every target, MFAdminJson included, run PopulateSourceValues before its
			// SourcesMatch and OriginalSource are read below. The merged object itself is not put
			// into the HTML.
			var intermediateSource = LoadConfigurationStructure();

			// First throws InvalidOperationException when no MFAdminJson is present. The
			// constructor always adds one, so this holds until Dispose clears the list.
			var jsonTarget = targets.First(t => t is JsonTargets.MFAdminJson) as JsonTargets.MFAdminJson;

			var result = "";
			// Only a true flag reports success. Otherwise the MFAdminJson target's original JSON
			// is written out, indented, inside a pre-wrap block.
			if (jsonTarget.SourcesMatch == true)
			{
				result += "<div style='margin:12px;color:green'>Round-Tripping Successful!</div>";
			}
			else
			{
				result += "<div style='margin:12px;color:red'>Round-Tripping Failed.</div>";
				result += "<h2 style='margin:12px;padding:0px;'>Original JSON</h2>";
				result += "<div style='margin:12px;white-space:pre-wrap;font-family:consolas'>";
				result += jsonTarget.OriginalSource.ToString(Formatting.Indented);
				result += "</div>";
			}

			return result;
		}

		/// <summary>
		/// Returns the merged configuration with passwords stripped, and first fills in missing
		/// array-element GUIDs for the targets that may be written. Example: with readOnly false,
		/// if only ServerJson reports added GUIDs, one SetNamedValues call stores just ServerJson's
		/// key.
		/// </summary>
		public string GetConfiguration(IConfigurationRequestContext context)
		{

			// First, load the current configuration from all sources.
			var intermediateSource = LoadConfigurationStructure();

			// Start building a list of named values that need to be updated.
			var namedValues = new CyviRelAPI.NamedValues();

			// If any of the targets don't exist, update them.
			foreach (var target in this.targets)
			{
				// These are exact type comparisons, so CommentsJson and MFAdminJson are never
				// checked for GUIDs or written back here.
				if(target.GetType() == (typeof(JsonTargets.CommentsJson))) { continue; }
				if(target.GetType() == (typeof(JsonTargets.MFAdminJson))) { continue; }
				// In read-only mode every target is skipped, so namedValues stays empty and
				// nothing is written.
				if (readOnly) { continue;}
				// Only targets that report added GUIDs are queued. Their JSON is taken from
				// intermediateSource after that call returns.
				if (target.GenerateMissingArrayElementGuids(intermediateSource))
				{
					namedValues[target.Key] = target.GetTargetJson(intermediateSource);
				}
			}

			// If there are any items to update, do that now.
			if(namedValues.Names.Count > 0)
			{
				namedValueStorage.SetNamedValues(SettingsType, SettingsNamespace, namedValues);
			}

			// Strip passwords and return.
			return this.securitySettings.StripPasswords(context, intermediateSource);
		}

		/// <summary>
		/// Checks for an admin, loads the current settings, parses the request, lets the security
		/// settings rebuild it, then decides on confirmation. A save that needs confirmation writes
		/// nothing here; the dialog's OK button sends the configuration back with the confirmation
		/// flag set.
		/// </summary>
		public void SaveConfiguration(IConfigurationRequestContext context, string configuration, ClientOperations clientOps)
		{
			// Ensure that the person saving the configuration has the correct access.
			SecurityAttribute.AssertUserIsAdmin(context);

			var currentConfiguration = LoadConfigurationStructure();
			// Malformed input makes Newtonsoft throw a JsonReaderException before anything is
			// written.
			var requestedConfiguration = JObject.Parse(configuration);

			// Enforce the security attribute for any secured elements,
			// to avoid changes to the sensitive sections.
			configuration = this.securitySettings.EnforceSecurityAttribute(context, currentConfiguration, ref requestedConfiguration);
			// EnforceSecurityAttribute returns a string, so its result is parsed again. The rest
			// of the method uses this object, not requestedConfiguration.
			JObject configurationObject = JObject.Parse(configuration);

			// Passed by ref because the check removes the matching confirmation property from the
			// object before it is written.
			var requiredConfirmation = RequiresUserConfirmation(currentConfiguration, ref configurationObject);

			// Any result other than None stops the save here; the prompt carries the configuration
			// forward instead.
			if (requiredConfirmation == ConfirmationDialog.Client || requiredConfirmation == ConfirmationDialog.PreventCsvInjectionsInExportedValues)
			{
				ShowUserConfirmationPrompt(clientOps, configurationObject, requiredConfirmation);
			}
			else
			{
				// Unlike GetConfiguration, this writes every target in one SetNamedValues call,
				// CommentsJson and MFAdminJson included.
				var namedValues = new CyviRelAPI.NamedValues();
				foreach (var target in this.targets)
				{
					namedValues[target.Key] = target.GetTargetJson(configurationObject);
				}
				namedValueStorage.SetNamedValues(SettingsType, SettingsNamespace, namedValues);
			}
		}

		public CyviRel.VAF.Configuration.JsonEditor.Schema GetConfigurationSchema(IConfigurationRequestContext context)
		{
			// The schema comes from the same VaultSettingsSchema type that LoadConfiguration and
			// Validate deserialize into, so the editor and the model share one shape.
			var schemaGenerator = new SchemaGenerator
			{
				ResourceManager = Resources.TextResources.ResourceManager,
				ConfigurationRequestContext = context
			};
			return schemaGenerator.GenerateSchema(typeof(Schema.VaultSettings.VaultSettingsSchema));
		}

		/// <summary>
		/// With configuration null, the stored settings are validated instead. Any exception while
		/// parsing or running the checks becomes a single Exception finding, with message and stack
		/// trace, in place of every other finding.
		/// </summary>
		public IEnumerable<ValidationFinding> Validate(IConfigurationRequestContext context, string configuration = null)
		{
			try
			{
				// Parse the configuration
				Schema.VaultSettings.VaultSettingsSchema conf;
				if (configuration != null)
				{
					conf = JsonConvert.DeserializeObject<Schema.VaultSettings.VaultSettingsSchema>(configuration);
				}
				else
				{
					conf = LoadConfiguration();
				}

				// Validate the basic properties
				var validator = new MetadataStructureValidator();
				var result = new ValidationResultForValidation();
				// The attribute-driven checks over the whole tree write into result. The custom
				// checks below cover rules that span several nodes.
				validator.ValidateItem(context.Vault, "Configuration", conf, result, Resources.TextResources.ResourceManager);

				// Carry out additional validation
				var customValidations = CustomValidations(context, conf);

				// Attribute findings come first, followed by the custom ones.
				return result.GetAsValidationFindings().Concat(customValidations);
			}
			catch (Exception e)
			{
				var finding = new ValidationFinding(
					ValidationFindingType.Exception,
					"Configuration",
					e.Message + "\n\n" + e.StackTrace);
				return new[] { finding };
			}
		}

		public DomainStatusSummary GetStatusSummary(IConfigurationRequestContext context)
		{
			throw new NotSupportedException();
		}

		public IEnumerable<CustomDomainCommand> GetCommands(IConfigurationRequestContext context)
		{
			return Array.Empty<CustomDomainCommand>();
		}

		/// <summary>
		/// Carry out validations that can't be performed using attributes.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="conf"></param>
		private IEnumerable<ValidationFinding> CustomValidations(IConfigurationRequestContext context, Schema.VaultSettings.VaultSettingsSchema conf)
		{
			var hierarchyFindings = HierarchyValidations(context, conf);

			var notificationFindings = NotificationValidations(context, conf);

			IEnumerable<ValidationFinding> searchFindings = new List<ValidationFinding>();
			// A missing section leaves an empty list, so every entry handed to the concatenation
			// is non-null.
			if (conf?.MultiFileDocuments != null)
			{
				searchFindings = conf?.MultiFileDocuments.Validate();
			}

			IEnumerable<ValidationFinding> logFindings = new List<ValidationFinding>();
			if (conf?.EventLog != null)
			{
				logFindings = conf.EventLog.Validate(context);
			}

			// Each index validates itself against the whole configuration, and the per-index
			// findings are flattened into one list.
			var indexValidationFindings = conf?.Search?.Indexes != null
				? conf?.Search?.Indexes.SelectMany(index => index.Validate(conf)).ToList()
				: new List<ValidationFinding>();

			var searchValidations = SearchValidations(context, conf);

			// Combine all validation findings and return them as a unified collection.
			var validationFindingsList = new List<IEnumerable<ValidationFinding>>
			{
				hierarchyFindings,
				notificationFindings,
				searchFindings,
				logFindings,
				searchValidations,
				indexValidationFindings
			};

			return ConcatenateValidationFindings(validationFindingsList);
		}

		/// <summary>
		/// Concatenates lazily by folding every later entry into entry 0, which overwrites that
		/// slot of the caller's list. It needs at least one entry; CustomValidations always passes
		/// six.
		/// </summary>
		private IEnumerable<ValidationFinding> ConcatenateValidationFindings(List<IEnumerable<ValidationFinding>> validationFindingsList)
		{
			var length = validationFindingsList.Count();
			if (length == 1) { return validationFindingsList[0]; }
			for (int i = 1; i < length; ++i)
			{
				validationFindingsList[0] = validationFindingsList[0].Concat(validationFindingsList[i]);
			}
			return validationFindingsList[0];
		}

		/// <summary>
		/// Reports a lookup property used by more than one hierarchy. Only when there is none, it
		/// checks each lookup and hierarchy pair for definitions that point at different value
		/// lists.
		/// </summary>
		private IEnumerable<ValidationFinding> HierarchyValidations(IConfigurationRequestContext context, Schema.VaultSettings.VaultSettingsSchema conf)
		{
			List<ValidationFinding> hierarchyFindings = new List<ValidationFinding>();

			// With no configuration, no hierarchy settings or no list, there is nothing to check
			// and the empty list is returned.
			if (conf?.RealObjectTypeHierarchies?.Hierarchies == null)
			{
				return hierarchyFindings;
			}

			var hierarchies = conf.RealObjectTypeHierarchies.Hierarchies.ToArray();
			var len = conf.RealObjectTypeHierarchies.Hierarchies.Count();
			var lookupPropertyIDs = new HashSet<long>();

			for (int i = 0; i < len; ++i)
			{
				// The resolved vault ID, not the configured reference, goes into the set, so the
				// duplicate test compares real property definitions.
				var propertyId = hierarchies[i].LookupProp.Resolve(context.Vault, typeof(CyviRelAPI.PropertyDef)).ID;
				lookupPropertyIDs.Add(propertyId);
			}

			// Example: lookups resolving to 100, 100 and 200 give a set of 2 against 3
			// hierarchies. One error is added however many repeats there are, and the pairwise
			// check below is skipped.
			bool canValidatePropertyDefinition = true;

			// A lookup is used in multiple hierarchies
			if (lookupPropertyIDs.Count() != len)
			{
				canValidatePropertyDefinition = false;
				var error = new ValidationFinding(
								ValidationFindingType.Error,
								"RealOTHierarchySettings",
								"A lookup is defined with multiple hierarchies"
							);
				hierarchyFindings.Add(error);
			}

			if (canValidatePropertyDefinition)
			{
				for (int i = 0; i < len; ++i)
				{
					// This pass reads LookupProp.ID and HierarchyProp.ID directly and compares the
					// ValueList of the two definitions. Each mismatched hierarchy adds its own
					// error naming both properties.
					var lookup = context.Vault.PropertyDefOperations.GetPropertyDef(hierarchies[i].LookupProp.ID);
					var hierarchy = context.Vault.PropertyDefOperations.GetPropertyDef(hierarchies[i].HierarchyProp.ID);
					if (lookup.ValueList != hierarchy.ValueList)
					{
						var hierarchyname = hierarchies[i].HierarchyName;
						var lookuppropname = lookup.Name;
						var hierarchypropname = hierarchy.Name;
						var message = $"Hierarchy {hierarchyname} properties \"{lookuppropname}\" and \"{hierarchypropname}\" are not for same object type";

						var error = new ValidationFinding(
								ValidationFindingType.Error,
								"RealOTHierarchySettings",
								message
							);
						hierarchyFindings.Add(error);
					}
				}
			}
			return hierarchyFindings;
		}

		/// <summary>
		/// Checks email and push templates the same way. Each rule needs sections, its section
		/// types must be distinct, and rule numbers must be distinct among templates of one kind.
		/// </summary>
		private IEnumerable<ValidationFinding> NotificationValidations(IConfigurationRequestContext context, Schema.VaultSettings.VaultSettingsSchema conf)
		{
			List<ValidationFinding> notificationFindings = new List<ValidationFinding>();

			bool hasEmailRules = conf?.Notifications?.NotificationTemplates?.EmailRule != null ? true : false;
			bool hasPushRules = conf?.Notifications?.NotificationTemplates?.PushRule != null ? true : false;

			// With neither list present there is nothing to check.
			if (!hasEmailRules && !hasPushRules)
			{
				return notificationFindings;
			}

			if (hasEmailRules)
			{
				EmailRuleNode[] emailRules = conf.Notifications.NotificationTemplates.EmailRule.ToArray();
				long numberOfEmailRules = emailRules.Count();
				HashSet<int> uniqueRulesHashSet = new HashSet<int>();

				foreach (EmailRuleNode emailRule in emailRules)
				{
					// Added before the null-sections test, so a rule with no sections still counts
					// in the uniqueness check after the loop.
					uniqueRulesHashSet.Add(emailRule.Rule);

					if (emailRule.Sections == null)
					{
						string message = $"In email notification template {emailRule.Rule} there are no entries. This is not a valid template.";
						var error = new ValidationFinding(
							ValidationFindingType.Error,
							"NotificationEmailTemplates",
							message
						);
						notificationFindings.Add(error);
						continue;
					}

					var numberOfSections = emailRule.Sections.Count();

					HashSet<Schema.VaultSettings.Notifications.Templates.EmailRule.SectionTypes> uniqueSectionsHashSet = new HashSet<Schema.VaultSettings.Notifications.Templates.EmailRule.SectionTypes>();
					foreach (var section in emailRule.Sections)
					{
						var sectionEnum = section.Section;
						uniqueSectionsHashSet.Add(sectionEnum);
					}

					// Example: sections of types A, B, A give a set of 2 against a count of 3, so
					// this rule gets one duplicate-section error.
					if (uniqueSectionsHashSet.Count != numberOfSections)
					{
						string message = $"In email notification template {emailRule.Rule} unique section count does not match. Are there duplicate sections?";
						var error = new ValidationFinding(
							ValidationFindingType.Error,
							"NotificationEmailTemplates",
							message
						);
						notificationFindings.Add(error);
						continue;
					}
				}

				// Example: rules 1, 2, 2 give 2 distinct numbers against 3 rules. That produces
				// one error for the whole list, not one per repeat.
				if (uniqueRulesHashSet.Count != numberOfEmailRules)
				{
					var error = new ValidationFinding(
							ValidationFindingType.Error,
							"NotificationEmailTemplates",
							$"In email notification templates are not unique. Are there duplicate template definitions?"
						);
					notificationFindings.Add(error);
				}
			}

			// Mirrors the email block, using the push node types and the push finding category.
			if (hasPushRules)
			{
				PushRuleNode[] pushRules = conf.Notifications.NotificationTemplates.PushRule.ToArray();
				long numberOfPushRules = pushRules.Count();
				HashSet<int> uniqueRulesHashSet = new HashSet<int>();

				foreach (PushRuleNode pushRule in pushRules)
				{
					uniqueRulesHashSet.Add(pushRule.Rule);

					if (pushRule.Sections == null)
					{
						string message = $"In push notification template {pushRule.Rule} there are no entries. This is not a valid template.";
						var error = new ValidationFinding(
							ValidationFindingType.Error,
							"NotificationPushTemplates",
							message
						);
						notificationFindings.Add(error);
						continue;
					}

					var numberOfSections = pushRule.Sections.Count();

					HashSet<Schema.VaultSettings.Notifications.Templates.PushRule.SectionTypes> uniqueSectionsHashSet = new HashSet<Schema.VaultSettings.Notifications.Templates.PushRule.SectionTypes>();
					foreach (var section in pushRule.Sections)
					{
						var sectionEnum = section.Section;
						uniqueSectionsHashSet.Add(sectionEnum);
					}

					if (uniqueSectionsHashSet.Count != numberOfSections)
					{
						string message = $"In push notification template {pushRule.Rule} unique section count does not match. Are there duplicate sections?";
						var error = new ValidationFinding(
							ValidationFindingType.Error,
							"NotificationPushTemplates",
							message
						);
						notificationFindings.Add(error);
						continue;
					}
				}

				if (uniqueRulesHashSet.Count != numberOfPushRules)
				{
					var error = new ValidationFinding(
							ValidationFindingType.Error,
							"NotificationPushTemplates",
							$"In push notification templates are not unique. Are there duplicate template definitions?"
						);
					notificationFindings.Add(error);
				}
			}

			return notificationFindings;
		}

		/// <summary>
		/// More than one server attachment counts as a multi-server setup.
		/// </summary>
		private bool IsVaultAttachedToMultipleServers(CyviRelAPI.Vault vault)
		{
			return vault.GetVaultServerAttachments().Count > 1;
		}

		/// <summary>
		/// Checks one configured active index name: it must name an index, that index must hold the
		/// expected data type, and it should be enabled. Each failed step returns at once, so at
		/// most one finding comes back: a not-found error, a wrong-type error or a disabled
		/// warning.
		/// </summary>
		private IEnumerable<ValidationFinding> validateDefaultIndexNameForType(Schema.VaultSettings.VaultSettingsSchema conf,
					string indexName, IndexedDataType type, string configName, string errorNotFound, string errorInvalidType, string errorDisabled)
		{
			List<ValidationFinding> validationFindings = new List<ValidationFinding>();
			// A null name means no active index is set, which is accepted with no findings. A
			// non-null name also means conf.Search was non-null in the caller.
			if (indexName == null) { return validationFindings; }

			// Validate if index name exists
			var queryIndexNode = conf.Search.Indexes.Where(node => indexName.Equals(node.Name));
			// Names are compared with string.Equals, which is ordinal and case-sensitive.
			if (!queryIndexNode.Any())
			{
				// The message resources are format strings, and the index name fills argument 0.
				var personalisedErrorNotFound = string.Format(errorNotFound, indexName);
				var notExistsError = new ValidationFinding(
					ValidationFindingType.Error,
					configName,
					personalisedErrorNotFound);
				validationFindings.Add(notExistsError);
				return validationFindings;
			}

			// Since index name exists, it refers to only one index
			var correspondingIndex = queryIndexNode.First();

			// Check if corresponding index type is correct
			var indexType = correspondingIndex.GetIndexedDataType();
			if (type != indexType)
			{
				var personalisedErrorInvalidType = string.Format(errorInvalidType, indexName);
				var invalidTypeError = new ValidationFinding(
					ValidationFindingType.Error,
					configName,
					personalisedErrorInvalidType);
				validationFindings.Add(invalidTypeError);
				return validationFindings;
			}

			// Check if corresponding index is disabled
			if (correspondingIndex.Enabled == false || correspondingIndex.EnabledForSearching == false)
			{
				// Only an explicit false on either flag warns. Enabled is a nullable bool, so an
				// unset value there is not treated as disabled.
				var personalisedErrorDisabled = string.Format(errorDisabled, indexName);
				var warningDisabled = new ValidationFinding(
					ValidationFindingType.Warning,
					configName,
					personalisedErrorDisabled);
				validationFindings.Add(warningDisabled);
				return validationFindings;
			}

			return validationFindings;
		}

		/// <summary>
		/// Runs the three active-index checks, the partition rule for multi-server vaults, the Aino
		/// index checks and the chat-history retention rule. All findings go into one list.
		/// </summary>
		private IEnumerable<ValidationFinding> SearchValidations(IConfigurationRequestContext context, Schema.VaultSettings.VaultSettingsSchema conf)
		{
			List<ValidationFinding> validationFindings = new List<ValidationFinding>();

			// The nameof expression yields only the property name, ActiveMetadataIndex, as the
			// finding's location. All three calls share the same disabled-index warning text.
			validationFindings.AddRange(validateDefaultIndexNameForType(
				conf,
				conf.Search?.ActiveMetadataIndex,
				IndexedDataType.Metadata,
				nameof(conf.Search.ActiveMetadataIndex),
				Resources.TextResources.Search_Errors_InvalidActiveMetadataIndex_DoesNotExist,
				Resources.TextResources.Search_Errors_InvalidActiveMetadataIndex,
				Resources.TextResources.Search_Warnings_InvalidActiveIndexDisabled));

			validationFindings.AddRange(validateDefaultIndexNameForType(
				conf,
				conf.Search?.ActiveFiledataIndex,
				IndexedDataType.FileData,
				nameof(conf.Search.ActiveFiledataIndex),
				Resources.TextResources.Search_Errors_InvalidActiveFiledataIndex_DoesNotExist,
				Resources.TextResources.Search_Errors_InvalidActiveFiledataIndex,
				Resources.TextResources.Search_Warnings_InvalidActiveIndexDisabled));

			validationFindings.AddRange(validateDefaultIndexNameForType(
				conf,
				conf.Search?.ActiveCombinedIndex,
				IndexedDataType.Combined,
				nameof(conf.Search.ActiveCombinedIndex),
				Resources.TextResources.Search_Errors_InvalidActiveCombinedIndex_DoesNotExist,
				Resources.TextResources.Search_Errors_InvalidActiveCombinedIndex,
				Resources.TextResources.Search_Warnings_InvalidActiveIndexDisabled));

			// PartitionCount has to be one in a multi-server setup.
			if (IsVaultAttachedToMultipleServers(context.Vault))
			{

				// Example: with two server attachments, an index whose PartitionCount is 4 gets an
				// error naming it, while a null count or 1 passes. A null Search or Indexes gives
				// an empty sequence.
				foreach (Schema.VaultSettings.Search.Indexing.IndexingNode node in (conf.Search?.Indexes ?? Enumerable.Empty<Schema.VaultSettings.Search.Indexing.IndexingNode>()).Where(node => node.AdditionalOptions?.PartitionCount != null && node.AdditionalOptions.PartitionCount > 1))
				{
					string message = $"In \"Additional Options\", the number of parallel indexers cannot be greater than one (index {node.Name}).";
					var finding = new ValidationFinding(
						ValidationFindingType.Error,
						"PartitionCount",
						message);
					validationFindings.Add(finding);
				}
			}

			// Aino index validation
			var ainoIndices = (conf.Search?.Indexes ?? Enumerable.Empty<Schema.VaultSettings.Search.Indexing.IndexingNode>()).Where(node => node.ServiceType == Schema.VaultSettings.Search.Indexing.SearchEngine.AinoSearch && node.Enabled == true);
			// Only enabled Aino indexes are checked, so disabled ones raise no region, key or
			// license findings.
			if (ainoIndices.Any())
			{
				// Aino region and URI handling
				if (((conf.Aino?.AinoRegion ?? AinoNode.Region.Undefined) == AinoNode.Region.Undefined
					&& string.IsNullOrEmpty(conf.Aino?.AinoCustomSearchUri))
					|| string.IsNullOrEmpty(conf.Aino?.AinoApiKey))
				{
					// The error fires when no region is chosen and no custom URI is set, or when
					// the API key is empty. Example: a region set with an empty key still fails.
					// Only one such error is added, however many Aino indexes exist.
					string message = "In \"Aino\", the M-Files Aino URI and/or the API Key cannot be empty when attempting to create an Aino index.";
					var finding = new ValidationFinding(
						ValidationFindingType.Error,
						"Aino",
						message);
					validationFindings.Add(finding);
				}

				// Check to see if the vault is returning a positive license count when creating an Aino index
				VaultSettingRequestContext vaultSettingRequestContext = context as VaultSettingRequestContext;
				// A context of any other type is treated as unlicensed, so every enabled Aino
				// index then gets a license error.
				bool isValidAinoLicense = vaultSettingRequestContext != null ? vaultSettingRequestContext.IsLicenseValid(ProductFeature.AinoInsights) : false;

				foreach (var ainoIndex in ainoIndices)
				{
					// Validate Aino indexes cannot be enabled when the vault is not licensed to use Aino.
					if (ainoIndex.Enabled.GetValueOrDefault() && !isValidAinoLicense)
					{
						// ainoIndices holds only enabled indexes, so this test comes down to the
						// license flag.
						string message = "An Aino index is \"Enabled\" despite the vault not having \"Aino Usage: Semantic Index\" license";
						var finding = new ValidationFinding(
							ValidationFindingType.Error,
							"Aino",
							message);
						validationFindings.Add(finding);
					}

					// Object Indexing Filter's validations
					bool indexOptionsNullChecker = ainoIndex.AinoIndexOptions != null;
					var objectIndexingFilters = new HashSet<ObjectIndexingFilterNode>();
					if (indexOptionsNullChecker)
					{
						objectIndexingFilters = ainoIndex.AinoIndexOptions.ObjectIndexingFilters;
					}
					// A null filter set makes the ?. comparison false, so both null options and an
					// empty set skip the filter checks.
					if (indexOptionsNullChecker && objectIndexingFilters?.Count > 0)
					{
						IEnumerable<ValidationFinding> objectIndexingFiltersEmptyPropertyValidation = CheckObjectIndexingFilterNodeForValues(context, objectIndexingFilters);
						validationFindings.AddRange(objectIndexingFiltersEmptyPropertyValidation);
						// The lookup and duplicate checks read the selection values, so they run
						// only when no filter of this index was reported as empty.
						if (objectIndexingFiltersEmptyPropertyValidation.Count() == 0)
						{
							IEnumerable<ValidationFinding> objectIndexingFiltersLookupFieldsValidation = AinoIndexingFiltersLookupFieldsValidations(context, objectIndexingFilters);
							validationFindings.AddRange(objectIndexingFiltersLookupFieldsValidation);

							IEnumerable<ValidationFinding> objectIndexingFiltersDuplicatesValidation = AinoIndexingFiltersDuplicatesValidations(context, objectIndexingFilters);
							validationFindings.AddRange(objectIndexingFiltersDuplicatesValidation);
						}
					}
				}
			}

			// Checked only when the server feature flag is on. An unset retention passes; 0 or any
			// negative number is an error.
			if (FlaggedFeatures.Server.AI173_ConversationHistoryRetention)
			{
				if (conf.Aino?.RetentionTimeInDays != null && conf.Aino?.RetentionTimeInDays <= 0)
				{
					string message = "The retention time for Aino's chat history must be a positive whole number, greater than zero.";
					var exceedsSearchResultLimit = new ValidationFinding(
						ValidationFindingType.Error,
						"Aino",
						message);
					validationFindings.Add(exceedsSearchResultLimit);
				}
			}

			return validationFindings;
		}

		/// <summary>
		/// For each lookup or multi-select lookup filter, compares the selected property's
		/// ValueList with the configured target value list ID. Other data types are ignored.
		/// </summary>
		private IEnumerable<ValidationFinding> AinoIndexingFiltersLookupFieldsValidations(IConfigurationRequestContext context, HashSet<ObjectIndexingFilterNode> objectIndexingFilters)
		{
			List<ValidationFinding> validationFindings = new List<ValidationFinding>();
			try
			{
				foreach (ObjectIndexingFilterNode objectIndexingFilterNode in objectIndexingFilters)
				{
					if (objectIndexingFilterNode.PropertyDataType == Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Lookup)
					{
						var lookupValueList = context.Vault.PropertyDefOperations.GetPropertyDef(objectIndexingFilterNode.LookupPropertyAndValueSelections.PropertyIdentifier.ID).ValueList;
						if (lookupValueList != objectIndexingFilterNode.LookupPropertyAndValueSelections.TargetValueList.ID)
						{
							string message = "In \"Aino Index\", Object Exclusion Filters have lookup and value-list mismatch.";
							var finding = new ValidationFinding(
									ValidationFindingType.Error,
									"",
									message);
							validationFindings.Add(finding);
						}
					}
					else if (objectIndexingFilterNode.PropertyDataType == Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.MultiSelectLookup)
					{
						var multiSelectLookupValueList = context.Vault.PropertyDefOperations.GetPropertyDef(objectIndexingFilterNode.MultiSelectLookupPropertyAndValueSelections.PropertyIdentifier.ID).ValueList;
						if (multiSelectLookupValueList != objectIndexingFilterNode.MultiSelectLookupPropertyAndValueSelections.TargetValueList.ID)
						{
							string message = "In \"Aino Index\", Object Exclusion Filters have multi-select lookup and value-list mismatch.";
							var finding = new ValidationFinding(
									ValidationFindingType.Error,
									"",
									message);
							validationFindings.Add(finding);
						}
					}
				}
			}
			catch (NullReferenceException)
			{
				// A missing part in any filter ends the loop at once, so the remaining filters go
				// unchecked. This one generic error is added after any mismatch findings already
				// collected.
				string message = "In \"Aino Index\", please ensure the Object Exclusion Filters are correctly configured.";
				var finding = new ValidationFinding(
									ValidationFindingType.Error,
									"",
									message);
				validationFindings.Add(finding);
			}
			return validationFindings;
		}

		/// <summary>
		/// Compares every filter with every filter in the set, but only pairs with the same
		/// PropertyDataType. Matching is per type: always the property ID, the operator where the
		/// type has one, and the value, with lookups compared by the selected item's Guid.
		/// </summary>
		private IEnumerable<ValidationFinding> AinoIndexingFiltersDuplicatesValidations(IConfigurationRequestContext context, HashSet<ObjectIndexingFilterNode> objectIndexingFilters)
		{
			List<ValidationFinding> validationFindings = new List<ValidationFinding>();
			foreach (ObjectIndexingFilterNode objectIndexingFilterNode in objectIndexingFilters)
			{
				// Each outer filter always matches itself once in the inner loop, which moves matches
				// from 0 to 1. A further match is a real duplicate. The pair is reported from both
				// sides, so A and B duplicating each other gives two findings.
				int matches = 0;
				// Inner loop
				foreach (ObjectIndexingFilterNode innerObjectIndexingFilterNode in objectIndexingFilters)
				{
					// Initializing the sub-condistions for the data-type params.
					bool sameProperty = false;
					bool sameOperator = false;
					bool sameValue = false;

					// Example: three identical filters give six findings, because each outer
					// filter counts its first match and reports the other two.
					if (innerObjectIndexingFilterNode.PropertyDataType == objectIndexingFilterNode.PropertyDataType)
					{
						// A type missing from the switch keeps all three flags false, so such
						// filters never count as duplicates.
						switch (innerObjectIndexingFilterNode.PropertyDataType)
						{
							case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Text:
								sameProperty = innerObjectIndexingFilterNode.TextPropertyAndValueSelections.PropertyIdentifier.ID == objectIndexingFilterNode.TextPropertyAndValueSelections.PropertyIdentifier.ID;
								sameOperator = true;  //Making operator checker true since text filters have no operators.
								sameValue = innerObjectIndexingFilterNode.TextPropertyAndValueSelections.Value == objectIndexingFilterNode.TextPropertyAndValueSelections.Value;
								break;
							case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Integer:
								sameProperty = innerObjectIndexingFilterNode.IntPropertyAndValueSelections.PropertyIdentifier.ID == objectIndexingFilterNode.IntPropertyAndValueSelections.PropertyIdentifier.ID;
								sameOperator = innerObjectIndexingFilterNode.IntPropertyAndValueSelections.FilterOperator == objectIndexingFilterNode.IntPropertyAndValueSelections.FilterOperator;
								sameValue = innerObjectIndexingFilterNode.IntPropertyAndValueSelections.Value == objectIndexingFilterNode.IntPropertyAndValueSelections.Value;
								break;
							case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Floating:
								sameProperty = innerObjectIndexingFilterNode.FloatPropertyAndValueSelections.PropertyIdentifier.ID == objectIndexingFilterNode.FloatPropertyAndValueSelections.PropertyIdentifier.ID;
								sameOperator = innerObjectIndexingFilterNode.FloatPropertyAndValueSelections.FilterOperator == objectIndexingFilterNode.FloatPropertyAndValueSelections.FilterOperator;
								sameValue = innerObjectIndexingFilterNode.FloatPropertyAndValueSelections.Value == objectIndexingFilterNode.FloatPropertyAndValueSelections.Value;
								break;
							case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Date:
								sameProperty = innerObjectIndexingFilterNode.DatePropertyAndValueSelections.PropertyIdentifier.ID == objectIndexingFilterNode.DatePropertyAndValueSelections.PropertyIdentifier.ID;
								sameOperator = innerObjectIndexingFilterNode.DatePropertyAndValueSelections.FilterOperator == objectIndexingFilterNode.DatePropertyAndValueSelections.FilterOperator;
								sameValue = innerObjectIndexingFilterNode.DatePropertyAndValueSelections.Value == objectIndexingFilterNode.DatePropertyAndValueSelections.Value;
								break;
							case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Time:
								sameProperty = innerObjectIndexingFilterNode.TimePropertyAndValueSelections.PropertyIdentifier.ID == objectIndexingFilterNode.TimePropertyAndValueSelections.PropertyIdentifier.ID;
								sameOperator = innerObjectIndexingFilterNode.TimePropertyAndValueSelections.FilterOperator == objectIndexingFilterNode.TimePropertyAndValueSelections.FilterOperator;
								sameValue = innerObjectIndexingFilterNode.TimePropertyAndValueSelections.Value == objectIndexingFilterNode.TimePropertyAndValueSelections.Value;
								break;
							case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Timestamp:
								sameProperty = innerObjectIndexingFilterNode.TimestampPropertyAndValueSelections.PropertyIdentifier.ID == objectIndexingFilterNode.TimestampPropertyAndValueSelections.PropertyIdentifier.ID;
								sameOperator = innerObjectIndexingFilterNode.TimestampPropertyAndValueSelections.FilterOperator == objectIndexingFilterNode.TimestampPropertyAndValueSelections.FilterOperator;
								sameValue = innerObjectIndexingFilterNode.TimestampPropertyAndValueSelections.Value == objectIndexingFilterNode.TimestampPropertyAndValueSelections.Value;
								break;
							case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Boolean:
								sameProperty = innerObjectIndexingFilterNode.BooleanPropertyAndValueSelections.PropertyIdentifier.ID == objectIndexingFilterNode.BooleanPropertyAndValueSelections.PropertyIdentifier.ID;
								sameOperator = true;  //Making operator checker true since boolean filters have no operators (true/false handled in FilterValue).
								sameValue = innerObjectIndexingFilterNode.BooleanPropertyAndValueSelections.Value == objectIndexingFilterNode.BooleanPropertyAndValueSelections.Value;
								break;
							case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Lookup:
								sameProperty = innerObjectIndexingFilterNode.LookupPropertyAndValueSelections.PropertyIdentifier.ID == objectIndexingFilterNode.LookupPropertyAndValueSelections.PropertyIdentifier.ID;
								sameOperator = true;	//Making operator checker true since lookup filters have no operators.
								sameValue = innerObjectIndexingFilterNode.LookupPropertyAndValueSelections.Value.Guid == objectIndexingFilterNode.LookupPropertyAndValueSelections.Value.Guid;
								break;
							case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.MultiSelectLookup:
								sameProperty = innerObjectIndexingFilterNode.MultiSelectLookupPropertyAndValueSelections.PropertyIdentifier.ID == objectIndexingFilterNode.MultiSelectLookupPropertyAndValueSelections.PropertyIdentifier.ID;
								sameOperator = true;	//Making operator checker true since multi-select lookup filters have no operators.
								sameValue = innerObjectIndexingFilterNode.MultiSelectLookupPropertyAndValueSelections.Value.Guid == objectIndexingFilterNode.MultiSelectLookupPropertyAndValueSelections.Value.Guid;
								break;
							case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.MultiLineText:
								sameProperty = innerObjectIndexingFilterNode.MultiLineTextPropertyAndValueSelections.PropertyIdentifier.ID == objectIndexingFilterNode.MultiLineTextPropertyAndValueSelections.PropertyIdentifier.ID;
								sameOperator = true;  //Making operator checker true since text filters have no operators.
								sameValue = innerObjectIndexingFilterNode.MultiLineTextPropertyAndValueSelections.Value == objectIndexingFilterNode.MultiLineTextPropertyAndValueSelections.Value;
								break;
						}
						// Final condition for comparing inner and outer objects
						if (sameProperty && sameOperator && sameValue && matches == 0)
						{
							matches++;
						}
						else if (sameProperty && sameOperator && sameValue && matches != 0)
						{
							// The finding's location is the literal text PropertyDataType from
							// nameof, not the filter's type value.
							string message = "In \"Aino Index\", the Object Exclusion Filters have duplicate entries";
							var finding = new ValidationFinding(
								ValidationFindingType.Error,
								nameof(innerObjectIndexingFilterNode.PropertyDataType),
								message);
							validationFindings.Add(finding);
						}
					}
				}
			}
			return validationFindings;
		}

		/// <summary>
		/// Flags each filter whose property reference or value is missing, with one error per such
		/// filter. Lookup kinds test for a zero-length Value.Guid instead of a null value, so their
		/// Value object must exist. A null selections object for the filter's type throws here, and
		/// Validate's catch turns that into an Exception finding.
		/// </summary>
		private IEnumerable<ValidationFinding> CheckObjectIndexingFilterNodeForValues(IConfigurationRequestContext context, HashSet<ObjectIndexingFilterNode> objectIndexingFilters)
		{
			List<ValidationFinding> validationFindings = new List<ValidationFinding>();
			foreach (ObjectIndexingFilterNode objectIndexingFilterNode in objectIndexingFilters)
			{
				bool NullValueFlag = false;
				switch (objectIndexingFilterNode.PropertyDataType)
				{
					case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Text:
						NullValueFlag = objectIndexingFilterNode.TextPropertyAndValueSelections.PropertyIdentifier == null ||
							objectIndexingFilterNode.TextPropertyAndValueSelections.Value == null;
						break;
					case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Integer:
						NullValueFlag = objectIndexingFilterNode.IntPropertyAndValueSelections.PropertyIdentifier == null ||
							objectIndexingFilterNode.IntPropertyAndValueSelections.Value == null;
						break;
					case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Floating:
						NullValueFlag = objectIndexingFilterNode.FloatPropertyAndValueSelections.PropertyIdentifier == null ||
							objectIndexingFilterNode.FloatPropertyAndValueSelections.Value == null;
						break;
					case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Date:
						NullValueFlag = objectIndexingFilterNode.DatePropertyAndValueSelections.PropertyIdentifier == null ||
							objectIndexingFilterNode.DatePropertyAndValueSelections.Value == null;
						break;
					case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Time:
						NullValueFlag = objectIndexingFilterNode.TimePropertyAndValueSelections.PropertyIdentifier == null ||
							objectIndexingFilterNode.TimePropertyAndValueSelections.Value == null;
						break;
					case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Timestamp:
						NullValueFlag = objectIndexingFilterNode.TimestampPropertyAndValueSelections.PropertyIdentifier == null ||
							objectIndexingFilterNode.TimestampPropertyAndValueSelections.Value == null;
						break;
					case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Boolean:
						NullValueFlag = objectIndexingFilterNode.BooleanPropertyAndValueSelections.PropertyIdentifier == null ||
							objectIndexingFilterNode.BooleanPropertyAndValueSelections.Value == null;
						break;
					case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.Lookup:
						NullValueFlag = objectIndexingFilterNode.LookupPropertyAndValueSelections.PropertyIdentifier == null ||
							objectIndexingFilterNode.LookupPropertyAndValueSelections.Value.Guid.Length == 0;
						break;
					case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.MultiSelectLookup:
						NullValueFlag = objectIndexingFilterNode.MultiSelectLookupPropertyAndValueSelections.PropertyIdentifier == null ||
							objectIndexingFilterNode.MultiSelectLookupPropertyAndValueSelections.Value.Guid.Length == 0;
						break;
					case Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ConfigurableGalreNixType.MultiLineText:
						NullValueFlag = objectIndexingFilterNode.MultiLineTextPropertyAndValueSelections.PropertyIdentifier == null ||
							objectIndexingFilterNode.MultiLineTextPropertyAndValueSelections.Value == null;
						break;
				}
				if (NullValueFlag)
				{
					var message = "In \"Aino Index\", the Object Exclusion Filter(s) have empty values";
					var finding = new ValidationFinding(
						ValidationFindingType.Error,
						nameof(objectIndexingFilterNode.PropertyDataType),
						message);
					validationFindings.Add(finding);
				}
			}
			return validationFindings;
		}

		/// <summary>
		/// Compares the stored and requested settings, both deserialized into the schema type, to
		/// decide whether a save needs a dialog. Enabling the client is checked first; when that
		/// applies, the CSV setting is not examined.
		/// </summary>
		private ConfirmationDialog RequiresUserConfirmation(JObject oldConfiguration, ref JObject newConfiguration)
		{
			var oldConfigObj = oldConfiguration.ToObject<Schema.VaultSettings.VaultSettingsSchema>();
			var WasClientEnabled = oldConfigObj?.Client?.Enabled == true;
			var newConfigObj = newConfiguration.ToObject<Schema.VaultSettings.VaultSettingsSchema>();
			var IsClientEnabled = newConfigObj?.Client?.Enabled == true;
			// Each flag is true only when PreventCSVInjectionsInExportedValues is explicitly
			// false; true or unset gives false. So the CSV dialog fires when the setting becomes
			// false from true or unset.
			var wasPreventCsvInjectionsInExportedValuesEnabled = oldConfigObj?.Client?.Desktop?.Listing?.Exporting?.PreventCSVInjectionsInExportedValues == false;
			var isPreventCsvInjectionsInExportedValuesEnabled = newConfigObj?.Client?.Desktop?.Listing?.Exporting?.PreventCSVInjectionsInExportedValues == false;


			// Example: Client.Enabled is stored false and requested true. Without
			// userConfirmedChanges, or with it false, the result is Client; with it true, the
			// result is None. Either way the property is removed, so in this branch it is never
			// passed to the targets.
			if (IsClientEnabled && !WasClientEnabled)
			{
				var token = newConfiguration.GetValue(ConfirmationJsonPropertyName);
				newConfiguration.Remove(ConfirmationJsonPropertyName);
				return token == null || !token.ToObject<bool>() ? ConfirmationDialog.Client : ConfirmationDialog.None;
			}
			else if(isPreventCsvInjectionsInExportedValuesEnabled && !wasPreventCsvInjectionsInExportedValuesEnabled)
			{
				var token = newConfiguration.GetValue(ConfirmationJsonPropertyNameForPreventCsvInjections);
				newConfiguration.Remove(ConfirmationJsonPropertyNameForPreventCsvInjections);
				return token == null || !token.ToObject<bool>() ? ConfirmationDialog.PreventCsvInjectionsInExportedValues : ConfirmationDialog.None;
				
			}
			return ConfirmationDialog.None;
		}

		/// <summary>
		/// Builds the modal dialog from the embedded HTML template and queues it as a client
		/// directive. Nothing is saved until the user clicks OK.
		/// </summary>
		private void ShowUserConfirmationPrompt(ClientOperations clientOps, JObject configuration, ConfirmationDialog confirmationDialog)
		{
			var assembly = System.Reflection.Assembly.GetExecutingAssembly();
			string htmlContentPlainText;
			var promptTemplateName = "ElraNor.UIDashboards.ConfirmationPrompt.html";
			// GetManifestResourceStream returns null for an unknown resource name, and the
			// StreamReader constructor then throws ArgumentNullException.
			using (var reader = new StreamReader(assembly.GetManifestResourceStream(promptTemplateName)))
			{
				htmlContentPlainText = reader.ReadToEnd();
			}

			// Built before the confirmation flag is added, so Cancel reloads the editor with the
			// configuration as submitted. It is marked dirty, so the edits stay pending there.
			var cancellationCommand = CreateConfirmSaveCancelledResponse(configuration);

			var message = "";
			if (confirmationDialog == ConfirmationDialog.Client)
			{
				// Added so that, when OK sends this configuration back, RequiresUserConfirmation
				// finds the flag true and returns None.
				configuration.Add(ConfirmationJsonPropertyName, true);
				message = Resources.TextResources.ConfirmationDialogMessage;
			}
			else if (confirmationDialog == ConfirmationDialog.PreventCsvInjectionsInExportedValues)
			{
				configuration.Add(ConfirmationJsonPropertyNameForPreventCsvInjections, true);
				message = Resources.TextResources.ConfirmationDialogMessageForPreventCSVInjectionsInExportedValues;
			}

			// The placeholder is replaced together with its surrounding quotes, so the serialized
			// options land in the page as an object rather than a string. The dialog is fixed at
			// 350 by 165.
			htmlContentPlainText = htmlContentPlainText.Replace("\"%SRCDATA%\"", JsonConvert.SerializeObject(new ConfirmationPromptOptions
			{
				Title = Resources.TextResources.ConfirmationDialogCaption,
				Dimensions = new Size(350, 165),
				Resizable = false,
				Message = message,
				Buttons = new List<Button> {
					new Button {
						// The OK call serializes the configuration at this point, after the flag
						// was added, so the flag travels with it. If that call fails, the same
						// response as Cancel is used.
						Id = "btn-ok",
						Label = Resources.TextResources.ConfirmationDialogOkButtonLabel,
						ExtensionMethod = CreateConfirmSaveConfigurationCommand(configuration),
						OnError = cancellationCommand
						},
					new Button {
						Id = "btn-cancel",
						Label = Resources.TextResources.ConfirmationDialogCancelButtonLabel,
						Response = cancellationCommand
						},
				},
				DefaultButtonId = "btn-ok",
			}, Formatting.None));

			// This dialog is the only output of a save that needs confirmation, and the client
			// shows it as a modal dashboard.
			clientOps.Directives.Add(new VAF.Configuration.Domain.ClientDirective.ShowModalDashboard
			{
				Content = htmlContentPlainText
			});
		}

		/// <summary>
		/// The call carries the domain ID that GetID also returns, the SaveConfiguration method
		/// name and the serialized configuration. Confirming therefore names this domain's save
		/// with the flagged configuration.
		/// </summary>
		private VaultExtensionMethodCall CreateConfirmSaveConfigurationCommand(JObject configuration)
		{
			return new VaultExtensionMethodCall
			{
				Method = "MFiles.VaultSettings.BuiltInVaultExtensionMethod",
				Params = new object[] {
					"VaultSettings",
					nameof(SaveConfiguration),
					JsonConvert.SerializeObject(configuration)
				}
			};
		}

		/// <summary>
		/// Reloads the editor with the given configuration and IsDirty set, so the user's changes
		/// stay pending after cancelling or after a failed confirmation.
		/// </summary>
		private ConfigurationDomainCommandResponse CreateConfirmSaveCancelledResponse(JObject configuration)
		{
			return new ConfigurationDomainCommandResponse
			{
				Directives = {
					new ClientDirective.LoadConfiguration
					{
						Configuration = JsonConvert.SerializeObject(configuration),
						IsDirty = true
					}
				}
			};
		}
	}
}
