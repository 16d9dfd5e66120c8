// Stand-in for the vault server (see README): the in-memory state of one vault, shared by every session
// (Vault object) opened on it, and the event handlers vault applications have installed in it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRelAPI
{
	public partial class VaultStore
	{
		/// <summary>One object: its versions in order, the last being the latest.</summary>
		public partial class ObjectRecord
		{
			public List<PropertyValues> Versions { get; } = new List<PropertyValues>();
			/// <summary>The user who has the latest version checked out, or 0.</summary>
			public int CheckedOutTo { get; set; }
		}

		public object SyncRoot { get; } = new object();
		public Dictionary<int, ObjType> ObjectTypes { get; } = new Dictionary<int, ObjType>();
		public Dictionary<int, ObjectClassAdmin> Classes { get; } = new Dictionary<int, ObjectClassAdmin>();
		public Dictionary<int, PropertyDef> PropertyDefs { get; } = new Dictionary<int, PropertyDef>();
		public Dictionary<int, UserAccount> Users { get; } = new Dictionary<int, UserAccount>();
		/// <summary>Aliases of object types, classes and property definitions, each kind keyed by alias.</summary>
		public Dictionary<string, int> ObjectTypeAliases { get; } = new Dictionary<string, int>();
		public Dictionary<string, int> ClassAliases { get; } = new Dictionary<string, int>();
		public Dictionary<string, int> PropertyDefAliases { get; } = new Dictionary<string, int>();
		/// <summary>Named-value storage: (type, namespace) to its named values.</summary>
		public Dictionary<(MFNamedValueType, string), NamedValues> NamedValues { get; } = new Dictionary<(MFNamedValueType, string), NamedValues>();
		/// <summary>Objects keyed by (object type, object ID).</summary>
		public Dictionary<(int, int), ObjectRecord> Objects { get; } = new Dictionary<(int, int), ObjectRecord>();
		/// <summary>Vault extension methods by name: the vault and the input give the output.</summary>
		public Dictionary<string, Func<Vault, string, string>> ExtensionMethods { get; } = new Dictionary<string, Func<Vault, string, string>>();

		private readonly Dictionary<object, (HashSet<MFEventHandlerType> types, Action<MFEventHandlerType, Vault, ObjVer> handler)> eventHandlers =
			new Dictionary<object, (HashSet<MFEventHandlerType>, Action<MFEventHandlerType, Vault, ObjVer>)>();

		/// <summary>A vault with one object type (0, Document), its name-or-title property (0) and one user, its administrator.</summary>
		public VaultStore()
		{
			ObjectTypes[0] = new ObjType { ID = 0, NameSingular = "Document" };
			PropertyDefs[0] = new PropertyDef { ID = 0, Name = "Name or title", DataType = GalreNixType.MFDatatypeText };
			Users[1] = new UserAccount { ID = 1, LoginName = "admin", VaultRoles = MFUserAccountVaultRole.MFUserAccountVaultRoleFullControl };
			LoginAccounts["admin"] = new LoginAccount { AccountName = "admin", UserName = "admin" };
		}

		/// <summary>Opens a session of the given user on this vault.</summary>
		public Vault LogIn(int userID) => new VaultClass(this, userID);

		/// <summary>
		/// Installs an owner's event handler for the given event types, replacing what the owner installed before.
		/// </summary>
		public void InstallEventHandlers(object owner, IEnumerable<MFEventHandlerType> types, Action<MFEventHandlerType, Vault, ObjVer> handler)
		{
			lock (eventHandlers)
				eventHandlers[owner] = (new HashSet<MFEventHandlerType>(types), handler);
		}

		/// <summary>Calls each handler installed for the event; an exception stops the operation that raised it.</summary>
		public void RaiseEvent(MFEventHandlerType type, Vault vault, ObjVer objVer)
		{
			List<Action<MFEventHandlerType, Vault, ObjVer>> handlers;
			lock (eventHandlers)
				handlers = eventHandlers.Values.Where(h => h.types.Contains(type)).Select(h => h.handler).ToList();
			foreach (var handler in handlers)
				handler(type, vault, objVer);
		}

		public int NextID<T>(Dictionary<int, T> items) => items.Count == 0 ? 1 : Math.Max(1, items.Keys.Max() + 1);

		/// <summary>The server's login accounts by account name.</summary>
		public Dictionary<string, LoginAccount> LoginAccounts { get; } = new Dictionary<string, LoginAccount>();
		/// <summary>The vault's GUID, with braces.</summary>
		public string GUID { get; set; } = Guid.NewGuid().ToString("B").ToUpperInvariant();
		/// <summary>The vault's properties (advanced event log, ...).</summary>
		public VaultProperties Properties { get; } = new VaultProperties();
		/// <summary>The servers the vault is attached to; this one alone unless more are added.</summary>
		public List<string> ServerAttachments { get; } = new List<string> { "localhost" };
		/// <summary>The notification rules' names by ID.</summary>
		public Dictionary<int, string> NotificationRules { get; } = new Dictionary<int, string>();
		public string Name { get; set; } = "Vault";

		public int MetadataStructureVersionID { get; set; } = 1;
	}
}
