/*
 * Base for local proxies of services hosted by a remote ground application, typed by the service
 * interface T. It holds the remote proxy, its application and its connection settings.
 * SetRemoteServiceAvailable and SetRemoteServiceUnavailable switch it between states, each ending
 * with the derived UpdateConnections. Extension method results and domain definitions pass through
 * RerouteConfigurationResponse, which rewrites local service and application guids into the remote
 * service guid and the cloud agent application guid. It derives from MarshalByRefObject, so
 * callers in another application domain reach it by reference.
 */
using System;
using System.Runtime.Remoting;
using CyviRel.Extensibility;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.Extensibility.GroundLink;
using CyviRel.GroundLink;
using ObjectIdentity = CyviRel.Extensibility.ExternalRepositories.ObjectIdentity;
using ObjectVersionInfoRequest = CyviRel.Extensibility.ExternalRepositories.ObjectVersionInfoRequest;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
	public abstract class GroundLinkService<T> : MarshalByRefObject, IGroundLinkService, IGroundPlaintextProvider, IGroundPlaintextProviderForIndexing
		where T: class, CyviRel.Extensibility.Applications.IService
	{
		/// <summary>
		/// Set together with RemoteService; it is null when the remote does not implement
		/// IExtensionMethodTarget, which makes extension methods unsupported.
		/// </summary>
		private CyviRel.Extensibility.Applications.IExtensionMethodTarget extMethodTarget = null;
		protected abstract void UpdateConnections();

		/// <summary>
		/// Builds a new info object on each read, from the current ServiceInfo.
		/// </summary>
		public virtual RemoteApplicationInfo AppInfo => new RemoteApplicationInfo
		{
			VaultGuid = ServiceInfo.VaultGuid,
			ApplicationGuid = ServiceInfo.ApplicationGuid
		};
		
		public virtual RemoteServiceInfo ServiceInfo { get; protected set; }

		public virtual CyviRelConnectionSettings ConnectionSettings { get; protected set; }

		public GroundApplication RemoteApp { get; protected set; }

		public virtual T RemoteService { get; protected set; }

		public virtual string RemoteDomainDefinition { get; protected set; } = null;

		/// <summary>
		/// Connection state is just the presence of the remote proxy; no separate flag is kept.
		/// </summary>
		public virtual bool IsConnected => this.RemoteService != null;

		public virtual string Name => ServiceInfo.Name;

		public virtual Guid Guid => ServiceInfo.RemoteGuid;


		public GroundLinkService(RemoteServiceInfo serviceInfo)
		{
			this.ServiceInfo = serviceInfo;
		}

		/// <summary>
		/// All four arguments are required, and the service must implement T. Fields are assigned
		/// before UpdateConnections so that the override already sees IsConnected as true.
		/// </summary>
		public virtual void SetRemoteServiceAvailable(CyviRelConnectionSettings connectionSettings, RemoteServiceInfo serviceInfo, CyviRel.Extensibility.Applications.IService remoteService, GroundApplication remoteApp)
		{
			if(null == connectionSettings)
				throw new ArgumentNullException(nameof(connectionSettings));
			if(null == serviceInfo)
				throw new ArgumentNullException(nameof(serviceInfo));
			if(null == remoteService)
				throw new ArgumentNullException(nameof(remoteService));
			if(null == remoteApp)
				throw new ArgumentNullException(nameof(remoteApp));

			if(! (remoteService is T))
				throw new Exception("Incorrect service type.");

			this.ServiceInfo = serviceInfo;
			this.ConnectionSettings = connectionSettings;
			this.RemoteService = remoteService as T;
			this.extMethodTarget = remoteService as CyviRel.Extensibility.Applications.IExtensionMethodTarget;
			this.RemoteApp = remoteApp;

			// Services that track their own remote identity are told the remote guid from the new
			// service info.
			if(remoteService is CyviRel.Extensibility.GroundLink.IRemoteIdentityAware aware)
			{
				aware.RemoteServiceGuid = serviceInfo.RemoteGuid;
			}

			UpdateConnections();
		}

		/// <summary>
		/// Clears the proxy, the extension target and the application, then drops remote connection
		/// references from ServiceInfo. UpdateConnections runs last and sees IsConnected as false.
		/// </summary>
		public virtual void SetRemoteServiceUnavailable()
		{
			this.RemoteService = null;
			this.extMethodTarget = null;
			this.RemoteApp = null;
			this.ServiceInfo.ClearRemoteConnectionReferences();

			UpdateConnections();
		}

		public virtual string ExecuteExtensionMethod(CyviRel.Extensibility.Applications.IOperationContext operationContext, string instance, string method, string input)
		{
			if(this.RemoteService == null)
				throw new Exception(ErrorStrings.GroundLink_ServiceUnavailable);
			if(this.extMethodTarget == null)
				throw new NotSupportedException(ErrorStrings.GroundLink_ExtensionMethodsNotSupported);

			// The remote call runs against the transaction vault of this operation.
			var ctx = new RemoteOperationContext(operationContext.TransactionVault, ConnectionSettings);
			// The remote application also performs its own access check on this call.
			var ret = RemoteApp.ExecuteExtensionMethodWithAccessCheck(ctx, extMethodTarget, instance, method, input);

			return RerouteConfigurationResponse(ret);
		}

		/// <summary>
		/// Rewrites identifiers in both the 32-digit N form and the default hyphenated form.
		/// Example: a response containing ServiceInfo.Guid in hyphenated form comes back with
		/// ServiceInfo.RemoteGuid in hyphenated form, and ServiceInfo.ApplicationGuid becomes
		/// CloudAgentApplication.AppGuid. Guid.ToString yields lowercase hex and Replace is
		/// case-sensitive, so only lowercase occurrences match. Null passes through unchanged.
		/// </summary>
		protected string RerouteConfigurationResponse(string response)
		{
			if(response == null)
				return response;

			return response
				.Replace(ServiceInfo.Guid.ToString("N"), ServiceInfo.RemoteGuid.ToString("N")).Replace(ServiceInfo.Guid.ToString(), ServiceInfo.RemoteGuid.ToString())
				.Replace(ServiceInfo.ApplicationGuid.ToString("N"), CloudAgentApplication.AppGuid.ToString("N")).Replace(ServiceInfo.ApplicationGuid.ToString(), CloudAgentApplication.AppGuid.ToString());
		}

		public virtual string GetDefaultDomainDefinitionKey()
		{
			return ServiceInfo.GetDefaultDomainDefinitionKey();
		}

		public virtual void SetDomainDefinition(string domainDefinition)
		{
			this.RemoteDomainDefinition = RerouteConfigurationResponse(domainDefinition);
		}

		public virtual bool CheckExtensionMethodAccess(CyviRel.Extensibility.Applications.IOperationContext operationContext, string instance, string method)
		{
			// The remote agent will recheck the access, but we can run this check for quick failure without calling the remote.
			if(this.RemoteService == null)
				throw new Exception("Remote service not available.");
			if(this.extMethodTarget == null)
				throw new NotSupportedException("Service does not support extension methods.");

			// Method is still accessible. It will be checked remotely.
			return true;
		}

		public FileContent GetFileContentAsPlaintext(Extensibility.ExternalRepositories.IRepositorySession session, ObjectIdentity objectId, FileVersionIdentity fileId, ObjectVersionInfoRequest request)
		{
			// After a disconnection RemoteApp is null, so the type test fails and null is
			// returned, as it is when the application lacks plaintext support.
			if(this.RemoteApp is CyviRel.GroundLink.IGroundPlaintextProvider p)
				return p.GetFileContentAsPlaintext(session, objectId, fileId, request);
			return null;
		}

		public FileContent GetFileContentAsPlaintextForIndexing(Extensibility.ExternalRepositories.IRepositorySession session, ObjectIdentity objectId, FileVersionIdentity fileId, ObjectVersionInfoRequest request, int iPlainTextLengthLimitBytes, int iPlainTextExtractionTimeoutSeconds, int iPlainTextFieldFlags, int iPlainTextTextFlags)
		{
			if(this.RemoteApp is CyviRel.GroundLink.IGroundPlaintextProviderForIndexing p)
				return p.GetFileContentAsPlaintextForIndexing
				(
					session,
					objectId,
					fileId,
					request,
					iPlainTextLengthLimitBytes,
					iPlainTextExtractionTimeoutSeconds, 
					iPlainTextFieldFlags, 
					iPlainTextTextFlags
				);
			return null;
		}
	}
}
