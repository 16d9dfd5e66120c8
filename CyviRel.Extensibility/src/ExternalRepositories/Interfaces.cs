/*
 * Declares the contracts a connector implements for the host: a service lists its configured
 * connection ids and creates connections, and a connection opens a user's session from a
 * RepositorySessionInformation. The session reads object data, and further interfaces cover
 * folders, icons, changes to objects, users and groups, and keeping authentication data. The batch
 * methods take a read-only list of identities and give back one response per item, each holding a
 * result or an ErrorInfo, so one failed item does not fail the whole batch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Authentication;
using CyviRel.Extensibility.Hosting.ExternalRepositories;
using CyviRel.Extensibility.Terminologies;

namespace CyviRel.Extensibility.ExternalRepositories
{
	/// <summary>A service that creates connections to external repositories.</summary>
	public interface IRepositoryConnectorService : IService
	{
		Guid Guid { get; }

		/// <summary>The ids of the service's configured connections (all of them, or only the enabled ones).</summary>
		IEnumerable<string> GetRepositoryConnectionIds(IOperationContext operationContext, bool enabledOnly);

		IRepositoryConnection CreateRepositoryConnection(IOperationContext operationContext, string connectionId);
	}

	/// <summary>A configured connection to an external repository.</summary>
	public interface IRepositoryConnection
	{
		bool CanOpenSessions { get; }
		RepositoryConnectorDeclaration Declaration { get; }
		IRepositorySession Open(RepositorySessionInformation sessionInformation);
		ITerminology GetTerminology(AuthenticationData authenticationData);
		/// <summary>
		/// The reason is the same AuthenticationReason a session is later opened with, and the
		/// collection returned is the type RetrieveAuthenticationData takes.
		/// </summary>
		AuthenticationInfoCollection GetSupportedAuthentications(AuthenticationReason reason);
		ConnectionInfo GetConnectionInfo();
		RepositoryIcon GetConnectionIcon();
	}

	/// <summary>A source of object data.</summary>
	public interface IObjectSource
	{
		/// <summary>
		/// ResponseExtensions.Unwrap turns these responses into plain data and throws on the first
		/// failed one; WhereSuccessful drops failed ones instead.
		/// </summary>
		IEnumerable<ObjectVersionDataResponse> GetObjectData(IReadOnlyList<ObjectVersionIdentity> objects, HostObjectVersionDataRequest request);
		/// <summary>
		/// A response that is Visible with a null LatestVisibleVersionIdentity means the requested
		/// version is gone but the object can still be seen.
		/// </summary>
		IEnumerable<VersionVisibilityCheckResponse> GetVersionVisibilityToUser(IReadOnlyList<ObjectVersionIdentity> objects);
	}

	/// <summary>A user's session on an external repository.</summary>
	public interface IRepositorySession : IObjectSource
	{
		void Ping();
		UserData GetCurrentUserData(HostUserDataRequest request);
		/// <summary>
		/// In each successful response the result is the requested identity itself, and
		/// ReadAccessAllowed carries the answer.
		/// </summary>
		IEnumerable<FileAccessCheckResponse> GetFileReadAccessForUser(IReadOnlyList<ObjectFileVersionIdentity> files);
		/// <summary>
		/// A FileVersionIdentity whose FileVersionId is null has IsLatest set.
		/// </summary>
		FileContent DownloadFile(ObjectIdentity objectIdentity, FileVersionIdentity fileIdentity, ObjectVersionInfoRequest request);
	}

	/// <summary>A session that lists folders.</summary>
	public interface IFolderSource
	{
		IEnumerable<Location> GetFoldersAsLocations(IReadOnlyList<FolderIdentity> folders);
		IEnumerable<FolderDataResponse> GetFolderData(IReadOnlyList<FolderIdentity> folders, HostFolderDataRequest request);
		FolderContents GetFolderContents(FolderIdentity folder, HostFolderContentsRequest request, HostFolderDataRequest folderRequest, HostObjectVersionDataRequest objectRequest);
	}

	/// <summary>A session that serves icons.</summary>
	public interface IIconProvider
	{
		IEnumerable<RepositoryIcon> GetIcons(IReadOnlyList<string> iconIds);
	}

	/// <summary>A session that changes objects.</summary>
	public interface IObjectController
	{
		ObjectVersionIdentity UploadFile(ObjectVersionIdentity objectVersion, FileVersionIdentity file, Stream content);
		/// <summary>
		/// Returns an ObjectOperationResult, which lists an UpdatedObjectVersionDataResponse for
		/// each changed object together with the exception that stopped the operation, if one did.
		/// The objects changed before a failure are therefore still reported.
		/// </summary>
		ObjectOperationResult CheckOut(IReadOnlyList<ObjectVersionIdentity> objects, bool cancellable, HostObjectVersionDataRequest request);
		ObjectOperationResult CheckIn(IReadOnlyList<ObjectVersionIdentity> objects, bool cancellable, HostObjectVersionDataRequest request);
		ObjectOperationResult UndoCheckout(IReadOnlyList<ObjectVersionIdentity> objects, bool force, bool cancellable, HostObjectVersionDataRequest request);
		ObjectOperationResult DeleteObjects(IReadOnlyList<ObjectVersionIdentity> objects, bool cancellable, HostObjectVersionDataRequest request);
		ObjectOperationResult DestroyObjects(IReadOnlyList<ObjectVersionIdentity> objects, bool cancellable, HostObjectVersionDataRequest request);
		ObjectOperationResult UndeleteObjects(IReadOnlyList<ObjectVersionIdentity> objects, bool cancellable, HostObjectVersionDataRequest request);
		ObjectVersionData RenameObject(ObjectVersionIdentity objectVersion, string newName, HostObjectVersionDataRequest request);
		ObjectVersionData RenameFile(ObjectVersionIdentity objectVersion, FileVersionIdentity file, string newName, string newExtension, HostObjectVersionDataRequest request);
		bool VerifyCheckedOut(IReadOnlyList<ObjectVersionIdentity> objects);
	}

	/// <summary>A session that tells of users and groups.</summary>
	public interface IUserDataSource
	{
		IEnumerable<UserDataResponse> GetUserData(IReadOnlyList<UserIdentity> users, HostUserDataRequest request);
		IEnumerable<UserGroupDataResponse> GetUserGroupData(IReadOnlyList<UserGroupIdentity> groups, HostUserGroupDataRequest request);
		/// <summary>
		/// Returns the data directly, not as responses, so no group can carry an error of its own.
		/// </summary>
		IEnumerable<UserGroupData> GetAllUserGroupData(HostUserGroupDataRequest request);
	}

	/// <summary>Where a session keeps the authentication data of its user.</summary>
	public interface IAuthenticationDataStore
	{
		/// <summary>
		/// Reached through RepositorySessionInformation.AuthenticationDataStore, so a session can
		/// store new authentication data for its user.
		/// </summary>
		void UpdateAuthenticationData(AuthenticationData data, string loginAccount);
		AuthenticationData RetrieveAuthenticationData(AuthenticationInfoCollection plugins);
	}
}
