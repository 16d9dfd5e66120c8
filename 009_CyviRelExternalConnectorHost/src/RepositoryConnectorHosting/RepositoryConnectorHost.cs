/*
 * Hosts repository connections and serves vault requests against them. Start builds the shared
 * parts in order: the stop token source, the events, the object tracker, the scope factory, the
 * content indexers and the connection cache; every other member depends on them. Most public
 * operations call a Scope method with two delegates. The first fetches data from a connector
 * through a per-connection context, and the second maps the connector's responses into common
 * types. Batch edit operations collect failures in an ErrorTrap instead of throwing, so one bad
 * connection can be reported without losing the results of the others. Icon conversion, indexing
 * and authentication entry points pass through to the connection cache, the indexers or the server
 * vault data access.
 */
using System;
using CyviRel.ExternalConnectorHost.ApplicationHosting;
using CyviRel.ExternalConnectorHost.ApplicationServiceHosts;
using CyviRel.Common.Types;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions;
using CyviRel.Extensibility.Authentication;
using ExtensionAuthenticationSpecialUserType = CyviRel.Common.Types.ExtensionAuthenticationSpecialUserType;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.SessionCache;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Extensibility.Terminologies;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing;
using CyviRel.ExternalConnectorHost.TerminologyProviderHosting;
using System.Threading.Tasks;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.Extensibility.Applications;
using CyviRel.Common.Types.Acl;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>
	/// Derives from MarshalByRefObject so a caller in another application domain gets a proxy to
	/// this instance rather than its own copy, and all connection and session state stays in the
	/// hosting domain.
	/// </summary>
	public sealed class RepositoryConnectorHost : System.MarshalByRefObject, IServiceHost, IDisposable
	{
		/// <summary>
		/// Created in Start and handed to the connection cache as well, so both share one indexer
		/// collection. The indexing members and TestAuthentication use it, and Dispose releases it.
		/// </summary>
		ContentIndexerCollection contentIndexers;
		/// <summary>
		/// Set on every Start from its argument; nothing in this class reads it back after that.
		/// </summary>
		internal INativeConverter NativeConverter { get; set; }

		/// <summary>
		/// A plain type test, so it is true only for services implementing the repository connector
		/// service interface; a null service gives false.
		/// </summary>
		internal static bool IsRecognizableService(CyviRel.Extensibility.Applications.IService service)
		{
			if (service is CyviRel.Extensibility.ExternalRepositories.IRepositoryConnectorService)
				return true;
			return false;
		}

		/// <summary>
		/// Used when no per-object data is fetched for a visibility check. The connection must be
		/// configured to take a named ACL from vault data, with a named ACL id set, or an
		/// ArgumentException is thrown. That named ACL is loaded through the server access and
		/// tested against the caller's call information for the required access.
		/// </summary>
		internal static bool CheckPermissionsAgainstFixedPermissions(CallContext ctx, RepositoryConnectorContext context, ObjectAccess requiredAccess)
		{
			var aclOptions = context.Declaration.Target.AclOptions;

			if (aclOptions.NamedAclUsage != NamedAclUsage.ByCyviRelData || aclOptions.NamedAclId == null)
				throw new ArgumentException(ErrorStrings.UseCyviRelACLs);

			// Value is safe to read here because the null id case has already thrown above.
			var nacl = context.ServerAccess.GetNaclAsAccessControlList(aclOptions.NamedAclId.Value);
			return context.ServerAccess.CheckObjectAccess(ctx.CallInformation, nacl, requiredAccess);
		}

		/// <summary>
		/// Read through ApplicationHost on each access, so it always reflects the data access
		/// object the application host holds at the time of the call.
		/// </summary>
		public IServerVaultDataAccess ServerVaultDataAccess
		{
			get
			{
				return this.ApplicationHost.ServerVaultDataAccess;
			}
		}

		/// <summary>
		/// Created in Start; nearly every connector operation below goes through it, which resolves
		/// the connection and session and supplies the context the delegates receive.
		/// </summary>
		private ContextScopeFactory Scope { get; set; }

		/// <summary>
		/// Comes from the current stop source, so it is valid only after Start. DownloadSession,
		/// UploadSession and the group update loop observe it, and PrepareToStop or Stop cancels
		/// it.
		/// </summary>
		internal CancellationToken StopToken
        {
			get
            {
				return this.stop.Token;
            }
        }

		/// <summary>
		/// Replaced on each Start. PrepareToStop and Stop cancel it, and UploadFile passes the
		/// source itself, not just its token, into each UploadSession.
		/// </summary>
		private CancellationTokenSource stop;
		private RepositoryConnectorHostEvents events;
        /// <summary>
        /// One tracker is shared by the scope factory, the connection cache, the visibility
        /// splitter and every DownloadSession, so all of them see the same tracked objects.
        /// </summary>
        private ObjectTracker objectTracker;
        private ConnectionCache connections;
		/// <summary>
		/// Set once Dispose has run so that repeated Dispose calls do nothing.
		/// </summary>
		private bool disposedValue;

		public RepositoryConnectorHostEvents Events { get { return this.events; } }
		/// <summary>
		/// Gives the event view for one repository connection, taken from the host-wide events
		/// object.
		/// </summary>
		public ConnectionEvents ConnectionEvents(string externalRepositoryName) { return this.events.ForSystem(externalRepositoryName); }

		public ApplicationHost ApplicationHost { get; private set; }

		/// <summary>
		/// Only stores the application host; no usable state exists until Start is called.
		/// </summary>
		public RepositoryConnectorHost(ApplicationHost applicationHost)
		{
			this.ApplicationHost = applicationHost;
		}

		/// <summary>
		/// The order of construction matters: the tracker must exist before the scope factory and
		/// the connection cache, and the indexer collection before the cache that receives it. Each
		/// factory service then creates its connections, with the application info as the context.
		/// An exception from one service propagates out of Start and skips the services after it.
		/// </summary>
		public void Start(CyviRelAPI.Vault adminVault, INativeConverter nativeConverter, IRemoteDomainMap domainMap, IEnumerable<Tuple<VaultApplicationInfo, RemoteRef<CyviRel.Extensibility.Applications.IService>>> factoryServices)
		{
			// A second Start disposes the previous stop source before replacing it, so the old
			// token is released rather than kept alive by this field.
			if (null != this.stop)
				this.stop.Dispose();

			this.stop = new CancellationTokenSource();

			this.NativeConverter = nativeConverter;

			this.events = new RepositoryConnectorHostEvents(this);
			this.objectTracker = new ObjectTracker();
			this.Scope = new ContextScopeFactory(this, this.ServerVaultDataAccess, this.objectTracker);

			this.contentIndexers = new ContentIndexerCollection(this, this.ServerVaultDataAccess);
			this.connections = new ConnectionCache(this, this.contentIndexers, this.objectTracker, domainMap);

			foreach (var service in factoryServices)
			{
				CreateConnectionsFromService(adminVault, service.Item2, service.Item1);
			}
        }

		/// <summary>
		/// This member and the ones down to GetConnectionStatus forward straight to the connection
		/// cache; their results and exceptions come from it unchanged.
		/// </summary>
		public Dictionary<string, RepositoryConnection> GetConnections()
        {
			return this.connections.GetRepositoryConnections();
        }

		public Dictionary<string, RepositoryConnectionIndexingOptions> GetRepositoryConnectionIndexingOptions()
		{
			return this.connections.GetRepositoryConnectionIndexingOptions();
		}
		public int GetConnectionCount()
        {
			return this.connections.GetConnectionCount();
        }

		public bool IsConnectionKnown(string connectionId)
        {
			return this.connections.IsConnectionKnown(connectionId);
        }

		public bool TryGetConnection(string connectionId, out StoredConnection connection)
        {
			return this.connections.TryGetConnection(connectionId, out connection);
		}				

		public ConnectionStatus GetConnectionStatus(string connectionId)
		{
			return this.connections.GetConnectionStatus(connectionId);
		}

		public StoredConnection GetConnection(string connectionId) // throws NotFoundException
		{
			return this.connections.GetConnection(connectionId, true); // throws NotFoundException
		}

		/// <summary>
		/// Builds a label for error reports. The lookup passes false so a missing connection gives
		/// null, and any other exception is swallowed as well. In both cases the raw id is
		/// returned, e.g. an unknown id "abc" yields "abc".
		/// </summary>
		public string GetConnectionFullNameAndId(string connectionId)
		{
			StoredConnection connection = null;
			try
			{
				connection = this.connections.GetConnection(connectionId, false);
			}
			catch
			{
				// ignore and return what we can
				connection = null;
			}
			if (null != connection)
				return connection.GetConnectionFullNameAndId();
			return connectionId;
		}

		/// <summary>
		/// Only cancels the stop token so that running sessions and loops can wind down; unlike
		/// Stop it does not touch the vault.
		/// </summary>
		public void PrepareToStop()
		{
			this.stop.Cancel();
		}

		/// <summary>
		/// Cancels the token, then reads every named value stored under the admin-configuration
		/// namespace held in Domains and removes those names. RemoveNamedValues needs the names,
		/// which is why they are fetched first. After this call, none of the values that were read
		/// remain under that namespace.
		/// </summary>
		public void Stop(CyviRelAPI.Vault permanentVault)
		{
			this.stop.Cancel();

			const string Domains = "M-Files.Configuration.ConnectorDomains";
			var domains = permanentVault.NamedValueStorageOperations.GetNamedValues(
				CyviRelAPI.MFNamedValueType.MFAdminConfiguration, Domains 
			);
			permanentVault.NamedValueStorageOperations.RemoveNamedValues(
				CyviRelAPI.MFNamedValueType.MFAdminConfiguration, Domains, domains.Names
			);

		}

		/// <summary>
		/// Rejects a call that has no special user type and user id 0 with
		/// AdministratorDeniedException. A special user type with user id 0, such as the indexer
		/// user, passes and gets a context bound to the server vault data access.
		/// </summary>
		public CallContext CreateCallContext(CyviRel.Common.Types.CallInformation information)
		{
			if (information.SpecialUserType == ExtensionAuthenticationSpecialUserType.none && information.UserID == 0)
			{
				throw (new CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions.AdministratorDeniedException());
			}

			return new CallContext(information, this.ServerVaultDataAccess);
		}

		/// <summary>
		/// Resolves the connection from the folder id's connection part and fetches the folder's
		/// subfolders and objects with the private overload. It then converts subfolders into
		/// external views and objects into search result items. Object events are raised only for
		/// the objects that end up in the result.
		/// </summary>
		public CyviRel.Common.Types.FolderContents GetFolderContents (CallContext ctx, ExternalRepositoryID folderId, int limit)
        {
			return Scope.ForSystem(ctx, folderId.RepositoryConnectionId, null, context =>
			{
				var folder = folderId.ToFolderIdentity();
				CyviRel.Extensibility.ExternalRepositories.FolderContents folderResults = this.GetFolderContents(ctx, context, folder, limit);

				// Lazy, so the folder source is asked for this folder's location only if view
				// conversion needs it. Single throws unless the folder source returns exactly one
				// location.
				var folderLocation = new Lazy<Location>(() => context.AcquireFolderSource().GetFoldersAsLocations(new List<FolderIdentity> { folder }).Single());

				CyviRel.Common.Types.FolderContents parsedContents = new CyviRel.Common.Types.FolderContents();

				var objectResponses = new List<ObjectVersionDataResponse>();
				// A limit of 0 means no cap. Otherwise folders and objects are capped separately,
				// so limit 10 with 15 folders and 3 objects keeps 10 folders and 3 objects, 13
				// items in all.
				List<CyviRel.Extensibility.ExternalRepositories.FolderData> folders = (limit == 0) ? folderResults.Folders.ToList() : folderResults.Folders.Take(limit).ToList();
				List<ObjectVersionData> objects = (limit == 0) ? folderResults.Objects.ToList() : folderResults.Objects.Take(limit).ToList();

				var externalViews = MappingHelper.ConvertExternalViews(ctx, folders, folderLocation, context, false, false);
				foreach (var externalView in externalViews)
				{
					parsedContents.ExternalViewFolders.Add(externalView);
				}

				foreach (var response in objects)
				{
					// Each object response is validated, and one without object info fails the
					// whole folder listing with an exception.
					Validation.AssertValidity(response);

					if (response.ObjectVersionInfo == null)
						throw new NullReferenceException();

					// Deletion is checked only for users who cannot see deleted objects; for users
					// who can, deleted stays false and deleted objects are listed.
					var deleted = false;
					if (false == ctx.CallInformation.UserCanSeeDeletedObjects)
						deleted = response.ObjectVersionInfo.GetIsDeleted();
					if (!deleted)
					{
						var convertedObject = MappingHelper.ConvertExternalObjectToSearchResultItem(response.ObjectVersionInfo, requestedObjectInfo: true, context: context.ConnectionOpContext);
						// A conversion that yields null drops the object from both the listing and
						// the event list, so events describe exactly the objects the caller
						// receives.
						if (convertedObject != null)
						{
							parsedContents.Objects.Add(convertedObject);
							objectResponses.Add(new ObjectVersionDataResponse(response.Identity, response));
						}
					}

				}

				// Raised once after the loop, with all kept objects, under the folder contents
				// operation.
				Events.RaiseObjectEventsFromObjectVersionDataResponse(context.ConnectionOpContext, new ConnectorOperationResultForEvents<ObjectVersionDataResponse>(new OperationContextForEvents(ConnectorOperationForEvents.GetFolderContents), objectResponses));
				return parsedContents;
			}, ExplicitLogin.No, DenyUserInteraction.No);


		}
        
		/// <summary>
		/// Has two paths. When every requested property id is 102, no connector data is fetched:
		/// each object gets only a repository-information property built from the connection id,
		/// display name and root icon id. Otherwise the mapped external properties are fetched and
		/// converted. The last delegate decides what failing identifiers become:
		/// incomplete-property placeholders when allowed, or null.
		/// </summary>
		public IEnumerable<CyviRel.Common.Types.PropertyValueCollection> GetObjectProperties(CallContext ctx, ObjVerCollection objVers, IList<int> propertyIds, bool denyUserInteraction, bool allowIncompleteObjectProperties)
        {
			if (CanGetPropertiesLocally(propertyIds))
            {
				return Scope.ForLocalProcessingOfObjectsBySystem(ctx, objVers, (result, context) =>
				{
					// The debug option can only turn the allowance off, never on. Because the
					// parameter is captured by the failure delegate too, a delegate that reads it
					// after this line sees the cleared value.
					allowIncompleteObjectProperties &= false == context.Declaration.DebugOptions.ShowErrorsInsteadOfIncompleteMetadata;

					// Looked up once per connection context rather than per object; GetConnection
					// is called with throwing enabled, so an unknown connection fails here.
					var rootIconId = GetIconId(context.ConnectionId);
					return result.Select(obj =>
					{
						var props = new CyviRel.Common.Types.PropertyValueCollection();
						props.Add(ObjectBaseProperties.GetRepositoryInformation(context.ConnectionId, context.Declaration.DisplayName, rootIconId));
						return props;
					});
				},
				ids => allowIncompleteObjectProperties ? ids.Select(id => MappingHelper.MapErrorToMFilesIncompleteProperties()) : null);
			}

			// No precondition is demanded here; read access is still checked later, in the
			// access-checking fetch.
			OperationPreconditions opPreconditions = OperationPreconditions.None;

			return Scope.ForObjectIdentifiersBySystem(ctx, objVers, opPreconditions, LocationRequired.Yes, new OperationContextForEvents(ConnectorOperationForEvents.GetObjectData), (ids, context) =>
			{
				allowIncompleteObjectProperties &= false == context.Declaration.Target.DebugOptions.ShowErrorsInsteadOfIncompleteMetadata;

				// Location is requested as optional, while object info and the selected properties
				// are required by GetObjectInfoAndPropertiesWithPermissionsFromSingleProvider.
				return GetObjectInfoAndPropertiesFromSingleProvider(ids.ToList(), propertyIds, RequestPartUsage.OptionalButBeneficial, context, ctx).ToList();
			},
			(result, context) =>
			{
				return MappingHelper.MapExternalPropertiesToMFilesProperties(ctx, context.ConnectionOpContext, result, allowIncompleteObjectProperties);
			},
			ids => allowIncompleteObjectProperties ? ids.Select(id => MappingHelper.MapErrorToMFilesIncompleteProperties()) : null, denyUserInteraction: denyUserInteraction ? DenyUserInteraction.Yes : DenyUserInteraction.No);
        }

		/// <summary>
		/// Object info is required and read access is checked; each response, successful or not, is
		/// handed to the search-result conversion, and location is not required.
		/// </summary>
		public IEnumerable<ObjectVersionEx> GetObjectInfo(CallContext ctx, ObjVerCollection objVers)
        {
			return Scope.ForObjectIdentifiersBySystem(ctx, objVers, OperationPreconditions.None, LocationRequired.No, new OperationContextForEvents(ConnectorOperationForEvents.GetObjectData), (ids, context) =>
			{
				var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties)
					.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing);

				return ObjectSourceHelper.GetObjectDataAndCheckAccess(ctx, ids, hostRequest, ObjectAccess.Read, context);
			},
				(results, context) => results.Select(r => MappingHelper.ConvertExternalObjectToSearchResultItem(externalObject: r, requestedObjectInfo: true, context: context.ConnectionOpContext)));

        }

		/// <summary>
		/// Uses the variant of the scope that returns nothing, so results are gathered into the
		/// captured list. Successes add their identity; an IndexingFailed error is reported as a
		/// warning and skipped; RepositoryObjectNotFound is skipped silently; any other error is
		/// thrown and ends the call. For example, three objects where one is missing and one fails
		/// indexing give one identity and one warning.
		/// </summary>
		public IEnumerable<ObjectVersionIdentity> GetObjectIdentitiesLatestVersionsForIndexing(CallContext ctx, ObjVerCollection objVers)
		{
			var objectVersionIdentities = new List<ObjectVersionIdentity>();

			Scope.ForObjectIdentifiersBySystemNoReturn<ObjID, ObjectVersionIdentity>(ctx, objVers, OperationPreconditions.Read, (ids, context) =>
				{
					var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties)
						.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing);

					var results = ObjectSourceHelper.GetObjectDataAndCheckAccess(ctx, ids, hostRequest, ObjectAccess.Read, context);
				
					foreach (var result in results)
					{
						if (result.Successful)
                        {
							objectVersionIdentities.Add(result.Result.Identity);
						}
                        else
                        {
							if (result.Error.Type == ErrorType.IndexingFailed)
                            {
								ApplicationHost.ErrorReporter.ReportWarning(GetConnectionFullNameAndId(context.ConnectionId), 
									"Indexer could not access an object in the external repository.\n\n" + result.Error.Exception.ToString());
							}
                            else if(result.Error.Type != ErrorType.RepositoryObjectNotFound)
                            {
								throw result.Error.Exception;
                            }
						}
					}					
				});

			return objectVersionIdentities;
		}

		/// <summary>
		/// Only the permission part is required. A failed response contributes a null permission
		/// set, which is passed on with updateUnsetPermissions set.
		/// </summary>
		public IEnumerable<CyviRel.Common.Types.AccessControlList> GetObjectPermissions(CallContext ctx, ObjVerCollection objVers)
		{
			return Scope.ForObjectIdentifiersBySystem(ctx, objVers, OperationPreconditions.None, LocationRequired.No, new OperationContextForEvents(ConnectorOperationForEvents.GetObjectData), (ids, context) =>
			{
				var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties)
					.SetPermissionsRequest(RequestPartUsage.RequiredBeforeProcessing);

				return ObjectSourceHelper.GetObjectDataAndCheckAccess(ctx, ids, hostRequest, ObjectAccess.Read, context);
			},
				(results, context) => MappingHelper.ConvertPermissionsToAcl(ctx, results.Select(r => r.Result?.Permissions)
				, context.ConnectionOpContext, updateUnsetPermissions: true), denyUserInteraction: DenyUserInteraction.No);

		}

		/// <summary>
		/// The shortcut applies when neither ACL nor object info is required, property values are
		/// requested as required or optional, and all property ids are 102. Results then carry only
		/// the object id and version from the request, the local properties and a null ACL, so
		/// optional object info or ACL is not supplied on that path.
		/// </summary>
		public IEnumerable<CyviRel.Common.Types.ObjectVersionExWithProperties> GetObjectData(CallContext ctx, ObjectDataRequestFlags requiredData, ObjectDataRequestFlags optionalData, IList<int> propertyIds, ObjVerCollection objVers)
		{
			if (CanGetPropertiesLocallyOnly(requiredData, optionalData, propertyIds))
			{
				IEnumerable<CyviRel.Common.Types.PropertyValueCollection> propertyValues = GetObjectProperties(ctx, objVers, propertyIds, denyUserInteraction: false, allowIncompleteObjectProperties: false);
				// Zip stops at the shorter sequence, so a count mismatch would silently drop
				// objects; it is turned into an exception instead. Three ObjVers with three
				// property collections give three results.
				if (objVers.Count() != propertyValues.Count())
				{
					throw new IndexOutOfRangeException();
				}


				var results = objVers.Zip(propertyValues, (objVer, propertyValueCollection) =>
				{
					return new CyviRel.Common.Types.ObjectVersionExWithProperties(
						new CyviRel.Common.Types.ObjectVersionEx(
							new CyviRel.Common.Types.ObjectLevelInfo() { ObjID = (CyviRel.Common.Types.ObjID)objVer },
							new CyviRel.Common.Types.ObjectVersion() { Version = objVer.Version }),
						propertyValueCollection,
						null);
				});

				return results;
			}

			// Location is asked for only when property values are wanted, required or optional.
			LocationRequired locRequested = (requiredData.PropertyValuesRequested || optionalData.PropertyValuesRequested) ? LocationRequired.Yes : LocationRequired.No;
			return Scope.ForObjectIdentifiersBySystem(ctx, objVers, OperationPreconditions.None, locRequested, new OperationContextForEvents(ConnectorOperationForEvents.GetObjectData), (ids, context) =>
			{
				var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties);
				// Each part follows the same rule: required gives RequiredBeforeProcessing,
				// otherwise optional gives OptionalButBeneficial, and a part in neither set is
				// left unrequested.
				if (requiredData.ObjectInfoRequested)
					hostRequest.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing);
				else if (optionalData.ObjectInfoRequested)
					hostRequest.SetObjectInfoRequest(RequestPartUsage.OptionalButBeneficial);

				if (requiredData.PropertyValuesRequested)
					hostRequest.SetPropertiesRequest(RequestPartUsage.RequiredBeforeProcessing);
				else if (optionalData.PropertyValuesRequested)
					hostRequest.SetPropertiesRequest(RequestPartUsage.OptionalButBeneficial);

				if (requiredData.AclRequested)
				{
					hostRequest.SetPermissionsRequest(RequestPartUsage.RequiredBeforeProcessing);
				}
				else if (optionalData.AclRequested)
				{
					hostRequest.SetPermissionsRequest(RequestPartUsage.OptionalButBeneficial);
				}

                // Even when location is needed for properties it is only requested as optional, so
                // a connector may leave it out without failing the request.
                if (locRequested == LocationRequired.Yes)
                {
                    hostRequest.SetLocationRequest(RequestPartUsage.OptionalButBeneficial);
                }

				return ObjectSourceHelper.GetObjectDataAndCheckAccess(ctx, ids, hostRequest, ObjectAccess.Read, context);
			},
			(results, context) =>
			{
				// AlwaysThrow makes any mapping error surface as an exception; only the mapped
				// values are returned.
				return MappingHelper.ConvertExternalObjectsToObjectVersionExWithProperties(
					ctx, context.ConnectionOpContext, results, requiredData, optionalData, ErrorHelper.OnError.AlwaysThrow, false).Select(r => r.Mapped);
			});
		}

		/// <summary>
		/// Builds the same requests as GetObjectData but tolerates failures. The local path allows
		/// incomplete properties, the remote path maps with ContinueWithNotFound, and identifiers
		/// whose fetch fails become null entries. Callers must therefore expect null elements.
		/// </summary>
		public IEnumerable<CyviRel.Common.Types.ObjectVersionExWithProperties> GetObjectDataDoNotFail(CallContext ctx, ObjectDataRequestFlags requiredData, ObjectDataRequestFlags optionalData, IList<int> propertyIds, bool denyUserInteraction, ObjVerCollection objVers)
		{
			if (CanGetPropertiesLocallyOnly(requiredData, optionalData, propertyIds))
			{
				var propertyValues = GetObjectProperties(ctx, objVers, propertyIds, denyUserInteraction, allowIncompleteObjectProperties: true);

				if (objVers.Count() != propertyValues.Count())
				{
					throw new IndexOutOfRangeException();
				}

				// Zip still pairs one result with each requested ObjVer, so a skipped object
				// appears as a null at its position rather than shortening the list.
				var results = objVers.Zip(propertyValues, (objVer, propertyValueCollection) =>
				{

					// do not get value if object is deleted
					if (propertyValueCollection.Any(propVal => propVal.PropertyDef == 104))
						return null;

					return new CyviRel.Common.Types.ObjectVersionExWithProperties(
						new CyviRel.Common.Types.ObjectVersionEx(
							new CyviRel.Common.Types.ObjectLevelInfo() { ObjID = (CyviRel.Common.Types.ObjID)objVer },
							new CyviRel.Common.Types.ObjectVersion() { Version = objVer.Version }),
						propertyValueCollection,
						null);
				});

				return results;
			}

			LocationRequired locRequested = (requiredData.PropertyValuesRequested || optionalData.PropertyValuesRequested) ? LocationRequired.Yes : LocationRequired.No;
			return Scope.ForObjectIdentifiersBySystem(ctx, objVers, OperationPreconditions.None, locRequested, new OperationContextForEvents(ConnectorOperationForEvents.GetObjectData), (ids, context) =>
			{
				var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties);
				if (requiredData.ObjectInfoRequested)
					hostRequest.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing);
				else if (optionalData.ObjectInfoRequested)
					hostRequest.SetObjectInfoRequest(RequestPartUsage.OptionalButBeneficial);

				if (requiredData.PropertyValuesRequested)
					hostRequest.SetPropertiesRequest(RequestPartUsage.RequiredBeforeProcessing);
				else if (optionalData.PropertyValuesRequested)
					hostRequest.SetPropertiesRequest(RequestPartUsage.OptionalButBeneficial);

				if (requiredData.AclRequested)
				{
					hostRequest.SetPermissionsRequest(RequestPartUsage.RequiredBeforeProcessing);
				}
				else if (optionalData.AclRequested)
				{
					hostRequest.SetPermissionsRequest(RequestPartUsage.OptionalButBeneficial);
				}

                if (locRequested == LocationRequired.Yes)
                {
                    hostRequest.SetLocationRequest(RequestPartUsage.OptionalButBeneficial);
                }

				return ObjectSourceHelper.GetObjectDataAndCheckAccess(ctx, ids, hostRequest, ObjectAccess.Read, context);
			},
			(results, context) =>
			{
				// ContinueWithNotFound lets mapping go on past missing objects; the delegate after
				// this one maps each failed identifier to a null entry.
				return MappingHelper.ConvertExternalObjectsToObjectVersionExWithProperties(
					ctx, context.ConnectionOpContext, results, requiredData, optionalData, ErrorHelper.OnError.ContinueWithNotFound, true).Select(r => r.Mapped);
			},
			ids => ids.Select(id => (CyviRel.Common.Types.ObjectVersionExWithProperties)null), denyUserInteraction ? DenyUserInteraction.Yes : DenyUserInteraction.No);

		}

		/// <summary>
		/// Checks visibility through the generic per-connection scope, forcing each provider's lazy
		/// response sequence with ToList while the context is open. The public
		/// VerifyVersionVisibility uses the local-processing variant instead.
		/// </summary>
		public IEnumerable<VersionVisibilityCheckResult> VerifyVersionVisibility_OLD(CallContext ctx, VersionVisibilityCheckContext checkContext, ObjVerCollection objVers)
		{
			return Scope.ForObjectIdentifiersBySystem(ctx, objVers, OperationPreconditions.None, LocationRequired.No, new OperationContextForEvents(ConnectorOperationForEvents.GetVersionVisibilityToUser), (ids, context) =>
			{
				return VerifyVersionVisibilityFromSingleProvider(ctx, checkContext, ids, context).ToList();
			},
			(result, context) =>
			{
				return result.Select(item => item.GetAsCyviRelType(context.ConnectionOpContext));
			});
		}

		/// <summary>
		/// Splits the ObjVers by connection with the shared tracker, then handles one connection at
		/// a time. It either answers locally or asks the provider, merges each answer under the
		/// caller's original ObjVer, and raises events for that connection. The returned collection
		/// is whatever the splitter has assembled from all the merges.
		/// </summary>
		public IEnumerable<VersionVisibilityCheckResult> VerifyVersionVisibility_LocalProcessing(CallContext ctx, VersionVisibilityCheckContext checkContext, ObjVerCollection objVers)
		{
			var splitter = new SystemObjectSplitter<ObjVer, VersionVisibilityCheckResult>(this.objectTracker);
			splitter.SetTargets(objVers.ToList());

			foreach (var system in splitter.TargetIdentities)
			{
				var responses = new List<Tuple<ObjVer, VersionVisibilityCheckResponse>>();

				// An unknown connection throws NotFoundException, ending the whole call even
				// though earlier connections were already merged and their events raised.
				var repConn = GetConnection(system.Key, true);
				var declaration = repConn.CacheableConnection.Declaration;
				// Built directly rather than through Scope. It is used only to convert responses
				// and raise events, so the shortcut path below never opens a session.
				var connCtx = new RepositoryConnectionContext(repConn.Id, repConn.CacheableConnection, this, ctx);

				// The shortcut applies when the connection does not enforce version visibility in
				// searches and the check is for search results. Latest versions are visible as
				// themselves. A specific version, e.g. version 5, is visible as a missing version
				// for users who see deleted objects and not visible for everyone else.
				if (!declaration.SearchIndexOptions.EnforceVersionVisibilityToUserInSearches && checkContext == VersionVisibilityCheckContext.SearchResults)
				{
					// Don't check details, expecting only latest versions or current missing version
					foreach (var objVer in system.Value)
					{
						if (objVer.Version.VersionSpecifier == ObjVerVersionType.Latest)
						{
							responses.Add(Tuple.Create<ObjVer, VersionVisibilityCheckResponse>(objVer, VersionVisibilityCheckResponse.CreateVisible(objVer.ToIdentity(), objVer.ToIdentity())));
						}
                        else
                        {
							if (ctx.CallInformation.UserCanSeeDeletedObjects)
								responses.Add(Tuple.Create<ObjVer, VersionVisibilityCheckResponse>(objVer, VersionVisibilityCheckResponse.CreateVisibleAsMissingVersion(objVer.ToIdentity()))); // Object is deleted, but still viewable
							else
								responses.Add(Tuple.Create<ObjVer, VersionVisibilityCheckResponse>(objVer, VersionVisibilityCheckResponse.CreateObjectNotVisible(objVer.ToIdentity())));
						}
					}
				}
				else
				{
					// Maps provider identities back to the caller's ObjVers, so responses keyed by
					// ObjectVersionIdentity can be merged under the original request.
					var mapper = new LightweightIdentityMapper<ObjVer, ObjectVersionIdentity>(system.Value, ov => ov.ToIdentity());

					Scope.ForSystem(ctx, system.Key, null, connectorContext =>
					{
						foreach (var result in VerifyVersionVisibilityFromSingleProvider(ctx, checkContext, mapper.TargetIdentities, connectorContext))
						{
							responses.Add(Tuple.Create(mapper.GetSource(result.RequestedIdentity), result));
						}
						// The return value is only there because ForSystem needs a result;
						// responses travel through the captured list.
						return true;
					}, ExplicitLogin.No, DenyUserInteraction.No);
				}

				// Conversion runs after the scope has ended, using the directly built connection
				// context.
				foreach (var response in responses)
				{
					splitter.MergeToResults(system.Key, response.Item1, response.Item2.GetAsCyviRelType(connCtx));
				}

				var eventDetails = new ConnectorOperationResultForEvents<VersionVisibilityCheckResponse>(
					new OperationContextForEvents(ConnectorOperationForEvents.GetVersionVisibilityToUser),
					responses.Select(t => t.Item2));

				// Raised for both paths, so locally synthesized answers produce the same events as
				// provider answers.
				Scope.RaiseObjectEvents(connCtx, eventDetails);

			}

			return splitter.ResultObjects;
		}

		public IEnumerable<VersionVisibilityCheckResult> VerifyVersionVisibility(CallContext ctx, VersionVisibilityCheckContext checkContext, CyviRel.Common.Types.ObjVerCollection objVers)
		{
			return VerifyVersionVisibility_LocalProcessing(ctx, checkContext, objVers);
		}

		/// <summary>
		/// Asks the session for read access to every file version at once. If the object filter
		/// applies to any of the owning objects, the initial answers are checked against it using
		/// each object's latest version, and answers for filtered-out objects are replaced with
		/// read-denied. Only the allowed flag of each answer is returned.
		/// </summary>
		public IEnumerable<bool> VerifyObjectFileVersionReadAccess(CallContext ctx, List<ObjFileVer> fileVers)
		{
			return Scope.ForObjectFilesSkipEvents(ctx, fileVers, OperationPreconditions.None, (context, ids) =>
			{
				var result = context.Session.GetFileReadAccessForUser(ids.ToList());

				if (context.ObjectFilter.NeedToEnsureFilterForObjects(ids.Select(id => id.ObjectIdentity)))
				{
					// Get and compare matched responses
					return context.ObjectFilter.ReplaceFilteredResponses<ObjectFileVersionIdentity, FileAccessCheckResponse>(ctx, context, result.Select(initialResult => new ObjectFilter.InitialResponseInfo<FileAccessCheckResponse>()
					{
						ObjectVersionIdentity = CyviRel.Extensibility.Hosting.ExternalRepositories.Latest.ObjectVersionIdentity(initialResult.RequestedIdentity.ObjectIdentity),
						InitialResponse = initialResult,
					}), filteredResult => FileAccessCheckResponse.CreateReadDenied(filteredResult));
				}

				return result;
			},
			(context, result) =>
			{
				return result.Select(r => r.ReadAccessAllowed);
			});
		}

		public IEnumerable<string> FindRemovedConnections(HashSet<string> existingConnections)
		{
			return this.connections.FindRemovedConnections(existingConnections);
		}

		public void InvalidateConnection(IOperationContext operationContext, CyviRel.Extensibility.ExternalRepositories.IRepositoryConnectorService serviceCbn, IApplicationContext applicationContextCbn, Guid applicationGuid, string connectionId, bool recreate)
		{
			this.connections.InvalidateConnection(operationContext, serviceCbn, applicationContextCbn, applicationGuid, connectionId, recreate);
		}

		public void NotifyUserAuthenticationChanged(string connectionId, EffectiveUser user)
		{
			this.connections.NotifyUserAuthenticationChanged(connectionId, user);
		}

		/// <summary>
		/// Needs read access. Only the object-info part of the request is passed to the session's
		/// download call. The context is detached so the DownloadSession, together with the stop
		/// token and tracker, owns it after the scope ends.
		/// </summary>
		public DownloadSession DownloadFile(CallContext ctx, ObjFileVer fileVersion)
		{
			return Scope.ForObjectFileSkipEvents(ctx, fileVersion, OperationPreconditions.Read, context =>
			{
				var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties)
					.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing);

				var objectIdentity = fileVersion.ObjId.ToIdentity(false);
				var fileIdentity = fileVersion.FileVer.ToIdentity();
				var fileContent = context.Session.DownloadFile(objectIdentity, fileIdentity, hostRequest.ObjectVersionInfo);
				return new DownloadSession(context.Detach(), StopToken, fileContent, this.objectTracker);
			},
			(context, downloadSession) => downloadSession);
		}

		/// <summary>
		/// Runs with the background call context. If plain text is requested, the host tries
		/// extraction with the given limits first. When extraction is not requested or returns
		/// null, the raw file is downloaded and the ref flag ends false; it is true only when a
		/// plain-text session is returned. For example, passing true with a null extraction result
		/// yields the raw file and false.
		/// </summary>
		public DownloadSession DownloadFileForIndexing(ObjFileVer fileVersion, ref bool extractAsPlaintext, int iPlainTextLengthLimitBytes, int iPlainTextExtractionTimeoutSeconds, int iPlainTextFieldFlags, int iPlainTextTextFlags)
		{
			DownloadSession plainTextSession = null;
			if (extractAsPlaintext)
			{
				plainTextSession = Scope.ForObjectFileSkipEvents(CallContext.Background, fileVersion, OperationPreconditions.Read, context =>
				{
					var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties)
						.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing);

					var fileContent = ApplicationHost.ExtractFileContentsFromGroundForIndexing(context.Session, fileVersion, hostRequest.ObjectVersionInfo, iPlainTextLengthLimitBytes, iPlainTextExtractionTimeoutSeconds, iPlainTextFieldFlags, iPlainTextTextFlags);
					// The context is detached only when a session will own it; a null result
					// returns null so the raw download path takes over.
					if (fileContent != null)
						return new DownloadSession(context.Detach(), StopToken, fileContent, this.objectTracker);
					return null;
				},
				(context, downloadSession) => downloadSession);
			}

			if (plainTextSession == null)
			{
				extractAsPlaintext = false;
				return DownloadFile(CallContext.Background, fileVersion);
			}

			extractAsPlaintext = true;
			return plainTextSession;
		}

		/// <summary>
		/// Needs edit access. The detached context, the stop token and the stop source go into the
		/// UploadSession, and the upload is started before returning, so the caller receives a
		/// session that is already running.
		/// </summary>
		public UploadSession UploadFile(CallContext ctx, ObjVer objVer, ObjectFile file)
		{
			return Scope.ForObjectSkipEvents(ctx, objVer, OperationPreconditions.Edit, context =>
			{
				var identity = objVer.ToIdentity();
				var session = new UploadSession(context.Detach(), StopToken, identity, objVer, file, this.stop);
				session.StartUpload();
				return session;
			},
			(context, uploadSession) => uploadSession);
		}

		/// <summary>
		/// Deletes or destroys objects per connection and returns their updated info together with
		/// a trapped error instead of throwing. In cancellable mode, once any error is trapped,
		/// later fetches return null and later mappings return empty lists, so no further connector
		/// requests are sent. Non-cancellable calls go through every connection and collect all
		/// errors.
		/// </summary>
		public void DeleteObjects(CallContext ctx, ObjVerCollection objVers, bool destroyPermanently, bool cancellable, out IEnumerable<ExtObjectInfo> extObjectInfos, out Exception error)
		{
			var errorTrap = new ErrorTrap();
			var operation = destroyPermanently ? ConnectorOperationForEvents.DestroyObjects : ConnectorOperationForEvents.DeleteObjects;

			var results = Scope.ForObjectsBySystemUnordered<ObjVer, ExtObjectInfo>(ctx, objVers, OperationPreconditions.Delete, new OperationContextForEvents(operation), (ids, context) =>
			{
				// Returning null is safe because the mapping step checks the same condition and
				// returns an empty list before touching the result; non-cancellable calls never
				// reach this return.
				if (errorTrap.HasError && cancellable)
					return null;

				var controller = context.AcquireObjectController();
				var identities = ids.Select(t => t.ToIdentity()).ToList();
				ObjectOperationResult operationResult = null;
				try
				{
					// Info, permissions and properties are required because the result is
					// converted to object info with ACL, while location is optional since missing
					// locations are filled in from parent folders afterwards.
					var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties)
						.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing)
						.SetPermissionsRequest(RequestPartUsage.RequiredBeforeProcessing)
						.SetPropertiesRequest(RequestPartUsage.RequiredBeforeProcessing)
						.SetLocationRequest(RequestPartUsage.OptionalButBeneficial);

					if (destroyPermanently)
						operationResult = controller.DestroyObjects(identities, cancellable, hostRequest);
					else
						operationResult = controller.DeleteObjects(identities, cancellable, hostRequest);

					// The controller can report a failure through the result's Exception without
					// throwing; both that and a thrown exception end up in the trap.
					errorTrap.TrapError(operationResult.Exception);
				}
				catch (Exception ex)
				{
					// A thrown exception becomes an empty result that carries it, so the mapping
					// step still gets a non-null result for this connection.
					operationResult = new ObjectOperationResult(new List<UpdatedObjectVersionDataResponse>(), ex);
					errorTrap.TrapError(ex);
				}
				return operationResult;
			},
			(result, context) =>
			{
				// In cancellable mode, a trapped error discards this connection's updated data as
				// well, so the caller gets nothing from any batch mapped after the first failure.
				if (errorTrap.HasError && cancellable)
					return new List<ExtObjectInfo>();

				List<ExtObjectInfo> infos = null;
				if (result != null && result.ObjectVersionData != null)
				{
					var flags = new ObjectDataRequestFlags() { ObjectInfoRequested = true, AclRequested = true };
					// Missing locations are filled before conversion, and TrapErrors records each
					// failed object's error while the successful ones are converted.
					EnsureLocationsAreSet(context, result.ObjectVersionData);
					infos = MappingHelper.ConvertUpdateInfoToExtObjectInfo(ctx, result.ObjectVersionData.TrapErrors(errorTrap), context.ConnectionOpContext, flags).ToList();
				}
				else
				{
					infos = new List<ExtObjectInfo>();
				}
				return infos;
			});

			extObjectInfos = results;
			error = errorTrap.Error;
		}

		/// <summary>
		/// Follows DeleteObjects step for step, but demands edit access, calls the controller's
		/// undelete and raises the undelete event.
		/// </summary>
		public void UndeleteObjects(CallContext ctx, ObjVerCollection objVers, bool cancellable, out IEnumerable<ExtObjectInfo> extObjectInfos, out Exception error)
		{
			var errorTrap = new ErrorTrap();

			var results = Scope.ForObjectsBySystemUnordered<ObjVer, ExtObjectInfo>(ctx, objVers, OperationPreconditions.Edit, new OperationContextForEvents(ConnectorOperationForEvents.UndeleteObjects), (ids, context) =>
			{
				if (errorTrap.HasError && cancellable)
					return null;

				var controller = context.AcquireObjectController();
				var identities = ids.Select(t => t.ToIdentity()).ToList();
				ObjectOperationResult operationResult = null;
				try
				{
					var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties)
						.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing)
						.SetPermissionsRequest(RequestPartUsage.RequiredBeforeProcessing)
						.SetPropertiesRequest(RequestPartUsage.RequiredBeforeProcessing)
						.SetLocationRequest(RequestPartUsage.OptionalButBeneficial);

					operationResult = controller.UndeleteObjects(identities, cancellable, hostRequest);
					errorTrap.TrapError(operationResult.Exception);
				}
				catch (Exception ex)
				{
					operationResult = new ObjectOperationResult(new List<UpdatedObjectVersionDataResponse>(), ex);
					errorTrap.TrapError(ex);
				}
				return operationResult;
			},
			(result, context) =>
			{
				if (errorTrap.HasError && cancellable)
					return new List<ExtObjectInfo>();

				List<ExtObjectInfo> infos = null;
				if (result != null && result.ObjectVersionData != null)
				{
					var flags = new ObjectDataRequestFlags() { ObjectInfoRequested = true, AclRequested = true };
					EnsureLocationsAreSet(context, result.ObjectVersionData);
					infos = MappingHelper.ConvertUpdateInfoToExtObjectInfo(ctx, result.ObjectVersionData.TrapErrors(errorTrap), context.ConnectionOpContext, flags).ToList();
				}
				else
				{
					infos = new List<ExtObjectInfo>();
				}
				return infos;
			});

			extObjectInfos = results;
			error = errorTrap.Error;
		}

		/// <summary>
		/// Needs edit access and asks for object info only as optional. The call result is built
		/// from the requested and renamed identities, and the caller receives the object version
		/// after the rename.
		/// </summary>
		public ObjVer RenameObject(CallContext ctx, ObjVer objVer, string newName)
		{
			return Scope.ForObject(ctx, objVer, OperationPreconditions.Edit, new OperationContextForEvents(ConnectorOperationForEvents.RenameObject), context =>
			{
				var controller = context.AcquireObjectController();
				var identity = objVer.ToIdentity();
				var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties)
					.SetObjectInfoRequest(RequestPartUsage.OptionalButBeneficial);

				var renamed = controller.RenameObject(identity, newName, hostRequest);
				return ConnectorCallResult.ConstructFrom(context.ConnectionOpContext, identity, renamed.Identity);
			},
			(context, connectorCallResult) => connectorCallResult.CurrentObjVer);
		}

		/// <summary>
		/// The object filter is consulted with the new extension before the controller is called,
		/// so its decision on the extension comes before any change in the repository.
		/// </summary>
		public ObjVer RenameFile(CallContext ctx, ObjVer objectVersion, FileVer fileVersion, string newName, string newExtension)
		{
			return Scope.ForObject(ctx, objectVersion, OperationPreconditions.Edit, new OperationContextForEvents(ConnectorOperationForEvents.RenameFile), context =>
			{
				var controller = context.AcquireObjectController();
				var objectIdentity = objectVersion.ToIdentity();
				var fileIdentity = fileVersion.ToIdentity();

				context.ObjectFilter.EnsureRenameOperationAllowed(objectIdentity, newExtension);

				var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties)
					.SetObjectInfoRequest(RequestPartUsage.OptionalButBeneficial);

				var renamed = controller.RenameFile(objectIdentity, fileIdentity, newName, newExtension, hostRequest);
				return ConnectorCallResult.ConstructFrom(context.ConnectionOpContext, objectIdentity, renamed.Identity);
			},
			(context, connectorCallResult) => connectorCallResult.CurrentObjVer);
		}

		/// <summary>
		/// Per connection, asks the controller whether all given objects are checked out; a false
		/// answer throws LockOverriddenException and ends the call for the remaining connections.
		/// </summary>
		public void VerifyObjectLock(CallContext ctx, ObjVerCollection objectVers)
		{
			Scope.ForObjectIdentifiersBySystemNoReturn<ObjVer, ObjectVersionIdentity>(ctx, objectVers, OperationPreconditions.Edit, (ids, context) =>
			{
				if (!context.AcquireObjectController().VerifyCheckedOut(ids.ToList()))
					throw new CyviRel.Extensibility.ExternalRepositories.Exceptions.LockOverriddenException();
			});
		}

		/// <summary>
		/// Checks objects out with the same ErrorTrap pattern as DeleteObjects. Here the
		/// controller's reported exception is trapped in the mapping step. The affected list holds
		/// the versions of successfully checked-out objects only.
		/// </summary>
		public void LockObjects(CallContext ctx, ObjVerCollection objectVers, bool cancellable, out ObjVerCollection affectedObjectVers, out Exception error)
		{
			var errorTrap = new ErrorTrap();

			var results = Scope.ForObjectsBySystemUnordered<ObjVer, ObjVer>(ctx, objectVers, OperationPreconditions.Edit, new OperationContextForEvents(ConnectorOperationForEvents.CheckOut), (ids, context) =>
			{
				if (errorTrap.HasError && cancellable)
					return null;

				var controller = context.AcquireObjectController();
				var identities = ids.Select(t => t.ToIdentity());
				ObjectOperationResult operationResult = null;
				try
				{
					var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties)
						.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing);

					operationResult = controller.CheckOut(identities.ToList(), cancellable, hostRequest);
				}
				catch (Exception ex)
				{
					operationResult = new ObjectOperationResult(new List<UpdatedObjectVersionDataResponse>(), ex);
					errorTrap.TrapError(ex);
				}
				return operationResult;
			},
			(result, context) =>
			{
				if (errorTrap.HasError && cancellable)
					return new List<ObjVer>();

				errorTrap.TrapError(result.Exception);
				return result.ObjectVersionData.TrapErrors(errorTrap).WhereSuccessful()
					.Select(i => i.Result.Identity)
					.Select(t => t.ToObjVer(context.ConnectionOpContext)).ToList();
			});

			affectedObjectVers = new ObjVerCollection(results.ToList());
			error = errorTrap.Error;
		}

		/// <summary>
		/// Same as LockObjects, but checks objects in under the check-in event.
		/// </summary>
		public void ReleaseLockForObjects(CallContext ctx, ObjVerCollection objectVers, bool cancellable, out ObjVerCollection affectedObjectVers, out Exception error)
		{
			var errorTrap = new ErrorTrap();

			var results = Scope.ForObjectsBySystemUnordered<ObjVer, ObjVer>(ctx, objectVers, OperationPreconditions.Edit, new OperationContextForEvents(ConnectorOperationForEvents.CheckIn), (ids, context) =>
			{
				if (errorTrap.HasError && cancellable)
					return null;

				var controller = context.AcquireObjectController();
				var identities = ids.Select(t => t.ToIdentity());
				ObjectOperationResult operationResult = null;
				try
				{
					var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties)
						.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing);

					operationResult = controller.CheckIn(identities.ToList(), cancellable, hostRequest);
				}
				catch (Exception ex)
				{
					operationResult = new ObjectOperationResult(new List<UpdatedObjectVersionDataResponse>(), ex);
					errorTrap.TrapError(ex);
				}
				return operationResult;
			},
			(result, context) =>
			{
				if (errorTrap.HasError && cancellable)
					return new List<ObjVer>();

				errorTrap.TrapError(result.Exception);
				return result.ObjectVersionData.TrapErrors(errorTrap).WhereSuccessful()
					.Select(i => i.Result.Identity)
					.Select(t => t.ToObjVer(context.ConnectionOpContext)).ToList();
			});

			affectedObjectVers = new ObjVerCollection(results.ToList());
			error = errorTrap.Error;
		}

		/// <summary>
		/// Undoes checkouts, optionally forced, and demands only read access. Objects reported as
		/// not found or failing indexing count as affected, under their requested identity, and
		/// their errors are not trapped. So two objects, one undone and one missing, give both in
		/// the affected list with no error.
		/// </summary>
		public void DiscardLockForObjects(CallContext ctx, ObjVerCollection objectVers, bool force, bool cancellable, out ObjVerCollection affectedObjectVers, out Exception error)
		{
			var errorTrap = new ErrorTrap();

			var results = Scope.ForObjectsBySystemUnordered<ObjVer, ObjVer>(ctx, objectVers, OperationPreconditions.Read, new OperationContextForEvents(ConnectorOperationForEvents.UndoCheckout), (ids, context) =>
			{
				if (errorTrap.HasError && cancellable)
					return null;

				var controller = context.AcquireObjectController();
				var identities = ids.Select(t => t.ToIdentity());
				ObjectOperationResult operationResult = null;
				try
				{
					var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties)
						.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing);

					operationResult = controller.UndoCheckout(identities.ToList(), force, cancellable, hostRequest);
				}
				catch (Exception ex)
				{
					operationResult = new ObjectOperationResult(new List<UpdatedObjectVersionDataResponse>(), ex);
					errorTrap.TrapError(ex);
				}
				return operationResult;
			},
			(result, context) =>
			{
				if (errorTrap.HasError && cancellable)
					return new List<ObjVer>();

				var ignoredErrors = new HashSet<ErrorType>(new ErrorType[] { ErrorType.RepositoryObjectNotFound, ErrorType.IndexingFailed });
				errorTrap.TrapError(result.Exception);
				return result.ObjectVersionData.TrapErrorsExcept(errorTrap, ignoredErrors)
					.Where(i => i.Successful || ignoredErrors.Contains(i.Error.Type))
					.Select(i => i.Successful ? i.Result.Identity : i.RequestedIdentity)
					.Select(t => t.ToObjVer(context.ConnectionOpContext)).ToList();
			});

			affectedObjectVers = new ObjVerCollection(results.ToList());
			error = errorTrap.Error;
		}

		/// <summary>
		/// Returns a new empty list for every input without contacting any connection.
		/// </summary>
		public List<Tuple<RelationshipType, ObjectVersionEx>> GetRelationshipsForObject(CallContext ctx, ObjVer objver, RelationshipType relationshipType)
		{
			return new List<Tuple<RelationshipType, ObjectVersionEx>>();
		}

		/// <summary>
		/// The call context is not used; the result is the same as GetOnlineRepositories.
		/// </summary>
		public ExternalViewCollection GetExternalViewFolders(CallContext ctx)
		{
			return GetOnlineRepositories();
		}

		/// <summary>
		/// Lists one view per active connection that can open sessions, rooted at the connection's
		/// root folder. A view allows a search in it only when the connector reports no
		/// multiple-location capabilities, and no object data is attached.
		/// </summary>
		public ExternalViewCollection GetOnlineRepositories()
		{
			var views = new ExternalViewCollection();

			foreach (var connection in this.connections.GetActiveConnections())
			{
				var repoDeclaration = connection.Value.CacheableConnection.Declaration;
				if (connection.Value.CacheableConnection.CanOpenSessions)
				{
					var connectionInfo = connection.Value.CacheableConnection.GetConnectionInfo();

					var view = new ExternalView();
					view.Id = new ExternalRepositoryID(connection.Key, connectionInfo.RootFolderId);
					view.IconId = connectionInfo.IconId;
					view.DisplayName = repoDeclaration.DisplayName;
					// An empty display name falls back to the view's RepositoryConnectionId, or
					// the empty string when that is null, so DisplayName is never null.
					if (string.IsNullOrEmpty(view.DisplayName))
						view.DisplayName = view.RepositoryConnectionId ?? "";

					view.FolderCapabilityFlags = new FolderCapabilityFlags()
					{
						CanHaveSearchInView = connectionInfo.MultipleLocationCapabilities == MultipleLocationCapabilities.None
					};
					view.ObjectData = null;
					views.Add(view);
				}
			}
			return views;
		}

		/// <summary>
		/// Object info and folder info are both required when folder info or location is required,
		/// and both optional when only optionally wanted; with neither, bare requests are sent. The
		/// ACL flags are not requested from the connector and are only passed to the folder-data
		/// conversion.
		/// </summary>
		public IEnumerable<CyviRel.Common.Types.FolderData> GetExternalViewFolders(CallContext ctx, FolderDataRequestFlags requiredData, FolderDataRequestFlags optionalData, ExternalRepositoryIdCollection folderIds, bool convertRootFolderNameToRepositoryName)
		{
			return Scope.ForFolderIdentifiersBySystem<CyviRel.Common.Types.FolderData>(ctx, folderIds, new OperationContextForEvents(ConnectorOperationForEvents.GetFolderData), (ids, context) =>
			{
				var objectRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties);
				if (requiredData.FolderInfoRequested || requiredData.LocationRequested)
					objectRequest.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing);
				else if (optionalData.FolderInfoRequested || optionalData.LocationRequested)
					objectRequest.SetObjectInfoRequest(RequestPartUsage.OptionalButBeneficial);

				var folderRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostFolderDataRequest(context.Declaration.Target);
				if (requiredData.FolderInfoRequested || requiredData.LocationRequested)
				{
					folderRequest.SetFolderInfoRequest(RequestPartUsage.RequiredBeforeProcessing);
					folderRequest.SetObjectDataRequest(RequestPartUsage.RequiredBeforeProcessing, objectRequest);
				}
				else if (optionalData.FolderInfoRequested || optionalData.LocationRequested)
				{
					folderRequest.SetFolderInfoRequest(RequestPartUsage.OptionalButBeneficial);
					folderRequest.SetObjectDataRequest(RequestPartUsage.OptionalButBeneficial, objectRequest);
				}

				return FolderSourceHelper.GetFolderDataAndCheckAccess(ctx, ids.ToList(), folderRequest, context);
			},
			(results, context) =>
			{
				return MappingHelper.ConvertToFolderData(ctx, results.Unwrap(r => r.Result), context, requiredData.AclRequested || optionalData.AclRequested, convertRootFolderNameToRepositoryName);
			});
		}

		/// <summary>
		/// This member and the indexing members down to GetNextObjectsForIx each call the matching
		/// content-indexer method, e.g. GetNextFilesForFix calls GetNextFilesForFiledataIx; results
		/// and exceptions pass through unchanged.
		/// </summary>
		public RepositoryIndexerOptionsCollection GetConfiguredIndexes(bool getLegacyIndexesOnly)
		{
			return contentIndexers.GetConfiguredSearchIndexes(getLegacyIndexesOnly);
		}

		public void SetAuxiliaryIndexers(List<AuxObjectIndexerSettings> indexerOptions)
		{
			contentIndexers.SetAuxiliaryIndexersForMetadataIx(indexerOptions);
		}

		public uint HasMoreObjectsForFiledataIx(IndexingRequest indexingRequest, uint threshold)
		{
			return contentIndexers.HasMoreObjectsForFiledataIx(indexingRequest, threshold);
		}

		public IndexingResults<FileDataIndexingResult> GetNextFilesForFix(IndexingRequest indexingRequest, uint count, bool includeFullSetOfFileIDs)
		{
			return contentIndexers.GetNextFilesForFiledataIx(indexingRequest, count, includeFullSetOfFileIDs);
		}

		public uint HasMoreObjectsForMetadataIx(IndexingRequest indexingRequest, ObjID lastObjectIdForMix, uint threshold)
		{
			return contentIndexers.HasMoreObjectsForMetadataIx(indexingRequest, lastObjectIdForMix, threshold);
		}

		public IndexingResults<MetadataIndexingResult> GetNextObjectsForMix(IndexingRequest indexingRequest, uint count, ObjID lastObjectIdForMetadataIndexing)
		{
			return contentIndexers.GetNextObjectsForMetadataIx(indexingRequest, count, lastObjectIdForMetadataIndexing);
		}

		public IndexingHasMoreResult HasMoreObjectsForIx(IndexingRequest indexingRequest, ObjID lastObjectIdForIx, uint threshold)
		{
			return contentIndexers.HasMoreObjectsForIx(indexingRequest, lastObjectIdForIx, threshold);
		}

		public IndexingResults<CombinedIndexingResult> GetNextObjectsForIx(IndexingRequest indexingRequest, uint count, ObjID lastObjectIdForIndexing)
		{
			return contentIndexers.GetNextObjectsForIx(indexingRequest, count, lastObjectIdForIndexing);
		}

		/// <summary>
		/// Groups the requested icon ids by connection in a sorted dictionary, so connections are
		/// handled in key order and duplicate ids are kept. For example, (A,x),(B,y),(A,z) become
		/// A:[x,z] and B:[y]. An unknown connection throws NotFoundException after the icons of
		/// earlier connections were fetched.
		/// </summary>
		public IEnumerable<RepositoryIconBytes> GetIcons(CallContext ctx, IEnumerable<ExternalRepositoryID> iconIdsWithRepositories, bool png, long size)
		{
			var iconIdsByConnection = new SortedDictionary<string, List<string>>();
			foreach (var iconIdWithRepository in iconIdsWithRepositories)
			{
				var connectionId = iconIdWithRepository.RepositoryConnectionId;
				List<string> iconIds = null;
				if (iconIdsByConnection.TryGetValue(connectionId, out iconIds))
				{
					iconIds.Add(iconIdWithRepository.RepositoryItemId);
				}
				else
				{
					iconIds = new List<string>();
					iconIds.Add(iconIdWithRepository.RepositoryItemId);
					iconIdsByConnection.Add(connectionId, iconIds);
				}
			}

			var icons = new List<RepositoryIconBytes>();
			foreach (var entry in iconIdsByConnection)
			{
				StoredConnection connection = null;
				// The bool result is ignored; the null check below covers a missing connection.
				TryGetConnection(entry.Key, out connection);
				if (null == connection)
					throw new CyviRel.Extensibility.ExternalRepositories.Exceptions.NotFoundException(string.Format(ErrorStrings.ConnectionNotFound, entry.Key));

				icons.AddRange(GetIcons(ctx, entry.Key, connection, entry.Value, png, size));
			}
			return icons;
		}

		/// <summary>
		/// The connection's own icon id is answered from the cached connection icon without opening
		/// a session, and only the other ids go to the connector's resource provider. For example,
		/// [root, a, root] adds the root icon once and asks the connector for [a].
		/// </summary>
		private IEnumerable<RepositoryIconBytes> GetIcons(CallContext ctx, string connectionId, StoredConnection connection, IEnumerable<string> iconIds, bool png, long size)
		{
			var icons = new List<RepositoryIconBytes>();
			var connectorInfo = connection.CacheableConnection.GetConnectionInfo();
			// A deferred Where, so it is evaluated both by Any and again by ToList inside the
			// scope.
			var iconIdsToGetFromConnectorInstance = iconIds.Where(iconId => iconId != connectorInfo.IconId);

			if (iconIds.Any(iconId => iconId.Equals(connectorInfo.IconId)))
			{
				var connectionIcon = connection.CacheableConnection.GetConnectionIcon();
				// A connection without its own icon simply contributes nothing for that id.
				if (connectionIcon != null)
					icons.Add(GetRepositoryIconBytes(connectionId, connectionIcon, png, size));
			}

			if (iconIdsToGetFromConnectorInstance.Any())
			{
				var connectorIcons = this.Scope.ForSystem(ctx, connectionId, null, context =>
				{
					IEnumerable<RepositoryIcon> repositoryIcons = null;
					try
					{
						repositoryIcons = context.AcquireResourceProvider().GetIcons(iconIdsToGetFromConnectorInstance.ToList());
					}
					catch (Exception ex)
					{
						// A provider failure is reported and swallowed; repositoryIcons stays
						// null, which converts to an empty collection, so that connection's icons
						// are just missing.
						this.ApplicationHost.ErrorReporter.ReportError(GetConnectionFullNameAndId(connectionId), string.Format(ErrorStrings.IconCouldNotBeRetrieved, ex.ToString()));
					}
					return GetRepositoryIconBytesCollection(connectionId, repositoryIcons, png, size);
				}, ExplicitLogin.No, DenyUserInteraction.No);

				icons.AddRange(connectorIcons);
			}
			return icons;
		}

		/// <summary>
		/// Converts every icon, then disposes all of them in finally, even when a conversion
		/// throws. A null sequence gives an empty list.
		/// </summary>
		public IList<RepositoryIconBytes> GetRepositoryIconBytesCollection(string externalRepositoryName, IEnumerable<RepositoryIcon> icons, bool png, long size)
		{
			IList<RepositoryIconBytes> byteformIcons = new List<RepositoryIconBytes>();
			if (icons != null)
			{
				var iconList = icons.ToList();
				try
				{
					iconList.ForEach(icon => byteformIcons.Add(GetRepositoryIconBytes(externalRepositoryName, icon, png, size)));
				}
				finally
				{
					iconList.ForEach(icon => icon.Dispose());
				}
			}
			return byteformIcons;
		}

		/// <summary>
		/// Saves the icon into a memory stream. PNG output is converted to the requested size,
		/// otherwise the saved icon bytes are returned as they are.
		/// </summary>
		public RepositoryIconBytes GetRepositoryIconBytes(string externalRepositoryName, RepositoryIcon icon, bool png, long size)
		{
			using (var iconStream = new MemoryStream())
			{
				icon.Icon.Save(iconStream);
				if (png)
					return new RepositoryIconBytes(externalRepositoryName, icon.IconId, GetIconAsPng(iconStream, (int)size));

				return new RepositoryIconBytes(externalRepositoryName, icon.IconId, iconStream.ToArray());
			}
		}

		/// <summary>
		/// Sizes above 512 are rejected. The stream is rewound because Save left it at the end.
		/// System.Drawing picks the icon image closest to the requested size, and if that image is
		/// not exactly size by size it is redrawn onto a transparent square of that size with
		/// bicubic interpolation. For example, a request for 48 on an icon holding only 32 is
		/// scaled up to 48.
		/// </summary>
		private byte[] GetIconAsPng(MemoryStream iconStream, int size)
		{
			if (size > 512)
				throw new ArgumentException(ErrorStrings.MaxIconSizeExceeded);

			iconStream.Position = 0;
			using (var icon = new Icon(iconStream, size, size))
			using (var bitmap = icon.ToBitmap())
			using (var pngStream = new MemoryStream())
			{
				if (icon.Width != size || icon.Height != size)
				{
					using (var resized = new Bitmap(size, size))
					using (var graphics = Graphics.FromImage(resized))
					{
						graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
						graphics.SmoothingMode = SmoothingMode.HighSpeed;
						graphics.CompositingQuality = CompositingQuality.HighSpeed;
						graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;
						graphics.FillRectangle(Brushes.Transparent, 0, 0, size, size);
						graphics.DrawImage(bitmap, 0, 0, size, size);
						resized.Save(pngStream, ImageFormat.Png);
					}
				}
				else
				{
					bitmap.Save(pngStream, ImageFormat.Png);
				}
				return pngStream.ToArray();
			}
		}

		/// <summary>
		/// Fetches the root folder's info with the access check; Single throws unless exactly one
		/// folder comes back.
		/// </summary>
		internal CyviRel.Extensibility.ExternalRepositories.FolderInfo GetRootFolder(CallContext ctx, string system)
		{
			return this.Scope.ForSystem(ctx, system, null, context =>
			{
				var rootFolderId = context.Connection.GetConnectionInfo().RootFolderId;
				var folderRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostFolderDataRequest(context.Declaration.Target)
					.SetFolderInfoRequest(RequestPartUsage.RequiredBeforeProcessing);

				return FolderSourceHelper.GetFolderDataAndCheckAccess(ctx, new FolderIdentity[] { new FolderIdentity(rootFolderId) }, folderRequest, context)
					.Unwrap(r => r.Result).Single().FolderInfo;
			}, ExplicitLogin.No, DenyUserInteraction.No);
		}

		/// <summary>
		/// Object info is required while properties, permissions and location are optional. The
		/// folder request requires folder info and the nested object data, and the limit is handed
		/// to the connector as a result limit before the public overload applies it again.
		/// </summary>
		private CyviRel.Extensibility.ExternalRepositories.FolderContents GetFolderContents(CallContext ctx, RepositoryConnectorContext context, FolderIdentity folder, int limit)
		{
			var objectRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties)
				.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing)
				.SetPropertiesRequest(RequestPartUsage.OptionalButBeneficial)
				.SetPermissionsRequest(RequestPartUsage.OptionalButBeneficial)
				.SetLocationRequest(RequestPartUsage.OptionalButBeneficial);

			var folderRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostFolderDataRequest(context.Declaration.Target)
				.SetFolderInfoRequest(RequestPartUsage.RequiredBeforeProcessing)
				.SetObjectDataRequest(RequestPartUsage.RequiredBeforeProcessing, objectRequest)
				.SetPermissionsRequest(RequestPartUsage.OptionalButBeneficial);

			var contentsRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostFolderContentsRequest(context.Declaration.Target)
				.SetResultLimit(limit);

			return FolderSourceHelper.GetFolderContentsAndCheckAccess(ctx, folder, contentsRequest, objectRequest, folderRequest, context);
		}

		/// <summary>
		/// Pings through a stored connection rather than a connection id, with the scope factory
		/// supplying the session.
		/// </summary>
		public void PingNoUserInteraction(CallContext ctx, StoredConnection connection)
		{
			this.Scope.ForConnection(ctx, connection, context =>
			{
				context.Session.Ping();
			});
		}

		/// <summary>
		/// This member and the ones down to GetVaultGuid pass straight through to the content
		/// indexers or the server vault data access.
		/// </summary>
		internal void NotifyIndexers(IndexInfo indexInfo, IndexerEventType eventType)
		{
			this.ServerVaultDataAccess.NotifyIndexers(indexInfo, eventType);
		}

		internal void QuickIndexModifications(List<ExternalQuickIndexingObject> modifiedObjects, List<ExternalQuickIndexingObject> destroyedObjects)
		{
			this.ServerVaultDataAccess.QuickIndexModifications(modifiedObjects, destroyedObjects);
		}

		internal void NotifyObjectsChangedInRepository(List<ObjID> changedIdentities)
		{
			this.ServerVaultDataAccess.NotifyObjectChangedInRepository(changedIdentities);
		}

		internal void NotifyIndexSettingsUpdated(IEnumerable<string> connectionIds)
		{
			this.contentIndexers.NotifyIndexSettingsUpdated(connectionIds);
		}

		internal SearchResultsItemCollection SearchForObjectsById(CyviRel.Common.Types.CallInformation callInformation, IndexName indexName, IEnumerable<ObjID> objects)
		{
			return this.ServerVaultDataAccess.SearchForObjectsById(callInformation, indexName, objects);
		}

		internal string GetVaultGuid()
		{
			return this.ServerVaultDataAccess.Vault.GetGUID();
		}

		/// <summary>
		/// An iterator, so nothing runs until the caller enumerates it; both callers enumerate
		/// inside an open scope, which keeps the session usable. When visibility must be checked,
		/// the provider's answers are refined by fetching data for the visible versions when the
		/// object filter or ACL enforcement needs it, or otherwise by the fixed named-ACL check.
		/// </summary>
		private IEnumerable<VersionVisibilityCheckResponse> VerifyVersionVisibilityFromSingleProvider(CallContext ctx, VersionVisibilityCheckContext checkContext, 
			IReadOnlyCollection<ObjectVersionIdentity> externalIds, RepositoryConnectorContext connectorContext)
		{
			if (connectorContext.Declaration.Target.SearchIndexOptions.EnforceVersionVisibilityToUserInSearches || checkContext != VersionVisibilityCheckContext.SearchResults)
			{
				var results = connectorContext.Session.GetVersionVisibilityToUser(externalIds.ToList()).ToList();

				var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(connectorContext.Declaration.Target, connectorContext.MappedDeclaration.Types, connectorContext.MappedDeclaration.Properties);
				var requiredAccess = ObjectAccess.None;

				// Object status is required whenever the filter applies, even without ACL
				// enforcement.
				if (connectorContext.ObjectFilter.NeedToEnsureFilterForObjects(externalIds))
				{
					// Always get object status (otherwise filtered objects will indicate that they are visible if results are complete - object cannot be verified)
					hostRequest.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing);
				}

				if (connectorContext.Declaration.Target.AclOptions.EnforceAcls)
				{
					hostRequest.SetPermissionsRequest(RequestPartUsage.RequiredBeforeProcessing);
					// When deleted objects are hidden from the user, object info is needed as well
					// so that deletion can be taken into account.
					if (!ctx.CallInformation.UserCanSeeDeletedObjects)
					{
						hostRequest.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing);
					}

					requiredAccess = ObjectAccess.Read;
				}

				// For example, if objects 1 and 2 are reported visible but only object 1's latest
				// version comes back from the access-checked fetch, object 2 becomes not visible.
				// An object the provider already reported as not visible stays as it was.
				if (hostRequest.HasRequestedData)
				{
					// Create new request to get details to overwrite results
					var visibleVersions = results.Where(result => result.Visible).Select(item => item.LatestVisibleVersionIdentity).ToList();
					var accessResults = ObjectSourceHelper.GetObjectDataAndCheckAccess(ctx, visibleVersions, hostRequest, requiredAccess, connectorContext);
					var permissions = accessResults.Where(response => response.Successful);
					// Keyed by object identity, so the lookup matches on the object regardless of
					// version. Two successful responses for the same object would make
					// ToDictionary throw.
					var dictionary = permissions.ToDictionary<ObjectVersionDataResponse, ObjectIdentity, ObjectVersionData>(key => key.Result.Identity, value => value.Result, ObjectIdentity.EqualityComparer);

					for (int i = 0; i < results.Count; i++)
					{
						if (results[i].Visible)
						{
							var visibleObj = results[i].LatestVisibleVersionIdentity;
							ObjectVersionData objVerInfo;
							if (dictionary.TryGetValue(visibleObj, out objVerInfo) == false)
							{
								results[i] = VersionVisibilityCheckResponse.CreateObjectNotVisible(results[i].RequestedIdentity);
							}
						}
					}
				}
				else if (!CheckPermissionsAgainstFixedPermissions(ctx, connectorContext, ObjectAccess.Read)) // No access
				{
					// With no per-object data to fetch, the whole batch is judged by the
					// connection's fixed named ACL; denial marks every result not visible, and a
					// connection without such an ACL makes the check throw.
					results = results.Select(i => VersionVisibilityCheckResponse.CreateObjectNotVisible(i.RequestedIdentity)).ToList();
				}

				foreach (var result in results)
				{
					yield return result;
				}

			}
			else
			{
				// Everything is visible
				foreach (var externalId in externalIds)
				{
					// The requested identity is also reported as the latest visible version.
					yield return VersionVisibilityCheckResponse.CreateVisible(externalId, externalId);
				}
			}

		}

		/// <summary>
		/// Maps data the caller already holds, so the fetch delegate makes no connector call. Each
		/// item becomes a success if it is valid and has the required data for the connection's
		/// permission capabilities and ACL options, or a RepositoryObjectNotValid error otherwise.
		/// Responses follow the order of externalData, and mapping uses empty optional flags.
		/// </summary>
		public IEnumerable<MappedObjectInfoAndProperties> MapObjectDataFromSingleProvider(CallContext ctx, string externalRepository, IReadOnlyList<ObjectVersionData> externalData, ObjectDataRequestFlags requiredData, RequestPartUsage indexingInfoUsage, ErrorHelper.OnError onError)
		{
			return Scope.ForObjectsWithErrors(ctx, new OperationContextForEvents(ConnectorOperationForEvents.Undefined), externalRepository, externalData.Select(data => data.Identity).ToList(), OperationPreconditions.None, LocationRequired.Yes, (ids, context) =>
			{
				var fakeHostResult = new List<ObjectVersionDataResponse>();
				foreach (var data in externalData)
				{
					if (false == data.IsValid())
					{
						fakeHostResult.Add(new ObjectVersionDataResponse(data.Identity, ErrorType.RepositoryObjectNotValid));
					}
					else if (data.HasRequiredData(requiredData, indexingInfoUsage, context.ConnectionInfo.PermissionsCapabilities, context.Declaration.Target.AclOptions))
					{
						fakeHostResult.Add(new ObjectVersionDataResponse(data.Identity, data));
					}
					else
					{
						fakeHostResult.Add(new ObjectVersionDataResponse(data.Identity, ErrorType.RepositoryObjectNotValid));
					}
				}
				return fakeHostResult;
			},
			(result, context) =>
			{
				return MappingHelper.MapObjectDataToMFiles(ctx, context.ConnectionOpContext, result, requiredData, new ObjectDataRequestFlags(), onError);
			});
		}

		public IEnumerable<MappedObjectInfoAndProperties> GetObjectDataFromSingleProviderIfAvailable(CallContext ctx, string externalRepository, List<ObjectVersionIdentity> externalIds, ObjectDataRequestFlags requiredData, ObjectDataRequestFlags optionalData, RequestPartUsage indexingInfoUsage,ErrorHelper.OnError onError)
		{
			// Location is required when property values or indexing info are wanted. For example,
			// required object info only, with indexing info not requested, gives no location.
			LocationRequired locRequested = (requiredData.PropertyValuesRequested || optionalData.PropertyValuesRequested || indexingInfoUsage != RequestPartUsage.NotRequested) ? LocationRequired.Yes : LocationRequired.No;
			return Scope.ForObjectsWithErrors(ctx, new OperationContextForEvents(ConnectorOperationForEvents.GetObjectData), externalRepository, externalIds, OperationPreconditions.None, locRequested, (ids, context) =>
			{
				var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties);
				if (requiredData.PropertyValuesRequested)
					hostRequest.SetPropertiesRequest(RequestPartUsage.RequiredBeforeProcessing);
				else if (optionalData.PropertyValuesRequested)
					hostRequest.SetPropertiesRequest(RequestPartUsage.OptionalButBeneficial);

				if (requiredData.AclRequested)
				{
					hostRequest.SetPermissionsRequest(RequestPartUsage.RequiredBeforeProcessing);
				}
				else if (optionalData.AclRequested)
				{
					hostRequest.SetPermissionsRequest(RequestPartUsage.OptionalButBeneficial);
				}

				// If indexing
				hostRequest.SetIndexingInfoRequest(indexingInfoUsage);

				bool objectInfoRequestedInCompatibilityMode = false;
				if (locRequested == LocationRequired.Yes)
				{
					hostRequest.SetLocationRequest(RequestPartUsage.RequiredBeforeProcessing);
					// In legacy compatibility mode, a location request also forces a required
					// object-info request, per the inline note.
					if (context.UseLegacyCompatibilityModeForLocationDataIssue())
                    {
						objectInfoRequestedInCompatibilityMode = true; // Location was only partially returned and therefore rejected - overcome this by making an object info request as well (which will cause other providers to return location properly)
					}
				}

				if (requiredData.ObjectInfoRequested || objectInfoRequestedInCompatibilityMode)
					hostRequest.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing);
				else if (optionalData.ObjectInfoRequested)
					hostRequest.SetObjectInfoRequest(RequestPartUsage.OptionalButBeneficial);

				// An empty batch returns an empty list without calling the connector.
				if (ids.Count > 0)
				{
					return ObjectSourceHelper.GetObjectDataAndCheckAccess(ctx, ids, hostRequest, ObjectAccess.Read, context);
				}
				else
				{
					return new List<ObjectVersionDataResponse>();
				}
			},
			(result, context) =>
			{
				return MappingHelper.MapObjectDataToMFiles(ctx, context.ConnectionOpContext, result, requiredData, optionalData, onError);
			});
		}

		/// <summary>
		/// Builds one property list for the whole batch. Each distinct object type is looked up in
		/// the name map with "*" as fallback, and unmapped types contribute nothing. With no
		/// property ids, all mapped properties of each type are taken. For example, types doc and
		/// img with ids [100, 101], where only doc maps 100 to "title", request ["title"] for every
		/// object.
		/// </summary>
		private IEnumerable<ObjectVersionDataResponse> GetObjectInfoAndPropertiesFromSingleProvider(List<ObjectVersionIdentity> externalIds, IEnumerable<int> propertyIds, RequestPartUsage locationUsage, RepositoryConnectorContext context, CallContext ctx)
		{
			var types = new HashSet<string>();
			foreach (var externalId in externalIds)
			{
				types.Add(externalId.Type);
			}

			var propertiesToGet = new HashSet<string>();
			foreach (var type in types)
			{
				MappedObjectTypeDeclaration otype;
				if (context.MappedDeclaration.ObjectTypeNameMap.TryGetValue(type, out otype) || context.MappedDeclaration.ObjectTypeNameMap.TryGetValue("*", out otype))
				{
					if (propertyIds == null || propertyIds.Count() == 0)
					{
						// Get all properties
						foreach (var prop in otype.ExtPropertyNameToPropertyDefId.Keys)
						{
							propertiesToGet.Add(prop);
						}
					}
					else
					{
						// Get specified properties
						foreach (var prop in propertyIds)
						{
							string name = "";
							if (otype.PropertyDefIdToExtPropertyName.TryGetValue(prop, out name))
							{
								propertiesToGet.Add(name);
							}
						}
					}
				}
			}

			return GetObjectInfoAndPropertiesWithPermissionsFromSingleProvider(ctx, externalIds, propertiesToGet.ToList(), locationUsage, RequestPartUsage.NotRequested, RequestPartUsage.NotRequested, context);
		}

		/// <summary>
		/// Object info and the named properties are required; location, permissions and indexing
		/// info use the usages given, and read access is checked.
		/// </summary>
		private IEnumerable<ObjectVersionDataResponse> GetObjectInfoAndPropertiesWithPermissionsFromSingleProvider(CallContext ctx, List<ObjectVersionIdentity> externalIds, IEnumerable<string> propertiesToGet, RequestPartUsage locationUsage, RequestPartUsage permissionsUsage, RequestPartUsage indexingInfoUsage, RepositoryConnectorContext context)
		{
			var hostRequest = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(context.Declaration.Target, context.MappedDeclaration.Types, context.MappedDeclaration.Properties)
				.SetObjectInfoRequest(RequestPartUsage.RequiredBeforeProcessing)
				.SetPropertiesRequest(RequestPartUsage.RequiredBeforeProcessing, propertiesToGet)
				.SetLocationRequest(locationUsage)
				.SetPermissionsRequest(permissionsUsage)
				.SetIndexingInfoRequest(indexingInfoUsage);

			return ObjectSourceHelper.GetObjectDataAndCheckAccess(ctx, externalIds, hostRequest, ObjectAccess.Read, context);
		}

		/// <summary>
		/// Fills in missing locations of successful object responses from their parent folders,
		/// skipping updated responses whose object is unavailable. One folder-source call covers
		/// all distinct parent folders, keyed by the last folder of each location path. For
		/// example, A and B in folder F and C in G give one call for [F, G], and A and B share F's
		/// location.
		/// </summary>
		internal static void EnsureLocationsAreSet(RepositoryConnectorContext context, IEnumerable<IResponse> responses)
		{
			var locationlessObjects = responses.OfType<ObjectVersionDataResponse>().WhereSuccessful()
				.Where(objData => false == (objData is UpdatedObjectVersionDataResponse) || ((UpdatedObjectVersionDataResponse)objData).UnavailabilityReason == UnavailabilityReason.None) // Unavailable objects don't need location
				.Unwrap(r => r.Result)
				.Where(objData => objData.Location == null).ToList();
			if (locationlessObjects.Count > 0)
			{
				var parentFoldersOfLocationlessObjects = locationlessObjects.Select(objData => objData.ObjectVersionInfo.ParentFolderId).Distinct();
				var parentFolderLocations = context.AcquireFolderSource().GetFoldersAsLocations(parentFoldersOfLocationlessObjects.ToList()).ToDictionary(location => location.Path.Folders.Last().Id);
				foreach (var objData in locationlessObjects)
				{
					// The indexer throws if the folder source returned no location for an object's
					// parent folder.
					objData.Location = parentFolderLocations[objData.ObjectVersionInfo.ParentFolderId.Id];
				}
			}
		}

		/// <summary>
		/// The connection is resolved and the scope entered even when baseTerm is null; a null base
		/// term, terminology or thesaurus each gives an empty list.
		/// </summary>
		public IEnumerable<Term> GetSupportedTerms(CallContext callContext, string repositoryName, string baseTerm, TermRelationFlags flags)
		{
			return this.Scope.ForSystem(callContext, repositoryName, null, (RepositoryConnectorContext context) =>
			{
				var terms = new List<Term>();

				if (baseTerm == null)
					return terms;

				//Get repository Terminology
				var Terminology = context.Connection.GetTerminology(null);

				if(Terminology == null)
					return terms;

				var Thesaurus = Terminology.Thesaurus;
				
				if(Thesaurus == null)
					return terms;

				terms = TermHelper.GetTerms(baseTerm, flags, Thesaurus);

				return terms;

			}, ExplicitLogin.No, DenyUserInteraction.No);
		}

		/// <summary>
		/// Opens a fresh session on the target connection with the supplied authentication data to
		/// prove it works. If the connector did not store the data itself, the current external
		/// user name is fetched and the extension authentication is stored under it. For the vault
		/// indexer user, the connection's indexers are then created or updated. Finally the session
		/// is disposed if it is disposable.
		/// </summary>
		public void TestAuthentication(CallContext callContext, int userId, ExtensionAuthenticationSpecialUserType easut, string target, ExtensionAuthenticationResponse earData)
		{
			if (earData?.HasValidAuthenticationData() != true)
			{
				throw new ArgumentException(ErrorStrings.NoAuthenticationData);
			}

			var request = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostUserDataRequest();
			{
				StoredConnection connection = null;
				TryGetConnection(target, out connection);
				if (null == connection)
					throw new CyviRel.Extensibility.ExternalRepositories.Exceptions.NotFoundException(string.Format(ErrorStrings.ConnectionNotFound, target));

				Dictionary<string, string> authData = new Dictionary<string, string>();
				// Only string-typed outputs are copied, and a later output with the same name
				// overwrites an earlier one.
				foreach (var item in earData.Output.Where(nv => nv.Value.DataType == DataType.String))
				{
					authData[item.Name] = item.Value.Value.Text;
				}

				var effectiveUser = new EffectiveUser(easut, userId);
				var cyvirelUserInfo = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostCyviRelUserInfo(callContext.CallInformation.SpecialUserType.ToCyviRelUserType(), callContext.CallInformation.UserID);

				var authenticationStore = new RespositoryAuthenticationDataStore(target, ServerVaultDataAccess, effectiveUser);

				var sessioninfo = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostRepositorySessionInformation(
					new AuthenticationData(earData.ConfigurationName, new AuthenticationProperties(authData)),
					effectiveUser.AuthenticationReason,
					authenticationStore,
					cyvirelUserInfo
				);

				CyviRel.Extensibility.ExternalRepositories.IRepositorySession session = connection.CacheableConnection.Open(sessioninfo);

				if (session == null)
					throw new InvalidOperationException(ErrorStrings.FailedToCreateSession);

				// If the connector already wrote authentication data through the store while
				// opening the session, the host does not write it again.
				if (!authenticationStore.AuthenticationDataUpdated)
				{
					// Update user data now
					request = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostUserDataRequest().SetUserInfo(RequestPartUsage.RequiredBeforeProcessing);
					string currentExternalIdentifier = RemoteCallControl.Extended(() => session.GetCurrentUserData(request)).UserInfo.UserName;
					ServerVaultDataAccess.AddOrUpdateExtensionAuthentication(userId, easut, target, currentExternalIdentifier, earData);
				}

				if (easut == ExtensionAuthenticationSpecialUserType.VaultSpecificIndexerUser)
				{
					bool accessibility = AuthenticationHelper.IsBackgroundUserAccessible(target, connection.CacheableConnection, ServerVaultDataAccess);
					// Indexer settings are rebuilt from whether the background user can now reach
					// the connection.
					var connectionIndexOptions = RepositoryConnection.CreateActive(target, accessibility);
					contentIndexers.CreateOrUpdateIndexersForConnection(connectionIndexOptions, connection.CacheableConnection, connection.ApplicationContext);

					// Cause aux indexers processing
					Task.Run(() => ServerVaultDataAccess.NotifyIndexingOptionsChange(CallContext.Background.CallInformation, target));
				}

				(session as IDisposable)?.Dispose();

			}

		}

		/// <summary>
		/// Gives one target per active connection that can open sessions, flagged as user-specific
		/// only for that authentication mode. Plugin infos come from the caller's resolved
		/// effective user, or an empty collection when it has none.
		/// </summary>
		public IEnumerable<ExtensionAuthenticationTarget> GetAuthenticationTargets(CallContext callContext)
		{
			List<ExtensionAuthenticationTarget> authenticationTargets = new List<ExtensionAuthenticationTarget>();

			var connections = this.connections.GetActiveConnections();
			foreach (var connection in connections)
			{
				var repoDeclaration = connection.Value.CacheableConnection.Declaration;
				if (connection.Value.CacheableConnection.CanOpenSessions)
				{
					var extensionAuthenticationTarget = new ExtensionAuthenticationTarget();
					if (repoDeclaration.AuthenticationMode == ExtensionAuthenticationMode.UserSpecific)
					{
						extensionAuthenticationTarget.RequiresUserSpecificAuthentication = true;
					}
					else
					{
						extensionAuthenticationTarget.RequiresUserSpecificAuthentication = false;
					}

					var currentEffectiveUser = AuthenticationHelper.ResolveEffectiveUser(callContext, connection.Key, connection.Value.CacheableConnection, DenyUserInteraction.No, ExplicitLogin.No);
					extensionAuthenticationTarget.PluginInfos = currentEffectiveUser.PluginInfos ?? new PluginInfoCollection();

					var connectionInfo = connection.Value.CacheableConnection.GetConnectionInfo();
					extensionAuthenticationTarget.DisplayName = repoDeclaration.DisplayName;
					extensionAuthenticationTarget.ID = connection.Key;
					extensionAuthenticationTarget.IconID = connectionInfo.IconId;
					authenticationTargets.Add(extensionAuthenticationTarget);
				}
			}
			return authenticationTargets;
		}

		/// <summary>
		/// The scope does all the work: ExplicitLogin.Yes makes it log in again, and the delegate
		/// itself does nothing.
		/// </summary>
		public void LoginAsDifferentUser(CallContext callContext, string target)
		{
			this.Scope.ForSystem(callContext, target, null, (RepositoryConnectorContext context) =>
			{
				return true;
			}, ExplicitLogin.Yes, DenyUserInteraction.No);
		}

		/// <summary>
		/// The supplied authentication response is handed to the scope, which uses it for the
		/// login; the delegate itself does nothing.
		/// </summary>
		public void LoginWithExtensionAuthentication(CallContext callContext, string target, ExtensionAuthenticationResponse earData)
		{
			this.Scope.ForSystem(callContext, target, earData, (RepositoryConnectorContext context) =>
			{
				return true;
			}, ExplicitLogin.No, DenyUserInteraction.No);
		}

		/// <summary>
		/// Allowed only for connections with user-specific authentication, and refused for the
		/// common user, indexer user and permissions administrator types. The caller's session is
		/// then detached from the scope and disposed.
		/// </summary>
		public void Logout(CallContext callContext, string target, int userId, ExtensionAuthenticationSpecialUserType easut)
		{
			StoredConnection connection = null;
			TryGetConnection(target, out connection);
			if (null == connection)
				throw new CyviRel.Extensibility.ExternalRepositories.Exceptions.NotFoundException(string.Format(ErrorStrings.ConnectionNotFound, target));

			var extensionAuthenticationType = AuthenticationHelper.GetExtensionAuthenticationType(target, connection.CacheableConnection);

			// Not supported in other cases right now. Could be enhanced.
			if (extensionAuthenticationType != ExtensionAuthenticationMode.UserSpecific)
			{
				throw new InvalidOperationException(ErrorStrings.NoLoginWithoutUserSpecificAuthentication);
			}

			// Causing of cached session dispose is supported only as native, client and administrator.
			switch (callContext.CallInformation.SpecialUserType)
			{
				case ExtensionAuthenticationSpecialUserType.CommonUserAccount:
					throw new InvalidOperationException(ErrorStrings.NoLogoutAsCommonUser);
				case ExtensionAuthenticationSpecialUserType.VaultSpecificIndexerUser:
					throw new InvalidOperationException(ErrorStrings.NoLogoutAsIndexerUser);
				case ExtensionAuthenticationSpecialUserType.ServerSpecificPermissionsAdministrator:
					throw new InvalidOperationException(ErrorStrings.NoLogoutAsPermissionsUser);
			}

			// Causes dispose
			this.Scope.ForSystemByUserExistingOnly(callContext, target, (RepositoryConnectorContext context) =>
			{
				context.Detach().Dispose();
				return true;
			});
		}

		/// <summary>
		/// True for connections that need no authentication or where cached authentication data
		/// exists for the caller; any exception, including an unknown connection, gives false.
		/// </summary>
		public bool IsLoggedIn(CallContext callContext, string target)
		{
			try
			{
				CacheableConnection connection = this.GetConnection(target, throwExceptionIfNotFound: true).CacheableConnection;
				return
					connection.Declaration.AuthenticationMode == ExtensionAuthenticationMode.NoAuthentication
					|| AuthenticationHelper.HasCachedAuthenticationData(callContext, target, connection);

			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// True only for a non-empty list whose ids are all 102: [102, 102] is true, while [102, 0]
		/// and an empty list are false.
		/// </summary>
		private bool CanGetPropertiesLocally(IList<int> propertyIds)
		{
			return propertyIds != null && propertyIds.Count > 0 && propertyIds.All(id => id == 102); 
		}

		/// <summary>
		/// Optional ACL or object info does not block the local path, so required {properties} with
		/// optional {object info} and ids [102] is true, and the object info is then not supplied.
		/// </summary>
		private bool CanGetPropertiesLocallyOnly(ObjectDataRequestFlags requiredData, ObjectDataRequestFlags optionalData, IList<int> propertyIds)
		{
			return
				false == requiredData.AclRequested
				&& false == requiredData.ObjectInfoRequested
				&& (requiredData.PropertyValuesRequested || optionalData.PropertyValuesRequested)
				&& CanGetPropertiesLocally(propertyIds);
		}

		/// <summary>
		/// Throws for an unknown connection because GetConnection is called with throwing enabled.
		/// </summary>
		private string GetIconId(string connectionId)
        {
			return this.GetConnection(connectionId, true).CacheableConnection.GetConnectionInfo().IconId;
		}

        /// <summary>
        /// A cancellation is swallowed only when the host's stop token was cancelled, i.e. during
        /// shutdown; a cancellation from anywhere else is rethrown.
        /// </summary>
        public void UpdateGroups(CallContext ctx)
        {
			try
			{
				UpdateGroupsIfRunning(ctx);
			}
			catch(System.OperationCanceledException)
			{
				if (false == this.StopToken.IsCancellationRequested)
					throw;
			}
        }

		/// <summary>
		/// For the indexer user, a known connection the background user cannot reach returns empty
		/// without opening a scope, while an unknown connection falls through to the scope. Only
		/// enabled association method names are kept, and only sessions that are user data sources
		/// are queried. The first result's association properties for the user or group are
		/// filtered to those names; other subject types give empty.
		/// </summary>
		public Dictionary<string, string> GetSubjectProperties(CallContext ctx, RepositoryAclSubject subject)
        {
			if(ctx.SpecialUserType == ExtensionAuthenticationSpecialUserType.VaultSpecificIndexerUser)
            {
				if (this.TryGetConnection(subject.RepositoryName, out var connection)
						&& !AuthenticationHelper.IsBackgroundUserAccessible(subject.RepositoryName, connection.CacheableConnection, ServerVaultDataAccess))
                {
					return new Dictionary<string, string>();
                }
			}

			return this.Scope.ForSystem(ctx, subject.RepositoryName, null, context =>
			{
				var automaticKeys = context.Declaration.Target.AssociationOptions.AssociationMethods.Where(method => method.Enabled).Select(method => method.Name).ToList();

				var sessionAdapter = context.Session as CyviRel.Extensibility.ExternalRepositories.IUserDataSource;
				if (automaticKeys.Count == 0 || sessionAdapter == null)
					return new Dictionary<string, string>();

				SubjectAssociationPropertyCollection properties = null;
				if (subject.RepositorySubjectType == AccessControlEntrySubjectType.User)
				{
					var request = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostUserDataRequest()
						.SetAssociationProperties(RequestPartUsage.RequiredBeforeProcessing);

					properties = sessionAdapter.GetUserData(new UserIdentity[] { new UserIdentity(subject.RepositorySubjectId) }, request).FirstOrDefault()?.Result?.AssociationProperties;
				}
				else if (subject.RepositorySubjectType == AccessControlEntrySubjectType.UserGroup)
				{
					var request = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostUserGroupDataRequest(context.Declaration.Target)
						.SetAssociationProperties(RequestPartUsage.RequiredBeforeProcessing);

					properties = sessionAdapter.GetUserGroupData(new UserGroupIdentity[] { new UserGroupIdentity(subject.RepositorySubjectId) }, request).FirstOrDefault()?.Result?.AssociationProperties;
				}

				if (properties == null)
					return new Dictionary<string, string>();

				// Two association properties with the same name would make ToDictionary throw.
				return properties.Where(prop => automaticKeys.Contains(prop.Name)).ToDictionary(prop => prop.Name, prop => prop.Value);

}, ExplicitLogin.No, DenyUserInteraction.No);

		}

		/// <summary>
		/// The three quick-indexing members forward to the content indexers.
		/// </summary>
		public IndexingResults<MetadataIndexingResult> GetQuickIndexingObjectDataForMix(IndexingRequest indexingRequest, ExternalQuickIndexingObjectCollection quickIndexingObjects)
		{
			return contentIndexers.GetQuickIndexingObjectDataForMix(indexingRequest, quickIndexingObjects);
		}

        public IndexingResults<FileDataIndexingResult> GetQuickIndexingFileDataForFix(IndexingRequest indexingRequest, ExternalQuickIndexingObjectCollection quickIndexingObjects, bool includeFullSetOfFileIDs)
		{
			return contentIndexers.GetQuickIndexingObjectDataForFix(indexingRequest, quickIndexingObjects, includeFullSetOfFileIDs);
		}

		public IndexingResults<CombinedIndexingResult> GetQuickIndexingDataForIx(IndexingRequest indexingRequest, ExternalQuickIndexingObjectCollection quickIndexingObjects)
		{
			return contentIndexers.GetQuickIndexingObjectDataForIx(indexingRequest, quickIndexingObjects);
		}

		/// <summary>
		/// An unknown connection gives false instead of throwing.
		/// </summary>
		public bool IsIndependentAclEnabledForConnection(string externalRepositoryConnectionId)
        {
			var stored = this.connections.GetConnection(externalRepositoryConnectionId, throwExceptionIfNotFound: false);
			if (stored == null)
				return false;

			return stored.CacheableConnection.Declaration.AclOptions.IndependentAclForManagedObjects;

		}


		/// <summary>
		/// Looks up the declared object type by exact external type, then by "*". Only a type
		/// mapped to a vault object type contributes. Of its properties with both a definition id
		/// and an external name, disabled synchronization marks the property unmanaged and
		/// read-only synchronization marks it managed read-only. An unknown connection or type
		/// gives two empty lists.
		/// </summary>
		public void GetManagedObjectPropertyBehavior(string externalRepositoryConnectionId, string externalObjectType, out List<int> unmanagedPropertyDefs, out List<int> managedReadOnlyPropertyDefs)
        {
			var unmanaged = new List<int>();
			var readonlyProperties = new List<int>();

			var stored = this.connections.GetConnection(externalRepositoryConnectionId, throwExceptionIfNotFound: false);
			if (stored != null)
			{
				var otype = stored.CacheableConnection.Declaration.ObjectTypes.FirstOrDefault(p => p.ExternalType == externalObjectType);
				if (otype == null)
					otype = stored.CacheableConnection.Declaration.ObjectTypes.FirstOrDefault(p => p.ExternalType == "*");

				if (otype != null)
				{
					if (otype.ObjectTypeId.HasValue)
					{
						foreach (var property in otype.Properties)
						{
							if (property.PropertyDefId.HasValue && !string.IsNullOrEmpty(property.ExternalProperty))
							{
								if (property.MetadataSynchronizationMode == MetadataSynchronizationMode.Disabled)
									unmanaged.Add(property.PropertyDefId.Value);

								if (property.MetadataSynchronizationMode == MetadataSynchronizationMode.EnabledReadOnly)
									readonlyProperties.Add(property.PropertyDefId.Value);
							}
						}
					}
				}
			}

			unmanagedPropertyDefs = unmanaged;
			managedReadOnlyPropertyDefs = readonlyProperties;
		}

		/// <summary>
		/// Only active connections that can open sessions and whose background user can reach them
		/// are processed, with cancellation checked before each one and again after the group data
		/// arrives. Connections without group replication or without a user data source are
		/// skipped. A failure while storing the groups is reported per connection and does not stop
		/// the loop.
		/// </summary>
		private void UpdateGroupsIfRunning(CallContext ctx)
        {
			foreach (var repositoryConnection in this.connections.GetActiveConnections())
			{
				if (repositoryConnection.Value.CacheableConnection.CanOpenSessions)
				{
					var repositoryName = repositoryConnection.Key;
					if (AuthenticationHelper.IsBackgroundUserAccessible(repositoryName, repositoryConnection.Value.CacheableConnection, this.ServerVaultDataAccess))
					{
						this.StopToken.ThrowIfCancellationRequested();

						this.Scope.ForSystem(ctx, repositoryName, null, context =>
						{
							if (!context.Declaration.Target.AssociationOptions.GroupReplication)
								return false;

							var userGroupSource = context.Session as CyviRel.Extensibility.ExternalRepositories.IUserDataSource;
							if (userGroupSource == null)
								return false;

							var request = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostUserGroupDataRequest(context.Declaration.Target)
								.SetUserGroupInfoRequest(RequestPartUsage.RequiredBeforeProcessing)
								.SetUserGroupMembersRequest(RequestPartUsage.RequiredBeforeProcessing);

							// The connector call is made without a timeout, while the Select is
							// deferred, so each group is converted only when UpdateGroups
							// enumerates it inside the try.
							var repositoryUserGroups = RemoteCallControl.NoTimeout(() => userGroupSource.GetAllUserGroupData(request).AsEnumerable())
							.Select(gd =>
							{
								return GroupDataToRepositoryGroupInfo(context, gd);
							});

							this.StopToken.ThrowIfCancellationRequested();
							try
							{
								this.ServerVaultDataAccess.UpdateGroups(ctx.CallInformation, repositoryName, repositoryUserGroups);
							}
							catch (Exception ex)
							{
								this.ApplicationHost.ErrorReporter.ReportError(
									repositoryConnection.Value.GetConnectionFullNameAndId(),
									new ApplicationException(
										string.Format(ErrorStrings.UpdatingUserGroupsFailed, ex.Message), ex));
							}
							return true;
						}
						, ExplicitLogin.No, DenyUserInteraction.No);
					}
				}
			}
        }

		/// <summary>
		/// Members are deduplicated by identity id across groups and users, with groups added
		/// first, so a user sharing an id with a group already added is dropped.
		/// </summary>
		private CyviRel.Common.Types.RepositoryUserGroup GroupDataToRepositoryGroupInfo(RepositoryConnectorContext context, UserGroupData groupData)
		{
			var info = new CyviRel.Common.Types.RepositoryUserGroup();
			info.RepositoryName = context.ConnectionId;
			info.RepositoryDisplayName = context.Declaration.Target.DisplayName;
			info.RepositoryGroupId = groupData.UserGroupInfo.Identity.Id;
			info.RepositoryGroupName = groupData.UserGroupInfo.Name;
			info.RepositoryGroupType = AccessControlEntrySubjectType.UserGroup;

			var itemAdded = new HashSet<string>();
			foreach (var groupSubject in groupData.Members.Groups)
			{
				if (itemAdded.Add(groupSubject.Identity.Id))
				{
					info.Members.Add(SubjectToRepositorySubject(context, groupSubject));
				}
			}
			foreach (var userSubject in groupData.Members.Users)
			{
				if (itemAdded.Add(userSubject.Identity.Id))
				{
					info.Members.Add(SubjectToRepositorySubject(context, userSubject));
				}
			}
			return info;
		}

		/// <summary>
		/// Subject type User maps to a user; every other subject type maps to a user group.
		/// </summary>
		private CyviRel.Common.Types.RepositoryAclSubject SubjectToRepositorySubject(RepositoryConnectorContext context, Subject subject)
		{
			return new CyviRel.Common.Types.RepositoryAclSubject()
			{
				RepositoryName = context.ConnectionId,
				RepositoryDisplayName = context.Declaration.Target.DisplayName,
				RepositorySubjectId = subject.Identity.Id,
				RepositorySubjectType = subject.SubjectType == CyviRel.Extensibility.ExternalRepositories.SubjectType.User ? AccessControlEntrySubjectType.User : AccessControlEntrySubjectType.UserGroup,
				RepositorySubjectName = subject.Name
			};
		}
        
		/// <summary>
		/// Called from Start once per factory service; the connection cache builds the connections.
		/// </summary>
		public void CreateConnectionsFromService(CyviRelAPI.Vault adminVault, RemoteRef<CyviRel.Extensibility.Applications.IService> serviceHandle, IApplicationContext appContext)
		{
			this.connections.CreateConnectionsFromService(adminVault, serviceHandle, appContext);
		}

		public StoredConnection GetConnection(string connectionId, bool throwExceptionIfNotFound)
        {
			return this.connections.GetConnection(connectionId, throwExceptionIfNotFound);
		}

		/// <summary>
		/// The context is detached before the scope ends, so the caller holds it afterwards, as
		/// DownloadSession does with its detached context.
		/// </summary>
		public RepositoryConnectorContext GetBackgroundContext(string target)
        {
			return this.Scope.ForSystem(CallContext.Background, target, null, (RepositoryConnectorContext context) =>
			{
				return context.Detach();
			}, ExplicitLogin.No, DenyUserInteraction.No);
		}

		public SessionCacheProbe ProbeSessionCache()
		{
			return this.Scope.ProbeSessionCache();
		}

		public ConnectionCacheProbe ProbeConnectionCache()
		{
			return new ConnectionCacheProbe(this.connections);
		}

		/// <summary>
		/// Runs its body once: it disposes the indexers, the events and the stop source, then sets
		/// the flag so later calls do nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this.disposedValue)
			{
				if (disposing)
				{
					this.contentIndexers.Dispose();
					this.events.Dispose();
					this.stop.Dispose();
				}
				this.disposedValue = true;
			}
		}

		/// <summary>
		/// There is no finalizer, so cleanup happens only through this explicit call.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}
	}
}
