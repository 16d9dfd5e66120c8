using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.GroundLink;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
    [DataContract]
    public class RemoteServiceStatusInfo
    {
        [DataMember]
        public string ApplicationName { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string Publisher { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// The name of the remote application or service.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// The type of the remote service.
        /// </summary>
        [DataMember]
        public ServiceType ServiceType { get; set; }

        /// <summary>
        /// Internal identifier of the service, may change after restarts etc. 
        /// </summary>
        [DataMember]
        public Guid Guid { get; set; }

        /// <summary>
        /// The identifier of the remote application or service, which remains the same.
        /// </summary>
        [DataMember]
        public Guid RemoteGuid { get; set; }

        /// <summary>
        /// Identifies the vault of the remote repository; GetVaultInfo pairs it with VaultName.
        /// </summary>
        [DataMember]
        public Guid VaultGuid { get; set; }

        /// <summary>
        /// The name of the vault of the remote repository.
        /// </summary>
        [DataMember]
        public string VaultName { get; set; }

        /// <summary>
        /// Connections for this service/application.
        /// </summary>
        [DataMember]
        public List<RemoteConnectionStatusInfo> Connections { get; set; } = 
            new List<RemoteConnectionStatusInfo>();

        /// <summary>
        /// Whether the service currently has a live link to this server.
        /// </summary>
        [DataMember]
        public bool IsConnected { get; set; }

        /// <summary>
        /// Whether the service may be removed from the stored list of known services.
        /// </summary>
        [DataMember]
        public bool IsForgettable { get; set; }

        [DataMember]
        public bool SupportsRelocation { get; set; }

        /// <summary>
        /// Denotes whether the application was approved on the remote isolation server.
        /// </summary>
        [DataMember]
        public RemoteAppStatus AppStatus { get; set; }

        /// <summary>
        /// The domain definition for the remote service, if the remote service is using one.
        /// </summary>
        public string DomainDefinition { get; set; }

        /// <summary>
        /// Builds a fresh vault info from the flat VaultGuid and VaultName fields, so callers get a
        /// separate object.
        /// </summary>
        public RemoteVaultInfo GetVaultInfo()
        {
            return new RemoteVaultInfo
            {
                Guid = this.VaultGuid,
                Name = this.VaultName
            };
        }
    }
}
