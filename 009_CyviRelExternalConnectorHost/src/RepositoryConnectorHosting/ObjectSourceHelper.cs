/*
 * Fetches object version data for connector requests and applies access checks, connection-level
 * object filtering and, when needed, a separate permissions fetch. GetObjectDataAndCheckAccess can
 * turn every error into a generic error; it then hands off to the private pipeline. The pipeline
 * adjusts the request, fetches data, replaces filtered objects with not-found responses and runs
 * the access check. Fetching either uses one session or splits into two parallel queries whose
 * results are merged by requested identity. The pipeline methods are iterators, so no session is
 * queried until the caller enumerates the result.
 */
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.Extensibility.Hosting.ExternalRepositories;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    public static class ObjectSourceHelper
    {

        #region Permission Fetching

        /// <summary>
        /// Decides what a fetch with no requested data does: Verify still asks the session which
        /// versions are visible to the user, while DoNotVerify echoes the requested identities
        /// back.
        /// </summary>
        enum VerifyVisiblityBehaviour
		{
			DoNotVerify,
			Verify,
		}

        /// <summary>
        /// Gets the object version data, including permissions. If available, permissions are fetched using a separate context to solve issues with e.g. recursive permissions.
        /// </summary>
        internal static IEnumerable<ObjectVersionDataResponse> GetObjectDataAndCheckAccess(CallContext ctx, IEnumerable<ObjectVersionIdentity> itemIds, HostObjectVersionDataRequest request, CyviRel.Common.Types.Acl.ObjectAccess requiredAccess, RepositoryConnectorContext context)
        {
			// This debug option converts every error in the results to GenericError, and
			// ResponseFactory builds the replacement responses.
			if (context.Declaration.Target.DebugOptions.TreatAllErrorsAsGeneric)
				return ErrorHelper.ConvertErrorsTo(GetObjectDataAndCheckAccessPrivate( ctx, itemIds, request, requiredAccess, context ), ErrorType.GenericError, ResponseFactory.ObjectVersionDataResponse);
			else
				return GetObjectDataAndCheckAccessPrivate( ctx, itemIds, request, requiredAccess, context );
		}

        /// <summary>
        /// The steps run in a fixed order: adjust the request, fetch, replace filtered objects,
        /// then run the access check. Filtered objects therefore reach the access check already as
        /// not-found responses.
        /// </summary>
        private static IEnumerable<ObjectVersionDataResponse> GetObjectDataAndCheckAccessPrivate(CallContext ctx, IEnumerable<ObjectVersionIdentity> itemIds, HostObjectVersionDataRequest request, CyviRel.Common.Types.Acl.ObjectAccess requiredAccess, RepositoryConnectorContext context)
        {
			// This is captured before PrepareForAccessCheck may change the request, so the
			// caller's original choice to ignore permissions is kept.
			bool permissionsIgnored = request.Permissions.Usage == RequestPartUsage.Ignored;
            bool needToCheckAccessWithLinq = PriteMex.NeedToEnsureAccess(ctx, requiredAccess, context.ConnectionOpContext);
			if (needToCheckAccessWithLinq)
				request = PriteMex.PrepareForAccessCheck(ctx, request, context);

            // Ensure information required to do filtering is available.
            if (context.ObjectFilter.NeedToEnsureFilterForObjects(itemIds))
            {
                // optimization: Most often, we have realized and visible requests. take those together instead of doing two separate rounds of fetches.
				request.SetObjectInfoRequest(RequestPartUsage.RealizedAndVisible);
            }

			// Property fetching needs object info at the same usage level: RealizedAndVisible
			// properties request RealizedAndVisible object info, and Visible properties request
			// Visible object info.
			if (request.Properties.Usage == RequestPartUsage.RealizedAndVisible)
			{
				request.SetObjectInfoRequest(RequestPartUsage.RealizedAndVisible);
			}
			else if (request.Properties.Usage == RequestPartUsage.Visible)
				request.SetObjectInfoRequest(RequestPartUsage.Visible);

			var result = GetObjectData(itemIds, request, context);
			result = context.ObjectFilter.ReplaceFilteredObjectsWithNotFound(result);
			if (needToCheckAccessWithLinq)
            {
				foreach (var item in PriteMex.DoAccessCheck(ctx, result, requiredAccess, context.ConnectionOpContext))
				{
					// Permissions may have been fetched only for the access check; if the caller
					// ignored them, they are cleared from successful results before each result is
					// yielded.
					if (permissionsIgnored && item.Successful)
						item.Result.Permissions = null;
                    yield return item;
                }
            }
            else
            {
                foreach (var item in result)
                    yield return item;
            }
        }


		private static IEnumerable<ObjectVersionDataResponse> GetObjectData(IEnumerable<ObjectVersionIdentity> itemIds, HostObjectVersionDataRequest request, RepositoryConnectorContext context)
		{
			// A dedicated permissions context is used only when the connection's accounts cannot
			// all fetch every permission and the request needs permissions. Otherwise a single
			// fetch on the main session, without visibility verification, is enough.
			if (context.UseDedicatedContextForPermissions && request.PermissionsRequired)
			{
				return GetObjectDataAndPermissionsSeparately(itemIds, request, context);
			}

			return GetObjectData(itemIds, request, VerifyVisiblityBehaviour.DoNotVerify, context.Session);
		}

		/// <summary>
		/// Splits the request into an object part and a permissions part and runs them in parallel,
		/// one on the main session and one on a separately authenticated permissions session. The
		/// results are then merged per requested identity. Because this is an iterator, both
		/// queries start only on first enumeration.
		/// </summary>
		private static IEnumerable<ObjectVersionDataResponse> GetObjectDataAndPermissionsSeparately(IEnumerable<ObjectVersionIdentity> itemIds, HostObjectVersionDataRequest request, RepositoryConnectorContext context)
		{
			var separateRequests = PriteMex.SeparatePermissionsRequest(request);
			HostObjectVersionDataRequest objectRequest = separateRequests.Item1;
			HostObjectVersionDataRequest permissionsRequest = separateRequests.Item2;

			// query objects and permissions async
			List<ObjectVersionDataResponse> objectResults;
			Dictionary<ObjectVersionIdentity, ObjectVersionDataResponse> permissionsByIdentity;
			using (var permissionsContext = context.CreateContextForFetchingPermissions())
			{
				var req = itemIds.ToReadOnlyList();

				// The object part verifies visibility, so even when it carries no data, items the
				// user cannot see come back as AccessDenied. The permissions part runs on the
				// permissions context's session, and its authentication failures are turned into
				// access denied.
				var objectDataTask = Task.Run(()=> GetObjectData(itemIds, objectRequest, VerifyVisiblityBehaviour.Verify, context.Session).ToList());
				var permissinosDataTask = ErrorHelper.ConvertAuthenticationFailureToAccessDenied(
					Task.Run(() => GetObjectData(itemIds, permissionsRequest, VerifyVisiblityBehaviour.DoNotVerify, permissionsContext.Session).ToDictionary(
						key => key.RequestedIdentity,
						value => value)
					),
					ErrorStrings.AuthenticatingPermissionsContextFailed);

				try
				{
					// Both tasks must finish before the permissions context is closed and its
					// session goes back to the cache.
					Task.WaitAll(objectDataTask, permissinosDataTask);
				}
				catch (AggregateException ex)
				{
					// A single failure is rethrown as one ConnectorException whose error type is
					// parsed from the aggregate; several failures are kept together in an
					// AggregateConnectorException.
					if( ex.InnerExceptions.Count == 1 )
						throw new CyviRel.Extensibility.ExternalRepositories.Exceptions.ConnectorException(Exceptions.AggregateConnectorException.ParseErrorType(ex), "", ex.InnerException);
					else
						throw new Exceptions.AggregateConnectorException(ex);
				}

				objectResults = objectDataTask.Result;
				permissionsByIdentity = permissinosDataTask.Result;

				// Explicitly close context to return its session to the cache.
				permissionsContext.Close();
			}

			// merge the results and return
			foreach (var objectResult in objectResults)
			{
				ObjectVersionDataResponse permissionsResult;
				// A missing permissions entry is reported, and the object is treated as
				// AccessDenied, so no object is returned without permissions.
				if (!permissionsByIdentity.TryGetValue(objectResult.RequestedIdentity, out permissionsResult))
				{
					context.Host.ApplicationHost.ErrorReporter.ReportError(context.Host.GetConnectionFullNameAndId(context.ConnectionId), String.Format(ErrorStrings.ObjectPermissionsMissingWhenFetchingObjects, objectResult.RequestedIdentity));
					permissionsResult = new ObjectVersionDataResponse(objectResult.RequestedIdentity, new ErrorInfo(ErrorType.AccessDenied, String.Format(ErrorStrings.NoAccessToObject, objectResult.RequestedIdentity)));
				}

				// The object's own error takes precedence. For example, an object that failed with
				// NotFound stays NotFound even if its permissions were denied, while a successful
				// object with denied permissions yields AccessDenied.
				ErrorInfo error = objectResult.Successful? permissionsResult.Error : objectResult.Error;
				if (error != null)
				{
					yield return new ObjectVersionDataResponse(objectResult.RequestedIdentity, error);
				}
				else
				{
					// Before the object result is yielded, its permissions are filled in according
					// to the original, unsplit request.
					PriteMex.SetPermissions(request, objectResult.Result, permissionsResult.Result);
					yield return objectResult;
				}

			}
		}

        /// <summary>
        /// Gets the object data by querying the host session with the specified request and:
        /// Optionally only verifying that the object is visible to the user (when <paramref name="visibilityRequirement"/> is Verify).
        /// </summary>
        /// <param name="itemIds">the version ids of te items to fetch</param>
        /// <param name="request">the request to execute</param>
        /// <param name="visibilityRequirement">if the versions must be verified visible to the user before returning the versions</param>
        private static IEnumerable<ObjectVersionDataResponse> GetObjectData(IEnumerable<ObjectVersionIdentity> itemIds, HostObjectVersionDataRequest request, VerifyVisiblityBehaviour visibilityRequirement, IRepositorySession session)
        {
	        // When data is requested, one remote call covers all the items.
	        if (request.HasRequestedData)
	        {
		        IEnumerable<ObjectVersionDataResponse> response = RemoteCallControl.Extended(() => ((IObjectSource)session).GetObjectData(itemIds.ToReadOnlyList(), request));
		        foreach (ObjectVersionDataResponse item in response)
			        yield return item;
	        }
            else if (visibilityRequirement == VerifyVisiblityBehaviour.Verify)
            {
		        foreach (VersionVisibilityCheckResponse item in ((IObjectSource)session).GetVersionVisibilityToUser(itemIds.ToReadOnlyList()))
		        {
			        if (item.Visible)
			        {
				        // A visible item is answered with data that holds only the latest visible
				        // version identity, which may differ from the requested identity.
				        yield return new ObjectVersionDataResponse(item.RequestedIdentity, new ObjectVersionData(item.LatestVisibleVersionIdentity));
			        }
			        else
			        {
				        yield return new ObjectVersionDataResponse(item.RequestedIdentity, ErrorType.AccessDenied);
			        }
		        }
            }
            else
            {
                // Neither data nor verification is needed, so the session is not queried; each
                // identity is echoed back as data holding just that identity.
                var emptyResponses = itemIds.Select(id => new ObjectVersionDataResponse(id, new ObjectVersionData(id)));
				foreach (ObjectVersionDataResponse item in emptyResponses)
					yield return item;
			}
        }
        #endregion
    }
}
