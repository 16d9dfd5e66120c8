/*
 * Holds the settings of an OLE DB or ODBC connection as separate configuration properties and
 * converts between them and a connection string. ToString builds a string with the framework's
 * connection string builder, choosing the ODBC or OLE DB builder from the provider, and takes
 * credentials from one of three sources. SetString and UpdateString parse a string back into the
 * properties and match its provider against the installed providers. Installed OLE DB providers
 * and ODBC driver names are read into static caches shared by all instances under one lock, and
 * are reloaded on request or while the provider cache is empty.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Security.Principal;
using CyviRel.Extensibility;
using CyviRel.Extensibility.Authentication;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.VAF.Configuration;
using System.Text.RegularExpressions;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.Odbc;
using Microsoft.Win32;

namespace CyviRel.EOT.OleDb
{
	[DataContract]
	public class ConnectionString
	{
		/// <summary>
		/// Serialized by name rather than number. Short gives the keywords "Uid"/"Pwd" and Long
		/// gives "User ID"/"Password" when ToString writes credentials.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public enum KeyForm
		{
			[JsonConfEditor(Label = "Short")]
			Short = 0,
			[JsonConfEditor(Label = "Long")]
			Long = 1
		}

		/// <summary>
		/// Sentinel stored in Provider when the real provider is held in CustomProvider. ToString
		/// then uses CustomProvider, and UpdateString sets this tag whenever a parsed provider is
		/// not found among the installed ones.
		/// </summary>
		public static readonly string CustomProviderTag = "Custom";

		[DataMember(Name = "provider", EmitDefaultValue = true)]
		[JsonConfEditor(
			IsRequired = true, 
			TypeEditor = "options", 
			Label = "Provider", 
			HelpText = "Select the OLE DB provider you want to use.\nThe available providers depend on the registered services at the host."
		)]
		[OleProviderGenerator]
		[Security(ChangeBy = SecurityAttribute.UserLevel.System)]
		public string Provider { get; set; }

		[DataMember(Name = "customProvider", EmitDefaultValue = false)]
		[JsonConfEditor(
			Hidden = false,
			HideWhen = ".parent._children{.key == 'provider' && .value !== 'Custom' && .value !== 0 }",
			Label="Custom Provider", 
			HelpText = "Specify the custom OLE DB provider you want to use.\nThe available providers depend on the registered services at the host."
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.System)]
		public string CustomProvider { get; set; }

		[DataMember(Name = "driver", EmitDefaultValue = false)]
		[JsonConfEditor(
			Hidden = false,
			TypeEditor = "options", 
			HideWhen = ".parent._children{.key == 'provider' && .value !== 'MSDASQL' }",
			Label = "ODBC Driver",
			HelpText = "Select the name of the ODBC driver to use."
		)]
		[OdbcDriverGenerator]
		[Security(ChangeBy = SecurityAttribute.UserLevel.System)]
		public string Driver { get; set; }

		[DataMember(Name = "dataSource", EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "Data Source", 
			HelpText = "Specify the data source (server address) using the domain name or IP address of the source."
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.System)]
		public string DataSource { get; set; }

		[DataMember(Name = "database", EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "Initial Catalog", 
			HelpText = "Specify the name of the initial catalog (database) to use."
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.System)]
		public string Database { get; set; }

		[DataMember(Name = "integratedSecurity", EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "Integrated Security", 
			HelpText = "Specifies whether integrated security or trusted connection is used. If this is set to \"No\", user credentials (username and password) for database login must be defined.", 
			DefaultValue = false
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.System)]
		public bool IntegratedSecurity { get; set; }

		/// <summary>
		/// Null means no value has been set or deserialized, which lets the getter derive one from
		/// older settings.
		/// </summary>
		private bool? imlAuthentication;

		[DataMember(Name = "imlAuthentication", EmitDefaultValue = true)]
		[JsonConfEditor(
			Label = "Authentication Through Dashboard", 
			HelpText = "Specifies whether the dashboard's authentication section is used. When this is set to \"Yes\", you must enter the user credentials (username and password) for database login on the dashboard under the authentication section. Set this to \"No\" to enter the user credentials with the \"Username\" and \"Password\" connection settings instead."
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.System)]
		public bool ImlAuthentication
		{
			get 
			{
				// An explicit value always wins. Otherwise the result is derived, for example a
				// stored configuration without imlAuthentication but with UserID "sa" yields
				// false, and one with neither UserID nor Advanced yields true. Because
				// EmitDefaultValue is true, serialization reads this getter and writes the derived
				// value out.
				if (imlAuthentication != null)
					return imlAuthentication.Value; // carry out migration, if nothing has set ImlAuthentication value
				
				// default to false if UserID or Advanced has been set (=previous settings was visible), default true if not
				return string.IsNullOrEmpty(UserID) && string.IsNullOrEmpty(Advanced);
			}
			set
			{
				imlAuthentication = value;
			}
		}

		[DataMember(Name = "credentialKeywords", EmitDefaultValue = false)]
		[JsonConfEditor(
			HideWhen = ".parent._children{.key == 'integratedSecurity' && .value == true }",
			Label = "Credential Keywords", 
			HelpText = "Specifies which keywords are used for the \"Username\" and \"Password\" settings.\n\n - \"Short\": Select this to use the \"Uid\" and \"Pwd\" keywords.\n - \"Long\": Select this to use the \"User ID\" and \"Password\" keywords.", 
			DefaultValue = KeyForm.Short 
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.System)]
		public KeyForm CredentialKeywords { get; set; }

		[DataMember(Name = "userId", EmitDefaultValue = false)]
		[JsonConfEditor(
			Hidden = false,
			HideWhen = ".parent._children{.key == 'integratedSecurity' && .value == true || .key == 'imlAuthentication' && .value == true }",
			Label="Username", 
			HelpText = "Username of the account that is used in logging in to the external database."
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.System)]
		public string UserID { get; set; }

		[DataMember(Name = "password", EmitDefaultValue = false)]
		[JsonConfEditor(
			Hidden = false,
            HideWhen = ".parent._children{.key == 'integratedSecurity' && .value == true || .key == 'imlAuthentication' && .value == true }",
            Label="Password",
            HelpText = "Password of the account that is used in logging in to the external database."
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.System, IsPassword = true)]
		public string Password { get; set; }

		[DataMember(Name = "persistSecurityInfo", EmitDefaultValue = false)]
		[JsonConfEditor(
			Hidden = true,
			ShowWhen = ".parent._children{ .key == 'persistSecurityInfo' && .value }",
			Label = "Persist Security Information", 
			HelpText = "When set to \"No\", security-sensitive information, such as the password, is not returned as part of the connection if the connection is open or has ever been in an open state.", 
			DefaultValue = false 
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.System)]
		public bool PersistSecurityInfo { get; set; }

		[DataMember(Name = "impersonationLevel", EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "Impersonation Level",
			HelpText = "Impersonation level in connection.", 
			DefaultValue = TokenImpersonationLevel.None 
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.System)]
		public TokenImpersonationLevel ImpersonationLevel { get; set; }

		[DataMember(Name = "advanced", EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "Advanced Options", 
			HelpText = "With this setting, you can specify other connection options you want to add to the connection string. Separate multiple options with semicolons (;)."
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.System)]
		public string Advanced { get; set; }
		
		/// <summary>
		/// Has no DataMember, so under the class's DataContract it is not part of the serialized
		/// configuration. ToString reads its "username" and "password" entries only when
		/// ImlAuthentication applies.
		/// </summary>
		public AuthenticationData AuthenticationData { get; set; }

		/// <summary>
		/// Maps each provider name to the label "description (name)". It is static and shared by
		/// every instance. It also serves as the lock object and emptiness check for both caches.
		/// </summary>
		[IgnoreDataMember]
		private static readonly Dictionary<string, string> CachedOleProvidersList = new Dictionary<string, string>();

		[IgnoreDataMember]
		private static readonly List<string> CachedOdbcDriversList = new List<string>();
		
		public override string ToString()
		{
			string res = null;

			// Only the exact tag selects CustomProvider. An empty result from either source
			// produces an empty connection string.
			if (Provider == CustomProviderTag)
			{
				res = CustomProvider;
			}
			else
			{
				res = Provider;
			}

			if (string.IsNullOrEmpty(res))
				return "";

			// A substring match, so any provider name containing MSDASQL switches to the ODBC
			// builder and its ODBC keywords. The builder handles quoting of values. Advanced is
			// appended afterwards, unquoted.
			var odbc = res.Contains("MSDASQL");

			DbConnectionStringBuilder builder;
			if (odbc)
				builder = new OdbcConnectionStringBuilder();
			else
				builder = new OleDbConnectionStringBuilder();

			builder.Add("Provider", res);

			if (!string.IsNullOrEmpty(DataSource))
				builder.Add("Server", DataSource);

			if (!string.IsNullOrEmpty(Database))
				builder.Add("Database", Database);

			if (odbc)
				builder.Add("Driver", Driver);

			// Credentials come from exactly one source, in this order of precedence: integrated
			// security, then the dashboard's AuthenticationData, then UserID/Password. Lower
			// sources are ignored even if filled in.
			if (IntegratedSecurity)
			{
				if (odbc)
					builder.Add("Trusted_Connection", "Yes");
				else
					builder.Add("Integrated Security", "SSPI");
			}
			else if (ImlAuthentication)
			{
				// Both "username" and "password" entries must exist for either to be added. If
				// only one is present, no credentials are written at all.
				if (AuthenticationData != null && AuthenticationData.Data != null &&
				    AuthenticationData.Data.TryGetValue("username", out var authuser) &&
				    AuthenticationData.Data.TryGetValue("password", out var authpass))
				{
					if (!string.IsNullOrEmpty(authuser))
						builder.Add(CredentialKeywords == KeyForm.Long ? "User ID" : "Uid", authuser);

					if (!string.IsNullOrEmpty(authpass))
						builder.Add(CredentialKeywords == KeyForm.Long ? "Password" : "Pwd", authpass);
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(UserID))
					builder.Add(CredentialKeywords == KeyForm.Long ? "User ID" : "Uid", UserID);

				if (!string.IsNullOrEmpty(Password))
					builder.Add(CredentialKeywords == KeyForm.Long ? "Password" : "Pwd", Password);
			}

			if (PersistSecurityInfo)
				builder.Add("Persist Security Info", true);

			if (ImpersonationLevel != TokenImpersonationLevel.None)
				builder.Add("Impersonation Level", ImpersonationLevel);

			res = builder.ConnectionString;

			// Advanced is appended raw. For example, a built string "Provider=X" and Advanced
			// "Timeout=5" give "Provider=X;Timeout=5".
			if (!string.IsNullOrWhiteSpace(Advanced))
				res += ";" + Advanced;

			return res;
		}

		public void SetString(string connectionString)
		{
			// Resets every parsed property first, so keys missing from the new string don't keep
			// earlier values. CredentialKeywords, ImlAuthentication and AuthenticationData are not
			// reset here. UpdateString alone only overwrites the properties whose keys it finds.
			Provider = null;
			CustomProvider = null;
			DataSource = string.Empty;
			Database = string.Empty;
			Driver = null;
			IntegratedSecurity = false;
			UserID = string.Empty;
			Password = string.Empty;
			PersistSecurityInfo = false;
			ImpersonationLevel = TokenImpersonationLevel.None;
			Advanced = string.Empty;

			UpdateString(connectionString);
		}

		public void UpdateString(string connectionString)
		{
			// The index of each key is the index of its value in the array that Split returns. A
			// null value is treated as the key being absent. Where two synonyms are both present,
			// the first-listed one wins through the ?? below.
			var keys = new string[]
			{
				"Provider",  // 0
				
				"Data Source", // 1 
				"Server", // 2
				
				"Initial Catalog", // 3
				"Database", // 4
				
				"Integrated Security", // 5
				
				"User ID", // 6
				"uid", // 7
				"Password", // 8
				"pwd", // 9
				
				"Persist Security Info", // 10
				"Impersonation Level", // 11

				"Driver", // 12
				"Trusted_Connection" // 13
			};

			// Removes an optional leading "Service=...;" and then an optional "OT=<digits>;"
			// prefix, case-insensitively and only at the start. For example,
			// "Service=a;OT=3;Provider=P" becomes "Provider=P".
			connectionString = Regex.Replace(connectionString, @"^(?i:Service=[^;]+;?)?(?i:OT=[0-9]+;?)?", "");

			var values = new string[keys.Length];
			string residue;
			ConnectionStringHelper.Split(connectionString, keys, out values, out residue);

			// handle provider
			if (values[0] != null)
			{
				// check if provider matches to one of the registered providers
				var tmpProv = values[0];
				// Tries the name and then successively shorter forms with a trailing ".<digits>"
				// removed. For example, "P.2.1" is checked as "P.2.1", then "P.2", then "P". The
				// loop stops once stripping changes nothing, and the stripped form found is
				// stored, not the original.
				var found = false;
                while(true)
				{
					if (GetInstalledOleProvidersList().ContainsKey(tmpProv))
					{
						Provider = tmpProv;
						CustomProvider = null;
						found = true;

						break;
					}
					// some providers can have a version number appended to provider id, try to strip it off
					var stripped = Regex.Replace(tmpProv, @"\.[0-9]+$", "");
					if (stripped == tmpProv)
					{
						break;
					}
					tmpProv = stripped;
				};
				// A provider that is not installed is kept verbatim, version suffix included, as a
				// custom provider.
				if (!found)
				{
					Provider = CustomProviderTag;
					CustomProvider = values[0];
				}
			}
			if (values[1] != null || values[2] != null)
				DataSource = StripForValue(values[1] ?? values[2]);
			if (values[3] != null || values[4] != null)
				Database = StripForValue(values[3] ?? values[4]);
			// Accepts "SSPI", "true" or "yes" in any case. Any other value present sets
			// IntegratedSecurity to false.
			if (values[5] != null)
				IntegratedSecurity = Match(values[5], "SSPI", "true", "yes");
			if (values[6] != null || values[7] != null)
				UserID = StripForValue(values[6] ?? values[7]);

			Password = StripForValue(values[8] ?? values[9]);

			if (values[10] != null)
				PersistSecurityInfo = Match(values[10], "true", "yes");
			if (values[11] != null)
				try
				{
					ImpersonationLevel = (TokenImpersonationLevel)Enum.Parse(typeof(TokenImpersonationLevel), values[11] ?? "");
				}
				catch (Exception)
				{
					// keep default value if fails to parse
					ImpersonationLevel = TokenImpersonationLevel.None;
				}

			if (values[12] != null)
			{
				Driver = StripForValue(values[12]);
			}

			// Applied after "Integrated Security", so when both keys are present this one decides.
			// Because "" is accepted, a key with an empty value counts as true.
			if (values[13] != null)
				// if value does not exist, then trusted connection is turned on: "Trusted_Connection"="", no value = true
				IntegratedSecurity = Match(values[13], "yes", "1", "");

			// Everything Split did not match to a known key becomes Advanced, which ToString
			// appends back unchanged. An empty residue leaves Advanced as it was.
			if (!string.IsNullOrEmpty(residue))
			{
				Advanced = residue;
			}
		}

		/// <summary>
		/// Trims and removes one enclosing pair of braces. For example, " {Driver Name} " becomes
		/// "Driver Name". Null or empty input is returned unchanged.
		/// </summary>
		private string StripForValue(string str)
		{
			if (string.IsNullOrEmpty(str))
				return str;

			str = str.Trim();

			if (str.StartsWith("{") && str.EndsWith("}"))
				return str.Substring(1, str.Length - 2);
			else
				return str;
		}

		/// <summary>
		/// Compares case-insensitively with the invariant culture. A null value matches no option,
		/// so it returns false.
		/// </summary>
		private bool Match(string value, params string[] options)
		{
			return options.Any(o => o.Equals(value, StringComparison.InvariantCultureIgnoreCase));
		}

		public static Dictionary<string, string> GetInstalledOleProvidersList(bool update = false)
		{
            // Loads the cache on first use. It reloads on every call while the cache stays empty,
            // for example on a host with no matching providers. The copy returned keeps callers
            // from changing the shared cache.
            lock (CachedOleProvidersList)
            {

                if (CachedOleProvidersList.Count == 0 || update)
                {
                    UpdateProvidersCache();
                }

                return new Dictionary<string, string>(CachedOleProvidersList);
            }
		}

        public static List<string> GetInstalledOdbcDriversList(bool update = false)
        {
            // Locks and tests the provider dictionary rather than the driver list, because both
            // caches are filled together by UpdateProvidersCache. Calling that method inside this
            // lock is allowed because the lock is re-entrant.
            lock (CachedOleProvidersList)
            {
                if (CachedOleProvidersList.Count == 0 || update)
                {
                    UpdateProvidersCache();
                }

                return new List<string>(CachedOdbcDriversList);
            }
        }

        public static void UpdateProvidersCache()
        {
            lock (CachedOleProvidersList)
            {
                // Clears and refills both caches under the same lock that the readers use, so a
                // reader never sees a partially filled cache.
                CachedOleProvidersList.Clear();
                using (var enumer = OleDbEnumerator.GetRootEnumerator())
                {
                    while (enumer.Read())
                    {
                        // Reads columns 0, 2 and 3 of each enumerator row. Only rows whose column
                        // 3 equals 1 are kept. For example, name "P1" with description "D" is
                        // stored as "P1" → "D (P1)".
                        string SOURCES_NAME = enumer.GetString(0);
                        string SOURCES_DESCRIPTION = enumer.GetString(2);
                        int SOURCES_DISPLAY = (int)enumer.GetValue(3);

                        if (SOURCES_DISPLAY == 1)
                        {
                            // OLE DB providers
                            CachedOleProvidersList[SOURCES_NAME] = SOURCES_DESCRIPTION + " (" + SOURCES_NAME + ")";
                        }
                    }
                }

                CachedOdbcDriversList.Clear();
                // Each value name under this local machine registry key is taken as one installed
                // ODBC driver name. The values themselves are not read.
                using (var driverKeys = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\ODBC\\ODBCINST.INI\\ODBC Drivers", RegistryKeyPermissionCheck.ReadSubTree, System.Security.AccessControl.RegistryRights.QueryValues))
                {
                    foreach (string driverName in driverKeys.GetValueNames())
                    {
                        CachedOdbcDriversList.Add(driverName);
                    }
                }
            }
        }
	}
}
