using CyviRelAPI;
using ElraNor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Backend.Tests.ElraNor
{
	/// <summary>An in-memory vault with its settings manager, as the vault server stand-in creates it.</summary>
	public sealed class SettingsVault
	{
		public const string Method = "VaultSettings.Tests";

		public VaultStore Store { get; } = new VaultStore();
		public CoVaultSettingsManager Manager { get; } = new CoVaultSettingsManager();

		/// <summary>
		/// Vault users: 1 administrator (vault), 2 a system administrator, 3 a member; a lookup property (100) of the
		/// object type Customer (101), a document class (1).
		/// </summary>
		public SettingsVault()
		{
			Store.Users[2] = new UserAccount { ID = 2, LoginName = "sysadmin", VaultRoles = MFUserAccountVaultRole.MFUserAccountVaultRoleFullControl };
			Store.LoginAccounts["sysadmin"] = new LoginAccount { AccountName = "sysadmin", ServerRole = MFLoginServerRole.MFLoginServerRoleSystemAdministrator };
			Store.Users[3] = new UserAccount { ID = 3, LoginName = "member" };
			Store.LoginAccounts["member"] = new LoginAccount { AccountName = "member" };
			Store.ObjectTypes[101] = new ObjType { ID = 101, NameSingular = "Customer" };
			Store.Classes[1] = new ObjectClassAdmin { ID = 1, Name = "Order", ObjectType = 0 };
			Store.PropertyDefs[100] = new PropertyDef { ID = 100, Name = "Customer", DataType = GalreNixType.MFDatatypeLookup, ValueList = 101 };
			Manager.TakeLicensedProductFeaturesInUse();
		}

		public Vault Session => Store.LogIn(1);

		/// <summary>An admin-tool request [domainPath, command, ...] of the user.</summary>
		public string Request(int user, params string[] request) =>
			Manager.ExecuteExtensionMethodEx(Session, user, ResolveLoginAccount.StartingFromVault, Method, JsonConvert.SerializeObject(request));

		public JObject Stored(string key, MFNamedValueType type = MFNamedValueType.MFSystemSessionConfiguration, string ns = null) =>
			JObject.Parse(Session.NamedValueStorageOperations.GetNamedValues(type, ns ?? VaultSettingsDomainNode.SettingsNamespace)[key] as string ?? "{}");
	}
}
