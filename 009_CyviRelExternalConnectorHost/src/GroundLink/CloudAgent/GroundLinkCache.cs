/*
 * Persists GroundLink service and connection descriptions as JSON strings in the vault's
 * named-value storage. Services and connections use separate namespaces, both under the storage
 * type given by StorageType. Services are keyed by their remote GUID, and connections by the
 * owning service key plus the connection Id, so the text before the first dot of a connection
 * entry names its service. SaveServices writes the current state and prunes stale connections of
 * the services it wrote. ForgetServices deletes entries, and LoadServices reads both namespaces
 * back and reattaches connections to their services.
 */
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.GroundLink;
using CyviRelAPI;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
    public class GroundLinkCache
    {
        public string ServicesNamespace { get; protected set; } = "M-Files.GroundLink.RemoteServices";

        public string ConnectionsNamespace { get; protected set; } = "M-Files.GroundLink.RemoteConnections";

        public MFNamedValueType StorageType { get; protected set; } = MFNamedValueType.MFSystemDomain;

        /// <summary>
        /// Only the stored descriptions are restored: each connection is attached with a null live
        /// connection. Matching compares each connection's RemoteServiceGuid with each service's
        /// RemoteGuid, so a connection whose service entry is missing or failed to load is left out
        /// of the result.
        /// </summary>
        public virtual List<RemoteServiceInfo> LoadServices(Vault vault)
        {
            var remoteServices = Load<RemoteServiceInfo>(vault, this.ServicesNamespace);
            var remoteConnections = Load<RemoteConnectionInfo>(vault, this.ConnectionsNamespace);

            foreach (var service in remoteServices)
            {
                foreach (var connectionInfo in remoteConnections)
                {
                    if (connectionInfo.RemoteServiceGuid == service.RemoteGuid)
                    {
                        service.AddConnection(connectionInfo, (IRepositoryConnection)null);
                    }
                }
            }
            
            return remoteServices;
        }

        /// <summary>
        /// Only connected services are written, so disconnected ones keep whatever is already
        /// stored. Repository services contribute their live connections' Info, and object-type
        /// services contribute the first item of each GetEotConnections entry.
        /// </summary>
        public virtual void SaveServices(Vault vault, params IGroundLinkService[] services)
        {
            var values = new NamedValues();
            var connections = new NamedValues();

            foreach (var service in services)
            {
                if (service.IsConnected)
                {
                    var serviceKey = GetServiceKey(service.ServiceInfo);
                    values.set_Value(serviceKey, 
                                     JsonConvert.SerializeObject(service.ServiceInfo));

                    if (service is GroundLinkRepositoryService repoService)
                    {
                        foreach (var connection in repoService.Connections)
                        {
                            var connectionKey = GetConnectionKey(service.ServiceInfo, connection.Info);

                            connections.set_Value(connectionKey, 
                                                  JsonConvert.SerializeObject(connection.Info));
                        }
                    }

                    if (service is GroundLinkObjectTypeService eotService)
                    {
                        var remoteInfo = eotService.ServiceInfo;
                        foreach (var connection in remoteInfo.GetEotConnections())
                        {
                            var connectionKey = GetConnectionKey(service.ServiceInfo, connection.Item1);

                            connections.set_Value(connectionKey, 
                                                  JsonConvert.SerializeObject(connection.Item1));
                        }
                    }
                }
            }

            Save(vault, this.ServicesNamespace, values);
            Save(vault, this.ConnectionsNamespace, connections);

            // Removes stored connections that belong to a service saved in this call but are
            // absent from the new set. Connections of services not saved here, including
            // disconnected ones, are left untouched.
            var connectionsToRemove = new CyviRelAPI.Strings();

            foreach (string connection in vault.NamedValueStorageOperations
                                               .GetNamedValues(this.StorageType, this.ConnectionsNamespace)
                                               .Names)
            {
                // For keys built by GetConnectionKey, the service part is GUID hex digits with no
                // dots. The text before the first dot is therefore the whole service key, even if
                // a connection Id itself contains dots.
                var service = connection.Split('.')[0];

                if (values.Contains(service) &&
                    !connections.Contains(connection))
                {
                    connectionsToRemove.Add(-1, connection);
                }
            }

            Remove(vault, this.ConnectionsNamespace, connectionsToRemove);
        }

        /// <summary>
        /// Removes each given service's entry whether or not it is connected. Connection keys are
        /// gathered only from repository services' current Connections.
        /// </summary>
        public void ForgetServices(Vault vault, params IGroundLinkService[] services)
        {
            var servicesToRemove = new CyviRelAPI.Strings();
            var connectionsToRemove = new CyviRelAPI.Strings();

            foreach (var service in services)
            {
                servicesToRemove.Add(-1, GetServiceKey(service.ServiceInfo));

                if (service is GroundLinkRepositoryService repoService)
                {
                    foreach (var connection in repoService.Connections)
                    {
                        connectionsToRemove.Add(-1, GetConnectionKey(service.ServiceInfo, connection.Info));
                    }
                }
            }

            Remove(vault, this.ServicesNamespace, servicesToRemove);
            Remove(vault, this.ConnectionsNamespace, connectionsToRemove);
        }

        /// <summary>
        /// Formatting with "N" gives 32 hex digits with no hyphens or braces, and lowering the case
        /// keeps keys stable for the same GUID.
        /// </summary>
        public virtual string GetServiceKey(RemoteServiceInfo serviceInfo) 
        { 
            return serviceInfo.RemoteGuid.ToString("N").ToLower();
        } 

        /// <summary>
        /// Example: for a service key of 32 hex digits and a connection Id of 7, the key is those
        /// digits followed by ".7".
        /// </summary>
        public virtual string GetConnectionKey(RemoteServiceInfo 
                                                    serviceInfo, RemoteConnectionInfo connectionInfo) 
        {
            return GetServiceKey(serviceInfo) + "." + connectionInfo.Id; 
        }

        /// <summary>
        /// An entry that throws during deserialization, such as a non-string value that becomes
        /// null or malformed JSON, is skipped silently. One corrupt entry therefore does not stop
        /// the rest from loading.
        /// </summary>
        protected virtual List<T> Load<T>(Vault vault, string ns)
        {
            var infos = new List<T>();

            // Load
            var connectionValues = vault.NamedValueStorageOperations
                                        .GetNamedValues(this.StorageType, ns);

            foreach (string connectionName in connectionValues.Names)
            {
                try
                {
                    T info = JsonConvert.DeserializeObject<T>(connectionValues.get_Value(connectionName) as string);
                    infos.Add(info);
                }
                catch (Exception)
                {
                    continue;
                }
            }

            return infos;
        }

        /// <summary>
        /// An empty set is not sent to storage, so callers can pass whatever they collected without
        /// checking its size first.
        /// </summary>
        protected virtual void Save(Vault vault, string ns, NamedValues values)
        {
            if (values.Names.Count <= 0)
            {
                return;
            }

            vault.NamedValueStorageOperations
                 .SetNamedValues(this.StorageType, ns, values);
        }

        protected virtual void Remove(Vault vault, string ns, CyviRelAPI.Strings names)
        {
            if (names.Count <= 0)
            {
                return;
            }

            vault.NamedValueStorageOperations
                 .RemoveNamedValues(this.StorageType, ns, names);
        }
    }
}
