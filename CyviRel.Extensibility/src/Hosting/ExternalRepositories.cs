/*
 * Request objects the host builds to say which parts of external repository data it wants: object
 * versions, folders, folder contents, users and user groups. Each part is a RequestPart whose
 * usage a fluent setter fills, and every setter returns the request itself so calls chain. A
 * folder request can carry an object version request for the objects it holds. The file also holds
 * serializable host subclasses of the user and session info types, and helpers that build
 * latest-version identities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Extensibility.Authentication;
using CyviRel.Extensibility.ExternalRepositories;

namespace CyviRel.Extensibility.Hosting.ExternalRepositories
{
	/// <summary>What the host asks of object versions: each part and how it is wanted, for the mapped types and properties.</summary>
	[Serializable]
	public class HostObjectVersionDataRequest
	{
		/// <summary>
		/// Null type or property lists become empty lists, and non-null ones are copied, so later
		/// changes to the caller's collections don't reach the request.
		/// </summary>
		public HostObjectVersionDataRequest(RepositoryConnectorDeclaration declaration, IEnumerable<string> types, IEnumerable<string> properties)
		{
			this.Declaration = declaration;
			this.Types = types?.ToList() ?? new List<string>();
			this.MappedProperties = properties?.ToList() ?? new List<string>();
		}

		public RepositoryConnectorDeclaration Declaration { get; }
		public List<string> Types { get; }
		public List<string> MappedProperties { get; }
		/// <summary>
		/// Each request builds its own part instances, so a Clone's parts don't share state with
		/// this request's parts.
		/// </summary>
		public ObjectVersionInfoRequest ObjectVersionInfo { get; private set; } = new ObjectVersionInfoRequest();
		public PropertiesRequest Properties { get; private set; } = new PropertiesRequest();
		public RequestPart Permissions { get; private set; } = new RequestPart();
		public RequestPart Location { get; private set; } = new RequestPart();
		public RequestPart IndexingInfo { get; private set; } = new RequestPart();

		/// <summary>
		/// Checks all five parts, while PermissionsRequired looks at the permissions part alone.
		/// </summary>
		public bool HasRequestedData =>
			this.ObjectVersionInfo.IsRequested || this.Properties.IsRequested || this.Permissions.IsRequested || this.Location.IsRequested || this.IndexingInfo.IsRequested;

		public bool PermissionsRequired => this.Permissions.IsRequested;

		public HostObjectVersionDataRequest SetObjectInfoRequest(RequestPartUsage usage)
		{
			this.ObjectVersionInfo.Usage = usage;
			return this;
		}

		public HostObjectVersionDataRequest SetPropertiesRequest(RequestPartUsage usage, IEnumerable<string> properties = null)
		{
			this.Properties.Usage = usage;
			// A null list stays null rather than becoming empty, unlike the constructor's lists; a
			// non-null one is copied.
			this.Properties.Properties = properties?.ToList();
			return this;
		}

		public HostObjectVersionDataRequest SetPermissionsRequest(RequestPartUsage usage)
		{
			this.Permissions.Usage = usage;
			return this;
		}

		public HostObjectVersionDataRequest SetLocationRequest(RequestPartUsage usage)
		{
			this.Location.Usage = usage;
			return this;
		}

		public HostObjectVersionDataRequest SetIndexingInfoRequest(RequestPartUsage usage)
		{
			this.IndexingInfo.Usage = usage;
			return this;
		}

		/// <summary>A copy whose parts change apart from this request's.</summary>
		public HostObjectVersionDataRequest Clone() =>
			new HostObjectVersionDataRequest(this.Declaration, this.Types, this.MappedProperties)
				.SetObjectInfoRequest(this.ObjectVersionInfo.Usage)
				.SetPropertiesRequest(this.Properties.Usage, this.Properties.Properties)
				.SetPermissionsRequest(this.Permissions.Usage)
				.SetLocationRequest(this.Location.Usage)
				.SetIndexingInfoRequest(this.IndexingInfo.Usage);
	}

	/// <summary>What the host asks of folders.</summary>
	[Serializable]
	public class HostFolderDataRequest
	{
		public HostFolderDataRequest(RepositoryConnectorDeclaration declaration)
		{
			this.Declaration = declaration;
		}

		public RepositoryConnectorDeclaration Declaration { get; }
		public RequestPart FolderInfo { get; } = new RequestPart();
		public RequestPart ObjectData { get; } = new RequestPart();
		/// <summary>
		/// Null until SetObjectDataRequest is called. The given request is kept by reference, so
		/// changing it afterwards also changes what this folder request asks; its Clone gives an
		/// independent copy.
		/// </summary>
		public HostObjectVersionDataRequest ObjectDataRequest { get; private set; }
		public RequestPart Permissions { get; } = new RequestPart();

		public HostFolderDataRequest SetFolderInfoRequest(RequestPartUsage usage)
		{
			this.FolderInfo.Usage = usage;
			return this;
		}

		public HostFolderDataRequest SetObjectDataRequest(RequestPartUsage usage, HostObjectVersionDataRequest objectDataRequest)
		{
			this.ObjectData.Usage = usage;
			this.ObjectDataRequest = objectDataRequest;
			return this;
		}

		public HostFolderDataRequest SetPermissionsRequest(RequestPartUsage usage)
		{
			this.Permissions.Usage = usage;
			return this;
		}
	}

	/// <summary>What the host asks of a folder's contents.</summary>
	[Serializable]
	public class HostFolderContentsRequest
	{
		public HostFolderContentsRequest(RepositoryConnectorDeclaration declaration)
		{
			this.Declaration = declaration;
		}

		public RepositoryConnectorDeclaration Declaration { get; }

		/// <summary>At most this many items, or all where 0.</summary>
		public int ResultLimit { get; private set; }

		public HostFolderContentsRequest SetResultLimit(int limit)
		{
			this.ResultLimit = limit;
			return this;
		}
	}

	/// <summary>What the host asks of users.</summary>
	[Serializable]
	public class HostUserDataRequest
	{
		/// <summary>
		/// Unlike the other requests, this one holds no connector declaration, only the three
		/// parts.
		/// </summary>
		public RequestPart UserInfo { get; } = new RequestPart();
		public RequestPart GroupMemberships { get; } = new RequestPart();
		public RequestPart AssociationProperties { get; } = new RequestPart();

		public HostUserDataRequest SetUserInfo(RequestPartUsage usage)
		{
			this.UserInfo.Usage = usage;
			return this;
		}

		public HostUserDataRequest SetGroupMemberships(RequestPartUsage usage)
		{
			this.GroupMemberships.Usage = usage;
			return this;
		}

		public HostUserDataRequest SetAssociationProperties(RequestPartUsage usage)
		{
			this.AssociationProperties.Usage = usage;
			return this;
		}
	}

	/// <summary>What the host asks of user groups.</summary>
	[Serializable]
	public class HostUserGroupDataRequest
	{
		public HostUserGroupDataRequest(RepositoryConnectorDeclaration declaration)
		{
			this.Declaration = declaration;
		}

		public RepositoryConnectorDeclaration Declaration { get; }
		public RequestPart UserGroupInfo { get; } = new RequestPart();
		public RequestPart UserGroupMembers { get; } = new RequestPart();
		public RequestPart AssociationProperties { get; } = new RequestPart();

		public HostUserGroupDataRequest SetUserGroupInfoRequest(RequestPartUsage usage)
		{
			this.UserGroupInfo.Usage = usage;
			return this;
		}

		public HostUserGroupDataRequest SetUserGroupMembersRequest(RequestPartUsage usage)
		{
			this.UserGroupMembers.Usage = usage;
			return this;
		}

		public HostUserGroupDataRequest SetAssociationProperties(RequestPartUsage usage)
		{
			this.AssociationProperties.Usage = usage;
			return this;
		}
	}

	/// <summary>
	/// The attribute is needed on the subclass itself because SerializableAttribute is not
	/// inherited. The class adds no state of its own and only forwards the user type and ID to the
	/// base.
	/// </summary>
	[Serializable]
	public class HostCyviRelUserInfo : CyviRelUserInfo
	{
		public HostCyviRelUserInfo(CyviRelUserType userType, int userId) : base(userType, userId)
		{
		}
	}

	[Serializable]
	public class HostRepositorySessionInformation : RepositorySessionInformation
	{
		/// <summary>
		/// Passes all four arguments to the base unchanged; it differs from the base only in taking
		/// the host user info type and carrying the serializable mark.
		/// </summary>
		public HostRepositorySessionInformation(AuthenticationData authenticationData, AuthenticationReason authenticationReason, IAuthenticationDataStore authenticationDataStore, HostCyviRelUserInfo userInfo)
			: base(authenticationData, authenticationReason, authenticationDataStore, userInfo)
		{
		}
	}

	/// <summary>Identities of the latest versions.</summary>
	public static class Latest
	{
		/// <summary>
		/// Builds the identity from the type and ID with null and 0 for the two version arguments.
		/// The overload taking an ObjectIdentity delegates here, so both give the same identity for
		/// the same type and ID.
		/// </summary>
		public static ObjectVersionIdentity ObjectVersionIdentity(string type, string id) => new ObjectVersionIdentity(type, id, null, 0);

		/// <summary>
		/// A null objectIdentity throws NullReferenceException at the member access.
		/// </summary>
		public static ObjectVersionIdentity ObjectVersionIdentity(ObjectIdentity objectIdentity) => ObjectVersionIdentity(objectIdentity.Type, objectIdentity.Id);

		/// <summary>
		/// Uses the same null and 0 version arguments as the object version helper.
		/// </summary>
		public static FileVersionIdentity FileVersionIdentity(string id) => new FileVersionIdentity(id, null, 0);
	}
}
