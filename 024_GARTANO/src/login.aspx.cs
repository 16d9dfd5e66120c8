/*
 * Decides, on each load of the login page, where the user goes after login and whether an error is
 * shown. Page_Load reads app settings and query parameters, keeps per-session CSRF flags in
 * Application state keyed by session ID, resolves the target vault, and builds
 * targetSiteAfterLogin. That target is openfile.aspx for document or file requests, otherwise the
 * "url" parameter rebuilt with the other parameters, or Default.aspx. Only the path part of the
 * target is URL-encoded, and an error message is chosen from session or application state.
 * Page_LoadComplete may then redirect to WindowsLogin.aspx, and the static Logout disconnects and
 * resets the session.
 */
using System;

namespace GARTANO
{
    using System.Collections.Generic;
    using System.Configuration;
    using System.Diagnostics.CodeAnalysis;
    using System.Web.Services;
    using System.Web.UI;

    using CyviRel.Web.Service;
    using MivaLia;
    using PRIVITOR.Utils;
    using WebAccessException = PRIVITOR.WebAccessException;

    /// <summary>
    ///     The login.
    /// </summary>
    public class login : Page
    {
        /// <summary>
        /// True when scripts are served minified. It starts from the Minified app setting and can
        /// be overridden per request by minifiedJs.
        /// </summary>
        public bool minified;
        #region Fields

        /// <summary>
        ///     The is redirect to openfile.
        /// </summary>
        public string IsRedirectToOpenfile = string.Empty;

        /// <summary>
        ///     The url params that need to be appended to the redirected for the openfile page.
        /// </summary>
        public string paramsForRedirect = string.Empty;

        /// <summary>
        ///     The vault guid for the vault in which the user needs to login.
        /// </summary>
        public string targetVault = string.Empty;

        /// <summary>
        ///     The targetSiteAfterLogin needs to be encoded if it has url paramas that need to be encoded.
        /// </summary>
        public string targetSiteAfterLogin = string.Empty;

        /// <summary>
        ///     The params for redirect without vault param added as urlencoded.
        /// </summary>
        public string paramsForRedirectWithoutVaultAsUriEncoded = string.Empty;

        /// <summary>
        ///     The lower-cased value of the redirectToLoginPage parameter.
        /// </summary>
        public string IsRedirectToLoginPage;
        /// <summary>
        /// Set to the string "true" or "false" in Page_Load, not to a bool.
        /// </summary>
        public string showError = string.Empty;

        /// <summary>
        ///     Error message, to be displayed for the end-user.
        /// </summary>
        /// <remarks>
        ///     This has to be already HtmlEncoded.
        /// </remarks>
        public string errorMessageAsHtmlEncoded = string.Empty;

        /// <summary>
        ///     Vault parameter from the request.
        /// </summary>
        public string VaultFromUrl = string.Empty;

        /// <summary>
        /// Defaults to true. It is overwritten from the app setting only in the wrong-password
        /// branch, so the autherror branch always sees this default.
        /// </summary>
        public bool EnableLogoutonErrors = true;

        /// <summary>
        /// Filled from the EncodeAllCharacters app setting. It is false when the setting is absent
        /// or not a boolean.
        /// </summary>
        protected bool IsAllCharactersEncodeEnabled;

        protected System.Web.UI.HtmlControls.HtmlForm frmClose;

        protected ScriptManager ScriptManager;

        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets LogicContext.
        /// </summary>
        public LogicContext LogicContext;

        /// <summary>
        ///     Gets or sets gartano_csrf_token.
        /// </summary>
        public string gartano_csrf_token;

        #endregion

        #region Page Events

        /// <summary>
        ///     The page_ load.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The event args.
        /// </param>
        protected void Page_Load(object sender, EventArgs e)
        {
            Helper.HasValidRedirectURL(Request);
            this.minified = ConfigurationManager.AppSettings["Minified"] == "true";
            // Any value other than "true" or "false" leaves the app-setting choice in place.
            var minifiedParam = Request["minifiedJs"];
            if (minifiedParam == "true")
            {
                this.minified = true;
            }
            else if (minifiedParam == "false")
            {
                this.minified = false;
            }

            bool.TryParse(ConfigurationManager.AppSettings["EncodeAllCharacters"], out this.IsAllCharactersEncodeEnabled);
            // IsRedirectToLoginPage stays null when the parameter is absent or empty, and
            // Page_LoadComplete relies on that null to decide on the Windows login redirect.
            string redirectToLoginPage = Request.QueryString["redirectToLoginPage"];
            if (!string.IsNullOrEmpty(redirectToLoginPage))
            {
                this.IsRedirectToLoginPage = redirectToLoginPage.ToLower();
            }
            
            Response.AppendHeader("X-UA-Compatible", "IE=9,requiresActiveX=true");
            
            // A request counts as a file or document request when docid or fileid is present in
            // any request collection, or when the url parameter contains openfile.aspx.
            bool isFileOrDocRequest = !string.IsNullOrEmpty(Request["docid"]) || !string.IsNullOrEmpty(Request["fileid"]);
            if (Request.QueryString["url"] != null)
            {
                if (Request.QueryString["url"].Contains("openfile.aspx"))
                {
                    isFileOrDocRequest = true;
                }

            }

            // vault and vaultid are passed as the names to filter out when the encoded redirect
            // parameter string is built.
            IList<string> parametersToBeFiltered = new List<string>();
            parametersToBeFiltered.Add("vault");
            parametersToBeFiltered.Add("vaultid");
            this.paramsForRedirectWithoutVaultAsUriEncoded = Helper.GetRedirectableParamsForURL(Request, parametersToBeFiltered, true);
            
            LogicContext = LogicContext.Acquire(Context);
            // Any non-empty LoginRequired value is stored as true.
            LogicContext.Session["loginRequired"] = !string.IsNullOrEmpty(Request.Params["LoginRequired"]);
            // CSRF flags live in Application state keyed by session ID. Validation is switched on
            // only for a user logged on to a vault, and cleared for anyone not logged on to the
            // application. The stored token, or an empty string if there is none, is copied into
            // gartano_csrf_token.
            if (LogicContext.IsLoggedOnToApplication)
            {
                if (LogicContext.IsLoggedOnToVault)
                {
                    Application[Session.SessionID + "-Validate_CSRF_Token"] = true.ToString();
                }

                this.gartano_csrf_token = Application[Session.SessionID + "CSRF_TOKEN"] != null ? Application[Session.SessionID + "CSRF_TOKEN"].ToString() : string.Empty;
            }
            else
            {
                Application[Session.SessionID + "-Validate_CSRF_Token"] = null;
            }
            
            // The vault GUID parsed from the request is HTML-encoded. When it is empty,
            // Helper.GetVaultByURI supplies the vault instead, unencoded.
            this.targetVault = Server.HtmlEncode(Helper.ParseVaultGUIDFromRequest(Request, LogicContext));

            if (string.IsNullOrEmpty(this.targetVault))
            {
                this.targetVault = Helper.GetVaultByURI(LogicContext, Request);
            }

            // File and document requests always target openfile.aspx with the full redirectable
            // parameter string and set IsRedirectToOpenfile to "true". The extra vault fallback
            // through Helper.GetVaultGUID is tried here.
            if (isFileOrDocRequest)
            {
                this.paramsForRedirect = Helper.GetRedirectableParamsForURL(Request, true);

                if (string.IsNullOrEmpty(this.targetVault))
                {
                    this.targetVault = Helper.GetVaultGUID(LogicContext, Request);
                }
                
                this.targetSiteAfterLogin = "openfile.aspx?" + this.paramsForRedirect;

                this.IsRedirectToOpenfile = "true";
            }
            else
            {
                if (Request.QueryString["url"] != null)
                {
                    // Everything after the first '&' of the raw query string is rejoined, so the
                    // first pair is dropped whatever its name; e.g. url=a.aspx&x=1&y=2 gives
                    // parameters "x=1&y=2".
                    string requestQueryString = Request.QueryString.ToString();

                    if (requestQueryString.Contains("&"))
                    {
                        var values = requestQueryString.Split('&');

                        string parameters = "";
                        for (int i = 1; i <= values.Length - 1; i++)
                        {
                            parameters += values[i];
                            if (i != values.Length - 1)
                            {
                                parameters += "&";
                            }
                        }
                        // With a v parameter the target is rebuilt from scratch. It starts from
                        // the referrer's last path segment, or from the url parameter when there
                        // is no referrer. Every query key except url is then appended, and the
                        // first non-empty v value is appended once after '#'.
                        if (!string.IsNullOrEmpty(Request["v"]))
                        {
                            bool vaultObjectDef = false;
                            bool first = true;
                            if (Request.UrlReferrer != null)
                            {
                                if (Request.UrlReferrer.Segments != null)
                                {
                                    this.targetSiteAfterLogin = Request.UrlReferrer.Segments[Request.UrlReferrer.Segments.Length - 1];
                                }
                                else { this.targetSiteAfterLogin = ""; }
                            }
                            else
                            {
                                this.targetSiteAfterLogin = Request.QueryString["url"];
                            }
                            // Example: referrer /app/Default.aspx and query url=x&v=abc&q=1 gives
                            // "Default.aspx#abc", then "&q=1" because first was cleared by v,
                            // ending as "Default.aspx#abc&q=1".
                            foreach (string key in Request.QueryString.AllKeys)
                            {
                                if (!key.Equals("url"))
                                {
                                    if (key.Equals("v") && !vaultObjectDef)
                                    {
                                        var request = Request.Params.GetValues("v");
                                        if (request != null)
                                        {
                                            foreach (string requestSplit in request)
                                            {
                                                if(requestSplit.Length > 0)
                                                {
                                                    this.targetSiteAfterLogin = this.targetSiteAfterLogin + "#" + requestSplit;
                                                    if (string.IsNullOrEmpty(this.targetVault))
                                                    {
                                                        this.targetVault = Helper.GetVaultGUID(LogicContext, Request);
                                                    }
                                                    vaultObjectDef = true;
                                                    break;
                                                }
                                            }
                                            first = false;
                                        }
                                    }
                                    else
                                    {
                                        this.targetSiteAfterLogin = this.targetSiteAfterLogin + (first ? "?" : "&") + key + "=" + System.Web.HttpUtility.UrlEncode(Request.Params[key]);
                                        first = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without v, the url value is followed by '?' and the remaining
                            // parameters, e.g. url=a.aspx&x=1 gives "a.aspx?x=1".
                            this.targetSiteAfterLogin = Request.QueryString["url"] + "?" + parameters;
                        }
                    }
                    else
                    {
                        // No '&' means url is the only parameter, and it becomes the target as is.
                        this.targetSiteAfterLogin = Request.QueryString["url"];
                    }
                }
                else
                {
                    this.targetSiteAfterLogin = "Default.aspx";
                }

                this.IsRedirectToOpenfile = "false";
            }
            

            this.targetSiteAfterLogin = this.targetSiteAfterLogin.Trim();
            string safeTarget = "";
            string[] parts = null;
            // The separator is '#' when a '#' appears before any '?', otherwise '?'. E.g. "a
            // b.aspx?x=1#y" splits on '?' into "a b.aspx" and "x=1#y", and only "a b.aspx" goes
            // through Helper.UrlEncode.
            int qm = this.targetSiteAfterLogin.IndexOf('?');
            int hash = this.targetSiteAfterLogin.IndexOf('#');

            var separator = '?';
            if (hash > -1)
            {
                if (qm < 0)
                {
                    separator = '#';
                }
                else if (qm > -1 && hash < qm)
                {
                    separator = '#';
                }
            }

            // Rejoining with the same separator restores every later occurrence, so only the text
            // before the first separator changes.
            parts = this.targetSiteAfterLogin.Split(new char[] { separator });
            if (parts.Length > 0)
            {
                safeTarget = Helper.UrlEncode(parts[0]);
                
                this.targetSiteAfterLogin = safeTarget;
                if (parts.Length > 1)
                {
                    for (int i = 1; i < parts.Length; i++)
                    {
                        this.targetSiteAfterLogin += separator + parts[i];
                    }
                }
            }

            // errorShown keeps the autherror branch from replacing a wrong-password message.
            bool errorShown = false;

            // if there is an error ( wrong password), the "error" parameter is set in the request.
            if (Request["error"] == "true")
            {
                // if windows login is not being used
                if (LogicContext.Settings.SystemLevel.WindowsSSO != "UseAutomatically")
                {
                    // alert the user that the combination is wrong.
                    Exception ex = Session["LastError"] as Exception;
                    // A missing or non-boolean setting makes TryParse store false, which turns off
                    // the logout below.
                    bool.TryParse(ConfigurationManager.AppSettings["EnableLogoutonErrors"], out this.EnableLogoutonErrors);
                    if (ex == null)
                    {
                        // Lookup order is the ASP.NET session, then the LogicContext session, then
                        // the application-wide lastError.
                        ex = LogicContext.Session["LastError"] as Exception
                             ?? Application["lastError"] as Exception;
                    }

                    // Only access and COM exceptions have their short message shown, HTML-encoded.
                    // Otherwise a stored lastError string is used as it stands, or else a generic
                    // internal-server-error text.
                    if (ex != null &&
                        (ex is WebAccessException || ex is PRIVITOR.WebAccessException || ex is System.Runtime.InteropServices.COMException))
                    {
                        this.errorMessageAsHtmlEncoded = Helper.HtmlEncode(ErrorHelper.GetShortMessage(ex));

                    }
                    else
                    {
                        if (Application["lastError"] != null)
                        {
                            this.errorMessageAsHtmlEncoded = Application["lastError"].ToString();
                        }
                        else
                        {
                            this.errorMessageAsHtmlEncoded = Helper.HtmlEncode(I18n.GetString("Alerts.InternalServerError"));
                        } 
                    }

                    this.showError = "true";
                    // lastError is cleared once read so it is shown only once. Responses carrying
                    // an error are kept out of server and browser caches.
                    Application["lastError"] = null;
                    Response.Cache.SetNoServerCaching();
                    Response.Cache.SetNoStore();
                    if (this.EnableLogoutonErrors)
                    {
                        Logout();
                    }

                    errorShown = true;
                }                
            }

            if (!errorShown)
            {
                if (Request["autherror"] == "true")
                {
                    this.errorMessageAsHtmlEncoded = Helper.HtmlEncode(I18n.GetString("Login.UnauthorizedUser"));
                    this.showError = "true";
                    Response.Cache.SetNoServerCaching();
                    Response.Cache.SetNoStore();
                    // This is still the default true here, because the setting is read only in the
                    // branch above.
                    if(EnableLogoutonErrors)
                    {
                        Logout();
                    }
                }
                else
                {
                    this.showError = "false";
                }
            }

            // VaultFromUrl keeps the v value up to its first '/', e.g. "abc/0/123/latest" gives
            // "abc".
            if (!string.IsNullOrEmpty(Request["v"])) // If vault is in the url
            {
                this.VaultFromUrl = Request["v"];
                if (this.VaultFromUrl.Contains("/"))
                {
                    this.VaultFromUrl = this.VaultFromUrl.Substring(0, this.VaultFromUrl.IndexOf("/", System.StringComparison.Ordinal));
                }
            }
        }

        protected void Page_LoadComplete(object sender, EventArgs e)
        {
            // The Windows login redirect happens only when automatic Windows sign-on is set, no
            // redirectToLoginPage value was given and there is no target parameter. The query
            // string is passed along when present.
            if (LogicContext.Settings.SystemLevel.WindowsSSO == "UseAutomatically" && IsRedirectToLoginPage == null && Request.QueryString["target"] == null)
            {
                if (Request.QueryString.Count > 0)
                {
                    Response.Redirect("WindowsLogin.aspx?" + Request.QueryString?.ToString());
                }
                else
                {
                    Response.Redirect("WindowsLogin.aspx");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Assures that the session has been logged out.
        /// </summary>
        [WebMethod]
        public static void Logout()
        {
            // Works on HttpContext.Current rather than page state, so the static web method works
            // without a page instance. It disconnects only when logged on to the application, then
            // reloads default session settings. Any exception is caught, so a call from Page_Load
            // cannot fail the page.
            try
            {
                var logicContext = LogicContext.Acquire(System.Web.HttpContext.Current);
                if (logicContext.IsLoggedOnToApplication)
                {
                    logicContext.MFilesApplication.Disconnect();
                }

                logicContext.LoadDefaultSessionSettings();
            }
            catch
            {
            }
        }
        #endregion
    }
}
