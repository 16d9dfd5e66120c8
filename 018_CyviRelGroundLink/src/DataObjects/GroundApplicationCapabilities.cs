using System;

namespace CyviRel.GroundLink.DataObjects
{
   /// <summary>
   /// Capabilities of a ground application.
   /// </summary>
   [Serializable]
   public class GroundApplicationCapabilities
   {
      /// <summary>
      /// Ground application server configuration is the same across all M-Files servers,
      /// which are part of the deployment.
      /// </summary>
      public bool MultiServerVault { get; set; }

      /// <summary>
      /// Ground application supports relocating repository connections between servers.
      /// </summary>
      public bool ConnectionRelocation { get; set; }

      /// <summary>
      /// All capabilities default to false, which is what an endpoint without a provider reports.
      /// </summary>
      public GroundApplicationCapabilities()
      {
      }
   }
}
