using CyviRel.Common;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.GroundLink.DataObjects;
using CyviRel.GroundLink.Interfaces;
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using RemoteContext = CyviRel.Extensibility.ExternalObjectTypes.IExternalObjectTypeOperationContext;

namespace CyviRel.GroundLink
{
   // Ground Application hosts other ground services, such as Transfer connections. 
   // Also, it provides access to underlying M-Files servers backing a particular
   // application, that the ground application hosts.

   /// <summary>
   /// Instance of a Ground application.
   /// </summary>
   [Serializable]
   public sealed class GroundApplication :
      IGroundApplicationV1, IGroundApplicationV2,
      ISponsorableWrapper, IGroundPlaintextProvider,
      IGroundPlaintextProviderForIndexing, IGroundApplicationCapabilityProvider
   {
      /// <summary>
      /// Get .NET Remoting endpoint of the ground application.
      /// </summary>
      public IGroundApplicationV1 V1 { get; private set; }

      /// <summary>
      /// G-Core Endpoint V2.
      /// </summary>
      public IGroundApplicationV2 V2 { get; private set; }
      
      /// <summary>
      /// RCP v1.2 endpoint, if V1 is also 1.2 capable.
      /// </summary>
      public IGroundPlaintextProvider Ptp { get; private set; }

      /// <summary>
      /// RCP v1.2 endpoint, if V1 is also 1.2 capable in addition
      /// to providing the overload for <see cref="GetFileContentAsPlaintextForIndexing(IRepositorySession, ObjectIdentity, FileVersionIdentity, ObjectVersionInfoRequest, int, int, int, int)"/>
      /// </summary>
      public IGroundPlaintextProviderForIndexing Ptpfi { get; private set; }

      /// <summary>
      /// Null when the endpoint does not implement the interface; callers must check before use.
      /// </summary>
      public IGroundApplicationCapabilityProvider CapabilityProvider { get; private set; }

      /// <summary>
      /// Null when the endpoint does not support connection relocation.
      /// </summary>
      public IGroundRepositoryConnectionRelocator ConnectionRelocator { get; private set; }

      /// <summary>
      /// Create wrapper instance.
      /// </summary>
      /// <param name="app">Remote ground application endpoint.</param>
      public GroundApplication(IGroundApplicationV1 app)
      {
         // Each optional interface is probed once with "as"; any unsupported one stays null.
         this.V1 = app;
         this.V2 = app as IGroundApplicationV2;
         this.Ptp = app as IGroundPlaintextProvider;
         this.Ptpfi = app as IGroundPlaintextProviderForIndexing;
         this.CapabilityProvider = app as IGroundApplicationCapabilityProvider;
         this.ConnectionRelocator = app as IGroundRepositoryConnectionRelocator;
      }

      /// <summary>
      /// Get remote endpoint.
      /// </summary>
      /// <returns>Endpoint.</returns>
      [Obsolete("RemoteRef should not be used, as implementation should have initial lease of Zero (infinite).")]
      public MarshalByRefObject GetOwner()
      {
         return V1 as MarshalByRefObject;
      }

      public string Ping()
      {
         return V1.Ping();
      }

      public Dictionary<RemoteServiceInfo, IRepositoryConnectorService> InitializeRemoteRepositoryServices(IOperationContext operationContext, IServerAccess serverAccess)
      {
         return V1.InitializeRemoteRepositoryServices(operationContext, serverAccess);
      }

      public void Disconnect()
      {
         V1.Disconnect();
      }

      /// <summary>
      /// Invoke extension method returning string, executing access checks.
      /// </summary>
      /// <param name="instance">Instance GUID.</param>
      /// <param name="method">Method location, within the instance assembly.</param>
      public string ExecuteExtensionMethodWithAccessCheck(IOperationContext operationContext, IExtensionMethodTarget target, string instance, string method, string input)
      {
         return V1.ExecuteExtensionMethodWithAccessCheck(operationContext, target, instance, method, input);
      }

      public Dictionary<RemoteServiceInfo, IService> InitializeRemoteServices(IOperationContext operationContext, IServerAccess serverAccess)
      {
         // V2 is used only when the endpoint supports it and the feature flag is on; otherwise
         // repository services from V1 are adapted.
         if (V2 != null && FlaggedFeatures.Server.F1942_EOT)
            return V2.InitializeRemoteServices(operationContext, serverAccess);

         var repositoryServices = V1.InitializeRemoteRepositoryServices(operationContext, serverAccess);

         // Dictionary.Add throws if two services compare equal by vault GUID and service Guid.
         Dictionary<RemoteServiceInfo, IService> result = new Dictionary<RemoteServiceInfo, IService>();
         foreach (var item in repositoryServices)
            result.Add(item.Key, item.Value);

         return result;
      }

      public FileContent GetFileContentAsPlaintext(IRepositorySession session, ObjectIdentity objectId, FileVersionIdentity fileId, ObjectVersionInfoRequest request)
      {
         // Returns null instead of throwing when the endpoint lacks plaintext support; callers
         // must handle null.
         if (Ptp != null)
            return Ptp.GetFileContentAsPlaintext(session, objectId, fileId, request);

         return null;
      }

      public FileContent GetFileContentAsPlaintextForIndexing(IRepositorySession session, ObjectIdentity objectId, FileVersionIdentity fileId, ObjectVersionInfoRequest request, int iPlainTextLengthLimitBytes, int iPlainTextExtractionTimeoutSeconds, int iPlainTextFieldFlags, int iPlainTextTextFlags)
      {
         // Returns null when the indexing overload is not supported by the endpoint.
         if (Ptpfi != null)
            return Ptpfi.GetFileContentAsPlaintextForIndexing(session, objectId, fileId, request, iPlainTextLengthLimitBytes, iPlainTextExtractionTimeoutSeconds, iPlainTextFieldFlags, iPlainTextTextFlags);

         return null;
      }

      /// <summary>
      /// Get application capabilities.
      /// </summary>
      /// <returns>Supported capabilities.</returns>
      public GroundApplicationCapabilities GetCapabilities()
      {
         // Without a provider every capability reads as false.
         if (CapabilityProvider != null)
            return CapabilityProvider.GetCapabilities();
         else
            return new GroundApplicationCapabilities();
      }
   }
}
