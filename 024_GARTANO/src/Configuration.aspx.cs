/*
 * Backs the configuration page. On load it obtains the request's LogicContext, flags the session
 * for CSRF checking in application state and reads the session's CSRF token. The other members are
 * helpers that all read LogicContext, so Page_Load must run before any of them. They check whether
 * the client address is inside the configured IP range, whether the signed-in account has the
 * server's system administrator role, and whether it has full control in an online vault that
 * allows vault access. LogoutInvalidSession ends the session and redirects to the login page with
 * an error code chosen from its flags.
 */
namespace GARTANO
{
    using System;
    using CyviRel.Web.Service.Utils;
    using CyviRel.Web.Service.Structs;
    using PRIVITOR;
    using PRIVITOR.Utils;
    using static PRIVITOR.Utils.Extensions;
    using CyviRelAPI;
    using Newtonsoft.Json;
    using SUtils = PRIVITOR.Utils;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using MivaLia;
    using System.Web.Configuration;
    public class Configuration : System.Web.UI.Page
    {

        public string gartano_csrf_token;

        public MivaLia.LogicContext LogicContext;
        protected bool IsSystemAdministrator = false;
        protected bool IsVaultAdministrator = false;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            LogicContext = LogicContext.Acquire(this.Context);
            // Application state is shared by all sessions, so both keys are prefixed with the
            // session ID; the flag is stored as the string "True".
            Application[Session.SessionID + "-Validate_CSRF_Token"] = true.ToString();
            // Falls back to an empty string when no token has been stored for this session.
            gartano_csrf_token = Application[Session.SessionID + "CSRF_TOKEN"] != null ? Application[Session.SessionID + "CSRF_TOKEN"].ToString() : string.Empty;
        }
        #region local member
        /// <summary>
        /// Query fragment that LogoutInvalidSession appends to the login URL in all but the
        /// application-login case.
        /// </summary>
        protected string ConfigurationPageParam = "url=configuration.aspx";

        protected bool IsInSubnet()
        {
            bool isInSubnet = false;
            // A missing or empty IpRange setting puts every client inside the allowed range.
            if (string.IsNullOrEmpty(LogicContext.Settings.SystemLevel.IpRange))
            {
                isInSubnet = true;
            }
            else
            {
                string allowedIpRange = LogicContext.Settings.SystemLevel.IpRange;
                string currentIpAddress = HttpContext.Current.Request.UserHostAddress;
                try
                {
                    string[] addrAndCidr = allowedIpRange.Split('/');
                    if (addrAndCidr.Length == 2)
                    {
                        int currentIpAddrNum = BitConverter.ToInt32(System.Net.IPAddress.Parse(addrAndCidr[0]).GetAddressBytes(), 0);
                        int otherIpAddrNum = BitConverter.ToInt32(System.Net.IPAddress.Parse(currentIpAddress).GetAddressBytes(), 0);
                        int subnetMask = System.Net.IPAddress.HostToNetworkOrder(-1 << (32 - int.Parse(addrAndCidr[1])));
                        isInSubnet = (currentIpAddrNum & subnetMask) == (otherIpAddrNum & subnetMask);
                    }
                    else
                    {
                        isInSubnet = false;
                    }
                }

                catch
                {
                    isInSubnet = false;
                }
            }
            return isInSubnet;
        }

        protected bool CheckForSystemAdministrator()
        {
            try
            {
                if (LogicContext.Vault != null)
                {
                    // Looks up the login account for the vault session's account name and tests
                    // the system administrator bit in its server roles; with no open vault, or on
                    // any exception, the result is false.
                    return ((int)(LogicContext.MFilesApplication.LoginAccountOperations.GetLoginAccount(LogicContext.Vault.WithSessionInfo(s => s.AccountName))).ServerRoles & (int)MFLoginServerRole.MFLoginServerRoleSystemAdministrator) == (int)MFLoginServerRole.MFLoginServerRoleSystemAdministrator;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        protected bool CheckForVaultAdministrator()
        {
            try
            {
                System.Collections.Generic.List<CyviRel.Web.Service.Structs.Vault> vaults = LogicContext.OnlineVaultList;
                if (vaults != null && vaults.Count > 0)
                {
                    // Returns true at the first online vault where the user has full control and
                    // whose vault-level settings enable vault access; an exception in any vault
                    // ends the search with false.
                    foreach (CyviRel.Web.Service.Structs.Vault vault in vaults)
                    {
                        var l_settings = new MivaLia.Settings(LogicContext, vault.GUID, true);
                        if (HasFullControlInVault(vault.GUID) && l_settings != null)
                        {

                            if (l_settings.VaultLevel.EnableVaultAccess)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            return false;
        }

        protected bool HasFullControlInVault(string vaultGUID)
        {
            CyviRelAPI.Vault vault = null;
            try
            {
                // A vault that cannot be opened counts as absent, and a failed role lookup counts
                // as no roles, so both give false instead of throwing.
                vault = LogicContext.Connection.GetVault(vaultGUID);
            }
            catch
            {
                vault = null;
            }
            if (vault != null)
            {
                MFUserAccountVaultRole vaultRole;
                try
                {
                    vaultRole = vault.UserOperations.GetUserAccount(vault.GetUserID()).VaultRoles;
                }
                catch
                {
                    vaultRole = 0;
                }
                if (((vaultRole & MFUserAccountVaultRole.MFUserAccountVaultRoleFullControl) == MFUserAccountVaultRole.MFUserAccountVaultRoleFullControl))
                {
                    return true;
                }
            }
            return false;
        }

        protected void LogoutInvalidSession(bool isNonAdmin, bool isAuthFaild)
        {
            string redirectUrl = string.Empty;
            // The session is logged out first; the checks below only choose where to send the
            // user.
            RestHandler.Acquire<PRIVITOR.RestHandlers.SessionHandler>(this.Context).LogOut();
            // An application-level login takes priority and gets error NA without the
            // configuration parameter; otherwise isNonAdmin gives NA, isAuthFaild gives AF, and
            // neither flag gives no error code.
            if (LogicContext.IsLoggedOnToApplication)
            {
                redirectUrl = "login.aspx?redirectToLoginPage=true&error=NA";
            }
            else if (isNonAdmin)
            {
                redirectUrl = "login.aspx?" + this.ConfigurationPageParam + "&error=NA";
            }
            else if (isAuthFaild)
            {
                redirectUrl = "login.aspx?" + this.ConfigurationPageParam + "&error=AF";
            }
            else
            {
                redirectUrl = "login.aspx?" + this.ConfigurationPageParam;
            }
            // Passing true ends the response, so no page code after this call runs.
            Response.Redirect(redirectUrl, true);
        }
        #endregion
    }
}
