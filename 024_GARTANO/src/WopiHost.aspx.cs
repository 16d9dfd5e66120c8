/*
 * Hosts the Office Online editor for a WOPI access token read from the X-Access-Token header. In
 * shared-link mode it connects to the server without login, gets the WOPI user session for the
 * token, and takes the action URL and file extension from that session. Otherwise it reads JSON
 * stored in application state under the access token, pushes that entry's cleanup a week out, and
 * takes the URL and extension from the JSON. Page_Load fills the fields the markup reads through
 * AccessToken, ActionURL and FavIcon. Its finally block always calls a FinalizeResponse overload,
 * which sends no-cache headers on success or an empty 400 otherwise.
 */
using CyviRel.Web.Service.WOPI;
using MivaLia;
using CyviRelAPI;
using PRIVITOR.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using CyviRel.Web.Service;
using System.Web.Security;

namespace GARTANO
{
    public class WopiHost : Page
    {
        // Configuration data from web.config
        private readonly SessionStateSection SessionStateWebConfig = (SessionStateSection)ConfigurationManager.GetSection("system.web/sessionState");

        // Link to the Office online action - update on Page_Load
        private string m_actionURL;
        // Token in URL - read on Page_Load
        private string m_accessToken;
        // Office online favIcon URL
        private string m_favIcon = "";

        #region Shared links based WOPI operations

        /// <summary>
        /// Authenticated server handle for server API calls.
        /// </summary>
        private CyviRelServerApplication serverApplication;

        /// <summary>
        /// WOPI User session information retrieved using access token, containg user information and client additional information.
        /// </summary>
        private WOPIUserSession wopiUserSession;

        /// <summary>
        /// Flag specifying whether server supports shared link based WOPI operations
        /// </summary>
        private bool isSharedLinkBasedWOPIOperationSupported;

        #endregion Shared links based WOPI operations

        /// <summary>
        /// Set in either branch of Page_Load; it stays null when the header check throws first.
        /// </summary>
        public LogicContext logicContext { get; private set; }


        /// <summary>
        ///     . Public access
        /// </summary>
        /// <returns></returns>
        protected string AccessToken()
        {
            return m_accessToken;
        }


        /// <summary>
        ///     . Public access
        /// </summary>
        /// <returns></returns>
        protected string ActionURL()
        {
            // The full action URL is logged on every call.
            Helper.log($"WopiHost > ActionURL: m_actionURL={m_actionURL}");
            return m_actionURL;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // success stays false unless SetActionURL returns true. tokenData stays null in
            // shared-link mode and when the entry is missing.
            bool success = false;
            JObject tokenData = null;
            try
            {
                Helper.log("WopiHost > Page_Load");
                m_accessToken = HttpContext.Current.Request.Headers["X-Access-Token"];
                // A missing header throws before the mode flag is read. The flag is then still
                // false, so finally calls the two-argument FinalizeResponse with success false,
                // giving a 400.
                if (string.IsNullOrEmpty(m_accessToken))
                {
                    throw new ArgumentException("Invalid token");
                }
                else
                {
                    // Only a partially masked form of the token is logged.
                    Helper.log($"WopiHost > Page_Load > access token : {m_accessToken.ToPartiallyMasked()}");
                }

                // Kept in a field because SetActionURL and the finally block branch on it too.
                isSharedLinkBasedWOPIOperationSupported = Helper.IsSharedLinkBasedWOPIOperationSupported(Context);
                if (isSharedLinkBasedWOPIOperationSupported)
                {
                    logicContext = LogicContext.Acquire(Context);
                    Helper.log("WopiHost > Page_Load > Calling LogicContext.Acquire");
                    serverApplication = new CyviRelServerApplicationClass();
                    ConnectionData connectionData = Helper.CreateConnectionData(null, logicContext.Options.ProtocolSequence,
                        logicContext.Options.Server, logicContext.Options.Endpoint, false, string.Empty, true, false, string.Empty, string.Empty);
                    // serverApplication is already assigned, so FinalizeResponse calls Disconnect
                    // on it however Page_Load ends.
                    serverApplication.ConnectWithoutLoginEx3(connectionData);
                    wopiUserSession = serverApplication.WOPIOperations.GetWOPIUserSession(m_accessToken);
                    // An empty session key leaves success false, so the response is a 400.
                    if (!string.IsNullOrEmpty(wopiUserSession.WOPIUserSessionKey))
                    {
                        Helper.log("WopiHost > Page_Load > WOPI User Session Token is valid.");
                        logicContext.ReadOnlySession = false;
                        success = SetActionURL();

                        // A favicon failure is logged inside SetFavIconUrl and does not change
                        // success.
                        SetFavIconUrl();
                        // Page title
                        Title = I18n.GetString("Wopi.PageTitle");
                    }
                }
                else
                {
                    var tokenDataString = (string)HttpContext.Current.Application[m_accessToken];
                    if (!string.IsNullOrEmpty(tokenDataString))
                    {
                        // Reschedule moves any pending cleanup of this entry to a week from now,
                        // so every page load extends its lifetime.
                        AppStateDataCleaner.EnqueCleanup(m_accessToken, AppStateDataCleaner.SecondsInWeek, AppStateDataCleaner.AllowIfScheduled.Reschedule);
                        // The parsed object is kept for SetFavIconUrl and the finally block's
                        // FinalizeResponse call.
                        tokenData = JObject.Parse(tokenDataString);
                        wopiMobile.AddExistingVaultSessionIdAndVaultHeaders(tokenData);

                        Helper.log("WopiHost > Page_Load > Calling LogicContext.Acquire");
                        logicContext = LogicContext.Acquire(Context);
                        Helper.log($"WopiHost > Page_Load > cacheKey:{logicContext.SessionCacheKey}");
                        // A context that is not logged on leaves success false, giving a 400.
                        if (logicContext.IsLoggedOnToApplication)
                        {
                            logicContext.ReadOnlySession = false;
                            success = SetActionURL();

                            SetFavIconUrl(tokenData);
                            // Page title
                            Title = I18n.GetString("Wopi.PageTitle");
                        }
                        else
                        {
                            Helper.log("WopiHost > Page_Load > NOT LOGGED TO APPLICATION");
                        }
                    }
                    else
                    {
                        Helper.log("WopiHost > Page_Load > tokendata not found in application!");
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions stop here; the finally block still decides the response from success.
                Helper.log($"WopiHost > Page_Load > Exception : {exception.Message}{Environment.NewLine}{exception.StackTrace}");
            }
            finally
            {
                // The shared-link overload also disconnects the server connection. The other
                // overload handles the one-time token and needs the parsed token data.
                if (isSharedLinkBasedWOPIOperationSupported)
                {
                    FinalizeResponse(success);
                }
                else
                {
                    FinalizeResponse(success, tokenData);
                }
            }
        }

        protected string FavIcon
        {
            get { return m_favIcon; }
        }

        /// <summary>
        /// Set favIcon url
        /// </summary>
        private void SetFavIconUrl()
        {
            Helper.log("WopiHost > SetFavIconUrl");
            try
            {
                var officeApps = OfficeAppsCache.GetApps(logicContext);
                // The count is logged as -1 when the cache returns null.
                Helper.log($"WopiHost > OfficeApps count: {officeApps?.Count ?? -1}");

                // Inside this branch, the session ID is the first 16 bytes of the base64-decoded
                // session key. A key that decodes to fewer than 16 bytes makes the Guid
                // constructor throw, which is caught below.
                if (officeApps != null)
                {
                    // Resolve extension
                    Guid sessionID = new Guid(Convert.FromBase64String(wopiUserSession.WOPIUserSessionKey).Take(16).ToArray());
                    string fileExtension = serverApplication.SharedLinkPublicOperations.GetSharedLinkInfo(sessionID,
                        wopiUserSession.WOPIAccesskey, null).Extension;

                    Helper.log($"WopiHost > fileExtension: {fileExtension}");

                    // The extension comparison is exact and case-sensitive: "docx" matches only an
                    // app listing "docx". First throws when no app lists the extension.
                    m_favIcon = officeApps.Where(app => app.Extensions.Exists(ext => ext == fileExtension)).First().FavIconUrl;

                    Helper.log($"WopiHost > favIcon URL: {m_favIcon}");
                }
            }
            catch (Exception e)
            {

                // On any failure m_favIcon keeps its empty default, and the page still succeeds.
                Helper.log($"WopiHost > Exception: {e.Message}{Environment.NewLine}{e.StackTrace}");
            }
        }

        /// <summary>
        /// If we have some trouble the response is HTTP 400.
        /// </summary>
        /// <param name="success">P.1: if true, the page is successfully prepared</param>
        private void FinalizeResponse(bool success)
        {
            HttpResponse response = HttpContext.Current.Response;
            if (success)
            {
                Helper.log("WopiHost > FinalizeResponse >Success response.");
                // These three headers ask browsers and proxies not to cache the page that carries
                // the access token.
                response.AppendHeader("Cache-Control", "no-cache, no-store");
                response.AppendHeader("Pragma", "no-cache");
                response.AppendHeader("Expires", "-1");

            }
            else
            {
                // A failed page is sent as status 400 with no body.
                response.StatusCode = 400;
                response.SuppressContent = true;
                Helper.log($"WopiHost > Response = {response.StatusCode}.");
            }

            // The field is set only in shared-link mode, and the connection is closed on both
            // success and failure.
            if (serverApplication != null)
            {
                serverApplication.Disconnect();
            }
        }

        /// <summary>
        /// Get the ActionURL from objects JSON
        /// </summary>
        /// <returns>Exist or not</returns>
        private bool SetActionURL()
        {
            if (isSharedLinkBasedWOPIOperationSupported)
            {
                // Get action url from WOPI User session
                string actionUrl = string.Empty;
                try
                {
                    // A missing additional-data object throws here; it is logged, and actionUrl
                    // stays empty.
                    actionUrl = wopiUserSession.WOPIClientAdditionalData.ActionUrl;
                }
                catch (Exception e)
                {
                    Helper.log($"WopiHost > SetActionURL > parse exception {e.Message}.");
                }

                if (!string.IsNullOrEmpty(actionUrl))
                {
                    m_actionURL = actionUrl;
                    Helper.log($"WopiHost > access token and actionURL set. ActionUrl : {Environment.NewLine}{m_actionURL}");
                }
                else
                {
                    Helper.log("WopiHost > actionURL not found from token data");
                }
            }
            else
            {
                // The entry is read again from application state rather than reusing the object
                // parsed in Page_Load.
                var tokenData = HttpContext.Current.Application[m_accessToken] as string;
                Helper.log($"WopiHost > SetActionURL > tokenData length = {tokenData?.Length ?? 0}");

                // Get action url from token data
                string actionURL = string.Empty;
                try
                {
                    // A null entry makes Parse throw, which is logged. A missing "actionUrl"
                    // property yields null.
                    actionURL = (string)JObject.Parse(tokenData)["actionUrl"];
                }
                catch (Exception e)
                {
                    Helper.log($"WopiHost > SetActionURL > parse exception {e.Message}.");
                }

                if (!string.IsNullOrEmpty(actionURL))
                {
                    actionURL = actionURL.Replace("wopi.ashx", "wopiMobile.ashx");
                    m_actionURL = actionURL;
                    // The rewritten URL is also stored in the session under "action_url".
                    logicContext.Session["action_url"] = actionURL;
                    Helper.log($"WopiHost > access token and actionURL set. ActionUrl : {Environment.NewLine}{m_actionURL}");
                }
                else
                {
                    Helper.log($"WopiHost > actionURL not found from token data");
                }
            }

            // Only non-empty URLs are ever assigned, so true means a usable action URL was found.
            return m_actionURL != null;
        }

        /// <summary>
        /// Set favIcon url
        /// </summary>
        /// <param name="objectTokenData"></param>
        private void SetFavIconUrl(JObject objectTokenData)
        {
            Helper.log("WopiHost > SetFavIconUrl");
            try
            {
                var officeApps = OfficeAppsCache.GetApps(logicContext);
                Helper.log($"WopiHost > OfficeApps count: {officeApps?.Count ?? -1}");

                // Inside, a missing "fileObj" property gives null, and the following index throws
                // into the catch block.
                if (officeApps != null)
                {
                    // Resolve extension
                    string fileExtension = (string)objectTokenData["fileObj"]["Extension"];
                    Helper.log($"WopiHost > fileExtension: {fileExtension}");

                    // The same exact, case-sensitive match as the other overload; no matching app
                    // throws and leaves the favicon empty.
                    m_favIcon = officeApps.Where(app => app.Extensions.Exists(ext => ext == fileExtension)).First().FavIconUrl;

                    Helper.log($"WopiHost > favIcon URL: {m_favIcon}");
                }
            }
            catch (Exception e)
            {
                Helper.log($"WopiHost > Exception: {e.Message}{e.StackTrace}");
            }
        }

        /// <summary>
        /// Whether the one-time token's application-state entry names this access token.
        /// </summary>
        private static bool IsOneTimeTokenOf(string oneTimeToken, string accessToken)
        {
            try
            {
                // A missing entry is treated as "{}". Its "token" is then null and does not equal
                // the access token. Text that is not a JSON object throws and gives false.
                return (string)JObject.Parse(HttpContext.Current.Application[oneTimeToken] as string ?? "{}")["token"] == accessToken;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        ///     . If we have some trouble the response is HTTP 400
        /// </summary>
        /// <param name="success">P.1: if true, the page is successfully prepared</param>
        private void FinalizeResponse(bool success, JObject wopiTokenData)
        {
            HttpResponse response = HttpContext.Current.Response;
            if (success)
            {
                Helper.log("WopiHost > FinalizeResponse >Success response.");
                response.AppendHeader("Cache-Control", "no-cache, no-store");
                response.AppendHeader("Pragma", "no-cache");
                response.AppendHeader("Expires", "-1");

                var token = Helper.GetRequestHeaderValue(HttpContext.Current.Request.Headers, "X-One-Time-Token");
                // The one-time token is honored only when its own application-state entry names
                // this access token.
                if (!string.IsNullOrEmpty(token) && IsOneTimeTokenOf(token, m_accessToken))
                {
                    // Removed before the session check, so the one-time token cannot match again
                    // even if the check below throws.
                    HttpContext.Current.Application.Remove(token);

                    if (wopiTokenData == null || string.IsNullOrEmpty((string)wopiTokenData["sessionID"]))
                    {
                        Helper.log("WopiHost > FinalizeResponse > null tokenData");
                        // This runs from Page_Load's finally block, so Page_Load's catch does not
                        // handle the exception and it leaves the page.
                        throw new ArgumentException("WopiHost > FinalizeResponse > null tokenData");
                    }

                    Helper.SetApplicationSessionTokens((string)wopiTokenData["sessionID"]);
                }
            }
            else
            {
                // Same empty 400 as the shared-link overload; this overload has no server
                // connection to close.
                response.StatusCode = 400;
                response.SuppressContent = true;
                Helper.log($@"WopiHost > Response = {response.StatusCode}.");
            }
        }
    }
}
