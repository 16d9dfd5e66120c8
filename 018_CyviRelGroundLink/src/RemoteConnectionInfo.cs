using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.ExternalRepositories;
using System;
using System.Runtime.Serialization;

namespace CyviRel.GroundLink
{
   /// <summary>
   /// Serializable container for details about remote connections registered
   /// with remote applications, such as RCP connections.
   /// </summary>
   [Serializable]
   [DataContract]
   public class RemoteConnectionInfo
   {
      /// <summary>
      /// GUID of vault where the provider resides.
      /// </summary>
      [DataMember]
      public Guid VaultGuid { get; set; }

      /// <summary>
      /// Application GUID where the provider resides.
      /// </summary>
      [DataMember]
      public Guid ApplicationGuid { get; set; }

      /// <summary>
      /// Service GUID where the provider resides.
      /// </summary>
      [DataMember]
      public Guid ServiceGuid { get; set; }

      /// <summary>
      /// Remote service GUID where the provider resides.
      /// </summary>
      [DataMember]
      public Guid RemoteServiceGuid { get; set; }

      /// <summary>
      /// The 'remote' ID of the connection as advertised by the provider.
      /// </summary>
      [DataMember]
      public string Id { get; set; }

      /// <summary>
      /// Flag indicating that the connection id has been generated to ensure
      /// that the duplicate warning is not thrown, but the data is still
      /// inserted.
      /// </summary>
      [DataMember]
      public bool Duplicate { get; set; }

      /// <summary>
      /// Serializable repository connector declaration.
      /// </summary>
      [DataMember]
      public SerializableRepositoryConnectorDeclaration Declaration { get; set; }

      /// <summary>
      /// Instance configuration.
      /// </summary>
      [DataMember]
      public ConnectionInfo ConnectionInfo { get; set; }

      /// <summary>
      /// Serializable object type declaration.
      /// </summary>
      [DataMember]
      public SerializableExternalObjectTypeDeclaration ObjectTypeDeclaration { get; set; }

      /// <summary>
      /// Name, as provided by extension depending on whether it's a Repository or Object Type.
      /// </summary>
      public string Name
      {
         get
         {
            // Falls back in order: repository declaration name, then object type declaration name,
            // then Id. Name has no DataMember attribute, so it is not written by data contract
            // serialization and is always computed from the other members.
            return Declaration?.DisplayName ?? ObjectTypeDeclaration?.DisplayName ?? this.Id;
         }
      }
   }
}
