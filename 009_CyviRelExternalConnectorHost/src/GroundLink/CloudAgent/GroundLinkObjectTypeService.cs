/*
 * Wraps a remote external object type service reached over a GroundLink connection and exposes it
 * locally as IExternalObjectTypeService and IAuthenticationDataSupport. Most calls first check
 * that the remote proxy inherited from GroundLinkService is present. They then forward to it with
 * a RemoteOperationContext built from the caller's transaction vault, and pass returned
 * configuration strings through RerouteConfigurationResponse so local identifiers become remote
 * ones. The setup user level, configured object type ids and supported authentications are cached,
 * so answers survive a disconnection or avoid repeat remote calls. The base class calls
 * UpdateConnections whenever the remote becomes available or unavailable, and that is when
 * authentication data stores are pushed to the remote.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Authentication;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.Extensibility.GroundLink;
using CyviRel.GroundLink;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
	public class GroundLinkObjectTypeService : GroundLinkService<IExternalObjectTypeService>
						   , IExternalObjectTypeService
						   , IAuthenticationDataSupport
	{
		/// <summary>
		/// These user ids are exempt from the system administrator requirement in
		/// CheckExtensionMethodAccess, in addition to the account role check.
		/// </summary>
		private const int AdminUserId = 0;
		private const int InternalUserId = -102;
		private const int WorkflowUserId = -104;
		private const int EventLogUserId = -105;

		/// <summary>
		/// Starts at construction time and is reset in SetRemoteServiceUnavailable; only
		/// DisconnectionAge reads it.
		/// </summary>
		private DateTime DisconnectionTime { get; set; } = DateTime.Now;

		public IServerVaultDataAccess ServerVaultDataAccess { get; set; }

		/// <summary>
		/// Guards cachedUserLevelInfo and cachedObjectTypesList; the authentication cache relies on
		/// its own concurrent dictionary instead.
		/// </summary>
		private readonly object cachedValueLock = new object();
		private readonly ConcurrentDictionary<Tuple<string, AuthenticationReason>, AuthenticationInfoCollection> supportedAuthentications = new ConcurrentDictionary<Tuple<string, AuthenticationReason>, AuthenticationInfoCollection>();
		/// <summary>
		/// Null until the first read while connected; once set it is kept through disconnections,
		/// because nothing here clears it.
		/// </summary>
		private UserLevel? cachedUserLevelInfo;
		/// <summary>
		/// Starts empty, so GetConfiguredObjectTypeIds returns an empty list if it has never been
		/// connected.
		/// </summary>
		private IEnumerable<int> cachedObjectTypesList = new List<int>();

		public GroundLinkObjectTypeService(RemoteServiceInfo serviceInfo) : base(serviceInfo)
		{
			// The constructors shown do not set RemoteService, so IsConnected is false here and
			// this call does nothing; registration happens when the base class calls it again from
			// SetRemoteServiceAvailable.
			UpdateConnections();
		}

		public override string ExecuteExtensionMethod(IOperationContext operationContext, string instance, string method, string input)
		{
			// The base call runs first, so if it throws, no connection refresh happens.
			var toRet = base.ExecuteExtensionMethod(operationContext, instance, method, input);
			
			if(method == "AddConfiguration")
			{
				// A successful AddConfiguration can create a new connection on the remote, so the
				// local connection list is brought up to date right after it.
				RefreshRemoteServiceInfoConnections(operationContext);
			}

			return toRet;
		}

		/// <summary>
		/// Only adds connection ids that the remote reports and ServiceInfo lacks; ids the remote
		/// no longer reports are left in place. Does nothing while disconnected.
		/// </summary>
		private void RefreshRemoteServiceInfoConnections(IOperationContext operationContext)
		{
			if (this.IsConnected)
			{
				//Get the connections from the remote
				RemoteOperationContext ctx = new RemoteOperationContext(operationContext.TransactionVault,ConnectionSettings,true);
				// A hash set of the known ids makes each membership test in the loop constant
				// time.
				var existingConnectionIds = new HashSet<string>(this.ServiceInfo.GetEotConnections().Select(c =>  c.Item1.Id));
				var connectionIds = this.RemoteService.GetConnectionIds(ctx,true);
				// Add the ones that don't exist.
				foreach (var newConnectionId in connectionIds)
				{
					if (!existingConnectionIds.Contains(newConnectionId))
					{
						// New entries carry only the vault, application and service guids plus the
						// id; the declarations are empty placeholders.
						var newConnectionInfo = new RemoteConnectionInfo()
						{
							VaultGuid = this.ServiceInfo.VaultGuid,
							ApplicationGuid = this.ServiceInfo.ApplicationGuid,
							ServiceGuid = this.ServiceInfo.Guid,
							Id = newConnectionId, 
							Declaration = null, 
							ConnectionInfo = null, 
							ObjectTypeDeclaration = new SerializableExternalObjectTypeDeclaration() 
						};
						this.ServiceInfo.AddEotConnection(newConnectionInfo,null);
					}
				}
			}
		}

		/// <summary>
		/// Gives each known connection a refresh callback as its authentication data store on the
		/// remote. It is skipped when disconnected or when the remote does not support
		/// authentication data, so the call made from SetRemoteServiceUnavailable does nothing.
		/// </summary>
		protected override void UpdateConnections()
		{
			// Set the authentication data store
			if (IsConnected && this.RemoteService is IAuthenticationDataSupport remoteAuth)
			{
				foreach (var id in ServiceInfo.GetEotConnections().Select(c => c.Item1.Id))
				{
					var isSys = CyviRel.Common.Types.ExtensionAuthenticationSpecialUserType.ExtensionAuthenticationSpecialUserTypeSystemSetup;
					// The user id comes from the background call context, not from the operation
					// of any caller.
					var userId = CallContext.Background.UserId;
					var store =
						new ExternalObjectTypeConnectorAuthenticationRefreshCallback(id, this.ServerVaultDataAccess, isSys,
							userId);
					remoteAuth.SetAuthenticationDataStore(id, store);
				}
			}
		}

		/// <summary>
		/// Example: if the last disconnection was 300 seconds ago, the age is 300 seconds; while
		/// connected it is TimeSpan.MaxValue. Before the first disconnection it counts from
		/// construction.
		/// </summary>
		public TimeSpan DisconnectionAge => this.IsConnected ? TimeSpan.MaxValue : DateTime.Now - DisconnectionTime;


		public override void SetRemoteServiceUnavailable()
		{
			// Recorded before the base clears the remote, so DisconnectionAge is meaningful as
			// soon as IsConnected turns false.
			this.DisconnectionTime = DateTime.Now;

			base.SetRemoteServiceUnavailable();
		}

		/// <summary>
		/// Adds a rule on top of the base fast-fail check for GroundApply and
		/// PromptGroundApplyPassword. When the remote requires a system administrator, the caller
		/// must be one of the exempt ids or hold the server system administrator role. Failure
		/// throws AccessDeniedException instead of returning false.
		/// </summary>
		public override bool CheckExtensionMethodAccess(IOperationContext operationContext, string instance, string method)
		{
			var r = base.CheckExtensionMethodAccess(operationContext, instance, method);

			if(r)
			{
				// Check specific rules for EOT methods.
				if(method == "GroundApply" || method == "PromptGroundApplyPassword")
				{
					// This reads the remote's own setup user level directly, not the cached
					// SetupUserLevel property of this class.
					if(RemoteService.SetupUserLevel == UserLevel.SystemAdministrator)
					{
						var operationUserId = operationContext.TransactionVault.CurrentLoggedInUserID;
						if(operationUserId != AdminUserId &&
						   operationUserId != InternalUserId &&
						   operationUserId != WorkflowUserId &&
						   operationUserId != EventLogUserId &&
						   !operationContext.TransactionVault.UserOperations.GetLoginAccountOfUser(operationUserId).ServerRoles.HasFlag(CyviRelAPI.MFLoginServerRole.MFLoginServerRoleSystemAdministrator))
						{
							throw new AccessDeniedException(CyviRel.Extensibility.ErrorStrings.AccessDeniedSystemAdminNeeded);
						}
					}
				}
			}

			return r;
		}

		public bool IsRemoteServiceAuthenticationCapable()
		{
			return RemoteService is IAuthenticationDataSupport;
		}

		/// <summary>
		/// Maps AdministratorOwnLogin to AdministratorOnly, and reports SystemAdministrator if no
		/// level was ever cached. Example: a remote reporting AdministratorOwnLogin is seen as
		/// AdministratorOnly, while one reporting SystemAdministrator is passed through unchanged.
		/// </summary>
		public UserLevel SetupUserLevel
		{
			get
			{
				lock(this.cachedValueLock)
				{
					if(!this.cachedUserLevelInfo.HasValue && this.IsConnected)
					{
						this.cachedUserLevelInfo = this.RemoteService.SetupUserLevel;
					}

					return (this.cachedUserLevelInfo == CyviRel.Extensibility.ExternalObjectTypes.UserLevel.AdministratorOwnLogin) ? CyviRel.Extensibility.ExternalObjectTypes.UserLevel.AdministratorOnly : this.cachedUserLevelInfo.GetValueOrDefault(CyviRel.Extensibility.ExternalObjectTypes.UserLevel.SystemAdministrator);
				}
			}
		}

		public IEnumerable<string> GetConnectionIds(IOperationContext operationContext, bool refresh)
		{
			// With refresh, the remote is asked using the caller's context as given; otherwise, or
			// without a remote, the ids come from ServiceInfo.
			if(refresh && this.RemoteService != null)
				return RemoteService.GetConnectionIds(operationContext, true);

			// If we don't have a remote, return what we already know.
			return this.ServiceInfo.GetEotConnections().Select(c => c.Item1.Id);
		}
		/// <summary>
		/// Refreshes the cached list on every call while connected, so after a disconnection the
		/// last list fetched is returned.
		/// </summary>
		public IEnumerable<int> GetConfiguredObjectTypeIds()
		{
			lock(this.cachedValueLock)
			{
				if(IsConnected)
					cachedObjectTypesList = RemoteService.GetConfiguredObjectTypeIds();

				return cachedObjectTypesList;
			}
		}

		public IExternalObjectTypeConnection OpenConnection(IOperationContext operationContext, long objectTypeId, string connectionString, bool placeholderOnly = false)
		{
			// Waits for a reconnect: up to 50 sleeps of 100 ms, about five seconds, before giving
			// up with ServiceDisconnectedException.
			var dueAt = 50;
			while(this.RemoteService == null && dueAt-- > 0)
				System.Threading.Thread.Sleep(100);
			if(this.RemoteService == null)
				throw new ServiceDisconnectedException(ServiceInfo.VaultName, Name, Guid);

			var ctx = new RemoteOperationContext(operationContext.TransactionVault, ConnectionSettings);
			return new GroundLinkObjectTypeConnection(RemoteService.OpenConnection(ctx, objectTypeId, connectionString, placeholderOnly));
		}

		public IExternalObjectTypeConnection OpenConnection(IOperationContext operationContext, string instanceId, AuthenticationData authenticationData = null)
		{
			var dueAt = 50;
			while(this.RemoteService == null && dueAt-- > 0)
				System.Threading.Thread.Sleep(100);
			if(this.RemoteService == null)
				throw new ServiceDisconnectedException(ServiceInfo.VaultName, Name, Guid);

			var ctx = new RemoteOperationContext(operationContext.TransactionVault, ConnectionSettings);
			// Opening by instance id with authentication data needs the remote to implement
			// IAuthenticationDataSupport.
			if(RemoteService is IAuthenticationDataSupport dataSupport)
				return new GroundLinkObjectTypeConnection(dataSupport.OpenConnection(ctx, instanceId, authenticationData));

			throw new NotImplementedException();
		}

		/// <summary>
		/// Outputs are preset to an empty domain id and the service-unavailable message. A
		/// cancellation or disconnection therefore leaves the caller with those defaults, with the
		/// message replaced by the exception text; other exceptions propagate.
		/// </summary>
		public void GetConfigurationInfo(IOperationContext operationContext, long objectType, out string domainId, out string message)
		{
			domainId = string.Empty;
			message = ErrorStrings.GroundLink_ServiceUnavailable;

			try
			{
				if (RemoteService == null)
					throw new ServiceDisconnectedException(ServiceInfo.VaultName, Name, Guid);
				RemoteService?.GetConfigurationInfo(operationContext, objectType, out domainId, out message);
				domainId = RerouteConfigurationResponse(domainId);
			}
			catch(OperationCanceledException ex)
			{
				message = ex.Message;
			}
			catch(ServiceDisconnectedException ex)
			{
				message = ex.Message;
			}
		}

		public string GetDomainId(string instanceId)
		{
			if(!IsConnected)
				return "";

			try
			{
				// Builds a path from the cloud agent app guid, then the app guid and vault guid
				// joined by a dot, then the rerouted remote domain id, with the guids in
				// hyphenated D format. Cancellation yields an empty string, as does being
				// disconnected.
				return $"{CloudAgentApplication.AppGuid:D}/{CloudAgentApplication.AppGuid:D}.{ServiceInfo.VaultGuid:D}/"
				  + RerouteConfigurationResponse(this.RemoteService.GetDomainId(instanceId));
			}
			catch(OperationCanceledException)
			{
				return "";
			}
		}

		public string GetInitialPageToOpen()
		{
			if(!IsConnected)
				return "";

			try
			{
				return RerouteConfigurationResponse(this.RemoteService.GetInitialPageToOpen());
			}
			catch(OperationCanceledException)
			{
				return "";
			}
		}

		/// <summary>
		/// Returns an empty collection when disconnected or when the remote lacks authentication
		/// support, and such empty results are not cached. Remote results are cached per instance
		/// id and reason, with no expiry here.
		/// </summary>
		public AuthenticationInfoCollection GetSupportedAuthentications(IOperationContext operationContext, string instanceId, AuthenticationReason reason)
		{
			if(!IsConnected)
				return new AuthenticationInfoCollection();

			if(!(this.RemoteService is IAuthenticationDataSupport))
				return new AuthenticationInfoCollection();

			// Cached per instanceId and reason. GetOrAdd lets concurrent callers race
			// harmlessly.
			var key = Tuple.Create(instanceId, reason);
			if(!this.supportedAuthentications.TryGetValue(key, out var set))
			{
				set = ((this.RemoteService) as IAuthenticationDataSupport).GetSupportedAuthentications(operationContext, instanceId, reason);

				// It does not matter what happens to our addition. We are caching the EOT value anyway.
				supportedAuthentications.GetOrAdd(key, set);
			}

			return set;
		}

		/// <summary>
		/// Both setters throw ServiceDisconnectedException when there is no remote, so unlike the
		/// getters they do not fail quietly.
		/// </summary>
		public void SetAuthenticationData(string instanceId, AuthenticationData authenticationData)
		{
			if(RemoteService == null)
				throw new ServiceDisconnectedException(ServiceInfo.VaultName, Name, this.Guid);

			if(!(RemoteService is IAuthenticationDataSupport))
				throw new NotImplementedException();

			(RemoteService as IAuthenticationDataSupport).SetAuthenticationData(instanceId, authenticationData);
		}

		public void SetAuthenticationDataStore(string instanceId, IAuthenticationDataStore authenticationDataStore)
		{
			if(RemoteService == null)
				throw new ServiceDisconnectedException(ServiceInfo.VaultName, Name, this.Guid);

			if(!(RemoteService is IAuthenticationDataSupport))
				throw new NotImplementedException();

			(RemoteService as IAuthenticationDataSupport).SetAuthenticationDataStore(instanceId, authenticationDataStore);
		}
	}
}
