using System;

namespace CyviRel.GroundLink
{
   /// <summary>
   /// Provides information about the connection settings of the remote application.
   /// </summary>
   [Serializable]
   public class CyviRelConnectionSettings
   {
      /// <summary>
      /// Get protocol sequence of the remote M-Files.
      /// </summary>
      public string ProtocolSequence { get; set; }

      /// <summary>
      /// Get network address (for example hostname/IP) of the remote M-Files server.
      /// </summary>
      public string NetworkAddress { get; set; }

      /// <summary>
      /// Get network endpoint (for example port) of the remote M-Files server.
      /// </summary>
      public int Endpoint { get; set; }

      /// <summary>
      /// Get flag indicating if communication is encrypted with the remote M-Files.
      /// </summary>
      public bool Encrypted { get; set; }

      /// <summary>
      /// Shallow copy of all four settings; every member is a string or value type, so the copy
      /// shares nothing mutable.
      /// </summary>
      public CyviRelConnectionSettings Clone()
      {
         return new CyviRelConnectionSettings
         {
            ProtocolSequence = this.ProtocolSequence,
            NetworkAddress = this.NetworkAddress,
            Endpoint = this.Endpoint,
            Encrypted = this.Encrypted
         };
      }
   }
}
