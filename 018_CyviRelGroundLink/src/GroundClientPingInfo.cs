using System;

namespace CyviRel.GroundLink
{
   /// <summary>
   /// Details of a ping request to a remote Cloud Agent.
   /// </summary>
   [Serializable]
   public class GroundClientPingInfo
   {
      /// <summary>
      /// Remoting ID of the remote application.
      /// </summary>
      public string RemotingId { get; set; }

      /// <summary>
      /// Set <see langword="true"/> to include <see cref="MFilesAPI.VaultServerAttachments"/> in <see cref="CloudAgentPingResponse"/>.
      /// </summary>
      public bool IncludeServerAttachments { get; set; }

      /// <summary>
      /// Set <see langword="true "/> to check remote application server (<see cref="RemotingId"/>) repository connection health in <see cref="CloudAgentPingResponse"/>.
      /// </summary>
      public bool CheckRepositoryConnectionHealth { get; set; }

      /// <summary>
      /// There is no parameterless constructor, so a remoting ID must be supplied; null is accepted
      /// and stored as is.
      /// </summary>
      public GroundClientPingInfo(string remotingId)
      {
         // Both flags start false, so a plain ping requests neither attachments nor a health
         // check.
         RemotingId = remotingId;
      }

      /// <summary>
      /// Create timestamp.
      /// </summary>
      public DateTime Created { get; set; } = System.DateTime.Now;
   }
}
