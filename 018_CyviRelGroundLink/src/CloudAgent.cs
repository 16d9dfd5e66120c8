/*
 * Wraps a remote cloud agent endpoint, forwarding each ICloudAgentV1 call unchanged to V1 and
 * resolving capabilities once, at construction. The constructor queries capabilities only when the
 * endpoint implements ICloudAgentCapabilityProvider. A RemotingException during that query is
 * swallowed, and a null result is replaced by a default CloudAgentCapabilities, so the
 * capabilities field is not null once construction finishes.
 */
using CyviRel.Common.Types;
using CyviRel.GroundLink.DataObjects;
using CyviRel.GroundLink.Interfaces;
using System;
using System.Runtime.Remoting;

namespace CyviRel.GroundLink
{
   /// <summary>
   /// Represents Cloud Agent service that hosts other services.
   /// </summary>
   public sealed class CloudAgent : ICloudAgentV1, ISponsorableWrapper, ICloudAgentCapabilityProvider
   {
      /// <summary>
      /// Get .NET Remoting endpoint of the cloud agent.
      /// </summary>
      public ICloudAgentV1 V1 { get; private set; }

      /// <summary>
      /// Get capability provider (if endpoint supports this.)
      /// </summary>
      public ICloudAgentCapabilityProvider CapabilityProvider => this.capabilities.CapabilityProvider;

      private CloudAgentCapabilities capabilities = null;

      public CloudAgent(ICloudAgentV1 agent)
      {
         this.V1 = agent;

         try
         {
            // The as-cast yields null for endpoints without the provider interface, and the ?.
            // operator then skips the call, leaving capabilities null.
            capabilities = (agent as ICloudAgentCapabilityProvider)?.GetCapabilities();
         }
         catch (RemotingException) { }

         if (capabilities == null)
            capabilities = new CloudAgentCapabilities();
      }

      /// <summary>
      /// Get remote endpoint.
      /// </summary>
      /// <returns>Endpoint.</returns>
      [Obsolete("RemoteRef should not be used, as implementation should have initial lease of Zero (infinite).")]
      public MarshalByRefObject GetOwner()
      {
         // Returns null when V1 is not a MarshalByRefObject.
         return V1 as MarshalByRefObject;
      }

      public CloudAgentPingResponse Ping(GroundClientPingInfo clientInfo = null)
      {
         return V1.Ping(clientInfo);
      }

      public string VersionRequest()
      {
         return V1.VersionRequest();
      }

      public BinaryResponse FileDownload(FileDownloadInfo downloadInfo)
      {
         return V1.FileDownload(downloadInfo);
      }

      public CallInformation[] RegisterGroundApplication(RemoteApplicationInfo info, GroundApplication groundApplication)
      {
         return V1.RegisterGroundApplication(info, groundApplication);
      }

      public void Disconnect(RemoteApplicationInfo info)
      {
         V1.Disconnect(info);
      }

      public CloudAgentCapabilities GetCapabilities()
      {
         // CapabilityProvider is read from the stored capabilities object. A default instance sets
         // no provider, so in that case a fresh default set is returned instead of querying.
         if (this.CapabilityProvider != null)
            return this.CapabilityProvider.GetCapabilities();
         else
            return new CloudAgentCapabilities();
      }
   }
}
