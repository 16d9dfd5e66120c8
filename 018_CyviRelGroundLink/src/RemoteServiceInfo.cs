using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.ExternalRepositories;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace CyviRel.GroundLink
{
   /// <summary>
   /// Details about remote service.
   /// </summary>
   [Serializable]
   [DataContract]
   public class RemoteServiceInfo : IEquatable<RemoteServiceInfo>
   {
      /// <summary>
      /// GUID of Remote vault.
      /// </summary>
      [DataMember]
      public Guid VaultGuid { get; set; }

      /// <summary>
      /// Name of Remote vault.
      /// </summary>
      [DataMember]
      public string VaultName { get; set; }

      /// <summary>
      /// GUID of Remote Application.
      /// </summary>
      [DataMember]
      public Guid ApplicationGuid { get; set; }

      /// <summary>
      /// Name of Remote Application.
      /// </summary>
      [DataMember]
      public string ApplicationName { get; set; }

      /// <summary>
      /// Remote service version info.
      /// </summary>
      [DataMember]
      public string Version { get; set; }

      /// <summary>
      /// Description of service.
      /// </summary>
      [DataMember]
      public string Description { get; set; }

      /// <summary>
      /// Publisher of the service.
      /// </summary>
      [DataMember]
      public string Publisher { get; set; }

      /// <summary>
      /// GUID of service.
      /// </summary>
      [DataMember]
      public Guid Guid { get; set; }

      /// <summary>
      /// Remote service registration GUID.
      /// </summary>
      [DataMember]
      public Guid RemoteGuid { get; set; }

      /// <summary>
      /// Name of service.
      /// </summary>
      [DataMember]
      public string Name { get; set; }

      /// <summary>
      /// Domain definition, as assigned by the applications.
      /// </summary>
      [DataMember]
      public string DomainDefinition { get; set; }

      /// <summary>
      /// Serializable connections registered by the service.
      /// </summary>
      [IgnoreDataMember]
      public List<Tuple<string, IRepositoryConnection>> Connections { get; set; } = new List<Tuple<string, IRepositoryConnection>>();

      /// <summary>
      /// Serializable connections registered by the service.
      /// </summary>
      [IgnoreDataMember]
      public List<Tuple<string, IExternalObjectTypeConnection>> EotConnections { get; set; } = new List<Tuple<string, IExternalObjectTypeConnection>>();

      /// <summary>
      /// Service type to help identify which service can create which info/connection.
      /// </summary>
      [DataMember]
      public ServiceType ServiceType { get; set; }

      /// <summary>
      /// Add connection.
      /// </summary>
      /// <param name="connectionInfo">Serializable remote connection data.</param>
      /// <param name="connection">Connection created on serializable remote connection info data.</param>
      public void AddConnection(RemoteConnectionInfo connectionInfo, IRepositoryConnection connection)
      {
         // Connections can be set to null through its setter, so it is recreated before adding.
         if (this.Connections == null)
            this.Connections = new List<Tuple<string, IRepositoryConnection>>();

         // The info is stored as JSON text so the list entry stays serializable even when the
         // connection itself is not.
         var data = JsonConvert.SerializeObject(connectionInfo);
         this.Connections.Add(new Tuple<string, IRepositoryConnection>(data, connection));
      }

      /// <summary>
      /// Get remote connections.
      /// </summary>
      /// <returns>Information about remote connections.</returns>
      public IEnumerable<Tuple<RemoteConnectionInfo, IRepositoryConnection>> GetConnections()
      {
         // A null list yields an empty sequence instead of throwing.
         if (this.Connections == null)
            yield break;

         foreach (var tuple in this.Connections)
         {
            // Each enumeration deserializes fresh copies, so edits to a returned info are not kept
            // in the list.
            var info = JsonConvert.DeserializeObject<RemoteConnectionInfo>(tuple.Item1);
            yield return new Tuple<RemoteConnectionInfo, IRepositoryConnection>(info, tuple.Item2);
         }
      }

      /// <summary>
      /// Clear references to connection interfaces in <see cref="Connections"/> property,
      /// and set them to <see langword="null"/>.
      /// </summary>
      /// <para>
      /// The connections should be ledt null when calling: <see cref="ICloudAgentV1.RegisterGroundApplication(RemoteApplicationInfo, GroundApplication)"/>
      /// as the <see cref="IRepositorySession"/> is not able to be served remotely; that will cause a serialization exception on
      /// .NET Remoting when deserializing <see cref="RemoteServiceInfo"/> data, that has a reference to a non-serializable <see cref="IRepositorySession"/> instance.
      /// </para>
      public void ClearRemoteConnectionReferences()
      {
         // Keeps the JSON info and drops only the connection reference. Unlike AddConnection, this
         // throws if Connections is null.
         for (int i = 0; i < Connections.Count; i++)
         {
            var connectionInfo = Connections[i];
            Connections[i] = new Tuple<string, IRepositoryConnection>(connectionInfo.Item1, null); 
         }
      }

      /// <summary>
      /// Add connection.
      /// </summary>
      /// <param name="connectionInfo">Serializable remote connection data.</param>
      /// <param name="connection">Connection created on serializable remote connection info data.</param>
      public void AddEotConnection(RemoteConnectionInfo connectionInfo, IExternalObjectTypeConnection connection)
      {
         // EotConnections can be set to null through its setter, so it is recreated before adding.
         if (this.EotConnections == null)
            this.EotConnections = new List<Tuple<string, IExternalObjectTypeConnection>>();

         // Stored as JSON text for the same reason as repository connections.
         var data = JsonConvert.SerializeObject(connectionInfo);
         this.EotConnections.Add(new Tuple<string, IExternalObjectTypeConnection>(data, connection));
      }

      /// <summary>
      /// Get remote connections.
      /// </summary>
      /// <returns>Information about remote connections.</returns>
      public IEnumerable<Tuple<RemoteConnectionInfo, IExternalObjectTypeConnection>> GetEotConnections()
      {
         // A null list yields an empty sequence.
         if (this.EotConnections == null)
            yield break;

         foreach (var tuple in this.EotConnections)
         {
            var info = JsonConvert.DeserializeObject<RemoteConnectionInfo>(tuple.Item1);
            yield return new Tuple<RemoteConnectionInfo, IExternalObjectTypeConnection>(info, tuple.Item2);
         }
      }

      /// <summary>
      /// Clear references to connection interfaces in <see cref="EotConnections"/> property,
      /// and set them to <see langword="null"/>.
      /// </summary>
      /// <para>
      /// The connections should be ledt null when calling: <see cref="ICloudAgentV1.RegisterGroundApplication(RemoteApplicationInfo, GroundApplication)"/>
      /// as the <see cref="IRepositorySession"/> is not able to be served remotely; that will cause a serialization exception on
      /// .NET Remoting when deserializing <see cref="RemoteServiceInfo"/> data, that has a reference to a non-serializable <see cref="IRepositorySession"/> instance.
      /// </para>
      public void ClearRemoteEotConnectionReferences()
      {
         // Keeps the JSON info and nulls only the connection. Throws if EotConnections is null.
         for (int i = 0; i < EotConnections.Count; i++)
         {
            var connectionInfo = EotConnections[i];
            EotConnections[i] = new Tuple<string, IExternalObjectTypeConnection>(connectionInfo.Item1, null);
         }
      }

      /// <summary>
      /// Get <see cref="DomainDefinition"/> key as Remote Application.RemoteServiceGUID.
      /// </summary>
      /// <returns>Key as string.</returns>
      public string GetDefaultDomainDefinitionKey()
      {
         // Format "N" gives 32 hex digits with no hyphens or braces, so a key looks like 32 hex
         // digits, a dot, then 32 more.
         return this.ApplicationGuid.ToString("N") + "." + this.Guid.ToString("N");
      }

      /// <summary>
      /// Identity is the vault GUID plus the service Guid; ApplicationGuid, RemoteGuid and names
      /// are ignored.
      /// </summary>
      public bool Equals(RemoteServiceInfo other)
      {
         if (other == null)
            return false;

         return VaultGuid == other.VaultGuid && Guid == other.Guid;
      }

      public override bool Equals(object obj)
      {
         return Equals(obj as RemoteServiceInfo);
      }

      /// <summary>
      /// Hash uses the same two GUIDs as Equals.
      /// </summary>
      public override int GetHashCode()
      {
         return String.Format("{0}{1}", VaultGuid, Guid).GetHashCode();
      }

      /// <summary>
      /// Connections is a new list holding the same tuples. Version, Description, Publisher,
      /// DomainDefinition and EotConnections are not copied, and a null Connections makes this
      /// throw.
      /// </summary>
      public RemoteServiceInfo Clone()
      {
         return new RemoteServiceInfo
         {
            VaultGuid = this.VaultGuid,
            VaultName = this.VaultName,
            ApplicationGuid = this.ApplicationGuid,
            ApplicationName = this.ApplicationName,
            Guid = this.Guid,
            Name = this.Name,
            RemoteGuid = this.RemoteGuid,
            ServiceType = ServiceType,
            Connections = Connections.Select(t => t).ToList() // List of reference types, no deep copy here
         };
      }
   }

}
