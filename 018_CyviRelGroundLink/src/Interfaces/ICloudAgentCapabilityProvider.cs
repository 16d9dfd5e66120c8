using CyviRel.GroundLink.DataObjects;

namespace CyviRel.GroundLink.Interfaces
{
   /// <summary>
   /// Cloud agent capabilities provider, for example evaluation build (limited to single vault) can check this
   /// case and not create multi-server vault deployments.
   /// </summary>
   public interface ICloudAgentCapabilityProvider
   {
      /// <summary>
      /// Query capabilities. Can be cached by the client.
      /// </summary>
      /// <returns>Supported capabilities.</returns>
      CloudAgentCapabilities GetCapabilities();
   }

   /// <summary>
   /// Ground application capabilities provider.
   /// Can be used to provide feature check support in the local session,
   /// but scenarios that swap instances between remote and local sessions are limited
   /// as local instances cannot (are not available until <see cref="CloudAgent"/> connects
   /// in some way, unless local cloud agent endpoint is made available prior to creating instance of client wrapper).
   /// </summary>
   public interface IGroundApplicationCapabilityProvider
   {
      /// <summary>
      /// Query capabilities. Can be cached by the client.
      /// </summary>
      /// <returns>Supported capabilities.</returns>
      GroundApplicationCapabilities GetCapabilities();
   }
}
