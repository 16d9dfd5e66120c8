using System;
using System.Collections.Generic;
using CyviRel.Common.Types;
using CyviRel.Extensibility.Authentication;

namespace CyviRel.Extensibility.ExternalRepositories
{
	/// <summary>Where the host may take a user's authentication data from.</summary>
	[Flags]
	public enum AuthenticationSourceKind
	{
		None = 0,
		PassedAsParameter = 1,
		FromVault = 2,
		AskUser = 4,
	}

	/// <summary>Why a session is opened, which decides the authentication plugins offered.</summary>
	public enum AuthenticationReason
	{
		StandaloneAccessFromUserConsole = 0,
		CommonAccountAccess = 1,
		IndexerAccess = 2,
		PermissionRetrieval = 3,
	}

	public enum DenyUserInteraction
	{
		No = 0,
		Yes = 1,
	}

	public enum ExplicitLogin
	{
		No = 0,
		Yes = 1,
	}

	/// <summary>Whether a session handler's null result is accepted or retried with another source of authentication.</summary>
	public enum NullResult
	{
		Retry = 0,
		Accept = 1,
	}

	public enum LocationRequired
	{
		No = 0,
		Yes = 1,
	}

	/// <summary>The kind of user a session is for, as told to the connector.</summary>
	public enum CyviRelUserType
	{
		NormalUser = 0,
		NamedAccountUser = 1,
		SystemAdmin = 2,
		NamedExternalAccountUser = 3,
	}

	/// <summary>The vault's user a session is opened for.</summary>
	[Serializable]
	public class CyviRelUserInfo
	{
		public CyviRelUserInfo(CyviRelUserType userType, int userId)
		{
			this.UserType = userType;
			this.UserId = userId;
		}

		public CyviRelUserType UserType { get; }
		public int UserId { get; }
	}

	/// <summary>What a connection is given to open a session: the authentication data, why, where to keep new data and for whom.</summary>
	[Serializable]
	public class RepositorySessionInformation
	{
		public RepositorySessionInformation(AuthenticationData authenticationData, AuthenticationReason authenticationReason, IAuthenticationDataStore authenticationDataStore, CyviRelUserInfo userInfo)
		{
			this.AuthenticationData = authenticationData;
			this.AuthenticationReason = authenticationReason;
			this.AuthenticationDataStore = authenticationDataStore;
			this.UserInfo = userInfo;
		}

		public AuthenticationData AuthenticationData { get; }
		public AuthenticationReason AuthenticationReason { get; }
		public IAuthenticationDataStore AuthenticationDataStore { get; }
		public CyviRelUserInfo UserInfo { get; }
	}

	/// <summary>An icon of a repository.</summary>
	[Serializable]
	public class RepositoryIcon : IDisposable
	{
		public RepositoryIcon(string iconId, System.Drawing.Icon icon)
		{
			this.IconId = iconId;
			this.Icon = icon;
		}

		public string IconId { get; }
		public System.Drawing.Icon Icon { get; }

		public void Dispose() => this.Icon?.Dispose();
	}

	/// <summary>The state of a connection.</summary>
	public enum ConnectionState
	{
		Connected = 0,
		Connecting = 1,
		Disconnecting = 2,
		Disconnected = 3,
		NotFound = 4,
		NotAvailable = 5,
		Unresponsive = 6,
		OtherError = 7,
	}

	/// <summary>A connection's state, and why it is disabled where it is.</summary>
	[Serializable]
	public class ConnectionStatus
	{
		public string ConnectionId { get; private set; }
		public ConnectionState State { get; private set; }
		public string Reason { get; private set; }

		public static ConnectionStatus CreateEnabled(string connectionId) => new ConnectionStatus { ConnectionId = connectionId, State = ConnectionState.Connected };

		public static ConnectionStatus CreateDisabled(string connectionId, ConnectionState state) => new ConnectionStatus { ConnectionId = connectionId, State = state };

		public static ConnectionStatus CreateDisabledWithReason(string connectionId, ConnectionState state, string reason) =>
			new ConnectionStatus { ConnectionId = connectionId, State = state, Reason = reason };
	}

	/// <summary>A property of a user or group by which it is associated with the vault's.</summary>
	[Serializable]
	public class SubjectAssociationProperty
	{
		public string Name { get; set; }
		public string Value { get; set; }
	}

	[Serializable]
	public class SubjectAssociationPropertyCollection : List<SubjectAssociationProperty>
	{
	}

	[Serializable]
	public class UserInfo
	{
		public UserIdentity Identity { get; set; }
		public string UserName { get; set; }
	}

	[Serializable]
	public class UserGroupInfo
	{
		public UserGroupIdentity Identity { get; set; }
		public string Name { get; set; }
	}

	[Serializable]
	public class UserGroupMemberships
	{
		public List<UserGroupInfo> UserGroups { get; set; } = new List<UserGroupInfo>();
	}

	/// <summary>What a connector tells of a user: the parts that were asked for.</summary>
	[Serializable]
	public class UserData
	{
		public UserIdentity Identity { get; set; }
		public UserInfo UserInfo { get; set; }
		public UserGroupMemberships Memberships { get; set; }
		public SubjectAssociationPropertyCollection AssociationProperties { get; set; }
	}

	[Serializable]
	public class UserGroupMembers
	{
		public List<Subject> Users { get; set; } = new List<Subject>();
		public List<Subject> Groups { get; set; } = new List<Subject>();
	}

	/// <summary>What a connector tells of a user group: the parts that were asked for.</summary>
	[Serializable]
	public class UserGroupData
	{
		public UserGroupInfo UserGroupInfo { get; set; }
		public UserGroupMembers Members { get; set; } = new UserGroupMembers();
		public SubjectAssociationPropertyCollection AssociationProperties { get; set; }
	}

	[Serializable]
	public class UserDataResponse : Response<UserIdentity, UserData>
	{
		public UserDataResponse(UserIdentity requestedIdentity, UserData result) : base(requestedIdentity, result)
		{
		}

		public UserDataResponse(UserIdentity requestedIdentity, ErrorInfo error) : base(requestedIdentity, error)
		{
		}
	}

	[Serializable]
	public class UserGroupDataResponse : Response<UserGroupIdentity, UserGroupData>
	{
		public UserGroupDataResponse(UserGroupIdentity requestedIdentity, UserGroupData result) : base(requestedIdentity, result)
		{
		}

		public UserGroupDataResponse(UserGroupIdentity requestedIdentity, ErrorInfo error) : base(requestedIdentity, error)
		{
		}
	}
}

namespace CyviRel.Extensibility.ExternalRepositories
{
	/// <summary>How a part of a request (object info, properties, permissions, ...) is wanted. Each has the spellings its callers use.</summary>
	public enum RequestPartUsage
	{
		None = 0,
		NotRequested = None,
		Forbidden = 1,
		Ignored = 2,
		Optional = 3,
		OptionalButBeneficial = Optional,
		Desired = Optional,
		Required = 4,
		RequiredBeforeProcessing = Required,
		Mandatory = Required,
		Request = Required,
		Visible = 5,
		RealizedAndVisible = 6,
		Update = 7,
	}

	/// <summary>A part of a request and how it is wanted.</summary>
	[Serializable]
	public class RequestPart
	{
		public RequestPartUsage Usage { get; set; }

		/// <summary>Is the part asked for at all?</summary>
		public bool IsRequested => this.Usage != RequestPartUsage.None && this.Usage != RequestPartUsage.Forbidden && this.Usage != RequestPartUsage.Ignored;
	}

	/// <summary>What of an object version's information is asked for.</summary>
	[Serializable]
	public class ObjectVersionInfoRequest : RequestPart
	{
	}

	/// <summary>Which properties are asked for (all mapped ones where none are named).</summary>
	[Serializable]
	public class PropertiesRequest : RequestPart
	{
		public List<string> Properties { get; set; }
	}
}
