/*
 * Supplies web-client settings by layering several sources: a per-session cache on the logic
 * context, Windows registry values from a site-specific key and a global key, per-vault security
 * and CORS settings fetched from the server, and application settings or hard-coded defaults as
 * fallbacks. Most properties are thin wrappers over GetRegistryValue, GetCalculatedValue or
 * GetSecurityandCORSSettingValue, and the generic type of the default decides how a stored string
 * is parsed. Registry keys are opened lazily once per instance and released by Dispose. Vault ID
 * to GUID maps are built on first use from numbered registry values.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Web;
using CyviRelAPI;
using CyviRel.Web.Service.Utils;
using PRIVITOR.Utils;
using System.Reflection;
using System.Text;


namespace MivaLia
{
    public class Options : IDisposable
    {
        #region Constructors

        /// <summary>
        /// The context may be null; each method checks it before touching the session, and a null
        /// context turns off all session caching.
        /// </summary>
        internal Options(LogicContext ctx) : base()
        {
            m_logicContext = ctx;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Shared instance with a null context, so it reads through to the registry on every call,
        /// though its opened keys and per-vault CORS dictionaries persist for the process and are
        /// reused by every request that goes through it.
        /// </summary>
        public static Options Default
        {
            get { return defaultInstance; }
        }

        public string Server
        {
            get { return GetRegistryValue("Server", ""); }
        }

        public string ProtocolSequence
        {
            get { return GetRegistryValue("ProtocolSequence", "grpc-local"); }
        }

        public string Endpoint
        {
            // The registry value wins; the MFServerLPCEndpoint application setting is read only
            // when no registry key holds Endpoint.
            get { return GetRegistryValue("Endpoint", () => System.Web.Configuration.WebConfigurationManager.AppSettings["MFServerLPCEndpoint"]); }
        }

        public string ServerInfoPath
        {
            // Returns the registry key name recorded in the session when "Server" was last found
            // by GetRegistryValue, so Server should be read first in the session; otherwise, or
            // without a context, it falls back to the global key path for the current version.
            get { return GetRegistrykeyPath("Server", PRIVITOR.Utils.Helper.GetGlobalKey(m_logicContext != null ? m_logicContext.MFilesVersion : LogicContext.GetMFilesVersion(HttpContext.Current.Application))); }
        }

        public string ProductName
        {
            // Cached in the session under "calculated_cache_ProductName"; a null application
            // setting is not kept, because GetCalculatedValue treats null as absent and re-reads
            // it each time.
            get { return GetCalculatedValue("ProductName", () => System.Web.Configuration.WebConfigurationManager.AppSettings["MFProductName"]); }
        }

        public string ReleaseTitle
        {
            get { return GetCalculatedValue("ReleaseTitle", () => System.Web.Configuration.WebConfigurationManager.AppSettings["MFReleaseTitle"]); }
        }

        public string Version
        {
            get { return GetCalculatedValue("Version", () => System.Web.Configuration.WebConfigurationManager.AppSettings["MFVersion"]); }
        }

        public string PageTitleWithVersion
        {
            get
            {
                var showVersion = IncludeVersionInPageTitle;
                // Example: title "Docs", product "P", release "R", version "1.0" gives "Docs | P R
                // (1.0)"; with the flag off it is just "Docs".
                return showVersion ? this.ApplicationTitle + " | " + ProductName + " " + ReleaseTitle + " (" + Version +  ")" : ApplicationTitle;
            }
        }

        public string PageTitleOnlyWithVersion
        {
            get
            {
                return ProductName + " " + ReleaseTitle + " (" + Version + ")";
            }
        }

        public bool IsMobileApp
        {
            get
            {
                // Case-insensitive, so "TRUE" counts as true, while a missing setting (null) or
                // any other text gives false.
                isMobApp = String.Compare(System.Web.Configuration.WebConfigurationManager.AppSettings["MobileApp"], "true", true) == 0;
                return isMobApp;
            }
        }

        public bool IsAutoLoginEnabled
        {
            get { return GetRegistryValue("AutoLoginEnabled", false); }
        }

        public bool IsWindowsLoginAllowed
        {
            // Inverted flag: a registry value of true for ForceMFilesUserLogin means Windows login
            // is not allowed.
            get { return !GetRegistryValue("ForceMFilesUserLogin", false); }
        }
        
        public string ApplicationTitle
        {
            get { return GetPageTitle(); }
        }

        public bool IncludeVersionInPageTitle
        {
            get { return GetRegistryValue("IncludeVersionInPageTitle", true); }
        }

        public string AutoLoginUsername
        {
            get { return GetRegistryValue("Username", ""); }
        }

        public bool AutoLoginWindowsUser
        {
            get { return GetRegistryValue("WindowsUser", false); }
        }

        public string AutoLoginDomain
        {
            get { return GetRegistryValue("Domain", ""); }
        }

        public string AutoLoginVault
        {
            get { return GetRegistryValue("Vault", ""); }
        }

        public bool CrossFrameDisabled
        {
            // Defaults to true; the server value is used only when it differs from the default,
            // otherwise the registry decides.
            get { return GetSecurityandCORSSettingValue("PreventXFS", true); }

        }

        public string AllowCrossFrameSites
        {
            get { return GetSecurityandCORSSettingValue<string>("AllowCrossFrameSites", string.Empty); }
        }

        public bool CrossSiteRequestsDisabled
        {
            get
            {
                // Read only from the registry, never from the per-vault server settings.
                return GetRegistryValue("PreventCSRF", false);
            }
        }

        public string AllowedCrossOrigin
        {
            get { return GetRegistryValue<string>("AllowedCrossOrigin", string.Empty); }
        }


        /// <summary>
        /// Returns the list of allowed headers
        /// </summary>
        public string AllowedCrossOriginHeaders
        {
            get { return GetSecurityandCORSSettingValue<string>("AllowedCrossOriginHeaders", string.Empty); }

        }


        /// <summary>
        /// Returns the list of allowed methods
        /// </summary>
        public string AllowedCrossOriginMethods
        {

            get { return GetSecurityandCORSSettingValue<string>("AllowedCrossOriginMethods", string.Empty); }

        }


        /// <summary>
        /// Returns wether Cross-Origin Resource Sharing functionality is enabled in the settings
        /// </summary>
        public string EnableCrossOriginAccess
        {
            // The default is the text "False", as produced by bool.ToString.
            get { return GetSecurityandCORSSettingValue<string>("EnableCrossOriginAccess", false.ToString()); }
        }

        /// <summary>
        /// Get the Security and CORS setting for the web client using the web client type and the vault GUID taken from DNS mapping
        /// </summary>

        private ConcurrentDictionary<string, string> SecurityandCorsSetting
        {
            get
            {
                // The vault GUID is derived from the request host; lowercasing it lets differently
                // cased GUIDs share one cache entry.
                string vaultGUID = PRIVITOR.Utils.Helper.GetVaultByDNS(HttpContext.Current.Request);
                if (!string.IsNullOrEmpty(vaultGUID) && m_securityandCors != null)
                {
                    string lowerCaseGUID = vaultGUID.ToLower();
                    if (m_securityandCors.Count > 0 && m_securityandCors.ContainsKey(lowerCaseGUID))
                        return m_securityandCors[lowerCaseGUID];
                    // The first request for a vault makes a server round trip, and the result,
                    // even an empty one, is kept for the instance's lifetime. Without a GUID this
                    // returns null, which makes callers fall back to the registry.
                    m_securityandCors[lowerCaseGUID] = GetSecurityandCrossOriginSettings(lowerCaseGUID);
                    return m_securityandCors[lowerCaseGUID];
                }
                return null;
            }
        }

        public string AcceptedClientCertificateHeader
        {
            get { return GetRegistryValue("AcceptedClientCertificateHeader", ""); }
        }

        public bool IsChangingPasswordAllowed
        {
            get
            {
                // Can't be at all without a session information
                return GetCalculatedValue("IsPasswordChangeAllowed", () =>
                {
                    // The whole result is cached per session, so a false from a missing context or
                    // vault is kept until SetSessionValueNull("IsPasswordChangeAllowed") clears
                    // it.
                    if (m_logicContext == null)
                        return false;

                    // Change password must be activated
                    if (!GetRegistryValue("ShowChangePassword", true))
                        return false;

                    // Authentication type must be a vault user login
                    if (m_logicContext.Vault == null || m_logicContext.Vault.WithSessionInfo(s => s.AuthenticationType) != MFAuthType.MFAuthTypeSpecificMFilesUser)
                        return false;

                    // Check the external/internal type limitations
                    var internalUser = m_logicContext.Vault.WithSessionInfo(s => s.InternalUser);

                    // Example: an internal user with AllowInternalUsersChangePassword set to 0
                    // gets false; an external user with no registry value gets true from the
                    // default.
                    if ((!internalUser && GetRegistryValue("AllowExternalUsersChangePassword", true)) || (internalUser && GetRegistryValue("AllowInternalUsersChangePassword", true)))
                        return true;

                    return false;
                });
            }
        }

        public bool Utf8FilenamesInContentDispositionEnabled
        {
            get { return GetRegistryValue("EnableUtf8InContentDispositionHeader", true); }
        }

        /// <summary>
        /// Get Garbage collact time(s)
        /// </summary>

        public int RestGCIntervalInSeconds
        {
            // Returns -1 when the value is absent or not an integer.
            get { return GetRegistryValue("RestGCIntervalInSeconds", -1); }  
        }

        #endregion

        #region Public methods
        public void AssociateVaultIDsAndGUIDs()
        {
            // Reads vaultid0, vaultid1 and so on until the first absent or empty value. For
            // example, if vaultid0 and vaultid1 are set and vaultid2 is missing, IDs 0 and 1 are
            // mapped even if vaultid3 exists. Dictionary.Add throws on a repeated GUID.
            int i = 0;
            string hashName = "vaultid" + i;
            string guid = GetRegistryValue(hashName, "");
            while (guid.Length != 0)
            {
                m_vaultIDToGuid.Add(i, guid);
                m_GUIDToVaultID.Add(guid, i);
                ++i;
                hashName = "vaultid" + i;
                guid = GetRegistryValue(hashName, "");
            }
            m_vaultIDsInitialized = true;
        }

        public string GetVaultWithID(int vaultID)
        {
            // For backwards compatibility we need to initialize this if the function was called and
            // the initialization did not happen while registering vaults.
            if (!m_vaultIDsInitialized)
            {
                // Lazy initialization, so the maps are filled the first time any ID is looked up.
                AssociateVaultIDsAndGUIDs();
            }
            if (m_vaultIDToGuid.ContainsKey(vaultID))
            {
                return m_vaultIDToGuid[vaultID];
            }
            // An unknown ID yields an empty string rather than null.
            return "";
        }
        public void SetSessionValueNull(string name)
        {
            if (m_logicContext != null)
            {
                // Setting null makes the next GetCalculatedValue call for this name recompute and
                // store a fresh value.
                m_logicContext.Session["calculated_cache_" + name] = null;
            }
        }

        public bool DisplayForgotPasswordLink(string requestUrl)
        {
            // A registry value overrides the check; otherwise the link shows only when the request
            // URL contains one of two specific host suffixes.
            return GetRegistryValue("DisplayForgotPasswordLink", () => requestUrl.Contains(".cloudvault.vendor.example") || requestUrl.Contains(".testcloud.vendor.example"));
        }

        public ConcurrentDictionary<string, string> GetSecurityandCrossOriginSettings(string VaultGUID)
        {
            // An empty GUID returns an empty dictionary without contacting the server.
            if (string.IsNullOrEmpty(VaultGUID))
                return new ConcurrentDictionary<string, string>();

            ConcurrentDictionary<string, string> _securityandCorsSetting = new ConcurrentDictionary<string, string>();
            StringBuilder builder = new StringBuilder();
            var connectionData = PRIVITOR.Utils.Helper.CreateConnectionData(null, ProtocolSequence, this.Server, this.Endpoint,
            false, "", true, false, "", "");

            builder.AppendLine("Server = " + this.Server);
            builder.AppendLine("ProtocolSequence = " + this.ProtocolSequence);

            CyviRelServerApplication mfServerApp = new CyviRelServerApplication();
            // Connects without a user login; the finally block below disconnects whether or not
            // the query succeeds.
            mfServerApp.ConnectWithoutLoginEx3(connectionData);
            try
            {

            // Get the value.
            ClientSettingsByTypeRequest securityandCorsRequest = new ClientSettingsByTypeRequest
            {
                ClientFlags = MFClientSettingFlags.MFClientSettingFlagWebAccess,
                ClientType = MFClientType.MFClient_web,
                VaultGUID = VaultGUID
            };

            builder.AppendLine("VaultGUID = " + VaultGUID);

            SecurityAndCorsSettings securityandCors = mfServerApp.ServerManagementOperations.GetWebAccessSecurityAndCORSSettings(securityandCorsRequest);
            if (securityandCors != null)
            {
                // Only non-empty server values are stored, so an absent key makes
                // GetSecurityandCORSSettingValue fall back to the registry.
                if (!string.IsNullOrEmpty(securityandCors.CrossOriginsAllowedByWebAccess))
                    _securityandCorsSetting["EnableCrossOriginAccess"] = securityandCors.CrossOriginsAllowedByWebAccess;
                if (!string.IsNullOrEmpty(securityandCors.CrossOriginHeaders))
                    _securityandCorsSetting["AllowedCrossOriginHeaders"] = securityandCors.CrossOriginHeaders.ToString();
                if (!string.IsNullOrEmpty(securityandCors.CrossOriginMethods))
                    _securityandCorsSetting["AllowedCrossOriginMethods"] = securityandCors.CrossOriginMethods.ToString();
                // The server flag is stored as the text "True" or "False".
                _securityandCorsSetting["PreventXFS"] = securityandCors.PreventXFS.ToString();
                if (!string.IsNullOrEmpty(securityandCors.AllowedCrossFrameSites))
                    _securityandCorsSetting["AllowCrossFrameSites"] = securityandCors.AllowedCrossFrameSites.Replace(";", ",");
               
            }

            }
            finally
            {
                mfServerApp.Disconnect();
            }

            return _securityandCorsSetting;
        }
        #endregion
        #region Hidden methods

        /// <summary>
        /// Returns value defined by the function "formula" or, if current session context does not have value "name" in the session cache, executes "formula" and sets the value to the session context.
        /// </summary>
        /// <param name="name">Current session context memory variable</param>
        /// <param name="formula">Formula to calculate value if it does not exist in the session context cache</param>
        protected T GetCalculatedValue<T>(string name, Func<T> formula)
        {
            // Without a context nothing is cached and the formula runs on every call.
            if (m_logicContext == null)
                return formula.Invoke();
            object val = m_logicContext.Session["calculated_cache_" + name];
            // A stored null counts as absent, so formulas that return null are re-run each time.
            if (val == null)
            {
                val = formula.Invoke();
                // The "calculated_cache_" prefix must match the one SetSessionValueNull clears.
                m_logicContext.Session.SaveCalculatedValue("calculated_cache_" + name, val);
            }
            return (T)val;            
        }

        protected T GetRegistryValue<T>(string key, T defaultValue)
        {
            return GetRegistryValue(key, () => defaultValue);
        }

        protected T GetRegistryValue<T>(string key, Func<T> defaultValue)
        {
            // Missing.Value marks "not found" so that a real value, including false or 0, can be
            // told apart from an absent one.
            Object value = Missing.Value;
            ConcurrentDictionary<string, object> rkCache = null;
            if (m_logicContext != null)
            {
                if (m_logicContext.Session != null)
                {
                    rkCache = m_logicContext.Session["rk_cache_options"] as ConcurrentDictionary<string, object>;
                }
                if (rkCache != null && rkCache.ContainsKey(key))
                {
                    // Cached entries include defaults, so once a key is looked up in a session,
                    // later registry changes are not seen until the session cache is replaced.
                    return (T)rkCache[key];
                }
                if (rkCache == null)
                {
                    rkCache = new ConcurrentDictionary<string, object>();
                }
            }
            ConcurrentDictionary<int, RegKey> rOKeys = GetRegistryKeys();
            // Keys are numbered 1 for the site-specific key and 2 for the global key when both
            // open; the loop stops at the first key that holds the value.
            foreach (int i in rOKeys.Keys)
            {
                object tempVal = rOKeys[i].GetValue(key);
                if (tempVal != null)
                {
                    // Records which key supplied Server so that ServerInfoPath can report that
                    // key's path.
                    if(key.ToLower() == "server" && m_logicContext != null && m_logicContext.Session != null)
                    {
                        m_logicContext.Session["rk_cache_" + key + "_path"] = rOKeys[i].KeyName;
                    }
                    string strVal = tempVal.ToString();
                    // The delegate type is Func<T> for the caller's T, so exactly one branch
                    // matches per T: bool, int, double or string.
                    if (defaultValue is Func<bool>)
                    {
                        bool boolVal = false;
                        int intVal = 0;
                        // Example: "True" gives true, "1" gives true through the int parse, "0"
                        // gives false, and "yes" fails both parses, leaving the default to apply.
                        if (bool.TryParse(strVal, out boolVal) || int.TryParse(strVal, out intVal))
                        {
                            value = boolVal || intVal != 0;
                        }
                        // Breaks even when parsing fails, so an unparsable value in the
                        // site-specific key hides any value in the global key and the default is
                        // used.
                        break;
                    }
                    else if (defaultValue is Func<int>)
                    {
                        int intVal;
                        if (!int.TryParse(strVal, out intVal))
                            break;
                        value = intVal;
                        break;
                    }
                    else if (defaultValue is Func<double>)
                    {
                        double doubleVal;
                        if (!double.TryParse(strVal, out doubleVal))
                            break;
                        value = doubleVal;
                        break;
                    }
                    else if (defaultValue is Func<string>)
                    {
                        value = strVal;
                        break;
                    }
                    // Any other T throws as soon as a stored value is found; with no stored value,
                    // the default is returned without reaching this.
                    throw new NotImplementedException(string.Format("Registry values of type '{0}' not implemented", defaultValue.GetType()));
                }
            }
            if (value == Missing.Value)
            {
                // The default delegate runs only when no key supplied a usable value.
                value = defaultValue.Invoke();
            }
            if (m_logicContext != null && m_logicContext.Session != null && rkCache != null)
            {
                // TryAdd keeps the first value stored for a key; StoreConstant then writes the
                // dictionary back, which also saves a newly created cache.
                rkCache.TryAdd(key, value);
                m_logicContext.Session.StoreConstant("rk_cache_options", rkCache);
            }
            return (T)value;
        }
        private ConcurrentDictionary<int, RegKey> GetRegistryKeys()
        {
            // Opened once per instance and reused until Dispose; the first call needs a current
            // HttpContext for the version and the site-specific key.
            if (m_cachedRegKeys == null)
            {
                var context = HttpContext.Current;
                m_cachedRegKeys = new ConcurrentDictionary<int, RegKey>();
                var Key = Helper.GetSiteSpecificKey(LogicContext.GetMFilesVersion(context.Application), context.Request);
                var key = RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE,
                    RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, Key,
                    RegistryHelper.RegSAM.Read);
                if (key != null)
                    m_cachedRegKeys.TryAdd(m_cachedRegKeys.Count + 1, key);

                Key = Helper.GetGlobalKey(LogicContext.GetMFilesVersion(context.Application));
                key = RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE,
                    RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, Key,
                    RegistryHelper.RegSAM.Read);
                if (key != null)
                    m_cachedRegKeys.TryAdd(m_cachedRegKeys.Count + 1, key);
            }
            return m_cachedRegKeys;
        }

        protected T GetSecurityandCORSSettingValue<T>(string key, T defaultValue)
        {
           return GetSecurityandCORSSettingValue(key, () => defaultValue);
        }

        protected T GetSecurityandCORSSettingValue<T>(string key, Func<T> defaultValue)
        {
            Object value = Missing.Value;
            string strVal = "";
            // Falls back to the registry when there are no server settings for the vault, or when
            // the server did not supply this key.
            if (SecurityandCorsSetting != null && SecurityandCorsSetting.Count > 0)
            {
                if (SecurityandCorsSetting.ContainsKey(key))
                {
                    strVal = SecurityandCorsSetting[key];
                }
                else
                {
                    return GetRegistryValue(key, defaultValue);
                }
            }
            else
            {
                return GetRegistryValue(key, defaultValue);
            }
            
            if (defaultValue is Func<bool>)
            {
                bool boolVal = false;
                int intVal = 0;
                if (bool.TryParse(strVal, out boolVal) || int.TryParse(strVal, out intVal))
                {
                    value = boolVal || intVal != 0;
                }
                //Check for default value if value is missing
                if ((bool) value == (bool)(object) defaultValue.Invoke())
                   return GetRegistryValue(key, defaultValue);
            }
            else if (defaultValue is Func<string>)
            {
                value = strVal;
                //Check for default value if value is missing
                if ((string)value == (string)(object)defaultValue.Invoke())
                    return GetRegistryValue(key, defaultValue);
            }  

            if (value == Missing.Value)
            {
                value = defaultValue.Invoke();
            }
            return (T)value;
        }

        private string GetRegistrykeyPath(string Key, string DefaultValue)
        {
            if (m_logicContext == null)
            {
                return DefaultValue;
            }
            // Convert.ToString turns a missing session entry into an empty string, which triggers
            // the default.
            string Path = Convert.ToString(m_logicContext.Session["rk_cache_" + Key + "_path"]);
            if (Path.Length == 0)
            {
                Path = DefaultValue;
            }
            return Path;
        }

        private string GetPageTitle()
        {
            string defTitle = "Document Web";
            // An empty or missing WebPageTitle falls back to "Document Web".
            string title = GetRegistryValue("WebPageTitle", "");
            if (string.IsNullOrEmpty(title))
                return defTitle;
            return title;
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            // Closes each opened key and drops the dictionary, so a later GetRegistryKeys call
            // reopens the keys.
            if (m_cachedRegKeys != null)
            {
                foreach (int i in m_cachedRegKeys.Keys)
                {
                    m_cachedRegKeys[i].Close();
                }
                m_cachedRegKeys = null;
            }
        }
        #endregion

        #region Declarations

        /// <summary>
        /// May be null; it then disables session caching and session-dependent features such as
        /// password change.
        /// </summary>
        private LogicContext m_logicContext;
        private ConcurrentDictionary<int, RegKey> m_cachedRegKeys;

        /// <summary>
        /// Filled in step by AssociateVaultIDsAndGUIDs; both maps hold the same pairs in opposite
        /// directions.
        /// </summary>
        private IDictionary<int, string> m_vaultIDToGuid = new Dictionary<int, string>();
        private IDictionary<string, int> m_GUIDToVaultID = new Dictionary<string, int>();

        private bool m_vaultIDsInitialized = false;

        private bool isMobApp;

        private static Options defaultInstance = new Options(null);

        //To store security and CORS settings per vault.
        public ConcurrentDictionary<string, ConcurrentDictionary<string, string>> m_securityandCors = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();

        /// <summary>
        /// This nested delegate shadows System.Func inside the class, so the lambdas above convert
        /// to it and the type checks in the lookup methods test against it.
        /// </summary>
        protected delegate T Func<T>();
        #endregion
    }
}
