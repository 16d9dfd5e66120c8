using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using CyviRel.Web.Service.Structs.Input;
using CyviRel.API.Authentication;
using PRIVITOR.Utils;
using static MivaLia.Settings;
using System.Web;
using CyviRelAPI;

namespace CyviRel.Web.Service.Context.Connection
{
    public class BasicConnection : IConnection
    {
        /// <summary>
        /// Kept so AuthenticationToken can clone the caller's original settings and overlay the
        /// credentials that actually succeeded.
        /// </summary>
        private Authentication originalAuthentication;
        private string hostname;
        private Authenticator authenticator;
        private CombinedAuthenticationResult authenticationResult;
        private string lastVaultGuid;
        private bool anonymousLogin = true;
        /// <summary>
        /// Vaults are cached by GUID, compared without regard to case.
        /// </summary>
        private ConcurrentDictionary<string, Vault> activeVault = new ConcurrentDictionary<string, Vault>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Initializes a new connection class.
        /// </summary>
        /// <param name="hostname">The hostname.</param>
        /// <param name="options">An options class containing the options of Web Server.</param>
        public BasicConnection(string hostname, MivaLia.Options options)
        {
            this.hostname = hostname;
            this.authenticator = new Authenticator(options.Server, options.Endpoint, options.ProtocolSequence, AuthenticatorSide.Server);
        }

        /// <summary>
        /// A connection made by other means (an authentication plugin, an existing vault session).
        /// </summary>
        protected BasicConnection(string hostname, CombinedAuthenticationResult authenticationResult, Authentication authentication)
        {
            this.hostname = hostname;
            this.authenticationResult = authenticationResult;
            this.originalAuthentication = authentication;
        }

        /// <summary>
        /// The connection the the M-Files Server, if any.
        /// </summary>
        public CyviRelServerApplication Application
        {
            get
            {
                if (this.authenticationResult == null)
                    return null;

                return this.authenticationResult.Application;
            }
        }

        /// <summary>
        /// The logged-in vault, if any.
        /// </summary>
        public Vault Vault
        {
            get;
            protected set;
        }

        /// <summary>
        /// The vaults of the M-Files server.
        /// </summary>
        public IEnumerable<VaultOnServer> Vaults
        {
            get
            {
                return authenticationResult.Vaults;
            }
        }

        /// <summary>
        /// The authentication token required for web service calls.
        /// </summary>
        public Authentication AuthenticationToken
        {
            // Rebuilt from the active authentication result on each read. Windows and M-Files
            // logins set the authentication type; plugin logins set the plugin name instead.
            get
            {
                if (this.authenticationResult == null)
                    return null;
                var authResult = this.authenticationResult.ActiveResult;

                var authentication = this.originalAuthentication.Clone();

                if (string.IsNullOrEmpty(authResult.Plugin))
                {
                    authentication.authenticationType = authResult.AuthType == CyviRelAPI.MFAuthType.MFAuthTypeSpecificMFilesUser ?
                        Authentication.AuthType.MFiles : Authentication.AuthType.Windows; 
                    authentication.Username = authResult.Username;
                    authentication.Password = authResult.Password;
                    authentication.Domain = authResult.Domain;
                }
                else
                {
                    authentication.Plugin = authResult.Plugin;
                    authentication.Username = authResult.Username;
                    authentication.Password = authResult.Password;
                    authentication.Domain = authResult.Domain;
                }

                if (this.Vault != null)
                {
                    // Uses lastVaultGuid, the GUID of the vault most recently logged in to or
                    // returned by GetActiveVault.
                    authentication.VaultGuid = this.lastVaultGuid;
                }

                return authentication;
            }
        }

        /// <summary>
        /// Connects to the M-Files Server, if any.
        /// </summary>
        /// <param name="auth">The authentication token of the user.</param>
        /// <param name="anonymousLogin">Set to false for login screen.</param>
        /// <returns>Result of an establish session.</returns>
        public MFServerConnection Connect(Authentication auth, SystemLevelSettings settings, bool anonymousLogin = true)
        {
            this.originalAuthentication = auth;
            this.anonymousLogin = anonymousLogin;

            // ForceMFilesUserLogin is ignored on the configuration page so Windows login stays
            // possible there. This reads HttpContext.Current, so it must run on a request thread.
            if (settings.ForceMFilesUserLogin && HttpContext.Current.Request.QueryString["pageRequested"] != "config")
            {
                auth.authenticationType = Authentication.AuthType.MFiles;
            }
            // The two include flags follow from the auth type: MFiles excludes Windows login,
            // Windows excludes M-Files login, and any other type allows both.
            authenticator.IncludeWindowsLogin = auth.authenticationType != Authentication.AuthType.MFiles;
            authenticator.IncludeMFilesLogin = auth.authenticationType != Authentication.AuthType.Windows;

            if (settings.LoginMode || auth.IsWindowsUsername)
            {
                authenticator.PreferWindowsLogin = true;
            }

            var computerName = auth.ComputerName;
            if (string.IsNullOrEmpty(computerName))
                authenticator.ComputerName = "M-FILES WWW";
            else
                authenticator.ComputerName = "M-FILES WWW (" + computerName + ")";

            var connectionData = Helper.CreateConnectionData(null, "", "", "", false, "", anonymousLogin, false, this.hostname, "");

            this.authenticationResult = authenticator.Connect(auth.Username, auth.Password, auth.Domain, connectionData);
            
            if ( authenticationResult.Anonymous)
            {
                return MFServerConnection.MFServerConnectionAnonymous;
            }
            else
                return MFServerConnection.MFServerConnectionAuthenticated;
        }

        /// <summary>
        /// Changes the computer name that we're connecting using.
        /// </summary>
        /// <param name="name">The name of the computer to connect using.</param>
        public void SetComputerName(string name)
        {
            // Reconnects the server session, and then the current vault, so the new computer name
            // is used. The cached vault entry is replaced only if one exists for that GUID.
            if (string.IsNullOrEmpty(name))
                this.authenticator.ComputerName = "M-FILES WWW";
            else
                this.authenticator.ComputerName = "M-FILES WWW (" + name + ")";

            // Changes the connection data of the application to use the new hostname.
            if (this.Application != null)
            {
                var connectionData = Helper.CreateConnectionData(null, null, "", "", false, "", this.anonymousLogin, true, this.hostname, "");
                // This reconnect reuses the domain and the anonymousLogin value given to Connect.
                authenticationResult = authenticator.Connect(originalAuthentication.Username, originalAuthentication.Password, originalAuthentication.Domain, connectionData);
            }

            // Changes the connection data of the vault to use the new hostname.
            if (this.Vault != null)
            {
                var guid = this.Vault.GetGUID();

                // LogInToVault logs out of the old vault silently before the new session replaces
                // it.
                this.Vault = this.LogInToVault(guid);
                // Update the cache.
                Vault inDict;
                this.activeVault.TryGetValue(guid, out inDict);
                if (inDict != null)
                {
                    // TryUpdate succeeds only if the cached entry is still the instance just read,
                    // so a concurrent replacement is kept.
                    this.activeVault.TryUpdate(guid, this.Vault, inDict);
                }
            }
        }

        /// <summary>
        /// Gets a vault without "logging in to it".
        /// </summary>
        /// <param name="guid">The GUID of the vault.</param>
        /// <returns>The vault.</returns>
        public Vault GetVault(string guid)
        {
            var vault = this.authenticationResult.LogIn(guid);
            return vault;
        }

        /// <summary>
        /// Gets an already active vault or logs in to the active vault.
        /// </summary>
        /// <param name="guid">The GUID of the vault.</param>
        /// <returns>Active vault</returns>
        public Vault GetActiveVault(string guid)
        {
            Vault cached;
            this.activeVault.TryGetValue(guid, out cached);
            // A cached vault that is no longer logged in is reopened, and the new vault replaces
            // the stale entry in the dictionary.
            if (cached == null || !cached.LoggedIn)
            {
                try
                {
                    cached = this.GetVault(guid);
                    this.activeVault[guid] = cached;
                    this.lastVaultGuid = guid;
                }
                catch (Exception e)
                {
                    this.Vault = null;
                    // "throw e" resets the exception's stack trace. The current vault is cleared
                    // first so a failed switch leaves no vault selected.
                    throw e;
                }
            }
            this.Vault = cached;
            this.lastVaultGuid = guid;

            return cached;
        }

        /// <summary>
        /// Logs into a vault.
        /// </summary>
        /// <param name="guid">The GUID of the vault.</param>
        /// <returns>The vault.</returns>
        public Vault LogInToVault(string guid)
        {
            // The new session is opened before the old one is closed, so a failed login leaves the
            // current vault as it was.
            var vault = this.GetVault(guid);
            this.lastVaultGuid = guid;

            if (this.Vault != null && this.Vault.LoggedIn)
            {
                // First log out of current vault.
                this.Vault.LogOutSilent();
            }

            this.Vault = vault;

            return this.Vault;
        }

        /// <summary>
        /// Returns the live dictionary, so changes made by the caller affect this connection's
        /// cache.
        /// </summary>
        public ConcurrentDictionary<string, Vault> GetAllActiveVaults()
        {
            return this.activeVault;
        }
    }
}
