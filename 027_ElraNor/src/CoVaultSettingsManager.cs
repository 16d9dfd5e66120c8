/*
 * Exposes vault settings and metadata card configuration operations to COM callers, and stages
 * per-feature license flags for the requests it serves. Every vault entry point first copies the
 * passed vault into a fresh wrapper, does its work on that copy, and in a finally block releases
 * the copy, the passed wrapper and any passed NamedValues. Settings requests go through
 * VaultSettingsMFAdminController with a VaultSettingRequestContext that carries a snapshot of the
 * licensed features. License flags are collected by repeated SetLicenseForProductFeature calls and
 * become visible to later requests only after TakeLicensedProductFeaturesInUse swaps them in, with
 * swapLock guarding both dictionaries.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.Nvs;
using ElraNor.JsonTargets;
using CyviRel.VAF.Configuration;
using ElraNor.MetadataCard;
using System.Linq.Expressions;

namespace ElraNor
{
    [ComVisible(true)]
    [Guid("F9FD9F2C-C0ED-56AD-9319-53A0DCFDB16E")]
    public class CoVaultSettingsManager : IVaultSettingsManager
    {
        /// <summary>
        /// Active license flags; only read, through a copy made under swapLock, and replaced
        /// wholesale by TakeLicensedProductFeaturesInUse.
        /// </summary>
        private Dictionary<ProductFeature, bool> licensedFeatures;
        /// <summary>
        /// Staging flags filled by SetLicenseForProductFeature; requests never see them until they
        /// are swapped into licensedFeatures.
        /// </summary>
        private Dictionary<ProductFeature, bool> licensedFeaturesIncomplete;
        /// <summary>
        /// Guards both dictionaries, so a snapshot cannot be taken halfway through a swap or while
        /// a staging entry is being written.
        /// </summary>
        private object swapLock = new object();

        /// <summary>The vault extension method through which the server hands the admin tool's requests to this manager.</summary>
        public const string BuiltInVaultExtensionMethod = "MFiles.VaultSettings.BuiltInVaultExtensionMethod";

        /// <summary>
        /// The resolve handler is registered per instance, so dependencies that sit next to this
        /// assembly can still be found when the host's own probing fails.
        /// </summary>
        public CoVaultSettingsManager()
        {
            // resolve missing dependencies
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainAssemblyResolve;
            licensedFeatures = new Dictionary<ProductFeature, bool>();
            licensedFeaturesIncomplete = new Dictionary<ProductFeature, bool>();
        }

        [Obsolete("Use ExecuteExtensionMethodEx instead.")]
        public string ExecuteExtensionMethod(CyviRelAPI.Vault vaultOriginal, long userId, string method, string input)
        {
            // Legacy entry point; it resolves login accounts starting from the vault.
            return ExecuteExtensionMethodEx(vaultOriginal, userId, ResolveLoginAccount.StartingFromVault, method, input);
        }

        /// <summary>
        /// Returns the controller's response string, or an empty string when a Validate request
        /// comes from a user whose login account cannot be resolved.
        /// </summary>
        public string ExecuteExtensionMethodEx(CyviRelAPI.Vault vaultOriginal, long userId, ResolveLoginAccount resolveLoginAccount, string method, string input)
        {
            /*
                M-Files seems to have modified object instance from method below between executions.
                Until there is better way to address this issue, clone of object passed will be created at start up.
            */
            var vault = new CyviRelAPI.VaultClass();
            vault.CloneFrom(vaultOriginal);

            try
            {
                // Parse JSON param
                string domainPath;
                string domainCommand;
                string[] parameters;
                try
                {
                    // For the input ["VaultSettings","GetConfiguration","a"], domainPath is
                    // "VaultSettings", domainCommand is "GetConfiguration" and parameters is
                    // ["a"]. An array with fewer than two items, "null" or malformed JSON fails
                    // inside this try and is reported as the single InvalidOperationException
                    // below.
                    var parsed = JsonConvert.DeserializeObject<String[]>(input);
                    domainPath = parsed[0];
                    domainCommand = parsed[1];
                    parameters = parsed.Skip(2).ToArray();
                }
                catch (Exception)
                {
                    throw new InvalidOperationException("Expected at least 2 parameters to be passed in a JSON array string: [ \"<domainPath>\", \"<domainCommand>\", ... ].");
                }

                // Sits outside the inner try, so an unknown enum value surfaces as an
                // ArgumentException, after the finally block has released the COM objects.
                var resolveAccount = ConvertResolveLoginAccount(resolveLoginAccount);

                // Check if user exists. The GetDomain does not require user validation.
                if (domainCommand != "GetDomain" && userId > 0)
                {
                    try
                    {
                        // The returned account is discarded; the call only proves that the user
                        // maps to a login account. It is skipped when userId is zero or negative.
                        AccountHelper.GetLoginAccountOfUser(vault, (int)userId, resolveAccount);
                    }
                    catch (Exception)
                    {
                        // Suppress first request in the client login where creates the dialog
                        if (domainCommand == "Validate")
                        {
                            // An empty string is returned instead of an error, so a Validate
                            // request that opens the client login dialog does not fail.
                            return "";
                        }

                        throw new InvalidOperationException(Resources.TextResources.Error_LoginAccountMissing);
                    }
                }

                using (var adminController = new VaultSettingsMFAdminController(vault, method, true))
                {
                    // The request context gets its own copy of the license flags, so a swap during
                    // the request does not change what the schema attributes see.
                    var requestContext = new VaultSettingRequestContext(vault, (int)userId, resolveAccount, GetLicensedFeaturesClone());
                    return adminController.ProcessRequest(requestContext, domainPath, domainCommand, parameters);
                }
            }
            finally
            {
                // Both wrappers are released, including the caller's, so neither may be used after
                // this method returns.
                if (vault != null && Marshal.IsComObject(vault))
                {
                    Marshal.ReleaseComObject(vault);
                }
                if (vaultOriginal != null && Marshal.IsComObject(vaultOriginal))
                {
                    Marshal.ReleaseComObject(vaultOriginal);
                }
            }
        }

        [Obsolete("Use GetSettingsJsonEx instead.")]
        public string GetSettingsJson(CyviRelAPI.Vault vaultOriginal, long userId)
        {
            return GetSettingsJsonEx(vaultOriginal, userId, ResolveLoginAccount.StartingFromVault);
        }

        public string GetSettingsJsonEx(CyviRelAPI.Vault vaultOriginal, long userId, ResolveLoginAccount resolveLoginAccount)
        {
            /*
                M-Files seems to have modified object instance from method below between executions.
                Until there is better way to address this issue, clone of object passed will be created at start up.
            */
            var vault = new CyviRelAPI.VaultClass();
            vault.CloneFrom(vaultOriginal);

            try
            {
                // Unlike ExecuteExtensionMethodEx, the domain and command are fixed here and no
                // user check is made before the request runs.
                string domainPath = "VaultSettings";
                string domainCommand = "GetConfiguration";
                string[] parameters = null;

                // Runs under the built-in extension method name and passes false where
                // ExecuteExtensionMethodEx passes true.
                using (var adminController = new VaultSettingsMFAdminController(vault, BuiltInVaultExtensionMethod, false))
                {
                    var requestContext = new VaultSettingRequestContext(vault, (int)userId, ConvertResolveLoginAccount(resolveLoginAccount), GetLicensedFeaturesClone());
                    return adminController.ProcessRequest(requestContext, domainPath, domainCommand, parameters);
                }
            }
            finally
            {
                if (vault != null && Marshal.IsComObject(vault))
                {
                    Marshal.ReleaseComObject(vault);
                }
                if (vaultOriginal != null && Marshal.IsComObject(vaultOriginal))
                {
                    Marshal.ReleaseComObject(vaultOriginal);
                }
            }
        }

        [Obsolete("Use GetClientSettingsEx instead.")]
        public string GetClientSettings(CyviRelAPI.Vault vaultOriginal, long userId)
        {
            return GetClientSettingsEx(vaultOriginal, userId, ResolveLoginAccount.StartingFromVault);
        }

        public string GetClientSettingsEx(CyviRelAPI.Vault vaultOriginal, long userId, ResolveLoginAccount resolveLoginAccount)
        {
            /*
                M-Files seems to have modified object instance from method below between executions.
                Until there is better way to address this issue, clone of object passed will be created at start up.
            */
            var vault = new CyviRelAPI.VaultClass();
            vault.CloneFrom(vaultOriginal);
            
            try
            {
                string json = "";
                // Reads the client JSON straight from named value storage, without the admin
                // controller; both the storage and the reader are disposed before the copy is
                // released.
                using (var clientJson = new ClientJson(vault, new NamedValueStorage(vault)))
                {
                    json = clientJson.LoadJson();
                }
                return json;
            }
            finally
            {
                if (vault != null && Marshal.IsComObject(vault))
                {
                    Marshal.ReleaseComObject(vault);
                }
                if (vaultOriginal != null && Marshal.IsComObject(vaultOriginal))
                {
                    Marshal.ReleaseComObject(vaultOriginal);
                }
            }
        }

        [Obsolete("Use GetAdminClientSettingsEx instead.")]
        public string GetAdminClientSettings(CyviRelAPI.Vault vaultOriginal, long userId)
        {
            return GetAdminClientSettingsEx(vaultOriginal, userId, ResolveLoginAccount.StartingFromVault);
        }

        public string GetAdminClientSettingsEx(CyviRelAPI.Vault vaultOriginal, long userId, ResolveLoginAccount resolveLoginAccount)
        {
            var vault = new CyviRelAPI.VaultClass();
            vault.CloneFrom(vaultOriginal);

            try
            {
                string json = "";
                using (var serverJson = new ServerJson(vault, new NamedValueStorage(vault)))
                {
                    json = serverJson.LoadJson();
                }
                // Keeps only the top-level MFAdmin property of the server JSON. If that property
                // is absent, SelectToken yields null and the result is {"MFAdmin": null}.
                var adminJson = JObject.Parse(json);
                var adminSelection = adminJson.SelectToken("$.MFAdmin");
                var filteredResponse = new JObject { { "MFAdmin", adminSelection } };
                
                return filteredResponse.ToString();
            }
            finally
            {
                if (vault != null && Marshal.IsComObject(vault))
                {
                    Marshal.ReleaseComObject(vault);
                }
                if (vaultOriginal != null && Marshal.IsComObject(vaultOriginal))
                {
                    Marshal.ReleaseComObject(vaultOriginal);
                }
            }
        }

        /// <summary>
        /// Maps a requested name such as "Foo, Culture=neutral" to "Foo" and loads Foo.dll from
        /// this assembly's folder if it exists. Otherwise it answers a request for this exact
        /// assembly with itself, and returns null for anything else, so other handlers or the load
        /// failure take over.
        /// </summary>
        private static Assembly CurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
        {
            var localPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var commaIndex = args.Name.IndexOf(',');
            var name = commaIndex >= 0 ? args.Name.Substring(0, commaIndex) : args.Name;
            var dllPath = Path.Combine(localPath, name + ".dll");

            if (File.Exists(dllPath))
                return Assembly.LoadFrom(dllPath);

            if (Assembly.GetExecutingAssembly().FullName == args.Name)
                return Assembly.GetExecutingAssembly();

            return null;
        }

        public void SetLicenseForProductFeature(long productFeature, bool valid)
        {

            // Calling this again for the same feature overwrites the staged flag, so the last
            // value wins.
            lock (swapLock)
            {

                // The long is narrowed to int and then cast to the enum; a number that names no
                // enum member is still stored as a key.
                ProductFeature productFeatureEnum = (ProductFeature)(int)productFeature;

                if (licensedFeaturesIncomplete.ContainsKey(productFeatureEnum))
                {
                    licensedFeaturesIncomplete[productFeatureEnum] = valid;
                }
                else
                {
                    licensedFeaturesIncomplete.Add(productFeatureEnum, valid);
                }
            }
        }

        /// <summary>
        /// Call this after the SetLicenseForProductFeature calls for one round: the staging set
        /// becomes active, and the next round starts from an empty set, so features that are not
        /// set again are dropped.
        /// </summary>
        public void TakeLicensedProductFeaturesInUse()
        {

            lock (swapLock)
            {
                // The staging dictionary is handed over by reference, not copied; this is why a
                // fresh staging dictionary is created right after.
                licensedFeatures = licensedFeaturesIncomplete;
                licensedFeaturesIncomplete = new Dictionary<ProductFeature, bool>();
            }
        }

        /// <summary>
        /// Copies the active flags under the lock, so callers get a dictionary that later swaps or
        /// writes cannot alter.
        /// </summary>
        Dictionary<ProductFeature, bool> GetLicensedFeaturesClone()
        {
            Dictionary<ProductFeature, bool> dictClone = new Dictionary<ProductFeature, bool>();

            lock (swapLock)
            {
                foreach (var kvp in licensedFeatures)
                {
                    dictClone.Add(kvp.Key, kvp.Value);
                }
            }

            return dictClone;
        }


    [Obsolete("Use NotifyMetadataCardConfigurationNamespaceUpdatedEx instead.")]
        public void NotifyMetadataCardConfigurationNamespaceUpdated(CyviRelAPI.Vault vaultOriginal, long userId, string ns, CyviRelAPI.NamedValues namedValues)
        {
            NotifyMetadataCardConfigurationNamespaceUpdatedEx(vaultOriginal, userId, ResolveLoginAccount.StartingFromVault, ns, namedValues);            
        }

        /// <summary>
        /// The user id and resolve mode are set on the operations object before
        /// ProcessNamespaceChange, which runs with them.
        /// </summary>
        public void NotifyMetadataCardConfigurationNamespaceUpdatedEx(CyviRelAPI.Vault vaultOriginal, long userId, ResolveLoginAccount resolveLoginAccount, string ns, CyviRelAPI.NamedValues namedValues)
        {
            var vault = new CyviRelAPI.VaultClass();
            vault.CloneFrom(vaultOriginal);

            try
            {
                
                using (var operations = new MdccOperations(vault))
                {
                    operations.CurrentUserId = userId;
                    operations.ResolveLoginAccount = ConvertResolveLoginAccount(resolveLoginAccount);
                    operations.ProcessNamespaceChange(ns, namedValues);
                }
            }
            finally
            {
                if (vault != null && Marshal.IsComObject(vault))
                {
                    Marshal.ReleaseComObject(vault);
                }
                if (vaultOriginal != null && Marshal.IsComObject(vaultOriginal))
                {
                    Marshal.ReleaseComObject(vaultOriginal);
                }
                // The NamedValues passed by the caller are also released, so the caller must not
                // use them after this call.
                if (namedValues != null && Marshal.IsComObject(namedValues))
                {
                    Marshal.ReleaseComObject(namedValues);
                }
            }
        }

        /// <summary>
        /// Hands the four caller collections to GetRulesForReplication on the vault copy, then
        /// releases them along with both vault wrappers.
        /// </summary>
        public void GetMetadataCardConfigurationRules(
            CyviRelAPI.Vault vaultOriginal, 
            CyviRelAPI.NamedValues guids, 
            CyviRelAPI.NamedValues names, 
            CyviRelAPI.NamedValues rules, 
            CyviRelAPI.NamedValues rules2)
        {
            var vault = new CyviRelAPI.VaultClass();
            vault.CloneFrom(vaultOriginal);

            try
            {
                using (var operations = new MdccOperations(vault))
                {
                    operations.GetRulesForReplication(guids, names, rules, rules2);
                }
            }
            finally
            {
                if (vault != null && Marshal.IsComObject(vault))
                {
                    Marshal.ReleaseComObject(vault);
                }
                if (vaultOriginal != null && Marshal.IsComObject(vaultOriginal))
                {
                    Marshal.ReleaseComObject(vaultOriginal);
                }
                if (guids != null && Marshal.IsComObject(guids))
                {
                    Marshal.ReleaseComObject(guids);
                }
                if (names != null && Marshal.IsComObject(names))
                {
                    Marshal.ReleaseComObject(names);
                }
                if (rules != null && Marshal.IsComObject(rules))
                {
                    Marshal.ReleaseComObject(rules);
                }
                if (rules2 != null && Marshal.IsComObject(rules2))
                {
                    Marshal.ReleaseComObject(rules2);
                }
            }
        }

        /// <summary>
        /// Passes the caller's GUID, rule and version collections to SetAllRulesForReplication;
        /// each of them is released afterwards, as are both vault wrappers.
        /// </summary>
        public void SetAllMetadataCardConfigurationRules(
            CyviRelAPI.Vault vaultOriginal, 
            CyviRelAPI.NamedValues guids,
            CyviRelAPI.NamedValues rules,
            CyviRelAPI.NamedValues versions
        )
        {
            var vault = new CyviRelAPI.VaultClass();
            vault.CloneFrom(vaultOriginal);

            try
            {
                using (var operations = new MdccOperations(vault))
                {
                    operations.SetAllRulesForReplication(guids, rules, versions);
                }
            }
            finally
            {
                if (vault != null && Marshal.IsComObject(vault))
                {
                    Marshal.ReleaseComObject(vault);
                }
                if (vaultOriginal != null && Marshal.IsComObject(vaultOriginal))
                {
                    Marshal.ReleaseComObject(vaultOriginal);
                }
                if (guids != null && Marshal.IsComObject(guids))
                {
                    Marshal.ReleaseComObject(guids);
                }
                if (rules != null && Marshal.IsComObject(rules))
                {
                    Marshal.ReleaseComObject(rules);
                }
                if (versions != null && Marshal.IsComObject(versions))
                {
                    Marshal.ReleaseComObject(versions);
                }
            }
        }



        /// <summary>
        /// Translates the public enum into the AccountHelper enum member by member; any other value
        /// throws ArgumentException, so a new member needs a case added here.
        /// </summary>
        private static AccountHelper.ResolveLoginAccount ConvertResolveLoginAccount(ResolveLoginAccount resolveloginaccount)
        {
            switch(resolveloginaccount)
            {
                case ResolveLoginAccount.StartingFromVault:
                    return AccountHelper.ResolveLoginAccount.StartingFromVault;
                case ResolveLoginAccount.AtServerOnly:
                    return AccountHelper.ResolveLoginAccount.AtServerOnly;
                default:
                    throw new ArgumentException("Unknown resolveloginaccount value");
            }
        }

    }
}
