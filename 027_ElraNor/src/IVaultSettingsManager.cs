using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace ElraNor
{
	/// <summary>
	/// Interface for getting vault settings as JSON.
	/// </summary>
	[Guid("F5A2086A-4670-57E7-82E0-03D19ABE1877"), ComVisible(true)]
	public interface IVaultSettingsManager
	{
		/// <summary>
		/// Executes vault-level extension method if it is registered.
		/// </summary>
		/// <param name="vault">Vault object.</param>
		/// <param name="userId">User identifier.</param>
		/// <param name="method">Method name.</param>
		/// <param name="input">Input JSON.</param>
		/// <returns>Result JSON.</returns>
		[Obsolete("Use ExecuteExtensionMethodEx instead.")]
		string ExecuteExtensionMethod(CyviRelAPI.Vault vault, long userId, string method, string input);

		/// <summary>
		/// Executes vault-level extension method if it is registered.
		/// </summary>
		/// <param name="vault">Vault object.</param>
		/// <param name="userId">User identifier.</param>
		/// <param name="resolveLoginAccount">Whether the login account should be resolved and whether KERBEROS should be tried to resolve it (may slow down logins).</param>
		/// <param name="method">Method name.</param>
		/// <param name="input">Input JSON.</param>
		/// <returns>Result JSON.</returns>
		string ExecuteExtensionMethodEx(CyviRelAPI.Vault vault, long userId, ResolveLoginAccount resolveLoginAccount, string method, string input);

		/// <summary>
		/// Gets the settings of the specified vault as JSON data.
		/// </summary>
		/// <param name="vault">Vault to fetch the settings for.</param>
		/// <param name="userId">User ID.</param>
		/// <returns>JSON data of the settings.</returns>
		[Obsolete("Use GetSettingsJsonEx instead.")]
		string GetSettingsJson(CyviRelAPI.Vault vault, long userId);

		/// <summary>
		/// Gets the settings of the specified vault as JSON data.
		/// </summary>
		/// <param name="vault">Vault to fetch the settings for.</param>
		/// <param name="userId">User ID.</param>
		/// <param name="resolveLoginAccount">Whether the login account should be resolved and whether KERBEROS should be tried to resolve it (may slow down logins).</param>
		/// <returns>JSON data of the settings.</returns>
		string GetSettingsJsonEx(CyviRelAPI.Vault vault, long userId, ResolveLoginAccount resolveLoginAccount);

		/// <summary>
		/// Gets the client settings of the specified vault as JSON data.
		/// </summary>
		/// <param name="vault">Vault to fetch the settings for.</param>
		/// <param name="userId">User ID.</param>
		/// <returns>JSON data of the client settings.</returns>
		[Obsolete("Use GetClientSettingsEx instead.")]
		string GetClientSettings(CyviRelAPI.Vault vault, long userId);

		/// <summary>
		/// Gets the client settings of the specified vault as JSON data.
		/// </summary>
		/// <param name="vault">Vault to fetch the settings for.</param>
		/// <param name="userId">User ID.</param>
		/// <returns>JSON data of the client settings.</returns>
		/// <param name="resolveLoginAccount">Whether the login account should be resolved and whether KERBEROS should be tried to resolve it (may slow down logins).</param>
		string GetClientSettingsEx(CyviRelAPI.Vault vault, long userId, ResolveLoginAccount resolveLoginAccount);

		/// <summary>
		/// Gets the admin client settings of the specified vault as JSON data.
		/// </summary>
		/// <param name="vault">Vault to fetch the settings for.</param>
		/// <param name="userId">User ID.</param>
		/// <returns>JSON data of the client settings.</returns>
		[Obsolete("Use GetAdminClientSettingsEx instead.")]
		string GetAdminClientSettings(CyviRelAPI.Vault vault, long userId);

		/// <summary>
		/// Gets the admin client settings of the specified vault as JSON data.
		/// </summary>
		/// <param name="vault">Vault to fetch the settings for.</param>
		/// <param name="userId">User ID.</param>
		/// <param name="resolveLoginAccount">Whether the login account should be resolved and whether KERBEROS should be tried to resolve it (may slow down logins).</param>
		/// <returns>JSON data of the client settings.</returns>
		string GetAdminClientSettingsEx(CyviRelAPI.Vault vault, long userId, ResolveLoginAccount resolveLoginAccount);

		/// <summary>
		/// Sets the "license validity" of a product feature.
		/// </summary>
		/// <remarks>
		/// By default, all features are considered valid. This method allows setting some to "invalid"
		/// e.g. when they are added to the vault but not licensed.
		/// </remarks>
		/// <param name="productFeature">Product feature; a value of the ProductFeature enumeration.</param>
		/// <param name="valid">Whether the feature is licensed (i.e., valid). Set to false if the feature is absent from license but the setting is included in the Vault Settings *.json file.</param>
		void SetLicenseForProductFeature(long productFeature, bool valid);

		/// <summary>
		/// Tags the licensed product features currently in use.
		/// Call this method after all SetLicenseForProductFeature calls.
		/// </summary>
		void TakeLicensedProductFeaturesInUse();

		/// <summary>
		/// This method is needed for cases where client would see the updated configuration when it 
		/// reloads the metadata card in next version.
		/// </summary>
		/// <param name="vault">Vault.</param>
		/// <param name="userId">User ID.</param>
		/// <param name="ns">Namespace name of updated metadata card configuration.</param>
		/// <param name="namedValues">Configurations.</param>
		[Obsolete("Use NotifyMetadataCardConfigurationNamespaceUpdatedEx instead.")]
		void NotifyMetadataCardConfigurationNamespaceUpdated(CyviRelAPI.Vault vault, long userId, string ns, CyviRelAPI.NamedValues namedValues);

		/// <summary>
		/// This method is needed for cases where client would see the updated configuration when it 
		/// reloads the metadata card in next version.
		/// </summary>
		/// <param name="vault">Vault.</param>
		/// <param name="userId">User ID.</param>
		/// <param name="resolveLoginAccount">Whether the login account should be resolved and whether KERBEROS should be tried to resolve it (may slow down logins).</param>
		/// <param name="ns">Namespace name of updated metadata card configuration.</param>
		/// <param name="namedValues">Configurations.</param>
		void NotifyMetadataCardConfigurationNamespaceUpdatedEx(CyviRelAPI.Vault vault, long userId, ResolveLoginAccount resolveLoginAccount, string ns, CyviRelAPI.NamedValues namedValues);

		/// <summary>
		/// Gets metadata card configuration rules (all versions) in NamedValues structure. The resulting strings are JSON strings.
		/// </summary>
		/// <param name="vaultOriginal">Vault object where the call is actually executed.</param>
		/// <param name="guids">Namespace names as keys and configuration rule GUIDS as values.</param>
		/// <param name="names">Namespace names as keys and configuration rule names as values.</param>
		/// <param name="rules">Namespace names as keys and configuration rule strings as values.</param>
		/// <param name="rules2">Namespace names as keys and configuration rule strings as values produced by alternate codepath.</param>
		void GetMetadataCardConfigurationRules(CyviRelAPI.Vault vaultOriginal, CyviRelAPI.NamedValues guids, CyviRelAPI.NamedValues names, CyviRelAPI.NamedValues rules, CyviRelAPI.NamedValues rules2);

		/// <summary>
		/// Stores metadata card configuration rules.
		/// </summary>
		/// <param name="vault">Vault object where the call is actually executed.</param>
		/// <param name="guids">Namespace names as keys and configuration rule GUIDS as values.</param>
		/// <param name="rules">Namespace names as keys and configuration rule strings as values</param>
		/// <param name="versions">Namespace names as keys and configuration rule version strings as values produced by comparsion rules.</param>
		void SetAllMetadataCardConfigurationRules(CyviRelAPI.Vault vault, CyviRelAPI.NamedValues guids, CyviRelAPI.NamedValues rules, CyviRelAPI.NamedValues versions);
	}

	/// <summary>
	/// Specifies the may we resolve after-login action depending on KERBEROS authentication.
	/// </summary>
	[Guid("6FCDD0F1-3D4B-5F5E-ABB7-638EDF3B7FE1"), ComVisible(true)]
	public enum ResolveLoginAccount
	{
		/// <summary>
		/// Resolve login account if:
		/// - this is a login from vault administrator client or
		/// - someone has logged in with empty user name and password and
		///   the login is NOT classified as automatic as well as
		///   the login is NOT from Outlook component as well as
		///   KERBEROS authentication is used or Windows authentication is required.
		/// </summary>
		StartingFromVault = 0,

		/// <summary>
		/// Resolve login account in all cases when KERBEROS authentication
		/// or Windows authentication is required.
		/// 
		/// NOTE: Use this only when you have been told to use it.
		/// </summary>
		AtServerOnly = 1
	}

	/// <summary>
	/// Feature for which client's license is validated.
	/// </summary>
	public enum ProductFeature
	{
		/// <summary>
		/// Numeric values are what SetLicenseForProductFeature receives as a long, so each member
		/// must keep its number; reordering or renumbering would validate a different feature.
		/// </summary>
		Notifications = 0,
		/// <summary>
		/// Values run contiguously from zero, so a new feature takes the next free number rather
		/// than reusing a gap.
		/// </summary>
		Workflows = 1,
		EventLog = 2,
		ExternalSources = 3,
		ExternalDBConnections = 4,
		AutomaticValues = 5,
		ActiveDirectory = 6,
		Replication = 7,
		Archiving = 8,
		OCR = 9,
		PropertyDefValidation = 10,
		SQLServer = 11,
		EventHandlers = 12,
		Languages = 13,
		Title21CFRPart11 = 14,
		Reporting = 15,
		OCRHyperCompression = 16,
		/// <summary>
		/// Members are identified only by their numbers when passed across the interface, so names
		/// may change but values may not.
		/// </summary>
		IntelligentMetadataLayer = 17,
		PrintPrevention = 18,
		EmbeddedMFilesInSharePoint = 19,
		EmbeddedMFilesInSalesforce = 20,
		DocumentComparison = 21,
		WebUserInterface = 22,
		EmbeddedMFilesInGoogleGSuite = 23,
		EmbeddedMFilesInArcGis = 24,
		/// <summary>
		/// Features defined here start out valid; only an explicit SetLicenseForProductFeature call
		/// with false marks one as unlicensed.
		/// </summary>
		MultiServerMode = 25,
		LocalServerAdminRightsLimiter = 26,
		AdvancedOutlookAddin = 27,
		AinoInsights = 28,
		/// <summary>
		/// The last member is named as not for use, so a real feature added later should not take
		/// number 29 under this name.
		/// </summary>
		Undefined_DoNotUse = 29,
	}
}
