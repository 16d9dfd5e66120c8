using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Common.Types.Acl;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.Hosting.ExternalRepositories;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>
	/// Checks the access of a user to objects of a connection by their permissions, where the host and not the
	/// connector enforces it: the permissions are fetched with the objects and judged by the server.
	/// </summary>
	internal static class PriteMex
	{
		/// <summary>Must the host check the access? (The connection enforces permissions, the user can't see all objects and access is needed.)</summary>
		public static bool NeedToEnsureAccess(CallContext ctx, ObjectAccess requiredAccess, RepositoryConnectionContext context) =>
			requiredAccess != ObjectAccess.None && !context.CanUserSeeAllObjects && !ctx.IsBackgroundUser() && context.Declaration.AclOptions.EnforceAcls;

		/// <summary>The request, asking for the permissions as well.</summary>
		public static HostObjectVersionDataRequest PrepareForAccessCheck(CallContext ctx, HostObjectVersionDataRequest request, RepositoryConnectorContext context)
		{
			if (request.Permissions.Usage == RequestPartUsage.Required)
				return request;
			return request.Clone().SetPermissionsRequest(RequestPartUsage.Required);
		}

		/// <summary>The answers, with each object the user may not access as required turned into denied access.</summary>
		public static IEnumerable<ObjectVersionDataResponse> DoAccessCheck(CallContext ctx, IEnumerable<ObjectVersionDataResponse> responses, ObjectAccess requiredAccess, RepositoryConnectionContext context)
		{
			var list = responses.ToList();
			var successful = list.Where(response => response.Successful).ToList();
			var acls = MappingHelper.ConvertPermissionsToAcl(ctx, successful.Select(response => response.Result.Permissions ?? new List<Permissions>()), context, true).ToList();
			var allowed = new HashSet<ObjectVersionDataResponse>();
			for (var i = 0; i < successful.Count; i++)
			{
				if (acls[i] != null && context.CallContext.ServerAccess.CheckObjectAccess(ctx.CallInformation, acls[i], requiredAccess))
					allowed.Add(successful[i]);
			}
			foreach (var response in list)
			{
				yield return !response.Successful || allowed.Contains(response)
					? response
					: new ObjectVersionDataResponse(response.RequestedIdentity, new ErrorInfo(ErrorType.AccessDenied, string.Format(ErrorStrings.NoAccessToObject, response.RequestedIdentity)));
			}
		}

		/// <summary>The request without the permissions, and a request of the permissions alone.</summary>
		public static Tuple<HostObjectVersionDataRequest, HostObjectVersionDataRequest> SeparatePermissionsRequest(HostObjectVersionDataRequest request)
		{
			var objectRequest = request.Clone().SetPermissionsRequest(RequestPartUsage.None);
			var permissionsRequest = new HostObjectVersionDataRequest(request.Declaration, request.Types, request.MappedProperties)
				.SetPermissionsRequest(request.Permissions.Usage);
			return Tuple.Create(objectRequest, permissionsRequest);
		}

		/// <summary>Puts the separately fetched permissions into the object's data.</summary>
		public static void SetPermissions(HostObjectVersionDataRequest request, ObjectVersionData objectData, ObjectVersionData permissionsData)
		{
			if (request.Permissions.IsRequested)
				objectData.Permissions = permissionsData?.Permissions;
		}
	}
}
