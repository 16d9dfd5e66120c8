using System.Collections.Generic;
using CyviRelAPI;
using Newtonsoft.Json;

namespace CyviRel.Common.Settings
{
	/// <summary>
	/// Class used to get settings from the vault.
	/// </summary>
	public class RemoteVaultSettingsManager : SettingsManager<SettingsGroup>
	{
		/// <summary>
		/// Struct used for defining settings for different setting groups
		/// </summary>
		protected struct GroupDefinition
		{
			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="nvt">The registry to save the settings at</param>
			/// <param name="namespace">The settings namespace in the registry</param>
			/// <param name="key">The settings key in the registry</param>
			public GroupDefinition(MFNamedValueType nvt, string @namespace, string key)
			{
				this.Nvt = nvt;
				this.Namespace = @namespace;
				this.Key = key;
			}

			/// <summary>
			/// The registry to save the settings at.
			/// </summary>
			public MFNamedValueType Nvt { get; }

			/// <summary>
			/// The settings namespace in the registry.
			/// </summary>
			public string Namespace { get; }

			/// <summary>
			/// The settings key in the registry.
			/// </summary>
			public string Key { get; }
		}


		/// <summary>
		/// The setting groups and their definitions
		/// </summary>
		protected static readonly Dictionary<SettingsGroup, GroupDefinition> supportedSettingGroups =
			new Dictionary<SettingsGroup, GroupDefinition>
			{
				{SettingsGroup.Configuration, new GroupDefinition(MFNamedValueType.MFConfiguration,
						"M-Files.Settings", "configuration") },
				// Settings available for clients
				{SettingsGroup.Ficon, new GroupDefinition(MFNamedValueType.MFConfiguration,
						"M-Files.Settings", "client") },
			};


		/// <summary>
		/// Loads the settings from the vault.
		/// </summary>
		/// <param name="vault">The vault used for fetching the settings.</param>
		public void LoadSettingsFromVault(Vault vault)
		{
			// Declared outside the try so the finally block can release the COM object even when a
			// read throws.
			VaultNamedValueStorageOperations nvsVnvs = null; // careful with native objects
			try
			{
				// create our collection of name values pairs based on what we need
				// from the server.
				var neededValues = new Dictionary<MFNamedValueType, Dictionary<string, NamedValues>>();

				// Every supported group is cached; a server without settings-manager support still
				// caches "{}" for each group.
				foreach (var groupKey in supportedSettingGroups.Keys)
				{
					var jsonString = "{}";
					if (vault.SessionInfo.ServerVaultCapabilities.SettingsManagerSupported)
					{
						var definition = supportedSettingGroups[groupKey];
						var nvt = definition.Nvt;
						var namesp = definition.Namespace;
						var key = definition.Key;

						// and get the values
						nvsVnvs = vault.NamedValueStorageOperations;
						// Named values are fetched once per type and namespace; both groups share
						// "M-Files.Settings", so one vault call serves both keys.
						if (!neededValues.ContainsKey(nvt))
						{
							neededValues.Add(nvt, new Dictionary<string, NamedValues>());
						}
						if (!neededValues[nvt].ContainsKey(namesp))
						{
							// get it from the vault
							neededValues[nvt].Add(namesp,
								nvsVnvs.GetNamedValues(nvt, namesp));
						}
						// A key absent from the namespace gives null, which leaves the group unset.
						jsonString = neededValues[nvt][namesp][key]?.ToString();
					}
					// A null ToString result leaves that group's cache entry unchanged.
					if (jsonString != null)
					{
						base.SetSettingsIntoCache(groupKey, jsonString);
					}
				}

				neededValues.Clear();
			}
			finally
			{
				if (nvsVnvs != null)
				{
					// Releases the reference obtained from the vault; it is assigned on each loop
					// pass, and only the last one is released here.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(nvsVnvs);
				}
			}
		}

		/// <summary>
		/// Loads the settings from the vault.
		/// </summary>
		/// <param name="vault">The vault used for fetching the settings.</param>
		/// <param name="groupid">The group in which to store the settings.</param>
		public void LoadSettingsFromVault(Vault vault, SettingsGroup groupid)
		{
			// Kept outside the try so the finally block can release it on failure.
			VaultNamedValueStorageOperations nvsVnvs = null; // careful with native objects
			try
			{
				string jsonString = null;
				if (vault.SessionInfo.ServerVaultCapabilities.SettingsManagerSupported)
				{
					// The client group is read through a built-in vault extension method instead
					// of the named-value storage.
					if(groupid == SettingsGroup.Ficon)
					{
						// The client configuration has a more high-level interface.
						jsonString = vault.ExtensionMethodOperations.ExecuteVaultExtensionMethod(
							"MFiles.VaultSettings.BuiltInVaultExtensionMethod",
							@"[""VaultSettings"",""GetClientConfiguration""]");
					}
					else if(supportedSettingGroups.ContainsKey(groupid))
					{
						var definition = supportedSettingGroups[groupid];
						var nvt = definition.Nvt;
						var namesp = definition.Namespace;
						var key = definition.Key;

						// and get the values
						nvsVnvs = vault.NamedValueStorageOperations;
						// A missing key gives null, which leaves the cache untouched.
						jsonString = nvsVnvs.GetNamedValues(nvt, namesp)[key]?.ToString();
					}
				}

				// Unlike the overload that loads all groups, a null or empty result leaves the
				// cache untouched, so unsupported servers or unknown groups cache nothing.
				if (!string.IsNullOrEmpty(jsonString))
				{
					base.SetSettingsIntoCache(groupid, jsonString);
				}
			}
			finally
			{
				if (nvsVnvs != null)
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject(nvsVnvs);
				}
			}
		}
	}
}
