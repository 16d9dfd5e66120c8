/*
 * Reads and writes one staged configuration string per connection in the vault, under a namespace
 * built from the app GUID, service GUID and instance id. Access is serialized per namespace, and
 * each save reports the staged state to the status manager.
 */
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.Configuration;
using CyviRelAPI;
using System;
using System.Collections.Concurrent;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    public class StagedConfigurationManager
    {
        /// <summary>
        /// Static and shared by all managers in the process, so two managers touching the same
        /// namespace use one lock; entries are never removed.
        /// </summary>
        private static readonly ConcurrentDictionary<string, object> locksByNs = new ConcurrentDictionary<string, object>();

        public const string Key = "staged";
        /// <summary>
        /// A single static storage object for the connector named-value type, shared by every
        /// manager.
        /// </summary>
        static readonly ConfigurationStorageInVault storage = new ConfigurationStorageInVault(
            MFNamedValueType.MFGroundLinkNamesapceConnectorNamedValueType);

        public IApplicationContext LocalAppContext { get; private set; }
        public Vault PermanentVault => LocalAppContext.PermanentVault;
        private GroundAppStatusManager connectorInfo;

        public StagedConfigurationManager(IApplicationContext localAppContext, GroundAppStatusManager connectorInfo)
        {
            if (localAppContext == null)
                throw new ArgumentNullException(nameof(localAppContext));

            LocalAppContext = localAppContext;
            this.connectorInfo = connectorInfo;
        }

        public bool GetStagedConfiguration(IService service, string instance, out string configuration)
        {
            var ns = GetNamespace(service.Guid, instance);
            lock (GetLockForNamespace(ns))
                storage.ReadConfigurationData(PermanentVault, ns, Key, out configuration);

            // True only for a non-empty result; a null or empty configuration gives false.
            return !string.IsNullOrEmpty(configuration);
        }

        public void SetStagedConfiguration(IService service, string instance, string configuration)
        {
            var ns = GetNamespace(service.Guid, instance);
            lock (GetLockForNamespace(ns))
                storage.SaveConfigurationData(PermanentVault, ns, configuration, Key);
            // Reports after saving and outside the lock, passing null for the name and
            // connectability and only updating whether something is staged.
            connectorInfo.SetConnection(instance, null, null, !string.IsNullOrEmpty(configuration));
        }


        private string GetNamespace(System.Guid serviceGuid, string instance)
        {
            // Both GUIDs use the "N" format of 32 hex digits without hyphens, e.g. instance
            // "conn1" gives "<app hex>.<service hex>.conn1".
            return $"{LocalAppContext.Guid.ToString("N")}." +
                    $"{serviceGuid.ToString("N")}." +
                    $"{instance}";
        }

        private object GetLockForNamespace(string ns)
        {
            return locksByNs.GetOrAdd(ns, _ => new object());
        }
    }
}
