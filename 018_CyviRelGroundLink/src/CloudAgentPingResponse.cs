using CyviRel.GroundLink.DataObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.GroundLink
{
   /// <summary>
   /// Cloud Agent Ping response.
   /// </summary>
   [Serializable]
   public class CloudAgentPingResponse
   {
      /// <summary>
      /// Did the cloud agent find the remote application (if ping request contained remote application info).
      /// Remote application is not required information, so value will be false if one was not provided in the request.
      /// <para>
      /// Consider using <see cref="ICloudAgentV1.RegisterGroundApplication(RemoteApplicationInfo, GroundApplication)"/> if this is false instead of methods such as
      /// <see cref="IGroundApplicationV1.InitializeRemoteRepositoryServices(Extensibility.Applications.IOperationContext, Extensibility.Applications.IServerAccess)"/>.
      /// </para>
      /// </summary>
      public bool RemoteApplicationFound { get; set; }

      /// <summary>
      /// Use <see cref="VaultServerAttachments"/> property instead, as using this will cause a
      /// runtime exception if caller and host are not running in same Session (which is often the case).
      /// </summary>
      [Obsolete("Use VaultServerAttachments property instead.")]
      public CyviRelAPI.VaultServerAttachments ServerAttachments { get; set; }

      /// <summary>
      /// Use to get server attachment information from the cloud agent.
      /// </summary>
      public SerializableVaultServerAttachment[] VaultServerAttachments { get; set; }

      /// <summary>
      /// Update <see cref="VaultServerAttachments"/> from the given server attachments.
      /// </summary>
      /// <param name="attachments">Server attachments to list.</param>
      public void SetServerAttachments(CyviRelAPI.VaultServerAttachments attachments)
      {
         // Copies each COM attachment into a serializable object, so the response can cross a
         // remoting boundary without the live MFilesAPI collection. Throws if attachments is null.
         List<SerializableVaultServerAttachment> list = new List<SerializableVaultServerAttachment>();
         foreach (CyviRelAPI.VaultServerAttachment vaultServerAttachment in attachments)
            list.Add(new SerializableVaultServerAttachment(vaultServerAttachment));
         // Always replaces the whole array; an empty collection yields an empty array, not null.
         VaultServerAttachments = list.ToArray();
      }

      /// <summary>
      /// Repository availability, repository by GUID.
      /// <br/>
      /// Key is the Repository Connector GUID, including braces.
      /// Value indicates its availability (<c>true</c> - available, <c>false</c> - not available).
      /// <br/>
      /// Example, the following statements print all repositories (by GUID) available in Cloud Agent:
      /// <code>
      /// foreach (var repo in CloudAgentPingResponse.RepositoryAvailability)
      /// {
      ///   Console.WriteLine(repo.Key);
      /// }
      /// </code>
      /// Empty collection if no repositories are available or configured.
      /// <remarks>
      /// The following statement will not locate a repository despite the fact that value of the key can be
      /// parsed as GUID, because of the braces (see remarks in description).
      /// <code>
      ///   bool available = cloudAgentPingResponse.RepositoryAvailability.ContainsKey(Guid.Parse(guid));
      /// </code>
      /// </remarks>
      /// </summary>
      public Dictionary<string, bool> RepositoryAvailability { get; set; }

      /// <summary>
      /// Create copy of this instance.
      /// </summary>
      public virtual CloudAgentPingResponse Clone() => new CloudAgentPingResponse
      {
         Created = this.Created,
         RemoteApplicationFound = this.RemoteApplicationFound,
         VaultServerAttachments = VaultServerAttachments?.Select(a => a.Clone()).ToArray(),
         RepositoryAvailability = RepositoryAvailability != null ? new Dictionary<string, bool>(RepositoryAvailability, RepositoryAvailability.Comparer) : null
      };

      /// <summary>
      /// Clone copies Created, RemoteApplicationFound, VaultServerAttachments and RepositoryAvailability;
      /// the obsolete ServerAttachments is left null in the copy.
      /// Attachments are cloned one by one, so the copy shares no attachment objects.
      /// </summary>
      public DateTime Created { get; set; } = System.DateTime.Now;
   }
}
