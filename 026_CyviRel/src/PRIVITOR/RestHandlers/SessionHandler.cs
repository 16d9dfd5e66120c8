using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

using CyviRel.Web.Service.Context;
using CyviRel.Web.Service.WebElements;
using CyviRel.Web.Service.Structs;
using Newtonsoft.Json.Linq;
using PRIVITOR.RestFilters;
using PRIVITOR.Utils;
using CyviRel.Web.Service.Registry;
using CyviRel.Web.Service.Structs.Input;
using CyviRel.Web.Service.Utils;

namespace PRIVITOR.RestHandlers
{
    public partial class SessionHandler : RestHandler
    {
        /// <summary>
        /// These cookie names are the ones removeLoginCookies expires. A name change must match the
        /// names the browser already holds, or the old cookies would stay behind.
        /// </summary>
        private const String USERNAMECOOKIE = "gartano-username";
        private const String PASSWORDCOOKIE = "gartano-password";
        private const String ISENCRYPTCOOKIE = "isEncrypted";
        private const String AUTHENTICATIONCOOKIE = "gartano-remembermeToken";

        /**
        * <summary>
        * This method logs user out from the vault
        * </summary>
        * <returns>An Boolean value</returns>
        * <remarks>
        * Handles HTTP DELETE request (done by the client)
        * </remarks>
        */
        [RestMethod("/sessionws", Method = "DELETE", RequiresWriteLock = true)]
        [RestMethod("/session", Method = "DELETE", RequiresWriteLock = true)]
        public PrimitiveType<bool> LogOut()
        {
            // clear cached can use mobile info
            this.LogicContext.CanUseMobileSite = null;

            // Logging out first and then clearing the CSRF token and login cookies leaves neither
            // a server session nor a remembered login behind. removeLoginCookies also drops plugin
            // caches.
            this.LogicContext.LogOut(true);
            //To clear antiforgery token during a logout process , logout is handled by rest api
            Utils.Helper.ClearCSRFToken_AntiForgeToken();
            this.removeLoginCookies();

            return true;
        }

        // Clears all cache
        [RestMethod("/session/clearCache", Method = "PUT", RequiresWriteLock = true)]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.Vault)]
        public void ClearItemsInCache()
        {
            this.LogicContext.SessionMaintainer.ClearItems();
        }

        /**
        * <summary>
        * This method logs user out from the vault immediatly
        * </summary>
        * <remarks>
        * note: this api removes the vault session and removes the Logic Context
        * SO! it is mandatory to NOT call any other API straight after it,
        * it has been written for use in the removeToken function in vaultlist.js
        * </remarks>
        * <returns>An Boolean value</returns>
        * <remarks>
        * Handles HTTP DELETE request (done by the client)
        * </remarks>
        */
        [RestMethod("/session/logoutimmediatly", Method = "DELETE", RequiresWriteLock = true)]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public PrimitiveType<bool> LogoutImmediatly()
        {
            // Unlike LogOut, this does not clear the CSRF token, cookies or the mobile-site flag.
            this.LogicContext.LogOut(true);
            return true;
        }

        /**
        * <summary>
        * This method returns the Server Vault Capabilities
        * </summary>
        * <remarks>
        * This method is separate and will potentially spawn a new mfilesserver
        * proccess as this is used on a per request bases it will be fine.
        * </remarks>
        */
        [RestMethod("/server/capabilities", Method = "GET")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public CyviRel.Web.Service.Structs.ServerVaultCapabilities GetServerCapabilities()
        {
            CyviRelAPI.ConnectionData connectionData
            = PRIVITOR.Utils.Helper.CreateConnectionData(null, this.LogicContext.Options.ProtocolSequence, this.LogicContext.Options.Server
            , this.LogicContext.Options.Endpoint, false, "", true, false, "", "");

            CyviRelAPI.CyviRelServerApplicationClass application = new CyviRelAPI.CyviRelServerApplicationClass();
            // This connects to the server without logging in, using the configured protocol,
            // server and endpoint. A new application object is created on every call.
            application.ConnectWithoutLoginEx3(connectionData);
            return new ServerVaultCapabilities(application.LoginAccountOperations.GetServerCapabilities());
        }

        /**
        * <summary>
        * This method logs user in to the server
        * </summary>
        * <param name="body">Authentication parameters for connecting to server</param>
        * <returns>Online vaults uses has access to.</returns>
        * <remarks>
        * Handles HTTP PUT request (done by the client)
        * </remarks>
        */
        [RestMethod("/session", Method = "PUT", RequiresWriteLock = true)]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public Vault[] LogIn([Optional] Authentication body)
        {
            // get the encrypted user name and password store in Admin Settings
            MivaLia.Settings settings = new MivaLia.Settings();
            string encryptedPassword = settings.SystemLevel.EncryptedPassword;
            string userName = settings.SystemLevel.UserName;

            MivaLia.Options options = new MivaLia.Options(this.LogicContext);

            // The stored password is swapped in only when all of these hold: a body was sent, the
            // username equals the stored system username, auto-login is enabled, the submitted
            // password equals the stored encrypted string, and it is not empty. Any other login
            // goes through with the password exactly as the client sent it.
            if (body != null && userName.Equals(body.Username) && options.IsAutoLoginEnabled == true && encryptedPassword.Equals(body.Password) && body.Password.Length > 0)
                body.Password = PRIVITOR.Utils.Security.Decrypt(encryptedPassword);

            this.LogicContext.LogIn(body);

            var vaults = from v in this.LogicContext.Connection.Vaults select v;
            bool isNonTransientToken = this.LogicContext.CurrentAuthenticationToken.authenticationType == CyviRel.Web.Service.Structs.Input.Authentication.AuthType.Windows ||
                this.LogicContext.CurrentAuthenticationToken.authenticationType == CyviRel.Web.Service.Structs.Input.Authentication.AuthType.SSO;
            var vaultList = Vault.parseCollection(vaults, this.LogicContext);
            var newList = new List<Vault>();

            List<Vault> validVaults = FilterAccessableVaults(vaultList);

            // Erroring here instead of returning an empty HTTP 200 response.
            if (validVaults.Count == 0)
                throw new AuthenticationFailedException();

            // Remember-me cookies are written only after at least one accessible vault was found.
            // A login that ends in AuthenticationFailedException therefore leaves no new login
            // cookie.
            this.saveLoginCookies();

            //to clear and fresh settings from admin settings
            Helper.SetApplicationSessionTokens();

            return validVaults.ToArray();
        }

        //take object Authentication
        [RestMethod("/server/authorize", Method = "POST")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public Boolean GetAuthorizeStatusByToken([Required] Authentication body)
        {
            try
            {
                // Any exception from plugin login is reported as false, so the caller cannot tell
                // bad credentials from other failures.
                this.LogicContext.LoginByPluginAuthentication(body, true);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /**
        * <summary>
        * <para>This method returns online vaults server known.
        * This does not imply reachability of the vault, as the server name offers
        * a cached set of known vaults.</para>
        * </summary>
        * <returns>A list of Vault objects</returns>
        * <remarks>
        * Handles HTTP GET request (done by the client)
        * </remarks>
        */
        [RestMethod("/session/getonlinevaults", Method = "GET")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.Application)]
        public Vault[] GetOnlineVaults()
        {
            var vaults = this.LogicContext.OnlineVaultList;
            var newList = new List<Vault>();
            return FilterAccessableVaults(vaults).ToArray();
        }

        /**
        * <summary>
        * This method gets the current vault in session of the server
        * </summary>
        * <returns>A Vault object</returns>
        * <remarks>
        * Handles HTTP GET request (done by the client)
        * </remarks>
        */
        [RestMethod("/session/vault")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.Application)]
        public Vault GetVault()
        {
            if (this.LogicContext.IsLoggedOnToVault)
                return new Vault(this.LogicContext.Vault);
            else
                return null;
        }

        /**
        * <summary>This method logs user in to a specific vault</summary>
        * <param name="vault">The target vault</param>
        * <returns>The target vault, as Vault object</returns>
        * <remarks>
        * <para>Handles HTTP PUT request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/vault", Method = "PUT", RequiresWriteLock = true)]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.Application)]
        public Vault LogIn([Required] Vault vault)
        {
            var GUID = vault.GUID;

            // When no GUID is given, the vault is looked up by name ignoring case. If no name
            // matches, GUID stays null and is passed on to LogInToVault as is.
            if (String.IsNullOrEmpty(GUID))
            {
                // Some clients provide names, not GUIDs. Try to resolve the GUID.
                GUID = (from v in this.LogicContext.OnlineVaultList
                        where v.Name.ToLowerInvariant() == vault.Name.ToLowerInvariant()
                        select v.GUID).FirstOrDefault();
            }

            this.LogicContext.LogInToVault(GUID);
            // View settings and cached items are cleared after switching vaults, so nothing cached
            // for the previous vault is served for the new one.
            this.LogicContext.Session["ViewSettings"] = null;
            this.LogicContext.SessionMaintainer.ClearItems();

            // This echoes the vault actually logged in, or null if the session is not logged on to
            // a vault.
            return GetVault();
        }

        //check access to specific  vault
        [RestMethod("/session/checkVaultAccess", Method = "PUT")]
        public PrimitiveType<Boolean> CheckVaultAccess([Required] Authentication auth)
        {
            var GUID = auth.VaultGuid;
            var MFAutyType = auth.GetMFAuthType();

            try
            {
                // Access is proven by a full login with the given credentials, and the vault is
                // logged out again at once. Any login failure propagates unchanged to the caller;
                // success always returns true.
                CyviRelAPI.IVault loginVault = (CyviRelAPI.IVault)this.LogicContext.MFilesApplication.LogInAsUserToVaultEx(GUID, null, MFAutyType, auth.Username, auth.Password, auth.Domain, "");
                loginVault.LogOutSilent();
            }
            catch
            {
                throw;
            }

            return true;
        }

        /**
        * <summary>This method checks if a user is logged in to a specific vault</summary>
        * <param name="guid">The target vault GUID</param>
        * <returns>An Boolean value</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/(:guid)/vault", Method = "GET")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public PrimitiveType<Boolean> IsLoggedInToVault(string guid)
        {
            Boolean result = false;

            if (this.LogicContext.IsLoggedOnToVault && Helper.CompareGUIDs(this.LogicContext.Vault.GetGUID(), guid))
            {
                result = true;
            }

            return result;
        }

        /**
        * <summary>This method checks if a user is logged in to a the connected server</summary>
        * <returns>An Boolean value</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/application", Method = "GET")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public PrimitiveType<Boolean> IsLoggedInToApplication()
        {
            // A null LogicContext is reported as not logged in instead of throwing.
            return ((this.LogicContext != null) ? this.LogicContext.IsLoggedOnToApplication : false);
        }

        /**
        * <summary>Activates whether mobile site can be used or not for this session</summary>
        * <param name="useMobileUsage">The value to set</param>
        * <returns>An Boolean value</returns>
        * <remarks>
        * <para>Handles HTTP PUT request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/setusemobilesite", Method = "PUT", RequiresWriteLock = true)]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public void ActivateMobileSiteUsage(string useMobileUsage)
        {
            // Convert.ToBoolean maps null to false, accepts "true" or "false" in any case, and
            // throws FormatException for other text.
            this.LogicContext.CanUseMobileSite = Convert.ToBoolean(useMobileUsage);
        }

        /**
        * <summary>This method checks if the mobile site can be used</summary>
        * <returns>An Boolean value</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/canusemobilesite")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public PrimitiveType<Boolean> CanUseMobileSite()
        {
            // This is a tri-state value: null means the flag was never set in this session, or was
            // cleared at logout.
            bool? canUseMobileSite = this.LogicContext.CanUseMobileSite;
            if (!canUseMobileSite.HasValue)
                return null;
            return canUseMobileSite.Value;
        }

        /**
        * <summary>This method gets the current user's M-Files user ID (not vault-specific)</summary>
        * <returns>An Integer</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/userid")]
        public PrimitiveType<Int32> UserID()
        {
            return this.LogicContext.Vault.CurrentLoggedInUserID;
        }

        /**
        * <summary>This method indicates whether or not the can use the CanForceUndoCheckout feature of the vault.</summary>
        * <returns>True/False</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/canforceundocheckout")]
        public PrimitiveType<Boolean> CanForceUndoCheckout()
        {
            return LogicContext.Vault.WithSessionInfo(s => s.CanForceUndoCheckout);
        }

        /**
        * <summary>This method gets the current vault GUID</summary>
        * <returns>A string</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/vaultguid")]
        public PrimitiveType<String> VaultGUID()
        {
            return this.LogicContext.Vault.GetGUID();
        }

        /**
        * <summary>This method gets the current user's name (not vault-specific)</summary>
        * <returns>A string</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/username")]
        public string UserName()
        {
            int loggedInUserID = this.LogicContext.Vault.CurrentLoggedInUserID;
            return (this.LogicContext.Vault.ValueListItemOperations.GetValueListItemByID((int)CyviRelAPI.MFBuiltInValueList.MFBuiltInValueListUsers, loggedInUserID)).Name;
        }

        /**
        * <summary>This method gets a list of the vaults online (reachable)</summary>
        * <returns>A list of vaults</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/onlinevaults")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.Application)]
        public List<Vault> OnlineVaultList()
        {
            // The session's online vault list is sorted in place before being returned.
            List<Vault> result = this.LogicContext.OnlineVaultList;
            result.Sort();
            return result;
        }

        /// <summary>
        /// Returns the vaults the user can reach, sorted. When the CheckVaultAccess system setting
        /// is on, each vault that passes IsVaultAccessible is also opened to prove access, and any
        /// vault whose open fails is left out. When the setting is off, the caller's list instance
        /// itself is returned and then sorted in place, so the caller's list is reordered.
        /// </summary>
        private List<Vault> FilterAccessableVaults(List<Vault> vaults)
        {
            List<Vault> filteredVaults = new List<Vault>();

            MivaLia.Settings settings = new MivaLia.Settings();
            if (settings.SystemLevel.CheckVaultAccess == true)
            {
                foreach (Vault v in vaults)
                {
                    if (MivaLia.Settings.IsVaultAccessible(this.LogicContext, v.GUID) == true)
                    {
                        try
                        {
                            CyviRelAPI.Vault vault = null;
                            bool createdForThisRequest = false;

                            // The session vault is reused only if it exists, is logged in and has
                            // the same GUID, compared ignoring case. Every other vault gets a
                            // separate connection for this check.
                            if ((this.LogicContext.Vault == null)
                                || (!this.LogicContext.Vault.LoggedIn)
                                || (!String.Equals(this.LogicContext.Vault.GetGUID(), v.GUID, StringComparison.InvariantCultureIgnoreCase)))
                            {
                                vault = this.LogicContext.Connection.GetVault(v.GUID);
                                createdForThisRequest = true;
                            }
                            else
                            {
                                vault = this.LogicContext.Vault;
                            }

                            // Only a vault opened by this loop is logged out. The session's own
                            // vault is reused rather than reopened, and logging it out here would
                            // end the user's vault session.
                            if (createdForThisRequest == true)
                                vault.LogOutSilent();

                            filteredVaults.Add(v);
                        }
                        catch (Exception e)
                        {
                            uint errorCode;

                            // The server error code is read from the inner exception's message
                            // when one exists, because a wrapping exception's own message may not
                            // carry it.
                            if (e.InnerException != null)
                            {
                                errorCode = PRIVITOR.Utils.ErrorHelper.ExtractMFilesErrorCode(e.InnerException.Message);
                            }
                            else
                            {
                                errorCode = PRIVITOR.Utils.ErrorHelper.ExtractMFilesErrorCode(e.Message);
                            }

                            // Only codes 0x808 and 0x809 abort the whole listing. Any other
                            // failure, including one whose message yields no code, just drops that
                            // vault from the result.
                            switch (errorCode)
                            {
                                case 0x808:
                                case 0x809:
                                    throw e;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            else
            {
                filteredVaults = vaults;
            }

            if ((filteredVaults != null) && (filteredVaults.Count > 0))
                filteredVaults.Sort();

            return filteredVaults;
        }


        /**
        * <summary>This method gets a list of the accessable vaults</summary>
        * <returns>A list of vaults</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/vaults")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.Application)]
        public List<Vault> VaultList()
        {
            List<Vault> result = new List<Vault>();

            try
            {
                var vaults = this.LogicContext.OnlineVaultList;
                result = this.FilterAccessableVaults(vaults);
            }
            catch (Exception ex)
            {
                // Error code 27 drops the whole server connection and throws TimeoutException so
                // the client starts a new login. Every other error propagates to the caller.
                if (PRIVITOR.Utils.ErrorHelper.ExtractMFilesErrorCode(ex.Message) == 27)
                {
                    // The Message queue server is unavailable! We need to drop the server connection
                    // from the session completely	so a new one is spawned!
                    this.LogicContext.LogOut(true);

                    // The timeout implies that the user must login again.
                    // Throw an exception (this is supposed to init a login/re-login)
                    throw new TimeoutException();
                }
                else
                {
                    throw ex;
                }

            }

            return result;
        }

        /**
        * <summary>This method gets a list of the vaults on which the current logged in user has full control rights.</summary>
        * <returns>A list of vaults on which the user has been granted full control rights.</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/fullcontrolvaults")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.Application)]
        public List<Vault> FullControlVaultList()
        {
            // VaultList already applies the access filter and the code-27 re-login handling before
            // the full-control filter runs.
            List<Vault> vaults = this.VaultList();

            // Remove vaults for which the user doesn't have full control.
            List<Vault> result = new List<Vault>();

            result = FilterFullControlVaults(vaults);
            return result;
        }

        private List<Vault> FilterFullControlVaults(List<Vault> vaults)
        {
            List<Vault> result = new List<Vault>();

            // Remove vaults for which the user doesn't have full control.
            foreach (Vault v in vaults)
            {
                if (HasFullControlInVault(v.GUID))
                    result.Add(v);
            }

            if ((result != null) && (result.Count > 0))
                result.Sort();

            return result;
        }

        /// <summary>
        /// Any failure, whether getting the vault or reading the user's roles, yields false rather
        /// than an exception. This lets FilterFullControlVaults treat an unreachable vault as one
        /// without full control.
        /// </summary>
        private bool HasFullControlInVault(string vaultGUID)
        {
            CyviRelAPI.Vault vault;

            try
            {
                vault = this.LogicContext.Connection.GetVault(vaultGUID);
            }
            catch
            {
                // Probably the server connection stopped working.
                // This shouldn't happen at this point unless by very
                // abnormal chain of event. Let's be robust and return
                // false to indicate that the current user certainly has
                // no full control in the vault.
                vault = null;
            }

            if (vault != null)
            {
                CyviRelAPI.MFUserAccountVaultRole role;

                try
                {
                    // A role of 0 has no flags set, so the full-control test below fails after a
                    // lookup error.
                    role = vault.UserOperations.GetUserAccount(vault.GetUserID()).VaultRoles;
                }
                catch
                {
                    // Ditto.
                    role = 0;
                }

                try
                {
                    // This is a reference comparison. Only a vault object other than the
                    // connection's current vault is logged out, and a failed logout is ignored so
                    // the role result still counts.
                    if (vault != this.LogicContext.Connection.Vault)
                        vault.LogOutSilent();
                }
                catch
                {
                }

                // VaultRoles is a flag set. Full control counts only when that bit is set,
                // whatever other roles are present.
                if ((role & CyviRelAPI.MFUserAccountVaultRole.MFUserAccountVaultRoleFullControl)
                    == CyviRelAPI.MFUserAccountVaultRole.MFUserAccountVaultRoleFullControl)
                {
                    return true;
                }
            }

            return false;
        }

        // Returns the name of the computer as recorded by the server.
        [RestMethod("/session/computername")]
        public PrimitiveType<string> ComputerName()
        {
            return this.LogicContext.Vault.WithSessionInfo(s => s.LocalComputerName);
        }

        /**
        * <summary>This method sets the computer name, and returns the current name of the computer as recorded by the server</summary>
        * <param name="name">An uri encoded string string containing the supplied component name</param>
        * <remarks>
        * <para>Handles HTTP PUT request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/computername", Method = "PUT", RequiresWriteLock = true)]
        public PrimitiveType<string> SetComputerName(string name)
        {
            this.LogicContext.Connection.SetComputerName(name);
            return LogicContext.Vault.WithSessionInfo(s => s.LocalComputerName);
        }


        /**
        * <summary>This method handles password change request.</summary>
        * <param name="body">Object containing a JSON encoded object with the password details</param>
        * <remarks>
        * <para>Handles HTTP PUT request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/password", Method = "PUT")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.Application)]
        public void ChangePassword([Required] PasswordChange pw)
        {
            // A password change is attempted only when the options allow it; otherwise it throws
            // with a localized message.
            if (this.LogicContext.Options.IsChangingPasswordAllowed == true)
                this.LogicContext.Vault.ChangePassword(pw.OldPassword, pw.NewPassword);
            else
                throw new Exception(PRIVITOR.Utils.Helper.LoadResourceString(0, 26388, true));
        }

        /**
        * <summary>This method handles password resets.</summary>
        * <param name="resetPasswordRequest">The username and the email address</param>
        * <remarks>
        * <para>Handles HTTP POST request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/resetpasswordrequest", Method = "POST")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public void ResetPassword([Required] ResetPasswordRequest resetPasswordRequest)
        {
            string currentUrl = PRIVITOR.Utils.Helper.GetCurrentUrl();

            // A reset is requested only when the forgot-password link is shown for the current
            // URL. Otherwise it fails with the same resource message as a disallowed password
            // change.
            if (LogicContext.Options.DisplayForgotPasswordLink(currentUrl) == true)
            {
                CyviRelAPI.CyviRelServerApplication application = new CyviRelAPI.CyviRelServerApplicationClass();
                // This connects as the Windows user running the web process, because the
                // requesting user is not logged in.
                application.Connect(
                    CyviRelAPI.MFAuthType.MFAuthTypeLoggedOnWindowsUser,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    this.LogicContext.Options.ProtocolSequence,
                    this.LogicContext.Options.Server,
                    this.LogicContext.Options.Endpoint,
                    "",
                    true);

                string reponseURI = String.Format(
                    "{0}ResetPassword.aspx",
                    currentUrl);

                application.LoginAccountOperations.CreatePasswordResetRequestEx(
                    resetPasswordRequest.UserName,
                    resetPasswordRequest.EmailAddress,
                    reponseURI,
                    true,
                    "");
            }
            else
            {
                throw new Exception(PRIVITOR.Utils.Helper.LoadResourceString(0, 26388, true));
            }
        }

        /**
        * <summary>This method gets the public for connecting to the targeted vault.</summary>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/publickey", Deprecated = true)]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public PrimitiveType<String> PublicKey()
        {
            return PRIVITOR.Utils.RSAKeyManager.AccessKeyManager(this.LogicContext.Application).GetPublicKeyAsXML();
        }

        /**
       * <summary>This method gets the public for connecting to the server.</summary>
       * <remarks>
       * <para>Handles HTTP GET request (done by the client)</para>
       * </remarks>
       */
        [RestMethod("/server/publickey")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public PublicKey GetPublicKey()
        {
            return PRIVITOR.Utils.RSAKeyManager.AccessKeyManager(this.LogicContext.Application).GetPublicKey();
        }

        /**
       * <summary>This method stores the file transfer key.</summary>
       * <param name="encryptedKey">The key encrypted using the public key</param>
       * <returns>This stores the received random key from file.aspx encrypted with the client public key into the session</returns>
       * <remarks>
       * <para>Handles HTTP PUT request (done by the client)</para>
       * </remarks>
       */
        [RestMethod("/session/filetransfermackey", Method = "PUT", RequiresWriteLock = true)]
        [RestMethod("/session/mackey", Method = "PUT", RequiresWriteLock = true)]
        public PrimitiveType<String> FileTransferKey([Required] String encryptedKey)
        {
            // The MAC key is decrypted and stored only when the session is logged on to a vault.
            // In every case the encrypted input is echoed back unchanged.
            if (this.LogicContext.IsLoggedOnToVault == true)
            {
                //Decrypt the key attached to the request body, if user is authenticated.
                var key = PRIVITOR.Utils.RSAKeyManager.AccessKeyManager(this.LogicContext.Application).Decrypt(encryptedKey, false);

                //Store the key in session storage
                this.LogicContext.SetFileTransferMACKey(key);
            }

            return encryptedKey;
        }

        /**
        * <summary>This method gets key information and other session specific information.</summary>
        * <returns>A SessionInfo object</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/sessioninfo")]
        public SessionInfo SessionInfo()
        {
            CyviRelAPI.SessionInfo si = this.LogicContext.Vault.SessionInfo;
            CyviRel.Web.Service.Structs.SessionInfo result = new SessionInfo(si);
            result.isReadOnlyLicense = this.LogicContext.Vault.ReadOnlyAccess;
            result.CanDestroyObjects = si.CheckVaultAccess(CyviRelAPI.MFVaultAccess.MFVaultAccessDestroyObjects);

            try
            {
                // A failed role or login-account lookup leaves HasFullControlOfVault, IsAdminUser
                // and FullName at their defaults instead of failing the whole call.
                var roles = this.LogicContext.Vault.UserOperations.GetUserAccount(result.UserID).VaultRoles;

                if ((roles & CyviRelAPI.MFUserAccountVaultRole.MFUserAccountVaultRoleFullControl)
                    == CyviRelAPI.MFUserAccountVaultRole.MFUserAccountVaultRoleFullControl)
                {
                    result.HasFullControlOfVault = true;
                }
            }
            catch
            {
            }

            // Add extra information.
            try
            {
                var loginAccount = this.LogicContext.MFilesApplication.LoginAccountOperations.GetLoginAccount(
                        si.AccountName);

                result.IsAdminUser = ((loginAccount.ServerRoles & CyviRelAPI.MFLoginServerRole.MFLoginServerRoleSystemAdministrator)
                    == CyviRelAPI.MFLoginServerRole.MFLoginServerRoleSystemAdministrator);
                result.FullName = loginAccount.FullName;
             }
            catch
            {
            }

            // The COM object is released only after the last read from si in this method. Any new
            // use of si must stay above this line.
            if (System.Runtime.InteropServices.Marshal.IsComObject(si)) System.Runtime.InteropServices.Marshal.ReleaseComObject(si);
            return result;
        }

        /**
        * <summary>This method checks server connection state.</summary>
        * <returns>A StatusResponse object</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/serverconnectionstatus", Method = "GET")]
        [RestMethod("/server/status", Method = "GET")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public StatusResponse IsServerConnectionPossible()
        {
            try
            {
                CyviRelAPI.CyviRelServerApplication application = new CyviRelAPI.CyviRelServerApplicationClass();
                application.TestConnectionToServer(
                    this.LogicContext.Options.Server,
                    this.LogicContext.Options.Endpoint,
                    this.LogicContext.Options.ProtocolSequence);
            }
            catch (Exception ex)
            {
                // This endpoint signals failure with HTTP 503, while GetServerStatus returns the
                // same failure body with the default status.
                this.HttpContext.Response.StatusCode = 503;
                return new StatusResponse(false, ex.Message);
            }

            return new StatusResponse(true, "Test connection to server succeeded.");
        }

        /**
        * <summary>Gets the root URL for the site, excluding the trailing slash</summary>
        * <returns>A string</returns>
        * <remarks>
        * <para>Handles HTTP GET request on path /session/sitepath (from the client)</para>
        * <para>This method is not meant to be behind /services* ! - it is intended for
        *  aiding the plugins in creating paths in the client/index.html frontpage.</para>
        * </remarks>
        */
        [RestMethod("/session/sitepath")]
        public PrimitiveType<String> SitePath()
        {
            // construct and return the URL of the site
            var ctx = this.HttpContext.Request;
            var host = Helper.GetCurrentHost(this.HttpContext);
            var port = ctx.Url.Port;
            // Only port 80 is omitted, whatever the scheme: port 8080 gives ":8080", and an https
            // request on 443 gives ":443".
            var suffix = port == 80 ? "" : ":" + port;
            var appPath = ctx.ApplicationPath;
            return Helper.PathAppendSlash(ctx.Url.Scheme + "://" + host + suffix + appPath);
        }

        /**
        * <summary>This method gets session specific information.</summary>
        * <returns>A SessionInfo object</returns>
        * <remarks>
        * <para>Handles HTTP GET request on path /session (from the client)</para>
        * <para>This is just an alias for SessionInfo(). Some legacy code may still use it.</para>
        * </remarks>
        */
        [RestMethod("/session", Method = "GET")]
        public SessionInfo GetSessionInfo()
        {
            return SessionInfo();
        }

        /**
        * <summary>This method checks server connection state.</summary>
        * <returns>A StatusResponse object</returns>
        * <remarks>
        * Handles HTTP GET request (done by the client)
        * </remarks>
        */
        [RestMethod("/session/status", Method = "GET")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public StatusResponse GetServerStatus()
        {
            try
            {
                CyviRelAPI.CyviRelServerApplication application = new CyviRelAPI.CyviRelServerApplicationClass();
                application.TestConnectionToServer(
                    this.LogicContext.Options.Server,
                    this.LogicContext.Options.Endpoint,
                    this.LogicContext.Options.ProtocolSequence);
            }
            catch (Exception ex)
            {
                return new StatusResponse(false, ex.Message);
            }

            return new StatusResponse(true, "Test connection to server succeeded.");
        }

        /**
        * <remarks>
        * Handles HTTP GET request (done by the client)
        * </remarks>
        */
        [RestMethod("/server/vaults", Method = "GET")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.Application)]
        public Vault[] GetVaults()
        {
            // With online=true, vaults are filtered by access checks; otherwise the cached list is
            // returned unfiltered and unsorted.
            bool online = Parser.ParseBoolean(GetParameter("online", "false"), "online");

            if (online)
                return GetOnlineVaults();
            else
                return this.LogicContext.OnlineVaultList.ToArray();
        }

        /**
* <summary>
* This method returns the Authentication token instance created upon login
* </summary>
* <remarks>
* Handles HTTP GET request with command /session/authenticationtoken (done by the client)
* </remarks>
*/
        [RestMethod("/session/authenticationtoken", Method = "GET")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.Application)]
        public PrimitiveType<string> GetAuthenticationToken()
        {

            // The token of the current login is preferred, and the general authentication token is
            // the fallback. An empty string means there is neither.
            var token = (this.LogicContext.CurrentAuthenticationToken ?? this.LogicContext.AuthenticationToken);

            if (token != null)
            {
                // The StickySessions setting decides whether the token is self-contained or tied
                // to the server session.
                if (this.LogicContext.Settings.SystemLevel.UseStickySessions == true)
                {
                    return token.GetStickySessionToken();
                }
                else
                {
                    return this.LogicContext.GetSessionBasedToken(token);
                }
            }

            return String.Empty;
        }

        /**
* <summary>
* This method returns the Authentication token instance created from the given credentials.
* </summary>
* <remarks>
* Handles HTTP POST request with command /server/authenticationtokens (done by the client)
* </remarks>
*/
        [RestMethod("/server/authenticationtokens", Method = "POST")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public PrimitiveType<string> GetAuthenticationToken([Required] Authentication auth)
        {

            // The token is built from the posted credentials without logging in, so this call does
            // not validate them.
            if (this.LogicContext.Settings.SystemLevel.UseStickySessions == true)
            {
                return auth.GetStickySessionToken();
            }
            else
            {
                return this.LogicContext.GetSessionBasedToken(auth);
            }
        }

        /**
* <summary>
* Creates the temporary Authentication token instance created from the given authentication token.Use with files.aspx to
* access the actual authentication token
* </summary>
* <remarks>
* Handles HTTP POST request with command /session/tempauthenticationtokens (done by the client)
* </remarks>
*/
        [RestMethod("/session/tempauthenticationtokens", Method = "POST")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.Application)]
        public PrimitiveType<string> GetTempAuthenticationToken(string authTokenData)
        {

            try
            {
                string tempAuthToken = string.Empty;
                bool useInternalSotrage = false;

                // Malformed JSON, or a non-boolean UseInternalStore, throws and lands in the catch
                // below. The caller then gets an empty string, never an exception.
                JObject objectTokenData = JObject.Parse(authTokenData);

                if (objectTokenData["UseInternalStore"] != null)
                {
                    PRIVITOR.Utils.Helper.log("SessionHandler > GetTempAuthenticationToken > Using Internal Storage is requested.");

                    useInternalSotrage = (Boolean)objectTokenData["UseInternalStore"];
                }


                // Internal storage is used when it is explicitly requested or when shared-link
                // WOPI operations are not supported for this request.
                if (!useInternalSotrage && Helper.IsSharedLinkBasedWOPIOperationSupported(LogicContext.HttpContext))
                {
                    tempAuthToken = CreateWOPIUserSessionToken(objectTokenData);
                }
                else
                {
                    tempAuthToken = CreateTempAuthTokenForInternalStorage(objectTokenData, authTokenData);
                }

                if (!string.IsNullOrEmpty(tempAuthToken))
                { 
                    // CRLF pairs are stripped so the token can travel as a single line.
                    tempAuthToken = tempAuthToken.Replace("\r\n", string.Empty);

                    PRIVITOR.Utils.Helper.log("SessionHandler > GetTempAuthenticationToken > Token created Successfully.");
                }
                else
                {
                    PRIVITOR.Utils.Helper.log("SessionHandler > GetTempAuthenticationToken > Token is either null or empty.");
                }

                return tempAuthToken;
            }
            catch (Exception e)
            {
                Utils.Helper.log(string.Format("SessionHandler > GetTempAuthenticationToken: Exception {0}{1}{2}", e.Message, Environment.NewLine, e.StackTrace));
                return string.Empty;
            }
        }

        /**
        * <summary>This method gets a list of supported Authentication Plugins in the server.</summary>
        * <returns>A list of plugin protocol descriptions</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/server/authenticationprotocols", Method = "GET")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public PluginInfoConfiguration[] GetAuthenticationPlugins()
        {
            // parse vault param
            List<PluginInfoConfiguration> result = new List<PluginInfoConfiguration>();
            // The vault parameter is lower-cased before plugin lookup, and an absent parameter
            // becomes "".
            String targetVaultGuid = GetParameter("vault", "").ToLower();
            var plugins = PluginCollection.Acquire(LogicContext, targetVaultGuid);

            foreach (var p in plugins.Values)
            {
                PluginInfoConfiguration info = new PluginInfoConfiguration(p.PluginInfo);
                result.Add(info);
            }

            return result.ToArray();
        }

        /**
        * <summary>This method tests the availability of the given vault on the server.</summary>
        * <returns>A StatusResponse object</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/server/vaults/(:guid)/status", Method = "GET")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public StatusResponse TestVaultAvailability(string guid)
        {
            // Guid.Parse throws on malformed input. CheckVaultHealth instead uses TryParse and
            // answers 400.
            Guid vaultGUID = Guid.Parse(guid);
            // The "B" format is braced, hyphenated and lower case, for example
            // {6f9619ff-8b86-d011-b42d-00c04fc964ff}.
            string vaultGUIDString = vaultGUID.ToString("B");
            // Boolean.Parse accepts only "true" or "false", ignoring case; any other value throws.
            bool onlineCheck = Boolean.Parse(GetParameter("onlinecheck", "false"));
            CyviRelAPI.CyviRelServerApplication application = new CyviRelAPI.CyviRelServerApplicationClass();
            application.TestVaultAvailability(
                vaultGUIDString,
                onlineCheck,
                LogicContext.Options.Server,
                LogicContext.Options.Endpoint,
                LogicContext.Options.ProtocolSequence);
            return new StatusResponse(true, "Vault availability test succeeded in vault " + vaultGUIDString);
        }

        /**
        * <summary>This method checks the health of the given vault on the server.</summary>
        * <returns>A StatusResponse object</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/server/vaults/(:guid)/health", Method = "GET")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public StatusResponse CheckVaultHealth(string guid)
        {
            try
            {
                Guid vaultGUID;

                if (Guid.TryParse(guid, out vaultGUID) == false)
                {
                    // A GUID that cannot be parsed is rejected before any server connection is
                    // made.
                    this.HttpContext.Response.StatusCode = 400;
                    // Bad Request
                    return new StatusResponse(false);
                }

                string vaultGUIDString = vaultGUID.ToString("B");

                CyviRelAPI.CyviRelServerApplication application = new CyviRelAPI.CyviRelServerApplicationClass();
                application.CheckVaultHealthAnonymous(vaultGUIDString, LogicContext.Options.Server, LogicContext.Options.Endpoint, LogicContext.Options.ProtocolSequence, false);
            }
            catch (Exception e)
            {
                // Only error code 0x20 maps to 404. Every other failure is reported as 503, and
                // the exception message is not returned.
                if (PRIVITOR.Utils.ErrorHelper.ExtractMFilesErrorCode(e.Message) == 0x20u)
                {
                    // Not Found
                    this.HttpContext.Response.StatusCode = 404;
                    return new StatusResponse(false);
                }
                else
                {
                    // Internal Error (default)
                    this.HttpContext.Response.StatusCode = 503;
                    return new StatusResponse(false);
                }
            }

            return new StatusResponse(true, "The vault on this server is ready to be used.");
        }

        /**
        * <summary>This method gets a the API version of the containing server.</summary>
        * <returns>A version string</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/server/version", Method = "GET")]
        [RestFilters.MethodSecurity(RestFilters.MethodSecurity.None)]
        public PrimitiveType<String> GetApiVersion()
        {
            var app = new CyviRelAPI.CyviRelServerApplication();
            return app.GetAPIVersion().Display;
        }

        /**
        * <summary>This method gets the recently used templates of the given object type.</summary>
        * <returns>An array of template entries (unsorted).</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/templates/(id)/recent")]
        public List<ObjectTemplateSelectorItem> GetRecentlyUsedTemplates(string objectTypeParam)
        {
            int objtype = Parser.ParseInteger(objectTypeParam, "Object type");
            TemplateDialogState ts = new TemplateDialogState(this.LogicContext);
            return ts.GetRecentTemplates(objtype);
        }

        /**
        * <summary>Fetches the default templates mapping. This mapping controls what
        * default template is selected when the user manually chooses a type to create.
        * The dictionary or hashmap has the class ID as key and the template object ID
        * as the value.
        * JSON RETURN EXAMPLE:
        * { "32" : 7, "28" : 6 }
        * When decoded yields a map where class ID 32 has object ID 7 as the default template
        * </summary>
        * <returns>A dictionary whose keys represent the Class IDs and the values represent
        * the object IDs.</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/templates/(id)/default")]
        public Dictionary<int, int> GetDefaultTemplates(string objectTypeParam)
        {
            int objtype = Parser.ParseInteger(objectTypeParam, "Object type");
            TemplateDialogState ts = new TemplateDialogState(this.LogicContext);
            return ts.GetDefaultTemplates(objtype);
        }

        /**
        * <summary>This method stores UI data from metadatacard - currently only stores the
        * property view state.</summary>
        * <param name="state">The value to store</param>
        * <remarks>
        * Handles HTTP PUT request (done by the client)
        * </remarks>
        */
        [RestMethod("/session/uidata/(:key)", Method = "PUT")]
        public void StoreUIData(string key, bool state)
        {
            UIDataForMetadatacard o = new UIDataForMetadatacard(this.LogicContext);
            o.WriteUIData(key, state);
        }

        /**
        * <summary>This method fetches UI data from metadatacard - currently only fetches the
        * property view state.</summary>
        * <returns>An integer value specifying the view mode</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/uidata/(:key)", Method = "GET")]
        public object GetUIData(string key)
        {
            UIDataForMetadatacard o = new UIDataForMetadatacard(this.LogicContext);
            return o.GetUIData(key);
        }

        /**
        * <summary>Checks the vault for required entities to be present to enable the
        * annotations feature. If all are available, this method returns these IDs which
        * can then be used to create the annotation objects.</summary>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */

        [RestMethod("/vaults/(:guid)/annotationConfiguration", Method = "GET")]
        public AnnotationConfiguration GetAnnotationConfiguration(string guid)
        {
            CyviRelAPI.Vault vault = this.LogicContext.Vault;
            AnnotationConfiguration result = new AnnotationConfiguration();

            // The GUID must be the current session vault's GUID and that vault must be logged in;
            // anything else throws.
            if (Helper.CompareGUIDs(vault.GetGUID(), guid) && vault.LoggedIn)
            {
                result.AnnotationObjectTypeID = vault.ObjectTypeOperations.GetObjectTypeIDByAlias("M-Files.DMS.Annotation");
                result.AnnotationClassID = vault.ClassOperations.GetObjectClassIDByAlias("M-Files.DMS.Annotation");
                result.TargetObjectPropDefID = vault.PropertyDefOperations.GetPropertyDefIDByAlias("M-Files.DMS.Annotation.TargetObject");
                result.TargetFilePropDefID = vault.PropertyDefOperations.GetPropertyDefIDByAlias("M-Files.DMS.Annotation.TargetFile");
                // Annotations are enabled only if all four alias lookups succeed; any lookup
                // returning -1 leaves AnnotationsEnabled false.
                if (result.AnnotationObjectTypeID != -1 && result.AnnotationClassID != -1 && result.TargetObjectPropDefID != -1 && result.TargetFilePropDefID != -1)
                {
                    result.AnnotationsEnabled = true;
                }
                return result;
            }
            else
            {
                throw new Exception("Invalid vault access");
            }
        }

        [RestMethod("/vaults/annotationState", Method = "GET")]
        public string GetAnnotationState()
        {
            UIDataForAnnotations o = new UIDataForAnnotations(this.LogicContext);
            return (o.GetAnnotationState()).ToString();
        }

        [RestMethod("/vaults/annotationState", Method = "POST")]
        public void SetAnnotationState(string state)
        {
            UIDataForAnnotations o = new UIDataForAnnotations(this.LogicContext);
            o.CreateKeyForAnnotationState("State", state);
        }

        [RestMethod("/vaults/annotationApp", Method = "GET")]
        public string CheckAnnotationApp()
        {
            UIDataForAnnotations o = new UIDataForAnnotations(this.LogicContext);
            List<string> tempPDFViewer = new List<string>();
            tempPDFViewer.Add("pdftron");
            tempPDFViewer.Add("browserdefault");
            tempPDFViewer.Add("pdftronviewonly");

            string annotationType = this.LogicContext.Settings.PDFViewer.Type.ToLower();

            // Viewer types outside this list fall back to "pdftron". A type compared in lower case
            // like "browserdefault" is kept only when annotations are not configured in the vault.
            if (tempPDFViewer.Contains(annotationType) == false)
            {
                return "pdftron";
            }

            //get annotation config

            AnnotationConfiguration config = GetAnnotationConfiguration(GetVault().GUID);
            if (config.AnnotationsEnabled == false)
            {
                // for some reason we don't have the correct collection of properties
                return annotationType;
            }

            if (annotationType == "pdftron" || annotationType == "pdftronviewonly")
            {
                return annotationType;
            }
            else
            {
                return "pdftron";
            }
        }

        [RestMethod("/vaults/PreventPrintionEnabled", Method = "GET")]
        public Boolean CheckPreventPrintandDownload()
        {
            CyviRelAPI.NamedValues temp = this.LogicContext.Vault.NamedValueStorageOperations.GetNamedValues(CyviRelAPI.MFNamedValueType.MFAdminConfiguration, "M-Files.Core.PrintPrevention.Configuration");
            if (temp != null)
            {
                foreach (string value in temp.Names)
                {
                    if (value == "PrintPreventionEnabled")
                    {
                        // Printing prevention counts as enabled only when the value's text is
                        // exactly "1".
                        return ((temp[value] != null) && temp[value].ToString() == "1") ? true : false;
                    }
                }
            }
            return false;
        }

        private void saveLoginCookies()
        {
            // Convert.ToBoolean returns false for a null string, accepts "true" or "false" in any
            // case, and throws FormatException for any other text. Remembering also requires a
            // current authentication token.
            bool remember = Convert.ToBoolean(Helper.GetRequestHeaderValue(HttpContext.Current.Request.Headers, "X-RememberUser"))
                && this.LogicContext.CurrentAuthenticationToken != null;

            if (remember)
            {
                var token = this.LogicContext.CurrentAuthenticationToken;

                var username = token.Username;
                var password = token.Password;
                var domain = token.Domain;

                // encrypt
                var value = PRIVITOR.Utils.Security.Encrypt(username + ":" + this.LogicContext.CurrentAuthenticationToken.Password);

                // cookie valid for 1 year from now
                var validToTime = DateTime.Now.AddYears(1);

                // save cookie, value not encrypted as we need to delete it, cookie value is now containing encrypted username/password
                HttpCookie authenticationCookie = Helper.CreateNewCookie(AUTHENTICATIONCOOKIE, value, false, validToTime, true, Helper.IsSecureURL(HttpContext.Request));
                Helper.setCookieWithCheck(authenticationCookie, Helper.FunctionalityCookie, "");// adding this in the above method so that user cookies preference will be checked
            }
            else
            {
                // when remember option is not required then delete old cookies if any.
                this.removeLoginCookies();
            }
        }

        /**
        * <summary>
        * This method removes the cookies used to remember user login
        * </summary>
        */
        private void removeLoginCookies()
        {
            // cookie is old
            DateTime expires = DateTime.Now.AddDays(-1);

            // A cookie is expired only if the request carried it, so no Set-Cookie header is sent
            // for cookies the browser never had. Setting a date one day in the past makes the
            // browser delete it.
            if (HttpContext.Current.Request.Cookies[AUTHENTICATIONCOOKIE] != null)
            {
                HttpContext.Current.Response.SetCookie(new HttpCookie(AUTHENTICATIONCOOKIE) { Expires = expires });
            }

            // while removing login cookies also remove other cookies which are used to user name password and is encrypted.
            // this we are doing to control multiple cookies
            if (HttpContext.Current.Request.Cookies[USERNAMECOOKIE] != null)
            {
                HttpContext.Current.Response.SetCookie(new HttpCookie(USERNAMECOOKIE) { Expires = expires });
            }
            if (HttpContext.Current.Request.Cookies[PASSWORDCOOKIE] != null)
            {
                HttpContext.Current.Response.SetCookie(new HttpCookie(PASSWORDCOOKIE) { Expires = expires });
            }
            if (HttpContext.Current.Request.Cookies[ISENCRYPTCOOKIE] != null)
            {
                HttpContext.Current.Response.SetCookie(new HttpCookie(ISENCRYPTCOOKIE) { Expires = expires });
            }

            // clearing plugin caches on logout
            List<string> keysToDel = new List<string>();
            // Keys are collected in a first pass and removed in a second, so the cache is not
            // modified while it is being enumerated. HttpContext.Cache is shared by the whole
            // application, so every key containing "PluginCollection" is dropped for all sessions,
            // not just this one.
            System.Collections.IDictionaryEnumerator enumerator = HttpContext.Cache.GetEnumerator();
            while (enumerator.MoveNext())
            {
                keysToDel.Add(enumerator.Key.ToString());
            }
            for (int i = 0; i < keysToDel.Count; i++)
            {
                if (keysToDel[i].Contains("PluginCollection"))
                {
                    HttpContext.Cache.Remove(keysToDel[i]);
                }
            }
        }

        /**
            * <summary>This method stores UI data from metadatacard.</summary>
            * <param name="state">The value to store</param>
            * <remarks>
            * Handles HTTP PUT request (done by the client)
            * </remarks>
            */
        [RestMethod("/session/useruidata/(:key)", Method = "PUT")]
        public void StoreUserUIData(string key, bool state)
        {
            UIDataForUserSetting o = new UIDataForUserSetting(this.LogicContext);
            o.WriteUIData(key, state);
        }

        /**
        * <summary>This method gets UI data from metadatacard - currently only fetches the
        * property view state.</summary>
        * <returns>An integer value specifying the view mode</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/useruidata/(:key)", Method = "GET")]
        public object GetUserUIData(string key)
        {
            UIDataForUserSetting o = new UIDataForUserSetting(this.LogicContext);

            // adding new conditions to bypass updating user's time values.
            if (key == "PromotionPromptSettings" || key == "PromotionBannerSettings")
            {
                return o.GetUIData(key, true);
            }
            else
            {
                return o.GetUIData(key, false);
            }
        }

        /// <summary>
        /// This builds the consent answer from the request's consent cookie and always reports the
        /// banner as enabled. Callers check the vault-level setting before calling it.
        /// </summary>
        public object constructCookiesConsentConfiguration()
        {
            List<string> allowedCookies = new List<string>();
            string cookiesJson = "";
            JObject cookiesJsonArray = new JObject();
            string username = string.Empty;
            // The account name comes from the vault session when one is available. Otherwise it
            // comes from the authentication token, which is the case for share-link and WOPI
            // logins.
            if (LogicContext.Vault != null && LogicContext.Vault.SessionInfo != null && !string.IsNullOrEmpty(LogicContext.Vault.SessionInfo.AccountName))
            {
                username = LogicContext.Vault.SessionInfo.AccountName;
            }
            else
            {
                //When user logs in as ShareLink/WOPI user
                username = LogicContext.CurrentAuthenticationToken.Username;
            }
          
            string cookieName = Helper.getUserCookieConsentKey(LogicContext.Vault.GetGUID().ToString(), username, HttpContext.Request.Cookies);

            // The cookie is parsed only when a name was found and the cookie has a non-empty
            // value. Otherwise cookiesJson stays "" and the "not selected" shape is returned.
            if (cookieName != "" && (HttpContext.Request.Cookies[cookieName] != null && HttpContext.Request.Cookies[cookieName].Value != ""))
            {
                cookiesJson = HttpUtility.UrlDecode(HttpContext.Request.Cookies[cookieName].Value);

                cookiesJsonArray = JObject.Parse(cookiesJson);
            }
            // userSelected is compared ignoring case, while Select_All below must be exactly
            // "True". A JSON boolean true cast to string satisfies both.
            if (cookiesJson != "" && (cookiesJsonArray["userSelected"] != null && ((string)cookiesJsonArray["userSelected"]).ToString().ToLower() == "true"))
            {
                // The key is read with this exact spelling and must match what the client stores
                // in the consent cookie.
                if (((string)cookiesJsonArray["Nescessary_Cookies_Only"]).ToString().ToLower() == "true")
                {
                    //create json with necessary cookies only
                    allowedCookies.Add("Necessary_cookies");
                }
                else
                {
                    //create Necessary cookies as user has selected on OR selcet_All is true also
                    foreach (JProperty cookieJson in cookiesJsonArray["Selected_Cookies_List"])
                    {
                        if (((string)cookiesJsonArray["Select_All"]).ToString() == "True")
                        {
                            allowedCookies.Add(cookieJson.Name.ToString());
                        }
                        else
                        {
                            if ((bool)cookieJson.Value == true)
                            {
                                allowedCookies.Add(cookieJson.Name.ToString());
                            }
                        }
                    }
                }

                // AcceptedCookies is the comma-joined list; for example,
                // ["Necessary_cookies","Analytics"] gives "Necessary_cookies,Analytics", and an
                // empty list gives "".
                return new JObject() { { "isConsentBannerEnabled", true }, { "isUserSelected", true }, { "AcceptedCookies", string.Join(",", allowedCookies) } };
            }
            else
            {
                return new JObject() { { "isConsentBannerEnabled", true }, { "isUserSelected", false }, { "AcceptedCookies", string.Join(",", allowedCookies) } };
            }
        }

        /**
        * <summary>This method gets the cookie consent configuration.</summary>
        * <returns>An object specifying the cookie consent settings</returns>
        * <remarks>
        * <para>Handles HTTP GET request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/getCookieConsentConfiguration", Method = "GET")]
        public object getCookieConsentConfiguration()
        {
            if (LogicContext.Settings.VaultLevel.CookieConsentEnabled == true)
            {
                return constructCookiesConsentConfiguration();
            }
            else
            { 
                // With consent disabled, AcceptedCookies is a single space rather than an empty
                // string.
                return new JObject() { { "isConsentBannerEnabled", false }, { "isUserSelected", false }, { "AcceptedCookies", " " } };
            }
        }

        /**
        * <summary> This method stores Cookie Consent UI Data.
        * To meet the GDPR requirement of storing cookies for a max duration of time of 6 months,
        * the UI data is stored in a cookie.</summary>
        * <param name="cookiesConsentSettings">cookie consent settings</param>
        * <returns>An object value specifying Cookie Consent UI settings</returns>
        * <remarks>
        * <para>Handles HTTP PUT request (done by the client)</para>
        * </remarks>
        */
        [RestMethod("/session/setCookieConsentConfiguration", Method = "PUT")]
        public object setCookieConsentConfiguration(string cookiesConsentSettings)
        {
            JObject cookiesJson = JObject.Parse(cookiesConsentSettings);
            int cookieDurationInMonths = 6;
            String username = string.Empty;
            if (LogicContext.Vault != null && LogicContext.Vault.SessionInfo != null && !string.IsNullOrEmpty(LogicContext.Vault.SessionInfo.AccountName))
            {
                username = LogicContext.Vault.SessionInfo.AccountName;
            }
            else
            {
                //When user logs in as ShareLink/WOPI user
                username = LogicContext.CurrentAuthenticationToken.Username;
            }
            string encodedUserName = Helper.Base64Encode(username);
            // The cookie name has the form "<vault GUID>:<Base64
            // username>:MFCookieConsentSelection". Both the name and the value are URL-encoded
            // when the cookie is created below.
            string cookieName = LogicContext.Vault.GetGUID().ToString() + ":" + encodedUserName + ":MFCookieConsentSelection";

            // The (string) cast of a JSON boolean true gives "True", so a boolean true qualifies
            // here. A JSON string "true" in lower case does not, and then no cookie is written.
            if (((string)cookiesJson["userSelected"]).ToString() == "True")
            {
                HttpCookie cookieConsentJson = new HttpCookie(HttpUtility.UrlEncode(cookieName), HttpUtility.UrlEncode(cookiesConsentSettings));
                if(Helper.IsSecureURL(System.Web.HttpContext.Current.Request))
                {
                    cookieConsentJson.Secure = true;
                }
                cookieConsentJson.HttpOnly = true;
                // The consent cookie lives six months from now, and is HttpOnly and also Secure
                // when the request URL is secure.
                cookieConsentJson.Expires = DateTime.Now.AddMonths(cookieDurationInMonths);
                HttpContext.Current.Response.SetCookie(cookieConsentJson);
                // The response is built only after the new cookie is set, and restricted cookies
                // are removed from the browser based on that response.
                object response = constructCookiesConsentConfiguration();
                Helper.removeRestrictedCookiesFromBrowser(response, HttpContext.Request.Cookies);
                return response;
            }
            else
            {
                return new JObject() { { "isConsentBannerEnabled", true }, { "isUserSelected", false }, { "AcceptedCookies", " " } };
            }
        }

        /// <summary>
        /// Stores the token inside the Internal storage for read writes operations.
        /// </summary>
        /// <param name="objectTokenData"></param>
        /// <param name="authTokenData"></param>
        /// <returns></returns>
        private string CreateTempAuthTokenForInternalStorage(JObject objectTokenData, string authTokenData)
        {
            string tempAuthToken = Security.GetSecureToken();
            string isOneTimeAccessToken = Helper.GetRequestHeaderValue(HttpContext.Request.Headers, "X-One-Time-Token");

            // A one-time token is used only when the X-One-Time-Token header is exactly "true", in
            // lower case.
            if (isOneTimeAccessToken != null && isOneTimeAccessToken == "true")
            {
                // In this case Tempoken is set to One Time token Access.
                string oneTimeAccessToken = Utils.Security.GetSecureToken();
                // In the one-time flow the returned temp token is a key to {token, sessionID}, and
                // that inner token in turn is the key to the real auth data. Holding the temp
                // token alone therefore does not give the auth data directly.
                string oneTimeAccessTokenKey = tempAuthToken;

                // Below token is one time token access to temp token.
                JObject oneTimeTokenSession = new JObject();
                oneTimeTokenSession["token"] = oneTimeAccessToken;
                oneTimeTokenSession["sessionID"] = (string)objectTokenData["sessionID"];

                HttpContext.Application.Add(oneTimeAccessTokenKey, oneTimeTokenSession.ToString());
                // Tokens and session data are logged only in partially masked form.
                Helper.log(string.Format("SessionHandler > CreateTempAuthTokenForInternalStorage : oneTimeAccessToken:'{0}' =>: '{1}'", oneTimeAccessTokenKey.ToPartiallyMasked(), oneTimeTokenSession.ToString().ToPartiallyMasked()));

                // This entry will be automatically removed after a delay.
                Utils.AppStateDataCleaner.EnqueCleanup(oneTimeAccessTokenKey, 300, Utils.AppStateDataCleaner.AllowIfScheduled.Allow);

                // Authtoken Under OneTime Access.
                HttpContext.Application.Add(oneTimeAccessToken, authTokenData);

                Helper.log(string.Format("SessionHandler > CreateTempAuthTokenForInternalStorage : actual authToken: '{0}'", oneTimeAccessToken.ToPartiallyMasked()));
            }
            else
            {
                // Without a one-time token, the temp token maps directly to the auth data in
                // application state.
                HttpContext.Application.Add(tempAuthToken, authTokenData);
            }

            // Both paths mark the temp token in this user's session as well as storing it in
            // application state.
            HttpContext.Current.Session.Add(tempAuthToken, true);

            Helper.log(string.Format("SessionHandler > CreateTempAuthTokenForInternalStorage : authToken: '{0}'", tempAuthToken.ToPartiallyMasked()));
            return tempAuthToken;
        }
    }
}
