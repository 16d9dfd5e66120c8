using System;
using System.Collections.Generic;

namespace CyviRel.Common.Types.Acl
{
	/// <summary>The access an operation needs on an object.</summary>
	public enum ObjectAccess
	{
		None = 0,
		Read = 1,
		ReadMetadata = 2,
		Edit = 3,
		Delete = 4,
	}

	/// <summary>Kinds of subjects of access control entries.</summary>
	public enum AccessControlEntrySubjectType
	{
		User = 1,
		ACSST_USER = User,
		Group = 2,
		UserGroup = Group,
		ACSST_USER_GROUP = Group,
		UserOrUserGroup = 3,
		VaultRole = 4,
	}

	/// <summary>
	/// Permissions of an entry. Each permission has two bits: the lower one says the permission is defined (denied
	/// when alone), the one above it that it is allowed.
	/// </summary>
	[Flags]
	public enum AccessControlEntryPermissions
	{
		None = 0,
		Read = 0x1,
		Edit = 0x4,
		Delete = 0x10,
		ChangeACL = 0x40,
	}

	[Serializable]
	public class AccessControlEntrySubjectData
	{
		public uint User { get; set; }
		public uint Group { get; set; }
	}

	/// <summary>The user or user group an entry is for.</summary>
	[Serializable]
	public class AccessControlEntrySubject
	{
		public AccessControlEntrySubjectType Type { get; set; }
		public AccessControlEntrySubjectData Data { get; set; } = new AccessControlEntrySubjectData();

		public static AccessControlEntrySubject User(int userId) =>
			new AccessControlEntrySubject { Type = AccessControlEntrySubjectType.User, Data = { User = unchecked((uint)userId) } };

		public static AccessControlEntrySubject Group(int groupId) =>
			new AccessControlEntrySubject { Type = AccessControlEntrySubjectType.Group, Data = { Group = unchecked((uint)groupId) } };
	}

	/// <summary>The permissions of one subject.</summary>
	[Serializable]
	public class AccessControlEntry
	{
		public AccessControlEntry(AccessControlEntrySubject subject)
		{
			this.Subject = subject;
		}

		public AccessControlEntrySubject Subject { get; }
		public AccessControlEntryPermissions Permissions { get; set; }
	}

	[Serializable]
	public class AccessControlEntryCollection : List<AccessControlEntry>
	{
		/// <summary>A new collection without entries.</summary>
		public static AccessControlEntryCollection Empty => new AccessControlEntryCollection();
	}
}

namespace CyviRel.Common.Types
{
	using CyviRel.Common.Types.Acl;

	/// <summary>The permissions of an object as the server keeps them (built by the server from entries).</summary>
	[Serializable]
	public class AccessControlList
	{
		public AccessControlEntryCollection Entries { get; set; } = new AccessControlEntryCollection();
	}

	/// <summary>A user or user group of an external repository and, once resolved, the vault's user or group it stands for.</summary>
	[Serializable]
	public class RepositoryAclSubject
	{
		public string RepositoryName { get; set; }
		public string RepositoryDisplayName { get; set; }
		public string RepositorySubjectId { get; set; }
		public string RepositorySubjectName { get; set; }
		public AccessControlEntrySubjectType RepositorySubjectType { get; set; }
		public AccessControlEntrySubjectType InternalSubjectType { get; set; }
		public int InternalSubjectId { get; set; }
	}

	/// <summary>A user group of an external repository with its members.</summary>
	[Serializable]
	public class RepositoryUserGroup
	{
		public string RepositoryName { get; set; }
		public string RepositoryDisplayName { get; set; }
		public string RepositoryGroupId { get; set; }
		public string RepositoryGroupName { get; set; }
		public AccessControlEntrySubjectType RepositoryGroupType { get; set; }
		public List<RepositoryAclSubject> Members { get; } = new List<RepositoryAclSubject>();
	}
}
