// Stand-in for the vault server's COM API (see README): the vault's structure (object types, classes,
// property definitions) and users.
namespace CyviRelAPI
{
	public partial class ObjType
	{
		public int ID { get; set; }
		public string NameSingular { get; set; }
		/// <summary>False for a value list, whose items are not documents or other real objects.</summary>
		public bool RealObjectType { get; set; } = true;
	}

	[System.Serializable]
	public class ObjectClassAdmin
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public int ObjectType { get; set; }
	}

	public partial class PropertyDef
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public GalreNixType DataType { get; set; }
		/// <summary>The value list (object type) a lookup property chooses from.</summary>
		public int ValueList { get; set; }
		/// <summary>Whether the property chooses from a value list (lookups).</summary>
		public bool BasedOnValueList => DataType == GalreNixType.MFDatatypeLookup || DataType == GalreNixType.MFDatatypeMultiSelectLookup;
	}

	public partial class UserAccount
	{
		public int ID { get; set; }
		public string LoginName { get; set; }
		public MFUserAccountVaultRole VaultRoles { get; set; }
	}

	/// <summary>As a COM object of the API, a session's information crosses application domains by reference.</summary>
	public partial class SessionInfo : System.MarshalByRefObject
	{
		public int UserID { get; set; }
		public string AccountName { get; set; }

		public MFUserAccountVaultRole VaultRoles { get; set; }
	}
}

namespace CyviRelAPI
{
	/// <summary>A login account of the server, which vault users are joined to by login name.</summary>
	[System.Serializable]
	public partial class LoginAccount
	{
		public string AccountName { get; set; }
		public string UserName { get; set; }
		public MFLoginServerRole ServerRole { get; set; }
	}
}

namespace CyviRelAPI
{
	/// <summary>An item of a value list; callers only name its type.</summary>
	public partial class ValueListItem
	{
	}

	/// <summary>A class of objects; callers only name its type.</summary>
	public partial class ObjectClass
	{
	}
}
