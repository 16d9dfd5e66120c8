using CyviRel.Common.Types;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.ExternalRepositories;
using System;
using System.Collections.Generic;

namespace CyviRel.GroundLink
{
   /// <summary>
   /// Serializable data to get file(s), either for updating the transfer http server config ("iserv.config"),
   /// or for sharing Plaintext extension ("rcpplaintext.dll") or both.
   /// </summary>
   [Serializable]
   public enum FileDownloadInfo
   {
      /// <summary>
      /// Deployable Plugin (“rcpplaintext.dll”), located in INSTALLDIR\PlugIns, is only for internal M-Files testing. 
      /// </summary>
      Extensibility = 0,

      /// <summary>
      /// The cloud agent's own assembly.
      /// </summary>
      CloudAgent = 1,

      /// <summary>
      /// The GroundLink proxy assembly, looked up in the shared Common folder first.
      /// </summary>
      GroundLinkProxyAssembly = 2
   }

   /// <summary>
   /// .NET Remoting endpoint API.
   /// </summary>
   public interface ICloudAgentV1
   {
      /// <summary>
      /// Normal ping request with default parameters.
      /// </summary>
      /// <param name="clientInfo">Client data regarding the remote application.</param>
      CloudAgentPingResponse Ping(GroundClientPingInfo clientInfo = null);

      /// <summary>
      /// Get version, M-Files Cloud Agent Service (XML).
      /// </summary>
      string VersionRequest();

      /// <summary>
      /// Download a file from server, using Serializable data to specify file type and configuration.
      /// </summary>
      /// <param name="downloadInfo">File type download info.</param>
      /// <returns>Binary (<see cref="BinaryResponse"/>) response.</returns>
      BinaryResponse FileDownload(FileDownloadInfo downloadInfo);

      /// <summary>
      /// Register ground application for Cloud Agent. This allows the cloud agent to return the remote vault, application, and
      /// remote services registered by the ground application.
      /// </summary>
      /// <param name="info">Remote application information, the cloud agent should provide your remote services in return. This does not require IServerAccess instance.</param>
      /// <param name="groundApplication">Ground application instance.</param>
      /// <returns>Message response, for compatibility reasons.</returns>
      CallInformation[] RegisterGroundApplication(RemoteApplicationInfo info, GroundApplication groundApplication);

      /// <summary>
      /// Preferably executed from the same session to avoid .NET Remoting issues, when router attempts to resume and invalidate a remotely deserialized object.
      /// All local operations are only allowed until remoting is in use (through <see cref="GroundApplication"/> / <see cref="CloudAgent"/> objects).
      /// </summary>
      /// <param name="info">Remote application to disconnect.</param>
      void Disconnect(RemoteApplicationInfo info);
   }

   /// <summary>
   /// .NET Remoting endpoint API.
   /// </summary>
   public interface IGroundApplicationV1
   {
      /// <summary>
      /// Normal ping request.
      /// </summary>
      string Ping();

      /// <summary>
      /// Get remote repository services by remote application GUIDs, so that the Ground Application will have a handle when resolving connections
      /// on it's own, in the local session (see <see cref="IGroundPlaintextProviderForIndexing.GetFileContentAsPlaintextForIndexing(IRepositorySession, ObjectIdentity, FileVersionIdentity, ObjectVersionInfoRequest, int, int, int, int)"/>.
      /// </summary>
      /// <param name="operationContext">Remote operation context.</param>
      /// <param name="serverAccess">Access information for the servers that serve the remote application.</param>
      /// <returns>Collection of remote services, indexed by information describing the service.</returns>
      Dictionary<RemoteServiceInfo, IRepositoryConnectorService> InitializeRemoteRepositoryServices(IOperationContext operationContext, IServerAccess serverAccess);

      /// <summary>
      /// Disconnect. Preferably executed from the same session to avoid .NET Remoting
      /// issues, when router attempts to resume and invalidate a remotely deserialized object.
      /// All local operations are only allowed until remoting is in use (through <see cref="GroundApplication"/> / <see cref="CloudAgent"/> objects).
      /// </summary>
      /// <para>NOTE: This method is <see cref="System.Runtime.Remoting.Messaging.OneWayAttribute"/> so that the transfer server
      /// doesn't block while this method is called.</para>
      [System.Runtime.Remoting.Messaging.OneWay]
      void Disconnect();

      /// <summary>
      /// Invoke extension method returning string, executing access checks.
      /// </summary>
      /// <param name="instance">Instance GUID.</param>
      /// <param name="method">Method location, within the instance assembly.</param>
      string ExecuteExtensionMethodWithAccessCheck(
         IOperationContext operationContext,
         IExtensionMethodTarget target,
         string instance, string method,
         string input);
   }

   /// <summary>
   /// .NET Remoting endpoint API.
   /// </summary>
   public interface IGroundApplicationV2
   {
      /// <summary>
      /// Get remote services by remote application GUIDs, so that the Ground Application will have a handle when resolving connections
      /// on it's own, in the local session (see <see cref="IGroundPlaintextProviderForIndexing.GetFileContentAsPlaintextForIndexing(IRepositorySession, ObjectIdentity, FileVersionIdentity, ObjectVersionInfoRequest, int, int, int, int)"/>.
      /// </summary>
      /// <param name="operationContext">Remote operation context.</param>
      /// <param name="serverAccess">Access information for the servers that serve the remote application.</param>
      /// <returns>Collection of remote services, indexed by information describing the service.</returns>
      Dictionary<RemoteServiceInfo, IService> InitializeRemoteServices(IOperationContext operationContext, IServerAccess serverAccess);
   }

   /// <summary>
   /// .NET Remoting endpoint API.
   /// </summary>
   public interface IGroundExternalObjectTypes
   {
      /// <summary>
      /// Get remote external object type services ("EOTs") by remote application GUIDs, so that the Ground Application will have a handle when resolving EOT connections
      /// on it's own, in the local session.
      /// </summary>
      /// <param name="operationContext">Remote operation context.</param>
      /// <param name="serverAccess">Access information for the servers that serve the remote application.</param>
      /// <returns>Collection of remote services, indexed by information describing the service.</returns>
      [Obsolete("Use IGroundApplicationV2.InitializeRemoteServices() instead.")]
      Dictionary<RemoteServiceInfo, IExternalObjectTypeService> InitializeRemoteObjectTypeServices(IOperationContext operationContext, IServerAccess serverAccess);
   }

   /// <summary>
   /// .NET Remoting endpoint API.
   /// </summary>
   public interface IGroundPlaintextProvider
   {
      /// <summary>
      /// Get file content for Plaintext nugget and other file content processing methods as plaintext.
      /// </summary>
      /// <param name="session">Session, authenticated.</param>
      /// <param name="objectId">Object ID to access file content for.</param>
      /// <param name="fileId">File version to access file content for.</param>
      /// <param name="request">Request information.</param>
      /// <returns>File content.</returns>
      FileContent GetFileContentAsPlaintext(IRepositorySession session, ObjectIdentity objectId, FileVersionIdentity fileId, ObjectVersionInfoRequest request);
   }

   /// <summary>
   /// .NET Remoting endpoint API.
   /// </summary>
   public interface IGroundPlaintextProviderForIndexing
   {
      /// <summary>
      /// Get file content for Plaintext nugget and other file content processing methods as plaintext.
      /// </summary>
      /// <param name="session">Session, authenticated.</param>
      /// <param name="objectId">Object ID to access file content for.</param>
      /// <param name="fileId">File version to access file content for.</param>
      /// <param name="request">Request information.</param>
      /// <param name="iPlainTextLengthLimitBytes">...text length limit in bytes, not more than iServer explicitly prepared for content... 0 for no limit.</param>
      /// <param name="iPlainTextExtractionTimeoutSeconds">...timeout in seconds on getting text from file... 0 for no limit.</param>
      /// <param name="iPlainTextFieldFlags">...submission flags... flags from the mfPlainTextIncludingFields.mfPlainTextIncludingFieldsMaxValue+1 range are supported.</param>
      /// <param name="iPlainTextTextFlags">...submission flags... flags from the mfPlainTextIncludingText.mfPlainTextIncludingTextMaxValue + 1 range are supported.</param>
      /// <returns>File content.</returns>
      FileContent GetFileContentAsPlaintextForIndexing(IRepositorySession session, ObjectIdentity objectId, FileVersionIdentity fileId, ObjectVersionInfoRequest request, int iPlainTextLengthLimitBytes, int iPlainTextExtractionTimeoutSeconds, int iPlainTextFieldFlags, int iPlainTextTextFlags);
   }

   /// <summary>
   /// Wrapper for remoting instances that support owner / creator (pre .NET 4.x). Remoting should using sponsors instead, these
   /// instances should implement ISponsor interface - this is deprecated and will be removed once support for the OS progresses.
   /// </summary>
   [Obsolete]
   public interface ISponsorableWrapper
   {
      /// <summary>
      /// Get remote endpoint.
      /// </summary>
      /// <returns>Endpoint.</returns>
      MarshalByRefObject GetOwner();
   }

   /// <summary>
   /// Set of services available.
   /// </summary>
   public enum ServiceType
   {
      /// <summary>
      /// Default state, uninitialized.
      /// </summary>
      Unknown = 0,

      /// <summary>
      /// Repository provider, being aware of <see cref="Extensibility.ExternalRepositories.IRepositorySession"/>.
      /// </summary>
      RepositoryProvider = 1,

      /// <summary>
      /// External Object Types provider, being aware of <see cref="IExternalObjectTypeOperationContext"/>.
      /// </summary>
      ExternalObjectTypePlugin = 2
   }
}
