using System;

namespace CyviRel.GroundLink.Interfaces
{
   /// <summary>
   /// Ground application interface for relocating repository connections within
   /// the same or different servers in the deployment.
   /// Server is aware of this interface, once the ground application
   /// registers this interface using <see cref="IGroundApplicationV1.InitializeRemoteRepositoryServices(Extensibility.Applications.IOperationContext, Extensibility.Applications.IServerAccess)" /> /
   /// <see cref="IGroundApplicationV2.InitializeRemoteServices(Extensibility.Applications.IOperationContext, Extensibility.Applications.IServerAccess)"/>
   /// methods.
   /// </summary>
   /// <remarks>
   /// Connection relocation support in general may vary between service types and versions.
   /// </remarks>
   public interface IGroundRepositoryConnectionRelocator
   {
      /// <summary>
      /// Get full instance configuration for an instance ID (GUID or ".Guid" findable in remote services).
      /// </summary>
      /// <param name="service">Remote service GUID.</param>
      /// <param name="instance">Instance ID to get configuration for.</param>
      /// <param name="applyPassword">Password applied to sensitive information in the configuration.</param>
      /// <returns>Full configuration.</returns>
      string GetFullInstanceConfiguration(Guid service, string instance, string applyPassword);

      /// <summary>
      /// Add instance to a remote service.
      /// </summary>
      /// <param name="service">Remote service GUID.</param>
      /// <param name="instance">Instance ID to get configuration for.</param>
      /// <param name="config">Full configuration returned by <see cref="GetFullInstanceConfiguration(Guid, string, string)"/>,
      /// from <i>another</i> connection.</param>
      /// <param name="applyPassword">Full configuration might contain passwords etc. sensitive
      /// information that is protected with this password.</param>
      void AddInstance(Guid service, string instance, string config, string applyPassword);

      /// <summary>
      /// Remove instance from a remote service.
      /// </summary>
      /// <param name="service">Remote service GUID.</param>
      /// <param name="instance">Instance ID to get configuration for.</param>
      /// <param name="applyPassword">Full configuration might contain passwords etc. sensitive
      /// information that is protected with this password.</param>
      void RemoveInstance(Guid service, string instance, string applyPassword);

      /// <summary>
      /// Change instance ID, consider this operation a "rename" operation.
      /// </summary>
      /// <param name="service">Remote service GUID.</param>
      /// <param name="instance">Instance ID to get configuration for.</param>
      /// <param name="newId">Instance ID to change to.</param>
      /// <param name="applyPassword">Full configuration might contain passwords etc. sensitive
      /// information that is protected with this password.</param>
      void ChangeInstanceId(Guid service, string instance, string newId, string applyPassword);
   }
}
