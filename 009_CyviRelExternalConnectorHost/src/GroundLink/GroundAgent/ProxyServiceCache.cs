/*
 * Keeps, per application, the link between local proxy services and their remote service GUIDs.
 * The records are stored as JSON in encrypted vault named-value storage and mirrored in a
 * dictionary that the first read or save fills. Every public method runs under the same lock,
 * which a thread may take again, so GetOrCreateServiceDetails can call the others while holding
 * it. GetOrCreateServiceDetails reuses a remote GUID already listed in the cloud vault's cache for
 * the same vault, application and service, and otherwise makes a new one.
 */
using CyviRel.ExternalConnectorHost.GroundLink.CloudAgent;
using CyviRel.GroundLink;
using CyviRelAPI;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    public class ProxyServiceCache
    {
        private readonly MFNamedValueType storageType = MFNamedValueType.MFEncryptedNamedValueTypeVault;
        private readonly string ns;
        private readonly CyviRelAPI.Vault proxyVault;
        private readonly Guid appGuid;
        private readonly object lockObj = new object();
        private Dictionary<string, ProxyServiceDetails> servicesByKey;
        private GroundLinkLogger logger;

        public ProxyServiceCache(CyviRelAPI.Vault proxyVault, Guid appGuid, GroundLinkLogger logger = null)
        {
            if (proxyVault == null)
                throw new ArgumentNullException(nameof(proxyVault));
            if (appGuid == Guid.Empty)
                throw new ArgumentNullException(nameof(appGuid));
            this.proxyVault = proxyVault;
            this.appGuid = appGuid;
            // Each application's records live under their own namespace: a fixed prefix plus the
            // app GUID as 32 lowercase hex digits.
            this.ns = "M-Files.GroundLink.ProxyServices." + appGuid.ToString("N").ToLower();
            this.logger = logger;
        }

        private string GetStorageKey(ProxyServiceDetails service)
        {
            if (service == null)
                throw new ArgumentNullException(nameof(service));
            return GetStorageKey(service.ServiceGuid);
        }

        /// <summary>
        /// Keys use the N form, so 1B4E28BA-2FA1-11D2-883F-0016D3CCA427 becomes
        /// 1b4e28ba2fa111d2883f0016d3cca427; an empty GUID throws ArgumentNullException.
        /// </summary>
        private string GetStorageKey(Guid serviceGuid)
        {
            if (serviceGuid == Guid.Empty)
                throw new ArgumentNullException(nameof(serviceGuid));
            return serviceGuid.ToString("N").ToLower();
        }

        private void LoadAllServiceDetails()
        {
            lock (this.lockObj)
            {
                // Read before the map is made, so a failed read leaves it to be loaded on next use.
                var namedValues = this.proxyVault.NamedValueStorageOperations.GetNamedValues(this.storageType, this.ns);
                if (this.servicesByKey == null)
                {
                    this.servicesByKey = new Dictionary<string, ProxyServiceDetails>();
                }
                // A record is kept only when its key matches its own service GUID and it belongs
                // to this application. Unreadable JSON, a null record or an empty GUID throws
                // inside the loop and is logged and skipped, so one bad record doesn't stop the
                // rest.
                foreach (string key in namedValues.Names)
                {
                    try
                    {
                        var service = JsonConvert.DeserializeObject<ProxyServiceDetails>(namedValues[key] as string);
                        var verifyKey = GetStorageKey(service.ServiceGuid);
                        if (verifyKey != key || this.appGuid != service.AppGuid)
                            continue;
                        this.servicesByKey[verifyKey] = service;
                    }
                    catch (Exception ex)
                    {
                        logger?.Error("Failed to load cached service details. ServiceKey: " + key, ex);
                    }
                }
            }
        }
        public ProxyServiceDetails GetServiceDetails(Guid serviceGuid)
        {
            lock (this.lockObj)
            {
                if (this.servicesByKey == null)
                {
                    this.LoadAllServiceDetails();
                }
                ProxyServiceDetails serviceDetails;
                var key = GetStorageKey(serviceGuid);
                // Returns null when no record exists; nothing is created here.
                if (servicesByKey.TryGetValue(key, out serviceDetails))
                    return serviceDetails;
                return null;
            }
        }
        public void SaveServiceDetails(params ProxyServiceDetails[] services)
        {
            this.SaveServiceDetails(services.AsEnumerable());
        }
        /// <summary>
        /// Only the given services are written, in one storage call, and each also replaces its
        /// entry in the dictionary. With duplicates the last one wins, and an empty input writes
        /// nothing.
        /// </summary>
        public void SaveServiceDetails(IEnumerable<ProxyServiceDetails> services)
        {
            lock (this.lockObj)
            {
                if (this.servicesByKey == null)
                {
                    this.LoadAllServiceDetails();
                }
                var newNamedValues = new NamedValues();
                foreach (var service in services)
                {
                    var key = GetStorageKey(service);
                    var value = JsonConvert.SerializeObject(service);
                    newNamedValues[key] = value;
                    servicesByKey[key] = service;
                }
                if (newNamedValues.Names.Count > 0)
                {
                    this.proxyVault.NamedValueStorageOperations.SetNamedValues(this.storageType, this.ns, newNamedValues);
                }
            }
        }

        public ProxyServiceDetails GetOrCreateServiceDetails(Guid serviceGuid, CyviRelAPI.Vault cloudVault)
        {
            if (serviceGuid == Guid.Empty)
                throw new ArgumentNullException(nameof(serviceGuid));
            if (cloudVault == null)
                throw new ArgumentNullException(nameof(cloudVault));
            // The lock is taken before the lookup, so two callers can't both create details for
            // the same service.
            lock (this.lockObj)
            {
                var existing = this.GetServiceDetails(serviceGuid);
                if (existing != null)
                    return existing;
                // A fresh RemoteServiceGuid is the fallback when the cloud cache has no matching
                // entry.
                var newService = new ProxyServiceDetails()
                {
                    AppGuid = this.appGuid,
                    ServiceGuid = serviceGuid,
                    RemoteServiceGuid = Guid.NewGuid()
                };

                //  Check from cloud if the service already exists there.
                var cloudCache = new GroundLinkCache();
                var proxyVaultGuid = Guid.Parse(this.proxyVault.GetGUID());
                var cloudServices = cloudCache.LoadServices(cloudVault);
                // A match needs the proxy vault GUID, application GUID and service GUID all equal;
                // the first match supplies the remote GUID.
                foreach (var cloudService in cloudServices)
                {
                    if (cloudService.VaultGuid == proxyVaultGuid
                        && cloudService.ApplicationGuid == this.appGuid
                        && cloudService.Guid == serviceGuid)
                    {
                        newService.RemoteServiceGuid = cloudService.RemoteGuid;
                        break;
                    }
                }

                // Saved before returning, so later calls get this same remote GUID from the cache.
                this.SaveServiceDetails(newService);
                return newService;
            }
        }
    }

    /// <summary>
    /// One stored record: the application, the local service GUID that also forms its storage key,
    /// and the remote GUID it maps to.
    /// </summary>
    [DataContract]
    public class ProxyServiceDetails
    {
        [DataMember]
        public Guid AppGuid { get; set; }

        [DataMember]
        public Guid ServiceGuid { get; set; }

        [DataMember]
        public Guid RemoteServiceGuid { get; set; }
    }
}
