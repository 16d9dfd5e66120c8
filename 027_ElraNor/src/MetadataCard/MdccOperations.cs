using CyviRelAPI;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Nvs;
using ElraNor.MetadataCard.Schema;
using ElraNor.MetadataCard.Legacy;
using ElraNor.MetadataCard.Conversion;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ElraNor.MetadataCard
{
	/// <summary>
	/// Reads and writes the current configs.
	/// </summary>
	public class MdccOperations : IDisposable
	{
		#region Types

		/// <summary>
		/// NVS namespace and key names.
		/// </summary>
		public static class Nvs
		{
			public static NvsLocation OldNs { get; } = new NvsLocation(MFNamedValueType.MFAdminConfiguration, "M-Files.Core.MetadataCard.Configuration.RuleSets");
			public static NvsKey OldPrimaryKey { get; } = new NvsKey(OldNs, "primary");
			public static NvsKey OldVer2Key { get; } = new NvsKey(OldNs, "v2");
			public static NvsKey OldConverterActionKey { get; } = new NvsKey(OldNs, "__converterAction");

			public static NvsLocation NewNs { get; } = new NvsLocation(MFNamedValueType.MFAdminConfiguration, "M-Files.Core.MetadataCard.Configuration");
			public static NvsKey NewVer2Key { get; } = new NvsKey(NewNs, "default");
			public static NvsKey NewConverterActionKey { get; } = new NvsKey(NewNs, "__converterAction");

			public static NvsKey JsDowngradedKey { get; } = new NvsKey(MFNamedValueType.MFAdminConfiguration, "M-Files.Core.MetadataCard.Configuration.JsDowngraded", "default");
			public static NvsKey JsUpgradedKey { get; } = new NvsKey(MFNamedValueType.MFAdminConfiguration, "M-Files.Core.MetadataCard.Configuration.JsUpgraded", "default");
		}

		#endregion

		#region Public properties

		/// <summary>
		/// The relevant vault.
		/// </summary>
		public Vault Vault { get; private set; }

		/// <summary>
		/// The ID of the currently logged in user.
		/// </summary>
		public long CurrentUserId { get; set; }

		/// <summary>
		/// Resolves login account ID.
		/// </summary>
		public AccountHelper.ResolveLoginAccount ResolveLoginAccount { get; set; }

		/// <summary>
		/// Debug flag.
		/// </summary>
		public bool Debug { get; private set; }

		#endregion

		#region Constructor / desctructor

		/// <summary>
		/// Initializes an instance of <see cref="MdccOperations"/>.
		/// </summary>
		/// <param name="vault">Vault the metadata card configuration is associated with.</param>
		public MdccOperations(Vault vault)
		{
			// The vault is required because storage, conversion and the per-vault update guard all
			// depend on it.
			if (vault == null) throw new ArgumentNullException("vault");

			this.Vault = vault;
			this.storage = new NamedValueStorage(vault);
		}

		#endregion

		#region Legacy v1 configurations

		/// <summary>
		/// Loads the primary configuration as text.
		/// </summary>
		/// <returns>Primary configuration text.</returns>
		public string LoadPrimary() =>
			storage.LoadString(Nvs.OldPrimaryKey);

		#endregion

		#region v2 configuration

		/// <summary>
		/// Loads the v2 configuration as text.
		/// </summary>
		/// <returns>v2 configuration as text.</returns>
		public string LoadVer2()
		{
			// Look for a new one first.
			var ver2 = storage.LoadString(Nvs.NewVer2Key);

			// Old one secondary, only do upgrades one way.
			if (string.IsNullOrWhiteSpace(ver2))
				ver2 = storage.LoadString(Nvs.OldVer2Key);

			// Check for upgrade of primary.
			if (string.IsNullOrWhiteSpace(ver2))
			{
				// On this path the primary is upgraded and returned only; nothing is written back
				// to storage.
				var primaryConf = this.LoadPrimary();
				try
				{
					// This can throw if something isn't properly JSON-ized as configurations aren't commonly valid during edits.
					if (!string.IsNullOrWhiteSpace(primaryConf)) ver2 = UpgradeConfiguration(primaryConf);
				}
				catch { }
			}

			// Blank or whitespace text is reported as null so that callers have only one "no
			// configuration" value.
			if (string.IsNullOrWhiteSpace(ver2))
				return null;

			return ver2;
		}

		#endregion

		#region Conversion

		/// <summary>
		/// Upgrades the given version 1 configuration as text to a formatted version 2 text and returns it.
		/// </summary>
		/// <param name="primary">Text containing a version 1 metadata card configurations.</param>
		/// <returns>Version 2 formatted as text.</returns>
		public string UpgradeConfiguration(string primary)
		{
			var converter = new MdccConverter(Vault);
			var v1 = JsonConvert.DeserializeObject<ConfigurationV1>(primary);
			var v2 = converter.UpgradeConfiguration(v1);
			return JsonConvert.SerializeObject(v2);
		}

		/// <summary>
		/// Downgrades version 2 configuration as text to version 1.
		/// </summary>
		/// <param name="v2">Text containing version 2 configuration.</param>
		/// <param name="updateDebugFlag">If true the debug flag is update from the config.</param>
		/// <returns>Version 1 formatted as text.</returns>
		public string DowngradeConfiguration(string v2, bool updateDebugFlag = false)
		{
			var conf = JsonConvert.DeserializeObject<MdcConfiguration>(v2);
			// A missing Debug value in the config counts as false.
			if (updateDebugFlag) this.Debug = conf.Debug ?? false;
			return JsonConvert.SerializeObject(new MdccConverter(this.Vault).DowngradeConfiguration(conf));
		}

		#endregion

		#region Storing configurations

		/// <summary>
		/// Example: an action written at noon on a day by user 5 is stored as the round-trip
		/// timestamp, a tab, the action, a tab and "UserID:5".
		/// </summary>
		private string FormatActionDescription(string action) =>
			string.Format(
				"{0:O}\t{1}\tUserID:{2}",
				DateTime.UtcNow,
				action,
				CurrentUserId);

		/// <summary>
		/// Writes the legacy configurations.
		/// </summary>
		/// <param name="action">Action description to write.</param>
		/// <param name="primary">Primary to write. Can be null.</param>
		/// <param name="v2">New version configuration to write. Can be null.</param>
		/// <exception cref="SynchronizationLockException">Multiple updates are improperly overlapping.</exception>
		public void UpdateLegacyConfigurations(string action, string primary = null, string v2 = null)
		{
			// Update at once.
			var updateValues = new NvsValues()
			{
				[Nvs.OldConverterActionKey] = FormatActionDescription(action),
			};
			// Null arguments leave those keys untouched, while the action key is always written in
			// the same batch.
			if (primary != null) updateValues[Nvs.OldPrimaryKey] = primary;
			if (v2 != null) updateValues[Nvs.OldVer2Key] = v2;

			this.UpdateValuesSafe(updateValues);
		}

		/// <summary>
		/// Update v2 configuration and action description at once.
		/// </summary>
		/// <param name="action">Action description to write.</param>
		/// <param name="v2">New version configuration to write. Can be null.</param>
		/// <exception cref="SynchronizationLockException">Multiple updates are improperly overlapping.</exception>
		public void UpdateNewConfiguration(string action, string v2)
		{
			var updateValues = new NvsValues()
			{
				[Nvs.NewConverterActionKey] = FormatActionDescription(action),
			};

			if (v2 != null) updateValues[Nvs.NewVer2Key] = v2;

			this.UpdateValuesSafe(updateValues);
		}

		#endregion

		#region Getting pre-generated js

		/// <summary>
		/// Returns a pre-downgraded configuration from NVS.
		/// </summary>
		/// <returns>Downgraded configuration as JSON string or null.</returns>
		public string GetJsDowngradedConfiguration() =>
			this.storage.LoadString(Nvs.JsDowngradedKey);

		/// <summary>
		/// Returns a pre-upgraded configuration from NVS.
		/// </summary>
		/// <returns>Upgraded configuration as JSON string or null.</returns>
		public string GetJsUpgradedConfiguration() =>
			this.storage.LoadString(Nvs.JsUpgradedKey);

		#endregion

		#region Namespace updates

		/// <summary>
		/// Checks if an update event was generated by setting our namespaces in <see cref="UpdateValuesSafe"/>.
		/// </summary>
		/// <param name="ns">Namespace being updated.</param>
		/// <param name="namedValues">Values being updated.</param>
		/// <returns>Returns true if the values in this namespace are currently being updated.</returns>
		private bool IsAlreadyUpdatingMdccNvs(string ns, NamedValues namedValues)
		{
			// Find current update set.
			NvsValues updatingValues = null;
			// Only the lookup needs the lock; once read, the values set is not changed by this
			// class while the update runs.
			lock (activeUpdates)
			{
				if (!activeUpdates.TryGetValue(this.Vault.GetGUID(), out updatingValues))
					return false;
			}

			// Check for current values.
			var location = new NvsLocation(MFNamedValueType.MFAdminConfiguration, ns);
			var updatingRsValues = updatingValues.GetNamedValuesForLocation(location);

			// The notification is treated as our own echo only if it has exactly the names and
			// string values we are writing to that namespace.
			var isMatch = namedValues.Names.Count == updatingRsValues.Names.Count;
			if (isMatch)
			{
				// Compare contents.
				foreach (string name in namedValues.Names)
				{
					if (!updatingRsValues.Contains(name) ||
						namedValues[name] as string != updatingRsValues[name] as string)
					{
						isMatch = false;
						break;
					}
				}
			}

			// A set of names that differs from the one being written means another change
			// overlapped ours, so this throws instead of letting both proceed.
			if (!isMatch) throw new System.Threading.SynchronizationLockException("NVS values already being updated.");
			else return true;
		}

		/// <summary>
		/// Keeps track of vaults currently being updated to avoid cyclic update notifications.
		/// </summary>
		private static readonly Dictionary<string, NvsValues> activeUpdates = new Dictionary<string, NvsValues>();

		/// <summary>
		/// Safely updates v1 and v2 configurations to avoid cyclic update notifications.
		/// </summary>
		/// <param name="values">Values to update.</param>
		/// <exception cref="SynchronizationLockException">Multiple updates are improperly overlapping.</exception>
		private void UpdateValuesSafe(NvsValues values)
		{
			var vaultGuid = this.Vault.GetGUID();

			// Start update.
			lock (activeUpdates)
			{
				// Only one update per vault may be in flight in this process, because the set
				// written here is what marks the resulting change notifications as our own.
				if (activeUpdates.ContainsKey(vaultGuid))
					throw new SynchronizationLockException("NVS values already being updated.");

				// Registering before SetAll lets notifications raised during the write be
				// recognized by IsAlreadyUpdatingMdccNvs.
				activeUpdates[vaultGuid] = values;
			}
			try
			{
				this.storage.SetAll(values);
			}
			finally
			{
				// End update.
				lock (activeUpdates)
				{
					// Removal happens in finally so that a failed write does not leave the vault
					// permanently marked as updating.
					activeUpdates.Remove(vaultGuid);
				}
			}
		}

		/// <summary>
		/// Processes a given update.
		/// </summary>
		/// <param name="ns">Namespace being updated.</param>
		/// <param name="namedValues">Values in the namespace to update.</param>
		public void ProcessNamespaceChange(string ns, NamedValues namedValues)
		{
			if (namedValues == null || namedValues.Names.Count == 0)
				return;

			// Notifications caused by our own writes return here, which breaks the loop where
			// writing one namespace would trigger conversion back into the other.
			if (IsAlreadyUpdatingMdccNvs(ns, namedValues))
				return;

			if (ns == Nvs.OldNs.Namespace)
			{
				this.ProcessLegacyNamespaceChange(namedValues);
				return;
			}
			else if (ns == Nvs.NewNs.Namespace)
			{
				this.ProcessNewNamespaceChange(namedValues);
				return;
			}
		}

		/// <summary>
		/// Processes a new namespace change notification.
		/// </summary>
		/// <param name="namedValues">Namespace that's changed.</param>
		public void ProcessNewNamespaceChange(NamedValues namedValues)
		{
			if (!Nvs.NewVer2Key.IsSet(namedValues))
				return;

			var v2 = Nvs.NewVer2Key.Read(namedValues);
			// A present but blank default key is rejected rather than propagated, so the legacy
			// keys are never cleared from this side.
			if (string.IsNullOrWhiteSpace(v2))
				throw new Exception("The Metadata card configuration cannot be removed and must be a valid JSON string.");

			// Downgrading first means a v2 that is not valid JSON throws before anything is
			// written.
			var primary = DowngradeConfiguration(v2);
			this.UpdateLegacyConfigurations("Set legacy configurations from v2 updated directly in NVS.", primary, v2);
			// Passing null writes only the action key, so the new namespace records the event
			// without writing the v2 value again.
			this.UpdateNewConfiguration("The v2 configuration was updated directly in NVS.", null);
		}

		/// <summary>
		/// Processes a legacy (old) namespace change notification.
		/// </summary>
		/// <param name="namedValues">Namespace that's changed.</param>
		public void ProcessLegacyNamespaceChange(NamedValues namedValues)
		{
			var primary = Nvs.OldPrimaryKey.Read(namedValues);
			var v2 = Nvs.OldVer2Key.Read(namedValues);

			var setPrimary = !string.IsNullOrWhiteSpace(primary);
			var setV2 = !string.IsNullOrWhiteSpace(v2);

			// The checks run in priority order: non-blank values win over cleared keys, and a
			// cleared primary wins over a cleared v2.
			if (setPrimary && setV2)
			{
				// Both set, some wise heuristics to avoid useless conversions.
				this.HandleLegacyConfigurationsSet(primary, v2);
			}
			else if (setPrimary)
			{
				// Primary only changed, new conversion.
				this.HandleLegacyPrimarySet(primary);
			}
			else if (setV2)
			{
				// V2 only, new conversion.
				this.HandleLegacyVer2Set(v2);
			}
			else if (Nvs.OldPrimaryKey.IsSet(namedValues))
			{
				// Primary only cleared, clear all.
				this.HandleLegacyPrimaryCleared();
			}
			else if (Nvs.OldVer2Key.IsSet(namedValues))
			{
				// V2 only cleared, attempt to generate new one from primary.
				this.HandleLegacyVer2Cleared();
			}
		}

		/// <summary>
		/// Handles the case where the legacy primary configuration changed.
		/// </summary>
		/// <param name="primary">Primary configuration.</param>
		private void HandleLegacyPrimarySet(string primary)
		{
			if (primary == null) throw new ArgumentNullException(nameof(primary));

			const string action = "Set upgraded v2 from updated legacy primary.";

			// The primary is only read here, so only the legacy v2 and the new key are written.
			var v2 = UpgradeConfiguration(primary);
			this.UpdateLegacyConfigurations(action, null, v2);
			this.UpdateNewConfiguration(action, v2);
		}

		/// <summary>
		/// Handles the case where the legacy v2 configuration changed.
		/// </summary>
		/// <param name="v2">V2 configuration.</param>
		private void HandleLegacyVer2Set(string v2)
		{
			var primary = DowngradeConfiguration(v2);
			this.UpdateLegacyConfigurations("Set downgraded primary from legacy v2.", primary);
			this.UpdateNewConfiguration("Copied v2 in response to fully updated legacy v2.", v2);
		}

		/// <summary>
		/// Handles the case where the legacy configurations changed.
		/// </summary>
		/// <param name="primary">Primary configuration.</param>
		/// <param name="v2">V2 configuration.</param>
		private void HandleLegacyConfigurationsSet(string primary, string v2)
		{
			// We trust that the configurations are up-to-date. They should be if you're properly using the converter class.
			// Just validate & update.
			JsonConvert.DeserializeObject<ConfigurationV1>(primary);
			// Both parses only validate; they throw on malformed JSON before the copy into the new
			// namespace.
			JsonConvert.DeserializeObject<MdcConfiguration>(v2);
			this.UpdateNewConfiguration("Copied v2 in response to fully updated legacy primary and v2.", v2);
		}

		/// <summary>
		/// Handles the case where the legacy primary configuration was cleared so all should be cleared.
		/// </summary>
		private void HandleLegacyPrimaryCleared()
		{
			// An empty string is written rather than null, because null would leave the key
			// untouched.
			var v2 = "";
			const string action = "Cleared v2 in response to cleared legacy primary.";

			this.UpdateLegacyConfigurations(action, null, v2);
			this.UpdateNewConfiguration(action, v2);
		}

		/// <summary>
		/// Handles the case where the legacy v2 configuration was cleared.
		/// </summary>
		private void HandleLegacyVer2Cleared()
		{
			var primary = this.LoadPrimary();
			// With no primary to upgrade, nothing is written and the v2 key stays cleared.
			if (!string.IsNullOrEmpty(primary))
			{
				const string action = "Set upgraded v2 from primary after legacy v2 cleared.";
				var v2 = UpgradeConfiguration(primary);
				this.UpdateLegacyConfigurations(action, null, v2);
				this.UpdateNewConfiguration(action, v2);
			}
		}

		#endregion

		#region IDisposable

		/// <summary>
		/// Cleanups before dispose.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Frees managed resources.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// Repeated Dispose calls are no-ops after the first.
			if (!this.disposed)
			{
				if (disposing)
				{
					this.storage?.Dispose();
					this.storage = null;
					this.Vault = null;
				}

				this.disposed = true;
			}
		}

		#endregion

		#region Replication

		/// <summary>
		/// Gets the current configurations in old format in three dictionaries.
		/// Primary keys: the IDs of the rules.
		/// Keys of second dictionary: GUID, Name, Value.
		/// </summary>
		public void GetRulesForReplication(NamedValues guids, NamedValues names, NamedValues rules, NamedValues rules2)
		{
			// Load current version.
			var conf = LoadVer2();
			// With no configuration stored, or none that can be upgraded, the output collections
			// stay unchanged.
			if (conf == null) return;
			var newConf = JsonConvert.DeserializeObject<MdcConfiguration>(conf);

			// Rules may be null if empty.
			if (newConf.Rules != null)
			{
				// Convert the rules to the old format.
				var converter = new MdccConverter(this.Vault);

				int i = 1;
				foreach (var rule in newConf.Rules)
				{
					// The post-increment passes the current i as the rule ID and then advances it,
					// so the key below uses the advanced value.
					var oldRule = converter.DowngradeRule(rule, i++, "Rule");
					// Example: the first rule is downgraded with ID 1 and stored under key "1002".
					var key = (1000 + i).ToString();     // Leave 1st 1000 IDs for system IDs.

					guids[key] = rule.Guid;
					names[key] = rule.Name;
					rules[key] = JsonConvert.SerializeObject(oldRule);
					rules2[key] = JsonConvert.SerializeObject(rule);
				}
			}
		}

		/// <summary>
		/// Updates the configurations to correspond the given rules.
		/// </summary>
		public void SetAllRulesForReplication(NamedValues guids, NamedValues rulesJson, NamedValues versions)
		{
			var allRules = new ConfigurationV1
			{
				Rules = new Dictionary<string, RuleV1>(),
			};

			var newConf = new MdcConfiguration()
			{
				Rules = new List<MdcRule>()
			};

			var i = 1;
			var converter = new MdccConverter(this.Vault);

			foreach (string key in guids.Names)
			{
				var guid = (string) guids[key];
				var json = (string) rulesJson[key];
				var version = (string) versions[key];

				// Convert legacy rules to new ones.
				i++;   // Make IDs deterministic.
				MdcRule newRule;
				RuleV1 legacyRule;
				// Version "1.1" carries a rule in the new format and "1.0" one in the legacy
				// format; any other version aborts the whole set.
				if (version == "1.1")
				{
					newRule = JsonConvert.DeserializeObject<MdcRule>(json);
					legacyRule = converter.DowngradeRule(newRule, i, "Rule");
				}
				else if (version == "1.0")
				{
					legacyRule = JsonConvert.DeserializeObject<RuleV1>(json);
					newRule = converter.UpgradeRule(legacyRule, guid);
				}
				else
				{
					throw new NotSupportedException("Unknown metadata card configuration rule version: " + version);
				}

				// Dictionary.Add throws on a duplicate GUID, which aborts the whole replication
				// before anything is written.
				allRules.Rules.Add(guid, legacyRule);
				newConf.Rules.Add(newRule);
			}

			// New configuration
			newConf.PropertyGroups = converter.ExtractGroupNamesFromRules(newConf.Rules)
				.Distinct()
				.OrderBy(s => s)
				.ToList();

			var primaryConf = JsonConvert.SerializeObject(newConf);
			var v2Conf = JsonConvert.SerializeObject(allRules);

			this.UpdateNewConfiguration("The configuration was updated by replication.", primaryConf);
			this.UpdateLegacyConfigurations("The configurations were updated by replication.", v2Conf, primaryConf);
		}

		#endregion

		#region Private variables

		private NamedValueStorage storage;
		private bool disposed;

		#endregion
	}
}
