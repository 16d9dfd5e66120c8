// Stand-in for the vault server's COM API (see README): the vault's structure (object types, classes,
// property definitions) and users.
namespace CyviRelAPI
{
	public class ObjType
	{
		public int ID { get; set; }
		public string NameSingular { get; set; }
		/// <summary>False for a value list, whose items are not documents or other real objects.</summary>
		public bool RealObjectType { get; set; } = true;
	}

	public class ObjectClassAdmin
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public int ObjectType { get; set; }
	}

	public class PropertyDef
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public GalreNixType DataType { get; set; }
		/// <summary>The value list (object type) a lookup property chooses from.</summary>
		public int ValueList { get; set; }
		/// <summary>Whether the property chooses from a value list (lookups).</summary>
		public bool BasedOnValueList => DataType == GalreNixType.MFDatatypeLookup || DataType == GalreNixType.MFDatatypeMultiSelectLookup;
	}

	public class UserAccount
	{
		public int ID { get; set; }
		public string LoginName { get; set; }
		public MFUserAccountVaultRole VaultRoles { get; set; }
	}

	public class SessionInfo
	{
		public int UserID { get; set; }
		public string AccountName { get; set; }

		/// <summary>Full control gives every access; other users have none of the rights the callers ask about.</summary>
		public bool CheckVaultAccess(MFVaultAccess access) =>
			VaultRoles.HasFlag(MFUserAccountVaultRole.MFUserAccountVaultRoleFullControl);

		public MFUserAccountVaultRole VaultRoles { get; set; }
	}
}

namespace CyviRelAPI
{
	/// <summary>A login account of the server, which vault users are joined to by login name.</summary>
	public class LoginAccount
	{
		public string AccountName { get; set; }
		public string UserName { get; set; }
		public MFLoginServerRole ServerRole { get; set; }
	}
}

namespace CyviRelAPI
{
	/// <summary>An item of a value list; callers only name its type.</summary>
	public class ValueListItem
	{
	}

	/// <summary>A class of objects; callers only name its type.</summary>
	public class ObjectClass
	{
	}
}
