using PRIVITOR;
using PRIVITOR.Utils;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Web;
using System.Web.Caching;
using CyviRel.AuthenticationProviders;
using CyviRel.Web.Service;
using CyviRel.Web.Service.Context;
using CyviRel.Web.Service.Context.Connection;
using CyviRel.Web.Service.Structs;
using CyviRel.Web.Service.Structs.Input;
using CyviRel.Web.Service.Utils;
using CyviRelAPI;
using Helper = PRIVITOR.Utils.Helper;
using Vault = CyviRelAPI.Vault;

namespace MivaLia
{
    public class LogicContext : IDisposable, ILogicContext
    {
        private static string[] persistedPropertyKeys = new string[] { "timezoneOffset" };

        // if this is true, it means that we are doing an embed authentication based log in 
        [ThreadStatic]
        private static bool isEmbedAuthentication = false;

        private HttpApplicationState m_Application;
        private PRIVITORSession m_Session;
        private Options m_optionsCache;

        #region Interface to Settings and Helpers

        protected string ComputerName { get; set; }

        /// <summary>
        /// Lock the current session to this user and to the currently open vault.
        /// </summary>
        /// <param name="guid">Vault GUID</param>
        public void LogInToVault(string guid)
        {
            // GetActiveVault is called only for its effect of activating the vault on the
            // connection. Its return value is ignored, and Vault is read afterwards.
            Connection.GetActiveVault(guid);

            if (Vault != null)
            {
                object applicationLock = new object();
                int UserID = Vault.CurrentLoggedInUserID;
                // A lock object is created once per user ID and shared by all of that user's
                // sessions. Later logins keep the first object, so VaultUserRegistryLock stays
                // stable.
                if (Application[UserID.ToString()] == null)
                {
                    Application[UserID.ToString()] = applicationLock;
                }
            }
        }

        /// <summary>
        /// Explicitly end the application session and logout.
        /// </summary>
        public void LogOut(bool resetSession)
        {
            var logoutEndpoint = false;
            // The plugin's logout endpoint is looked up before the connection is cleared below.
            // After that, UsedPlugin and Plugins can no longer be resolved.
            if (resetSession && this.Connection is PluginConnection && this.UsedPlugin != null)
            {
                // We want to know whether the plugin has a logout endpoint (only OAuth 2.0 sign-out currently uses these).
                var candidatePlugins = this.Plugins;
                CyviRel.Web.Service.Context.PluginInstance pluginInstanceResult;
                if (candidatePlugins != null
                    && candidatePlugins.TryGetValue(this.UsedPlugin.Name, out pluginInstanceResult)
                    && pluginInstanceResult != null
                    && !(string.IsNullOrEmpty(pluginInstanceResult.Plugin.GetLogoutEndpoint(pluginInstanceResult.Configuration, pluginInstanceResult.Endpoint))))
                {
                    logoutEndpoint = true;
                }
            }
            if (IsLoggedOnToVault && Vault.LoggedIn)
            {
                ConcurrentDictionary<string, Vault> activeVaultDic = Connection.GetAllActiveVaults();
                foreach (var kv in activeVaultDic)
                {
                    Vault activeVault = kv.Value;
                    if (activeVault != null && activeVault.LoggedIn)
                    {
                        // Every vault opened on the connection is logged out, not just the current
                        // one. The dictionary is then cleared so no stale vault objects can be
                        // reused.
                        activeVault.LogOutSilent();
                    }
                }
                activeVaultDic.Clear();
            }
            if (IsLoggedOnToApplication)
            {
                MFilesApplication.Disconnect();
            }

            // if we have variables in the session whose names are GUIDs, this means the
            // keys for schedule tasks. Remove them from session as well
            for (int i = HttpContext.Current.Session.Contents.Count - 1; i >= 0; i--)
            {
                string key = HttpContext.Current.Session.Contents.Keys[i].ToString();
                Guid g;
                if (Guid.TryParse(key, out g))
                {
                    // we also need to remove the references from the Application scope
                    HttpContext.Current.Session.Contents.Remove(key);

                    HttpContext.Application.Remove(key);
                }
            }
            // The write lock is taken after the server-side logout, so only the session state
            // changes below run under it.
            var writeLock = AcquireWriterLock();

            try
            {
                var readOnly = ReadOnlySession;
                // The session is made writable for the resets below, and its previous read-only
                // state is restored before the lock is released.
                ReadOnlySession = false;
                // Destroy the connection
                Connection = null;
                
                this.SessionMaintainer.ClearItems();
                if (resetSession)
                {
                    this.Options.SetSessionValueNull("IsPasswordChangeAllowed");

                    // With a logout endpoint the ASP.NET session survives, so the sign-out flow
                    // can still use it.
                    if (!logoutEndpoint)
                    { 
                        Session.Clear();
                        HttpContext.Session.Abandon();
                        // An empty session cookie is sent so the browser stops presenting the
                        // abandoned session ID.
                        HttpContext.Current.Response.Cookies.Add(new HttpCookie("ASP.NET_SessionId", ""));
                    }
                }
                ReadOnlySession = readOnly;
            }
            finally
            {
                writeLock();
            }
        }           

        /// <summary>
        /// Sets value for the file transfer MAC cipher 
        /// </summary>
        /// <param name="key">Byte sequence that contains the used secret key</param>
        public void SetFileTransferMACKey(byte[] key) => Session["FileTransferMACKey"] = key;

        /// <summary>   
        /// Gets keyed SHA256 hasher that is used to hash downloaded and uploaded files for file transfer checksum
        /// during file transfer.
        /// Note: Requires vault session to be initialized because the key is retrieved from the session.
        /// </summary>
        /// <returns>Message Authentication Code hasher that uses the encoding protocol to generate
        /// the final hash.</returns>
        public HMAC GetFileTransferMACCipher() {
            if (!IsLoggedOnToVault)
            {
                // The key is read from session state filled during vault login, so a context
                // without a vault can't produce a hasher.
                throw new System.SystemException();
            }

            var key = (byte[])Session["FileTransferMACKey"];
            if (key == null || key.Length == 0)
            {
                // A missing or empty key is rejected rather than producing an HMAC with an empty
                // key.
                throw new System.SystemException("Invalid file transfer key.");
            }
            return new HMACSHA256(key);
        }

        /// <summary>
        /// Loads the default session settings.
        /// </summary>
        public void LoadDefaultSessionSettings()
        {
            var application = this.m_Application;
            var session = this.m_Session;

            this.AuthenticationToken = null;
            this.Connection = null;

            // Always clear connection information on logout to ensure that no info from the previous app
            // will carry over to the new session.

            // session time in minutes    
            if (this.Settings.VaultLevel.SessionTimeout > 0 &&
                HttpContext.Current != null &&
                HttpContext.Current.Session != null)
            {
                HttpContext.Current.Session.Timeout = this.Settings.VaultLevel.SessionTimeout;
            }

            // The title is used in the login page, too, which means that we can't rely on the default session
            // when computing the value.
            string applicationTitle = this.Options.ApplicationTitle;                  // get local options

            // The values below are not really used but we just load them in, since
            // they were loaded in the original implementation, too
            string autoDomain = this.Options.AutoLoginDomain;
            string autoUser = this.Options.AutoLoginUsername;
            string autoVault = this.Options.AutoLoginVault;
            string endPoint = this.Options.Endpoint;
            string protocol = this.Options.ProtocolSequence;
            string serverName = this.Options.Server;
            string version = this.Options.Version;
            bool autoWindowsUser = this.Options.AutoLoginWindowsUser;
            bool windowsUserAllowed = this.Options.IsWindowsLoginAllowed;

            // Settings which used to be in session - need to be recomputed here for every new session.
            // Further, because of this 'reset', we'll need to always get vault ids and generate vault guids...
            this.Options.AssociateVaultIDsAndGUIDs();

            session["szTitle"] = Helper.LoadResourceString(0, 30000, false) + " " + application["Version"]?.ToString();
            session["bConfirmBeforeOpenFileIfCheckedOutToOtherUser"] = false;
        }

        /// <summary>
        /// Applies the vault level session timeout to the current session when it differs.
        /// </summary>
        public void UpdateSessionTimeout()
        {
            if (HttpContext.Current != null && HttpContext.Current.Session != null)
            {
                int currentTimeout = HttpContext.Current.Session.Timeout;
                Settings settings = this.Settings;
                if (settings != null)
                {
                    if (settings.VaultLevel.SessionTimeout > 0)
                    {
                        if (currentTimeout != settings.VaultLevel.SessionTimeout)
                        {
                            HttpContext.Current.Session.Timeout = settings.VaultLevel.SessionTimeout;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Upgrades the held read lock to a write lock.
        /// </summary>
        /// <returns>Action that returns the lock back to the read state.</returns>
        private Action UpgradeToWriter()
        {
            // ReaderWriterLockSlim cannot upgrade a plain read lock directly, so the read lock is
            // released first. Another writer may run in that gap, so state read under the read
            // lock must be read again.
            Session.Lock.ExitReadLock();
            Session.Lock.EnterWriteLock();
            return () => DowngradeToReader();
        }

        /// <summary>
        /// Downgrades the held write lock to a read lock.
        /// </summary>
        private void DowngradeToReader()
        {
            Session.Lock.ExitWriteLock();
            // Releasing the write lock puts the caller back in the read lock it held before
            // AcquireWriterLock.
            Session.Lock.EnterReadLock();
        }

        /// <summary>
        /// Acquires the session write lock.
        /// </summary>
        /// <returns>Action that releases the acquired lock.</returns>
        public Action AcquireWriterLock()
        {
            // If the write lock is already held, a no-op releaser is returned so nested callers
            // don't exit it early.
            if (Session.Lock.IsWriteLockHeld)
            {
                return () => { };
            }

            if (Session.Lock.IsReadLockHeld)
            {
                return UpgradeToWriter();
            }

            Session.Lock.EnterWriteLock();
            return () => Session.Lock.ExitWriteLock();
        }

        /// <summary>
        /// Acquires the session read lock.
        /// </summary>
        /// <returns>Action that releases the acquired lock.</returns>
        public Action AcquireReaderLock()
        {
            Session.Lock.EnterReadLock();
            return () => Session.Lock.ExitReadLock();
        }

        /// <summary>
        /// Runs the given action as the Windows user of the current connection.
        /// </summary>
        /// <param name="action">Action to run.</param>
        public void WithImpersonation(Action action)
        {
            // If the thread is already impersonating, the action runs as that identity and the
            // connection's token is not applied.
            if (WindowsIdentity.GetCurrent().ImpersonationLevel != TokenImpersonationLevel.Anonymous &&
                WindowsIdentity.GetCurrent().ImpersonationLevel != TokenImpersonationLevel.None)
            {
                action();
                return;
            }

            if (Connection is WindowsConnection)
            {
                WindowsImpersonationContext impersonationContext = null;
                try
                {
                    impersonationContext = WindowsIdentity.Impersonate(((WindowsConnection)Connection).Token);
                    action();
                }
                finally
                {
                    // If Impersonate throws, impersonationContext is still null here and Undo
                    // raises NullReferenceException, which hides the first error.
                    impersonationContext.Undo();
                }
            }
            else
            {
                throw new NotSupportedException("Impersonation isn't supported when without Windows authentication");
            }
        }

        /// <summary>
        /// Acquires context authentication token (if possible)
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static LogicContext Acquire(System.Web.HttpContext context)
        {
            var logicContext = new LogicContext(context);
            isEmbedAuthentication = false;

            // See if the authentication token can set using one of the
            // supported methods (in order of precedence)
            var authToken = GetAuthenticationFromToken(logicContext) ??
                GetAuthenticationFromRequest(context) ??
                GetScimAuthorizationFromToken(context) ??
                GetAuthorizationFromToken(context);

            // if authToken == null, the user is still not logged in.
            if (authToken == null)
            {
                // This is the equivalent of the old getVault function in the web service: 
                // it just preloads the context and then returns it
                logicContext.UpdateSessionTimeout();
                return logicContext;
            }

            if (!string.IsNullOrEmpty(authToken.VaultGuid))
            {
                // Braces are added to the vault GUID on either side only where missing, so "abc"
                // and "{abc" both become "{abc}".
                if (!authToken.VaultGuid.StartsWith("{"))
                    authToken.VaultGuid = "{" + authToken.VaultGuid;
                if (!authToken.VaultGuid.EndsWith("}"))
                    authToken.VaultGuid = authToken.VaultGuid + "}";
            }

            // Extra parameters SHOULD be available in the http request for ExternalWindowsCheck.
            var extraAuthData = Helper.GetRequestHeaderValue(context.Request.Headers, "X-ExtraAuthData");
            if (!string.IsNullOrEmpty(extraAuthData))
            {
                authToken.ExtraAuthData = new Dictionary<string, string>();
                var array = extraAuthData.Split(';');
                foreach (var item in array)
                {
                    var keyAndValue = item.Split('=');
                    // Each pair is URL-decoded after splitting, so '=' and ';' inside keys or
                    // values must be percent-encoded. Malformed pairs are skipped. A repeated key
                    // makes Add throw.
                    if (keyAndValue.Length == 2)
                    {
                        var key = HttpUtility.UrlDecode(keyAndValue[0]);
                        var value = HttpUtility.UrlDecode(keyAndValue[1]);
                        authToken.ExtraAuthData.Add(key, value);
                    }
                }
            }

            // The plugin must be explicitly specified here in order for plugin instances to be selected.
            var authScope = Helper.GetRequestHeaderValue(context.Request.Headers, "X-AuthConfigScope");

            if (!string.IsNullOrEmpty(authScope))
            {
                authToken.ExplicitPluginScope = authScope;
            }
            

            // So far authToken was always based on at least username, so we could let it go through the same path each other.
            // But now we have SSO, which is based on user logged in to Windows. It's not good to delay authentication that long.
            // Session initialization should always be in relatively high priority (IIS thread pool was depleted because of this, also).
            if (authToken.authenticationType == Authentication.AuthType.SSO)
            {
                // The SSO only makes sense for Windows authentication. Domain name can used; if not, only local windows accounts are accepted.
                WindowsIdentity windowsIdentity = HttpContext.Current.User.Identity as WindowsIdentity;
                if (windowsIdentity == null || windowsIdentity.User == null)
                {
                    throw new AuthenticationFailedException();
                }

                // For SSO the username is replaced by the Windows SID, so the session cache key
                // identifies the Windows account whatever name the client sent.
                authToken.Username = windowsIdentity.User.Value;
            }


            // Create a key by which we can store the session
            var sessionKey = GetSessionCacheKey(authToken, context);

            PRIVITOR.Utils.PRIVITORSession priviTorSession;
            LogicContext newctx;

            // Lookup, login and cache insert all run under one global lock. Two requests with the
            // same key therefore can't both miss the cache and log in twice. The cost is that
            // every new login is serialized behind the one in progress.
            lock (PRIVITORSession.GlobalSessionLock)
            {
                // Check whether the key already exists in the table
                priviTorSession = (PRIVITORSession)context.Cache.Get(sessionKey);

                // If a cached session was found, initialize the LogicContext with the session data
                if (priviTorSession != null)
                {
                    {
                        newctx = new LogicContext(context, priviTorSession);
                    }
                }
                // If a cached session could not be found, then create a new session for the LogicContext
                else
                {
                    priviTorSession = new PRIVITOR.Utils.PRIVITORSession();
                    newctx = new LogicContext(context, priviTorSession);
                    bool loggedIn = false;
                    try
                    {
                        // call LogIn may fail, as there is no guarantee that the token is a valid token.
                        newctx.LogIn(authToken);
                        loggedIn = true;
                    }
                    catch { }

                    newctx.AuthenticationToken = authToken;

                    // a session whose login did not succeed is not kept in the cache
                    if (!loggedIn)
                    {
                        // A failed login returns a context that carries the token but has no
                        // connection. Nothing is cached, so the next request with the same token
                        // tries the login again.
                        return newctx;
                    }

                    // if the login succeeds, then login to a vault
                    try
                    {
                        if (!string.IsNullOrEmpty(authToken.VaultGuid))
                        {
                            newctx.LogInToVault(authToken.VaultGuid);
                            isEmbedAuthentication = false;
                            if (newctx.Vault != null)
                            {
                                priviTorSession["Vault"] = newctx.Vault;
                            }
                        }
                    }
                    catch (Exception )
                    {
                        // If the vault login throws, the context is returned without being cached.
                        // The application-level connection made by LogIn stays on this context
                        // only.
                        return newctx;
                    }

                    // acquire session timeout
                    int sessionTimeoutMinutes = 0;
                    if (context != null && context.Session != null)
                    {
                        sessionTimeoutMinutes = context.Session.Timeout;
                    }

                    // sessionTimeout = 0 means never removing a session because of timing out. Align Cache and ASP.NET SESSION timeout.
                    if (sessionTimeoutMinutes > 0)
                    {
                        // This is a sliding expiration equal to the ASP.NET session timeout. For
                        // example, with a 20-minute timeout the cached session lives until 20
                        // minutes pass without a Cache.Get. On expiry, SessionRemovedCallback logs
                        // the cached vault out.
                        context.Cache.Insert(
                        sessionKey, priviTorSession, null,
                        Cache.NoAbsoluteExpiration, new TimeSpan(0, sessionTimeoutMinutes, 0),
                        CacheItemPriority.High,
                        SessionRemovedCallback);
                    }
                    else
                    {
                        // A timeout of zero or less, or no ASP.NET session, caches the entry with
                        // no expiration. Only cache scavenging or an explicit remove will drop it,
                        // and the removal callback is not attached.
                        context.Cache[sessionKey] = priviTorSession;
                    }
                }

                // Update the context with the key in use
                newctx.SessionCacheKey = sessionKey;
            } // end of lock

           
            // Refresh session timeout. After the time expired, the current context timeout is reset to 20 and
            // users would be logged off in 20 minutes.
            newctx.UpdateSessionTimeout();

            // Determine whether this context is read-only
            newctx.ReadOnlySession = authToken.SessionID == null;

            // If authentication specified read-only, enforce it now
            newctx.ReadOnly = authToken.ReadOnly;

            return newctx;
        }

        /// <summary>
        /// Gets session cache key based on the given authentication and context.
        /// </summary>
        /// <param name="auth">Authentication object that has the different authentication properties in it.</param>
        /// <param name="context">Current http context object.</param>
        /// <returns>Session cache key based on the given authentication and context.</returns>
        public static string GetSessionCacheKey(Authentication auth, System.Web.HttpContext context)
        {
            // The key includes the authority and application path. The same credentials sent to
            // another host name or virtual directory therefore get a separate cached session.
            var authority = Helper.GetCurrentAuthority(context.Request) + context.Request.ApplicationPath;
            var usernameAndPassword = "";
            // Username and a password hash go into the key only when neither an existing vault
            // session ID nor a SessionID is present. Otherwise those IDs identify the session on
            // their own.
            if (auth.ExistingVaultSessionID == null && auth.SessionID == null)
            {
                var pw = auth.Password;
                // Hash the password if the hash was not sent by client
                if (!string.IsNullOrEmpty(pw))
                {
                    // Only the SHA-256 hash of the password enters the key, so the cache key never
                    // holds the plain password. A null or empty password stays as it is.
                    pw = Helper.ComputeSha256Hash(auth.Password);
                }

                usernameAndPassword = $"u={auth.Username}&p={pw}&";
            }

            // Every field that changes how the login happens is in the key. Two tokens that differ
            // in vault, plugin, expiration, bearer data and so on never share a cached session.
            var sessionKey = $"Session:{usernameAndPassword}d={auth.Domain}&t={auth.AuthenticationType}&v={auth.VaultGuid}&c={auth.ComputerName}&url={auth.URL}&e={auth.Expiration}&m={auth.Method}&id={auth.SessionID}&pc={auth.Plugin}&token={auth.AuthenticationData}&baseUrl={Helper.UrlEncode(authority)}&evsid={auth.ExistingVaultSessionID}";

            return sessionKey;
        }

        /// <summary>
        /// Gets the authentication based on the http context.
        /// </summary>
        /// <param name="context">Current http context.</param>
        /// <returns>The authentication based on the context.</returns>
        private static Authentication GetAuthenticationFromRequest(System.Web.HttpContext context)
        {
            var username = Helper.GetRequestParameter(context, "X-Username", "username");
            var password = Helper.GetRequestParameter(context, "X-Password", "password");
            var existingVaultSessionId = Helper.GetRequestParameter(context, Helper.HttpHeaderExistingVaultSessionId, "sessionID");

            var retVal = new Authentication();
            if (!string.IsNullOrEmpty(existingVaultSessionId))
            {
                // The ID is decoded only when it contains '%'. This avoids decoding twice, which
                // would turn a literal '+' into a space.
                if (existingVaultSessionId.Contains("%"))
                    existingVaultSessionId = HttpUtility.UrlDecode(existingVaultSessionId);
                retVal.ExistingVaultSessionID = existingVaultSessionId;
                retVal.AuthenticationType = "existingvaultsession";
            }
            else if (!string.IsNullOrEmpty(username) && password != null)
            {
                retVal.Username = username;
                retVal.Password = password;

                bool isWindows;
                string authType;
                // An explicit windowsUser true/false overrides authType. The domain is read only
                // for Windows logins.
                if (bool.TryParse(Helper.GetRequestParameter(context, "X-WindowsUser", "windowsUser"), out isWindows))
                {
                    if (isWindows)
                    {
                        authType = "windows";
                        retVal.Domain = Helper.GetRequestParameter(context, "X-Domain", "domain");
                    }
                    else
                    {
                        authType = "mfiles";
                    }
                }
                else
                {
                    authType = Helper.GetRequestParameter(context, "X-AuthType", "authType") ?? "automatic";
                }

                var storedAuthType = new[]
                                     {
                                         "mfiles", "windows", "sso", "automatic"
                                     };
                // An authType outside this list leaves AuthenticationType unset on the token, so
                // the token's own default applies.
                if (storedAuthType.Contains(authType.ToLower()))
                {
                    retVal.AuthenticationType = authType.ToLower();
                }
            }
            else
            {
                return null;
            }

            retVal.VaultGuid = Helper.GetRequestParameter(context, "X-Vault", "vault");
            retVal.ComputerName = Helper.GetRequestParameter(context, "X-ComputerName", "computername");
            retVal.SessionID = Helper.GetRequestParameter(context, "X-SessionID", "sessionID");

            return retVal;
        }

        private static Authentication CreateSessionBasedAuthentication(string tokenIn)
        {
            var auth = new Authentication();
            try
            {
                // If decoding fails, the empty Authentication created above is returned and its
                // type is left unset.
                auth = Authentication.Decode(Authentication.FromBase64(tokenIn));
                auth.AuthenticationType = "existingvaultsession";
            }
            catch
            {
            }

            return auth;
        }

        public string GetSessionBasedToken(Authentication auth)
        {
            var app = new CyviRelServerApplication();
            // use Windows session token to create a new session for the vault
            var connectionData =
                    Helper.CreateConnectionData(
                        null, Options.ProtocolSequence, Options.Server,
                        Options.Endpoint, false, "", true, false, "", "");
            app.ConnectWithoutLoginEx3(connectionData);

            var authType = auth.GetMFAuthType();
            if (authType == MFAuthType.MFAuthTypeUnknown)
            {
                // When the type is unknown, a username with a backslash or a non-empty domain is
                // tried as a Windows user first. Anything else is tried as an M-Files user first.
                if (string.IsNullOrEmpty(auth.Domain) && !auth.Username.Contains("\\"))
                {
                    authType = MFAuthType.MFAuthTypeSpecificMFilesUser;
                }
                else
                {
                    authType = MFAuthType.MFAuthTypeSpecificWindowsUser;
                }
            }

            // login to the vault to create this session
            uint expirationInSeconds = 60 * 60 * 24; // Default - one day
            if (auth.Expiration.HasValue)
            {
                var exp = auth.Expiration.Value.Subtract(DateTime.UtcNow);
                var secs = exp.TotalSeconds;
                if (secs < 0)
                {
                    throw new UnauthorizedAccessException("Authentication token has expired.");
                }

                // The remaining lifetime is truncated to whole seconds. For example, a token
                // expiring in 90.7 s gets a 90 s vault session.
                expirationInSeconds = (uint)secs;
            }

            Vault vault;
            try
            {
                vault = app.LogInAsUserToVaultEx2(auth.VaultGuid, null, authType, auth.Username, auth.Password, auth.Domain, expirationInSeconds);
            }
            catch (Exception e)
            {
                // An expired-token error from above is rethrown as it is. Any other login failure
                // is retried once with the other of the two user types. If the retry fails, its
                // exception propagates.
                if (e is UnauthorizedAccessException)
                {
                    throw;
                }

                if (authType == MFAuthType.MFAuthTypeSpecificMFilesUser)
                {
                    authType = MFAuthType.MFAuthTypeSpecificWindowsUser;
                }
                else if (authType == MFAuthType.MFAuthTypeSpecificWindowsUser)
                {
                    authType = MFAuthType.MFAuthTypeSpecificMFilesUser;
                }

                vault = app.LogInAsUserToVaultEx2(auth.VaultGuid, null, authType, auth.Username, auth.Password, auth.Domain, expirationInSeconds);
            }
            // The vault session is kept alive so the session ID returned in the token stays valid
            // across idle periods.
            vault.KeepAlive = true;

            // remove the username and password because it is no longer needed
            auth.ExistingVaultSessionID = vault.LoginSessionID;
            // Credentials are stripped before encoding, so the returned token carries only the
            // vault session ID.
            auth.Username = null;
            auth.Password = null;

            return Authentication.ToBase64(auth.Encode());
        }

        private static Authentication GetAuthenticationFromToken(LogicContext logicContext)
        {
            HttpContext context = logicContext.HttpContext;
            var authToken = Helper.GetRequestParameter(context, "X-Authentication", "auth");
            if (string.IsNullOrEmpty(authToken))
            {
                return null;
            }
            try
            {
                // Sending encrypted authToken to $EVAL endpoint will gets us redirected to here.
                // Encrypted authToken doesn't end in '='
                // N.b. We also end up here when logging in via REST API when providing and auth token. 
                isEmbedAuthentication = true;
                Authentication auth;
                // With sticky sessions the token is decoded by CreateStickySessionAuthentication.
                // Otherwise it is decoded as a session-based token, and decode failures are
                // swallowed there.
                if(logicContext.Settings.SystemLevel.UseStickySessions)
                {
                    auth = Authentication.CreateStickySessionAuthentication(authToken);
                }
                else
                {
                    auth = CreateSessionBasedAuthentication(authToken);
                }
                if (string.IsNullOrEmpty(auth.VaultGuid))
                {
                    // auth token may not contain the vault guid information. In this case the vault GUID may be
                    // passed through http header or parameters
                    auth.VaultGuid = Helper.GetRequestParameter(context, "X-Vault", "vault");
                }
                var computerName = Helper.GetRequestParameter(context, "X-ComputerName", "computername");
                if (!string.IsNullOrEmpty(computerName))
                {
                    // computer name may not be contained in the auth token - it only matters for
                    // statusboard logging.
                    auth.ComputerName = computerName;
                }
                var sessionId = Helper.GetRequestParameter(context, "X-SessionID", "sessionID");
                if (!string.IsNullOrEmpty(sessionId))
                {
                    auth.SessionID = sessionId;
                }

                return auth;
            }
            catch (Exception e)
            {
                // Any failure while building the token-based authentication is reported as
                // Forbidden, and the cause is kept as the inner exception.
                throw new ForbiddenException(I18n.GetString("Login.ErrorTokenBasedAuthenticationFailed"), e);
            }
        }

        private static Authentication GetScimAuthorizationFromToken(System.Web.HttpContext context)
        {
            try
            {
                Authentication authToken = null;

                var authHeader = Helper.GetRequestHeaderValue(context.Request.Headers, "Authorization");

                // SCIM handling applies only to paths under /rest/scim/. On other paths a bearer
                // header falls through to GetAuthorizationFromToken.
                if (context.Request.Url.AbsolutePath.ToLower().StartsWith("/rest/scim/") &&
                    !string.IsNullOrEmpty(authHeader) &&
                    authHeader.StartsWith("bearer", StringComparison.InvariantCultureIgnoreCase))
                {
                    authToken = new Authentication();
                    authToken.AuthenticationType = "Scim";
                    authToken.Plugin = scimConfName;

                    if (authHeader.StartsWith("Bearer ", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // This strips the seven characters of "Bearer ". A header of just "bearer"
                        // with no space is kept whole as the token data.
                        authHeader = authHeader.Substring(7);
                    }
                    authToken.AuthenticationData = authHeader;
                }

                return authToken;
            }
            catch
            {
                throw new UnauthorizedAccessException();
            }
        }

        private static Authentication GetAuthorizationFromToken(System.Web.HttpContext context)
        {
            try
            {
                Authentication authToken = null;

                var authHeader = Helper.GetRequestHeaderValue(context.Request.Headers, "Authorization");

                if (!string.IsNullOrEmpty(authHeader) && authHeader.StartsWith("bearer", StringComparison.InvariantCultureIgnoreCase))
                {
                    var plugins = PluginCollection.Acquire(context, new Options(null));

                    var authConfig = Helper.GetRequestParameter(context, "X-AuthConfig", "authconfig");
                    if (string.IsNullOrEmpty(authConfig))
                    {
                        var protocol = Helper.GetRequestParameter(context, "X-Protocol", "protocol");
                        if (string.IsNullOrEmpty(protocol))
                        {
                            // Default protocol, still supported by most plugins, will be used in absence.
                            protocol = @"OAuth 2.0";
                        }
                        // When no authconfig is given, a default plugin whose Protocol matches is
                        // preferred, then any plugin with that Protocol. If none match, authToken
                        // stays null and the request is treated as unauthenticated.
                        var plugin = plugins.Values.FirstOrDefault(p => p.PluginInfo.IsDefault && p.Configuration.GetValueOrDefault("Protocol", "") == protocol) ??
                            plugins.Values.FirstOrDefault(p => p.Configuration.GetValueOrDefault("Protocol", "") == protocol);
                        if (plugin != null)
                        {
                            authConfig = plugin.PluginInfo.Name;
                        }
                    }

                    if (!string.IsNullOrEmpty(authConfig))
                    {
                        authToken = new Authentication();
                        authToken.AuthenticationType = "Plugin";
                        authToken.Plugin = authConfig;

                        authToken.VaultGuid = Helper.GetRequestParameter(context, "X-Vault", "vault");
                        authToken.ComputerName = Helper.GetRequestParameter(context, "X-ComputerName", "computername");
                        authToken.SessionID = Helper.GetRequestParameter(context, "X-SessionID", "sessionID");

                        if (string.IsNullOrEmpty(authToken.VaultGuid))
                        {
                            // With no vault in the request, the vault is resolved from the
                            // request's DNS name.
                            authToken.VaultGuid = Helper.GetVaultByDNS(context.Request);
                        }

                        if (authHeader.StartsWith("Bearer ", StringComparison.InvariantCultureIgnoreCase))
                        {
                            authHeader = authHeader.Substring(7);
                        }

                        authToken.AuthenticationData = authHeader;
                    }
                }

                return authToken;
            }
            catch
            {
                throw new UnauthorizedAccessException();
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Populates the web service context with the default settings for the given session.
        /// </summary>
        /// <param name="context">HTTP context for the session.</param>
        public LogicContext(System.Web.HttpContext context)
            : this(context, null)
        {
        }

        /// <summary>
        /// Populates the web service context.
        /// </summary>
        /// <param name="context">HTTP context for the session.</param>
        private LogicContext(System.Web.HttpContext context, PRIVITOR.Utils.PRIVITORSession session)
        {
            HttpContext = context;
            m_Application = context.Application;
            m_Session = session;

            // Without an ASP.NET session, m_Session stays as passed and may be null. InitSession
            // is not run in that case.
            if (HttpContext.Current.Session != null)
            {
                // Acquire session proxy
                if (m_Session == null)
                {
                    // All contexts of one ASP.NET session share a single default PRIVITORSession,
                    // created once under the global lock. Cached per-token sessions are passed in
                    // instead.
                    lock (PRIVITORSession.GlobalSessionLock)
                    {
                        // Look for a default session
                        m_Session = (PRIVITORSession)HttpContext.Current.Session["defaultSession"];
                        // If a default session doesn't exist, then create a new one and store it in the system's session object
                        if (m_Session == null)
                        {
                            m_Session = new PRIVITORSession();
                            m_Session["IsDefaultContext"] = true;
                            HttpContext.Current.Session["defaultSession"] = m_Session;
                        }
                    }
                }

                InitSession();
            }
        }

        public static void SessionRemovedCallback(string key,
                                           object value,
                                           CacheItemRemovedReason reason)
        {
            PRIVITORSession session = value as PRIVITORSession;
            if (session == null)
                return;
            // Only expiry closes the vault. Removal for other reasons, such as replacement by
            // Insert with the same key, leaves the vault logged in.
            if (reason == CacheItemRemovedReason.Expired)
            {
                // if the timeout is reached, we need to close the underlying vault connection 
                CyviRelAPI.Vault vault = null;
                try
                {
                    vault = session["Vault"] as CyviRelAPI.Vault;
                }
                catch (Exception)
                {
                }

                if (vault != null && vault.LoggedIn)
                {
                    vault.LogOutSilent();
                }
            }
        }
        #endregion

        #region Utility routines
        /// <summary>
        /// Initializes the session if it is not already initialized.
        /// </summary>
        public void InitSession()
        {
            // Get the session status.
            if ((bool)Session.GetOrAdd("isInitialized", (s) => { return false; }))
            {
                return;
            }

            // Acquire the session lock because this is a write operation
            var writeLock = AcquireWriterLock();

            try
            {
                if ((bool)Session.GetOrAdd("isInitialized", (s) => { return false; }))
                {
                    return;
                }

                // Upgrade the current session lock to a state we can write to
                var readOnly = ReadOnlySession;
                // ReadOnlySession is cleared so the writes below persist, and the saved value is
                // restored afterwards. If LoadDefaultSessionSettings throws, the value is not
                // restored.
                ReadOnlySession = false;

                // **** INITIALIZE SESSION ****
                // Create a lock object to ensure that multiple users don't write to the registry overlapping each other.
                object registryLock = new object();
                Session["RegistryLock"] = registryLock;

                lock (registryLock)
                {
                    LoadDefaultSessionSettings();

                    // The flag is set only after LoadDefaultSessionSettings succeeds, so a failed
                    // initialization is retried on the next request.
                    Session["isInitialized"] = true;
                    ReadOnlySession = readOnly;
                }
            }
            finally
            {
                writeLock();
            }
        }

        /// <summary>
        /// Returns MFAuthTypes for the given authentication object in a priority oder.
        /// </summary>
        /// <param name="auth">Authentication object which is used for the login attempts.</param>
        /// <returns>List of authentication types in a priority oder depending on the provided authentication object</returns>
        public List<MFAuthType> GetAuthTypePriority(
            Authentication auth)
        {
            List<MFAuthType> authTypes = new List<MFAuthType>();
            if (auth.authenticationType == Authentication.AuthType.Automatic)
            {
                authTypes.Add(MFAuthType.MFAuthTypeSpecificMFilesUser);
                authTypes.Add(MFAuthType.MFAuthTypeSpecificWindowsUser);
                // In automatic mode M-Files user is tried first and Windows user second. LoginMode
                // or a Windows-style username reverses that order.
                if (Settings.SystemLevel.LoginMode || auth.IsWindowsUsername)
                {
                    authTypes.Reverse();
                }
            }
            else
            {
                authTypes.Add(auth.authenticationType == Authentication.AuthType.Windows ? MFAuthType.MFAuthTypeSpecificWindowsUser : MFAuthType.MFAuthTypeSpecificMFilesUser);
            }
            return authTypes;
        }

        /// <summary>
        /// Logs in the current user (thereby creating a new MFiles session).
        /// </summary>       
        public MFServerConnection LogIn(Authentication auth)
        {
            // The current authority is used as the computer name for the connection. It is
            // distinct from auth.ComputerName, which only labels the audit trail.
            var computerName = Helper.GetCurrentAuthority();
            if (auth.authenticationType == Authentication.AuthType.ExistingVaultSession)
            {
                var connection = new ExistingVaultSessionConnection(Options, auth.ExistingVaultSessionID);
                SetConnection(connection);

                if (Vault != null)
                {
                    LogInToVault(Vault.GetGUID());
                }

                // Zero is returned for logins that don't go through a connection Connect call. It
                // is cast to the MFServerConnection enum.
                return 0;
            }

            if (auth.authenticationType == Authentication.AuthType.Scim && !string.IsNullOrEmpty(auth.AuthenticationData))
            {
                // Resolve the vault guid based on the uri authority part.
                auth.VaultGuid = Helper.GetVaultByURI(this, System.Web.HttpContext.Current.Request);
                // Only a missing opening brace is checked here. A GUID without braces gets both
                // added.
                if (!string.IsNullOrEmpty(auth.VaultGuid) && auth.VaultGuid[0] != '{')
                {
                    auth.VaultGuid = "{" + auth.VaultGuid + "}";
                }

                PluginInfo pluginInfo = new PluginInfoClass();
                pluginInfo.Name = auth.Plugin;
                pluginInfo.Configuration = new NamedValues();
                pluginInfo.ConfigurationSource = new NamedValues();
                pluginInfo.ConfigurationSource.set_Value("Scope", scimScope);
                pluginInfo.ConfigurationSource.set_Value("VaultGUID", auth.VaultGuid);

                var scimPlugin = new PluginInstance(pluginInfo, null, Options.Endpoint);

                var scimApplication = new CyviRelServerApplication();
                NamedValues optionalParamCol = new NamedValues();
                optionalParamCol.set_Value("Token", auth.AuthenticationData);

                // The scope splits on ':' into at least four parts. Index 1 and the optional index
                // 2 are passed as plugin information parameters.
                var scimScopes = scimScope.Split(':');
                scimApplication.GetAuthenticationPluginInformationEx2(
                        Helper.CreateConnectionData(null, this.Options.ProtocolSequence, this.Options.Server, this.Options.Endpoint, false, "", true, false, "", ""),
                        scimScopes.Length > 2 ? scimScopes[2] : "",
                        scimScopes[1],
                        auth.VaultGuid,
                        "",
                        MFLoginAccountType.MFLoginAccountTypeMFiles,
                        "");

                string compName = auth.ComputerName;
                if (string.IsNullOrEmpty(compName))
                {
                    compName = "M-FILES WWW";
                }
                else
                {
                    compName = "M-FILES WWW (" + compName + ")";
                }

                scimApplication.ConnectWithAuthenticationDataEx6(
                        Helper.CreateConnectionData(
                            null, Options.ProtocolSequence, Options.Server, Options.Endpoint,
                            false, compName, false, true, computerName, CultureInfo.CurrentUICulture.Name),
                        pluginInfo,
                        optionalParamCol,
                        "");

                var scimconnection = new PluginConnection(scimApplication, Options, scimPlugin.PluginInfo, string.Empty, optionalParamCol);
                SetConnection(scimconnection);

                return 0;
            }

            // Every type except SSO and Plugin, including Scim without data, takes the basic
            // username/password path.
            if (auth.authenticationType != Authentication.AuthType.SSO &&                 
                auth.authenticationType != Authentication.AuthType.Plugin)
            {
                var connection = new BasicConnection(computerName, Options);
                Settings settings;

                // We need to use different settings for the web service authentication
                if(isEmbedAuthentication)
                {
                    settings = this.EmbedAuthenticationSettings(auth);
                }
                else
                {
                    settings = Settings;
                }

                var obj = connection.Connect(auth, settings.SystemLevel, true);
                SetConnection(connection);
                return obj;
            }

            if(auth.authenticationType == Authentication.AuthType.Plugin && !string.IsNullOrEmpty(auth.AuthenticationData))
            {
                var connection = this.LoginByPluginAuthentication(auth);
                this.SetConnection(connection);
                return 0;
            }

            // SSO, or a Plugin type with no authentication data, goes to Windows login when no
            // plugin is named. A named plugin with no data is unsupported.
            if (string.IsNullOrEmpty(auth.Plugin))
            {
                var connection = new WindowsConnection(computerName, Options);
                // Only proceed if username and password were provided. Otherwise just pass
                // this through to the helper class which will raise an appropriate debug message.
                var obj = connection.Connect(auth);
                SetConnection(connection);
                {
                    return obj;
                }
            }

            throw new NotSupportedException();
        }

        public PluginConnection LoginByPluginAuthentication(Authentication auth, bool authOnly = false)
        {
            CyviRelServerApplication application = new CyviRelServerApplication();
            StringDictionary stringData = new StringDictionary();
            NamedValues optionalParamCol = new NamedValues();

            CyviRel.Web.Service.Context.PluginInstance instance;
            // An explicit scope from X-AuthConfigScope builds the plugin info directly and skips
            // the vault's plugin collection.
            if (auth.ExplicitPluginScope != null)
            {
                var pluginInfo = new PluginInfoClass();
                pluginInfo.Name = auth.Plugin;
                pluginInfo.Configuration = new NamedValues();
                pluginInfo.ConfigurationSource = new NamedValues();
                pluginInfo.ConfigurationSource.set_Value("Scope", auth.ExplicitPluginScope);
                pluginInfo.ConfigurationSource.set_Value("VaultGUID", auth.VaultGuid);
                instance = new PluginInstance(pluginInfo, null, Options.Endpoint);

                stringData.Add("Token", auth.AuthenticationData);
                for (int n = 0; n < stringData.Keys.Count; n++)
                {
                    string key = stringData.Keys[n];
                    optionalParamCol.set_Value(key, stringData[key]);
                }
            }
            else
            {
                PluginCollection pluginCollection = PluginCollection.Acquire(this, auth.VaultGuid);
                if (pluginCollection.ContainsKey(auth.Plugin))
                {
                    instance = pluginCollection[auth.Plugin];
                    // set authentication stringdata for vault login
                    stringData.Add("Token", auth.AuthenticationData);
                    for (int n = 0; n < stringData.Keys.Count; n++)
                    {
                        string key = stringData.Keys[n];
                        optionalParamCol.set_Value(key, stringData[key]);
                    }
                }
                else
                {
                    PluginInfoClass pluginInfo = new PluginInfoClass();
                    pluginInfo.Name = auth.Plugin;
                    pluginInfo.Configuration = new NamedValues();
                    pluginInfo.ConfigurationSource = new NamedValues();

                    instance = new PluginInstance(pluginInfo, null, Options.Endpoint);

                    // For unknown plugins the authentication data is read as "k=v;k=v". Pairs with
                    // zero or several '=' are dropped, so a value that contains '=' is lost.
                    var keyvaluelist = auth.AuthenticationData.Split(';');
                    foreach (var keyvalue in keyvaluelist)
                    {
                        if (keyvalue.Length > 0)
                        {
                            var kvarr = keyvalue.Split('=');
                            if (kvarr.Length == 2)
                            {
                                optionalParamCol.set_Value(kvarr[0], kvarr[1]);
                            }
                        }
                    }
                }
            }

            // Probably a legacy thing, kept until more thorough testing.
            if (auth.ExtraAuthData != null)
            {
                // Extra header data is applied last, so it overwrites any parameter of the same
                // name, "Token" included.
                foreach (KeyValuePair<string, string> kvp in auth.ExtraAuthData)
                {
                    optionalParamCol.set_Value(kvp.Key, kvp.Value);
                }
            }

            // message will show up in audit trail
            string compName = auth.ComputerName;
            if (string.IsNullOrEmpty(compName))
            {
                compName = "M-FILES WWW";
            }
            else
            {
                compName = "M-FILES WWW (" + compName + ")";
            }

            var computerName = Helper.GetCurrentAuthority();
            application.ConnectWithAuthenticationDataEx6(
                Helper.CreateConnectionData(
                    null, Options.ProtocolSequence,
                    Options.Server, Options.Endpoint, false, compName, false, true,
                    computerName,
                    CultureInfo.CurrentUICulture.Name),
                    instance.PluginInfo,
                    optionalParamCol,
                    "");

            // With authOnly the credentials are only checked, and the connected application is not
            // wrapped or returned.
            if (authOnly)
            {
                return null;
            }

            return new PluginConnection(application, Options, instance.PluginInfo, "", optionalParamCol);
        }

        /// <summary>
        /// Sets a new connection.
        /// </summary>
        /// <param name="connection">Connection to be set.</param>
        public void SetConnection(IConnection connection)
        {
            if (connection is PluginConnection)
            {
                var pluginConnection = (PluginConnection)connection;
                UsedPlugin = pluginConnection.Plugin;
                UsedPluginIdToken = pluginConnection.GetPluginIdToken();
            }
            else
            {
                UsedPlugin = null;
                UsedPluginIdToken = null;
            }

            // Make the connection
            LogOut(false);
            Connection = connection;
        }

        /// <summary>
        /// Gets or sets whether the underlying session is read-only.
        /// </summary>
        public bool ReadOnlySession
        {
            get { return Session.IsReadOnly; }
            set { Session.IsReadOnly = value; }
        }

        /// <summary>
        /// Gets or sets whether the authentication specified read-only access.
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Gets the options of this context.
        /// </summary>
        public Options Options
        {
            get
            {
                if (m_optionsCache == null)
                {
                    m_optionsCache = new Options(this);
                }
                return m_optionsCache;
            }
        }

        /// <summary>
        /// Gets the current Settings object for the current session.
        /// </summary>
        public Settings Settings
        {
            get
            {
                // Vault level
                object settings = null;
                // Settings are cached per vault GUID in SessionMaintainer. Without a logged-in
                // vault, fresh defaults are returned on every access.
                if (Vault != null && Vault.LoggedIn)
                {
                    settings = SessionMaintainer[Vault.GetGUID()];
                }

                if (settings == null)
                {
                    if (Vault == null || !Vault.LoggedIn)
                    {
                        // Not logged in to vault -- use default settings.
                        settings = new Settings();
                    }
                    else
                    {                        
                        settings = new Settings(this, Vault.GetGUID(), true);
                        if (!this.ReadOnlySession)
                        {
                            // The cache write back has to be restricted in connection
                            // with the read lock instance. Otherwise, because it's being
                            // used by multiple threads at the same time, we will sometimes
                            // run into: [SerializationException: The object with ID 5 was not found]
                            SessionMaintainer[Vault.GetGUID()] = settings;
                        }
                    }
                }
                return (Settings)settings;
            }       
        }

        private Settings EmbedAuthenticationSettings(Authentication auth)
        {
            return new Settings(this, auth.VaultGuid, true);
        }

        /// <summary>
        /// Gets a new instance of the SessionMaintainer.
        /// </summary>
        public SessionMaintainer SessionMaintainer
        {
            get
            {
                // A new maintainer is built on every access. Any state lives in the session, not
                // in the instance.
                return new SessionMaintainer(this);
            }
        }

        /// <summary>
        /// Checks whether the connection has been made to the specified vault by a user.
        /// </summary>
        public bool IsLoggedOnToVault => Vault != null;

        /// <summary>
        /// List of online vaults.
        /// </summary>
        public List<CyviRel.Web.Service.Structs.Vault> OnlineVaultList
        {
            get
            {
                // This throws when there is no connection. The property expects a logged-in
                // context.
                if (Connection.AuthenticationToken.authenticationType == Authentication.AuthType.ExistingVaultSession)
                {
                    // Existing vault session being used -- the only vault that we can access is the one that we are currently connected to.
                    var vaults = Connection.GetActiveVault(Vault.GetGUID());
                    return new List<CyviRel.Web.Service.Structs.Vault>() { new CyviRel.Web.Service.Structs.Vault(vaults) };
                }

                // Get vault list from the application's connection.
                return CyviRel.Web.Service.Structs.Vault.parseCollection(MFilesApplication.GetOnlineVaults());
            }
        }

        /// <summary>
        /// Checks whether the connection to the M-Files application has been made.
        /// </summary>
        public bool IsLoggedOnToApplication => (Connection != null && Connection.Application != null);

        /// <summary>
        /// Gets the current connection (or null if no connections have been establish yet).
        /// </summary>
		public IConnection Connection
		{
			/* We use the PRIVITORSession here because we don't want any hidden
			   references to stay in the context (HttpManagedContext is connected to this)
			   Obviously, not all code accesses the context through Session first but rather
			   directly through m_Session (which is what gets disposed) -- however, on purpose this is the only
			   place where we acquire the connection (from the proxy, which uses the HttpContext or
			   more specifically the HttpSessionState). So, this means that by disposing the
			   proxy, we ensure that there is no reference to the connection. */
			get { return (IConnection)Session["Connection"]; }
			private set { Session["Connection"] = value; }
		}


        /// <summary>
        /// The current vault object (may be null if not connected to vault).
        /// </summary>
        public Vault Vault
        {
            get
            {
                Vault vault = null;
                if (Connection != null)
                {
                    // vault information may not be provided in every request. Use it only when the
                    // request does provide it. Otherwise, continue to use the one from the session.

                    // use the request parameter for active vault, this is hopefully more resilient.
                    var activeVault = Helper.GetRequestParameter(HttpContext, "X-Active-Vault", "active-vault");
                    // A request that carries a GUID in X-Active-Vault chooses the vault for this
                    // request. Anything else falls back to the connection's current vault.
                    if (!Guid.TryParse(activeVault, out var _))
                    {
                        vault = Connection.Vault == null ? null : Connection.Vault;
                    }
                    else
                    {
                        if (!activeVault.StartsWith("{"))
                            activeVault = "{" + activeVault;
                        if (!activeVault.EndsWith("}"))
                            activeVault = activeVault + "}";

                        try
                        {
                            vault = Connection.GetActiveVault(activeVault);
                        }
                        catch (Exception e)
                        {
                            Application["error"] = e.Message;
                            // "throw e" resets the stack trace. The message is also stored
                            // application-wide under "error", so concurrent failures overwrite
                            // each other.
                            throw e;
                        }

                        // A vault found but logged out is logged in and fetched again, so callers
                        // get a logged-in vault when login succeeds.
                        if (vault != null && !vault.LoggedIn)
                        {
                            LogInToVault(activeVault);

                            vault = Connection.GetActiveVault(activeVault);
                        }
                    }
                }
                return vault;
            }
        }

        /// <summary>
        /// The M-Files server application object provided by the current connection (may be null if not connected yet).
        /// </summary>
        public CyviRelServerApplication MFilesApplication
        {
            get
            {
                if (Connection != null)
                {
                    return Connection.Application;
                }
                return null;
            }
        }

        /// <summary>
        /// Checks whether the mobile site can be used (or null if it hasn't been resolved yet).
        /// </summary>
        public bool? CanUseMobileSite
        {
            get => Session["canUseMobileSite"] as bool?;
            set => Session["canUseMobileSite"] = value;
        }

        #endregion

        #region Other Context Attributes

        /// <summary>
        /// Acquires the HttpApplication state (on which components and other things have been instantiated). 
        /// </summary>
        public HttpApplicationState Application { get { return m_Application; } }
        /// <summary>
        /// Acquires the associated session object.
        /// </summary>
        public PRIVITORSession Session { get => m_Session; }
        /// <summary>
        /// Acquires the associated log context object.
        /// </summary>
        public HttpContext HttpContext { get; protected set; }

        /// <summary>
        /// Plugin which was used to authenticate the current user.
        /// </summary>
        public PluginInfo UsedPlugin
        {
            get { return (CyviRelAPI.PluginInfo)Session["UsedPlugin"]; }
            private set { Session["UsedPlugin"] = value; }
        }
        public string UsedPluginIdToken
        {
            get { return (string)Session["UsedPluginIdToken"]; }
            private set { Session["UsedPluginIdToken"] = value; }
        }

        public PluginCollection Plugins
        {
            get
            {
                return PluginCollection.Acquire(this);
            }
        }

        /// <summary>
        /// Acquires the authentication token used to initialize this context (if authenticated).
        /// </summary>
        public Authentication AuthenticationToken
        {
            get => (Authentication)Session["AuthenticationToken"];
            protected set => Session["AuthenticationToken"] = value;
        }

        /// <summary>
        /// Acquires the authentication token used to connect to the M-Files application.
        /// </summary>
        public Authentication CurrentAuthenticationToken => this.Connection?.AuthenticationToken;

        /// <summary>
        /// Gets a flag which indicates whether this session is the one and only default session or
        /// a new one created for some other reason.
        /// </summary>
        public bool IsDefaultContext { get { return ((bool?)Session["IsDefaultContext"] ?? false); } }

        /// <summary>
        /// Acquires the M-Files version (on which this session was created).
        /// </summary>
        public string MFilesVersion => GetMFilesVersion(Application);

        /// <summary>
        /// Gets the M-Files version.
        /// </summary>
        /// <param name="application">Application state</param>
        public static string GetMFilesVersion(HttpApplicationState application) => application["Version"] as string;

        /// <summary>
        /// Gets vault user registry lock object.
        /// </summary>
        public object VaultUserRegistryLock => Application[Vault.GetUserID().ToString()];

        /// <summary>
        /// Gets and sets context session cache key.
        /// </summary>
        public string SessionCacheKey { get; set; }

        /// <summary>
        /// Checks whether debug output has been turned on (query parameter debug outputs additional information).
        /// </summary>
        public bool DebugMode
        {
            get
            {
                return (HttpContext.Request.QueryString["debug"] ?? "").Equals("true", StringComparison.InvariantCultureIgnoreCase);
            }
        }

        /// <summary>
        /// Sets a secure string to the given session object by the given key.
        /// </summary>
        /// <param name="str">String to be secured.</param>
        /// <param name="key">Session object key.</param>
        private void SetSecureStringToSession(string str, string key)
        {
            var secureStrObj = Session[key] as System.Security.SecureString;
            if (secureStrObj != null)
                secureStrObj.Dispose();

            System.Security.SecureString newSecureStrObj = null;
            if (str != null)
            {
                newSecureStrObj = new System.Security.SecureString();
                foreach (char c in str.ToCharArray())
                    newSecureStrObj.AppendChar(c);
                newSecureStrObj.MakeReadOnly();
            }
            Session[key] = newSecureStrObj;
        }

        /// <summary>
        /// Gets a secure string from the given session object by the given key.
        /// </summary>
        /// <param name="key">Session object key.</param>
        /// <returns>Secure string from the session object.</returns>
        private string GetSecureStringFromSession(string key)
        {
            var secureStrObj = Session[key] as System.Security.SecureString;
            if (secureStrObj == null)
                return null;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.SecureStringToBSTR(secureStrObj);
            try
            {
                return System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
            }
        }

        private static readonly string scimScope = "Windows:<provisioning>:scim:";
        private static readonly string scimConfName = @"AAD.SCIM";
        #endregion

        #region IDisposable Support

        public void Dispose()
        {
            if (m_optionsCache != null)
            {
                m_optionsCache.Dispose();
            }

        }

        #endregion
    }
}
