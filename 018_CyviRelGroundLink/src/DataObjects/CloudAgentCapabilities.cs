using CyviRel.GroundLink.Interfaces;
using System;
using System.Linq;

namespace CyviRel.GroundLink.DataObjects
{
   /// <summary>
   /// Capabilities of a Cloud Agent.
   /// </summary>
   [Serializable]
   public class CloudAgentCapabilities
   {
      /// <summary>
      /// Capability provider.
      /// </summary>
      public ICloudAgentCapabilityProvider CapabilityProvider { get; set; }

      /// <summary>
      /// Support for Multi Server Vault connections.
      /// </summary>
      public bool MultiServerVault { get; set; }

      /// <summary>
      /// No provider set; MultiServerVault defaults to false.
      /// </summary>
      public CloudAgentCapabilities()
      {
      }

      /// <summary>
      /// Set up the capability provider from the given endpoint.
      /// </summary>
      /// <param name="cloudAgent">Cloud agent endpoint.</param>
      public CloudAgentCapabilities(ICloudAgentV1 cloudAgent)
      {
         // Provider stays null when the agent does not implement the capability interface.
         this.CapabilityProvider = cloudAgent as ICloudAgentCapabilityProvider;
      }
   }
}
