/*
 * Loads settings groups from a vault into the inherited settings cache. A static table maps each
 * supported group to a named-value type, namespace and key. The first LoadSettingsFromVault walks
 * that table and stores every group. The second refreshes one group, and reads the client group
 * through a vault extension method instead of named values. Both read from the vault only when the
 * session reports settings manager support, and both release the named-value storage object they
 * obtained in a finally block.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CyviRelAPI;

namespace CyviRel.Common.Settings
{
    /// <summary>
    /// A client-side settings manager.
    /// </summary>
    internal class RemoteVaultSettingsManager
        : SettingsManager<SettingsGroup>
    {
        /// <summary>
        /// Immutable lookup triple for one settings group: the named-value type, the namespace to
        /// fetch, and the key whose value holds that group's settings text.
        /// </summary>
        protected struct GroupDefinition
        {
            public GroupDefinition(MFNamedValueType nvt, string @namespace, string key)
            {
                this.Nvt = nvt;
                this.Namespace = @namespace;
                this.Key = key;
            }

            public MFNamedValueType Nvt { get; }
            public string Namespace { get; }
            public string Key { get; }
        }

        /// <summary>
        /// The full load skips groups absent from this table, and the single-group load ignores
        /// them apart from the client group. Both entries share the same type and namespace, so the
        /// full load fetches that namespace only once.
        /// </summary>
        protected static readonly Dictionary<SettingsGroup, GroupDefinition> supportedSettingGroups = new Dictionary<SettingsGroup, GroupDefinition>()
        {
            {
                SettingsGroup.File,
                new GroupDefinition(MFNamedValueType.MFNamedValueTypeNone, @"M-Files.Settings", @"configuration")
            },

            {
                SettingsGroup.Client,
                new GroupDefinition(MFNamedValueType.MFNamedValueTypeNone, @"M-Files.Settings", @"client")
            },
        };

        /// <summary>
        /// Tells the settings manager to refresh all settings from the vault.
        /// </summary>
        public void LoadSettingsFromVault(CyviRelAPI.Vault vault)
        {
            VaultNamedValueStorageOperations namedValues = null;
            try
            {
                // We'll iterate over the supported setting groups and load the appropriate values
                Dictionary<MFNamedValueType, Dictionary<string, NamedValues>> localCacheForVault = new Dictionary<MFNamedValueType, Dictionary<string, NamedValues>>();
                // The cache declared above is keyed by type and then by namespace, so each
                // namespace is fetched at most once per call. With the two current groups that
                // means one GetNamedValues call instead of two.
                foreach (var key in supportedSettingGroups.Keys)
                {
                    // Starts as "{}", so when the vault lacks settings manager support each group
                    // is still stored, with this literal in place of vault data.
                    string settings = "{}";
                    // Check that this vault actually supports the settings manager
                    if (vault.SessionInfo.ServerVaultCapabilities.SettingsManagerSupported)
                    {
                        var nvType = supportedSettingGroups[key].Nvt;
                        var nvNamespace = supportedSettingGroups[key].Namespace;
                        var nvKey = supportedSettingGroups[key].Key;

                        namedValues = vault.NamedValueStorageOperations;

                        if (!localCacheForVault.ContainsKey(nvType))
                        {
                            localCacheForVault.Add(nvType, new Dictionary<string, NamedValues>());
                        }
                        // A namespace is fetched only on first use; later groups in the same type
                        // and namespace read from the stored collection.
                        if (!localCacheForVault[nvType].ContainsKey(nvNamespace))
                        {
                            localCacheForVault[nvType].Add(nvNamespace, namedValues.GetNamedValues(nvType, nvNamespace));
                        }
                        // A key missing from the namespace yields a null value, which leaves the
                        // settings unset.
                        settings = localCacheForVault[nvType][nvNamespace].get_Value(nvKey)?.ToString();
                    }
                    // Null here means the key was missing, so the group's earlier cached value is
                    // kept. An empty string, unlike in the single-group overload, is stored.
                    if (settings != null)
                    {
                        SetSettingsIntoCache(key, settings);
                    }
                }
                localCacheForVault.Clear();
            }
            finally
            {
                // Stays null when the vault lacks settings manager support; in that case no
                // storage object was obtained and nothing is released.
                if (namedValues != null)
                {
                    Marshal.ReleaseComObject(namedValues);
                }
            }
        }



        /// <summary>
        /// Tells the settings manager to refresh a settings group from a vault.
        /// </summary>
        public void LoadSettingsFromVault(CyviRelAPI.Vault vault, SettingsGroup groupid)
        {
            VaultNamedValueStorageOperations namedValues = null;
            try
            {
                // Stays null unless the vault supports the settings manager and the group is
                // known, so unsupported vaults and unknown groups leave the cache untouched.
                string settings = null;
                if (vault.SessionInfo.ServerVaultCapabilities.SettingsManagerSupported)
                {
                    // Legacy client for clients
                    if (groupid == SettingsGroup.Client)
                    {
                        // The client group is fetched by calling a built-in vault extension method
                        // with a JSON-style argument array, not from the named-value entry listed
                        // for it in the table.
                        settings = vault.ExtensionMethodOperations.ExecuteVaultExtensionMethod("MFiles.VaultSettings.BuiltInVaultExtensionMethod", @"[""VaultSettings"",""GetClientConfiguration""]");
                    }
                    // New settings is read from content.

                    else if (supportedSettingGroups.ContainsKey(groupid))
                    {

                        var nvType = supportedSettingGroups[groupid].Nvt;
                        var nvNamespace = supportedSettingGroups[groupid].Namespace;
                        var nvKey = supportedSettingGroups[groupid].Key;

                        namedValues = vault.NamedValueStorageOperations;

                        // Unlike the full load, this reads the namespace directly, with no
                        // per-call cache.
                        settings = namedValues.GetNamedValues(nvType, nvNamespace).get_Value(nvKey)?.ToString();
                    }

                }

                // Both null and empty results are ignored here, so a blank value never overwrites
                // the cached settings for the group.
                if (string.IsNullOrEmpty(settings) == false)
                {
                    SetSettingsIntoCache(groupid, settings);
                }
            }
            finally
            {
                if (namedValues != null)
                {
                    Marshal.ReleaseComObject(namedValues);
                }
            }

        }
    }
}
