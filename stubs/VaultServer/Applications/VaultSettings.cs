// Stand-in for the vault server (see README): its part for the vault settings manager (027). As the server does
// for each vault, it creates the COM class CoVaultSettingsManager and registers the built-in vault extension method
// that hands the admin tool's requests ([domainPath, command, ...]) to it. The licence side reports no product
// feature as licensed.
using CyviRelAPI;
using ElraNor;
using Newtonsoft.Json;

namespace VaultServer.Applications
{
	public static class VaultSettings
	{
		public static CoVaultSettingsManager Install(VaultStore store)
		{
			var manager = new CoVaultSettingsManager();
			manager.TakeLicensedProductFeaturesInUse();
			store.LogIn(1).ExtensionMethodOperations.RegisterVaultExtensionMethod(CoVaultSettingsManager.BuiltInVaultExtensionMethod,
				(vault, input) => Execute(manager, vault, input));
			return manager;
		}

		/// <summary>Runs a request in the caller's session; the clients' request for their settings gets the client settings.</summary>
		private static string Execute(CoVaultSettingsManager manager, CyviRelAPI.Vault vault, string input)
		{
			long user = vault.SessionInfo.UserID;
			var request = JsonConvert.DeserializeObject<string[]>(input ?? "null");
			if (request?.Length == 2 && request[0] == "VaultSettings" && request[1] == "GetClientConfiguration")
				return manager.GetClientSettingsEx(vault, user, ResolveLoginAccount.StartingFromVault);
			return manager.ExecuteExtensionMethodEx(vault, user, ResolveLoginAccount.StartingFromVault, CoVaultSettingsManager.BuiltInVaultExtensionMethod, input);
		}
	}
}
