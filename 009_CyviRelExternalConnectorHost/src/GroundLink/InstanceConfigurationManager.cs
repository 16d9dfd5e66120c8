using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Common;
using CyviRelAPI;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
    /// <summary>
    /// Stores per-instance configuration in the vault's named-value storage, under a namespace
    /// built from the application, service and instance. Names are lowercased, so instance names
    /// are case-insensitive.
    /// </summary>
    public class InstanceConfigurationManager
    {
        /// <summary>
        /// What type of named value storage to use.
        /// </summary>
        public CyviRelAPI.MFNamedValueType NvsType { get; }


        /// <summary>
        /// The namespace where we store the service instances.
        /// </summary>
        public string NvsServiceNs => "" + this.Application.ToString("N").ToLower() + "." + this.Service.ToString("N").ToLower();

        /// <summary>
        /// The namespace where we store the configuration for an instance.
        /// </summary>
        public string NvsInstanceNs => "" + this.NvsServiceNs + "." + this.Instance.ToLower();

        /// <summary>
        /// Named value key for the active configuration.
        /// </summary>
        public string NvsActiveConfKey => "active";

        /// <summary>
        /// Named value key for the staged configuration.
        /// </summary>
        public string NvsStagedConfKey => "staged";




        public CyviRelAPI.Vault Vault { get; }
        public Guid Application { get; }
        public Guid Service { get; }
        public string Instance { get; }


        public InstanceConfigurationManager(CyviRelAPI.Vault vault, CyviRelAPI.MFNamedValueType storageType, Guid application, Guid service, string instance)
        {
            this.Vault = vault;
            this.NvsType = storageType;
            this.Application = application;
            this.Service = service;
            this.Instance = instance;
        }


        /// <summary>
        /// Returns null when there is no active key or its value is not a string.
        /// </summary>
        public string Load()
        {
            string conf = null;

            var nvs = this.Vault
                .NamedValueStorageOperations
                .GetNamedValues(this.NvsType, this.NvsInstanceNs);
            if (nvs.Contains(this.NvsActiveConfKey))
            {
                conf = (nvs[this.NvsActiveConfKey] as string);
            }

            return conf;
        }


        /// <summary>
        /// Writes the configuration first, then records the instance in the service namespace. Each
        /// call replaces the given keys only.
        /// </summary>
        public void Set(string conf)
        {

            // Save the configuration JSON under {App GUID}.{Service GUID}.{Instance}.active.
            var nvs2 = new NamedValuesClass();
            nvs2[this.NvsActiveConfKey] = conf;
            this.Vault.NamedValueStorageOperations.SetNamedValues(this.NvsType, this.NvsInstanceNs, nvs2);

            // Add the instance to the {App GUID}.{Service GUID} key.
            var nvs3 = new NamedValuesClass();
            // The value is empty; only the key matters, as a membership entry for
            // GetServiceInstances.
            nvs3[this.Instance.ToLower()] = "";
            this.Vault.NamedValueStorageOperations.SetNamedValues(this.NvsType, this.NvsServiceNs, nvs3);
        }


        /// <summary>
        /// Removes the membership entry as well as both the active and staged keys.
        /// </summary>
        public void Remove()
        {
            // Remove the instance from the {App GUID}.{Service GUID} key.
            var strs = new StringsClass();
            strs.Add(-1, this.Instance.ToLower());
            this.Vault.NamedValueStorageOperations.RemoveNamedValues(this.NvsType, this.NvsServiceNs, strs);

            // Remove the nvs with the keys "active" and "staged" within the {App GUID}.{Service GUID}.{Instance} namespace to clear the configuration.
            var strs2 = new StringsClass();
            strs2.Add(-1, this.NvsActiveConfKey);
            strs2.Add(-1, this.NvsStagedConfKey);
            this.Vault.NamedValueStorageOperations.RemoveNamedValues(this.NvsType, this.NvsInstanceNs, strs2);
        }


        /// <summary>
        /// Names are the lowercased instance names that Set wrote.
        /// </summary>
        public IEnumerable<string> GetServiceInstances()
        {
            return this.Vault.NamedValueStorageOperations.GetNamedValues(this.NvsType, this.NvsServiceNs).Names.Cast<string>();
        }
    }
}
