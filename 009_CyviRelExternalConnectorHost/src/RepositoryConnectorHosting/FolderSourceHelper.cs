using System.Collections.Generic;
using System.Linq;
using CyviRel.Common.Types.Acl;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.Hosting.ExternalRepositories;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>Reads folders from a connection and keeps of their objects what the user may see.</summary>
	public static class FolderSourceHelper
	{
		/// <summary>The folders' data; an object of a folder that the user may not read is dropped.</summary>
		internal static IEnumerable<FolderDataResponse> GetFolderDataAndCheckAccess(CallContext ctx, IReadOnlyList<FolderIdentity> folders, HostFolderDataRequest request, RepositoryConnectorContext context)
		{
			var responses = RemoteCallControl.Extended(() => context.AcquireFolderSource().GetFolderData(folders, request).ToList());
			if (!PriteMex.NeedToEnsureAccess(ctx, ObjectAccess.Read, context.ConnectionOpContext))
				return responses;
			var withObjects = responses.Where(r => r.Successful && r.Result.ObjectData != null).ToList();
			var checkedObjects = PriteMex.DoAccessCheck(ctx,
				withObjects.Select(r => new ObjectVersionDataResponse(r.Result.ObjectData.Identity, r.Result.ObjectData)), ObjectAccess.Read, context.ConnectionOpContext).ToList();
			for (var i = 0; i < withObjects.Count; i++)
			{
				if (!checkedObjects[i].Successful)
					withObjects[i].Result.ObjectData = null;
			}
			return responses;
		}

		/// <summary>A folder's subfolders and the objects in it that the user may see (the filter of the connection applied).</summary>
		internal static FolderContents GetFolderContentsAndCheckAccess(CallContext ctx, FolderIdentity folder, HostFolderContentsRequest contentsRequest,
			HostObjectVersionDataRequest objectRequest, HostFolderDataRequest folderRequest, RepositoryConnectorContext context)
		{
			var contents = RemoteCallControl.Extended(() => context.AcquireFolderSource().GetFolderContents(folder, contentsRequest, folderRequest, objectRequest));
			IEnumerable<ObjectVersionDataResponse> objects = contents.Objects.Select(o => new ObjectVersionDataResponse(o.Identity, o)).ToList();
			objects = context.ObjectFilter.ReplaceFilteredObjectsWithNotFound(objects);
			if (PriteMex.NeedToEnsureAccess(ctx, ObjectAccess.Read, context.ConnectionOpContext))
				objects = PriteMex.DoAccessCheck(ctx, objects, ObjectAccess.Read, context.ConnectionOpContext);
			return new FolderContents
			{
				Folders = contents.Folders,
				Objects = objects.Where(o => o.Successful).Select(o => o.Result).ToList(),
			};
		}
	}
}
