/*
 * Runs on every page that uses this master page: it makes sure the request carries an extensions
 * list, signs the user in if the session is not logged in yet, and then copies vault settings into
 * the public fields. Sign-in is tried first from remember-me cookies, then from configured
 * auto-login; otherwise the request is transferred to RedirectLogin.aspx. Once the user is signed
 * in, the settings come from LogicContext and can be overridden by request parameters through
 * ReadSettings. The page then looks up the user's display name, builds localized banner HTML by
 * splitting resource strings on '%', and copies per-session anti-forgery tokens from Application
 * state.
 */
namespace GARTANO
{
    using System;
    using System.Threading;
    using System.Web.UI;
    using CyviRel.Web.Service.Utils;
    using CyviRelAPI;
    using MivaLia;
    using PRIVITOR;
    using PRIVITOR.RestFilters;
    using PRIVITOR.RestHandlers;
    using PRIVITOR.Utils;
    using Newtonsoft.Json;
    using CyviRel.Web.Service;
    using System.Web;
    using System.Configuration;
    using System.Security;
    using System.Web.Configuration;
    using static PRIVITOR.Utils.Extensions;
    using System.Net;
    using CyviRel.Web.Service.Structs;
    using CyviRel.Web.Service.Structs.Input;
    using ValueListItem = CyviRelAPI.ValueListItem;

    public partial class GARTANOMaster : System.Web.UI.MasterPage
    {
        /// <summary>
        /// These layout and feature flags start with the defaults shown here; SetConfigurationItems
        /// overwrites most of them from vault settings and request parameters.
        /// </summary>
        public bool TopMenu = true;
        public bool ShowBreadCrumb = true;
        public bool ShowTaskPane = true;
        public bool ShowNavigator = true;
        public bool ShowProperties = true;
        public bool ShowSearchPane = true;
        public bool UseUTC = false;
        public bool WOPIEnabled = false;
        public string WOPISrcDomain;
        public string WOPIDiscoveryUrl;
        /// <summary>
        /// Stays 0 when the system.web/sessionState section cannot be read; otherwise holds the
        /// configured timeout in whole minutes.
        /// </summary>
        public int SessionTimeOutFromWebConfig = 0;
        /// <summary>
        /// Filled from the vault-level SessionTimeout setting in SetConfigurationItems.
        /// </summary>
        public int SessionTimeOutFromRegistry = 0;
        public string SerializedVaultDataOfUser = string.Empty;
        public string mfilesExtensionAsHtmlWithEncodedValue = "";
        public string newWebPromotionBannerHtmlEncodedValue = "";
        public bool ShowVaults = true;
        public bool ChangeVaultLanguage = true;
        public bool CanSaveViewSettings = false;
        public int LayOut = 0;
        public bool ShowApplet;
        public bool ReturnFromWopi = false;
        public string UserNameForDisplay;
        public bool ShowLogOut = false;
        public bool ShowContextMenu = false;
        public string SelectInfo;
        public int userId;
        public bool ShowPreviewButton;
        public bool EnableShare;
        public bool AllowSharingLatest = false;
        public int DefaultShareExpireIn;
        /// <summary>
        /// Copied as-is from the gartano-presharedkey cookie when that cookie exists, otherwise
        /// empty.
        /// </summary>
        public string presharedKey = "";
        /// <summary>
        /// This field and the next two are read from Application state under keys made of the
        /// session ID plus a suffix; each is empty when its entry is missing.
        /// </summary>
        public string antiForgeToken_Key;
        public string antiForgeToken_Value;
        public string gartano_csrf_token;
        public string CookiePolicyMessage = "";
        /// <summary>
        /// Set at the end of Page_Load by bool.TryParse, which leaves it false when the
        /// EncodeAllCharacters app setting is missing or not a boolean.
        /// </summary>
        protected bool IsAllCharactersEncodeEnabled = false;
        /// <summary>
        /// Looks the name up through the request indexer (query string, form, cookies, server
        /// variables) and converts it with Convert.ChangeType. A missing or empty value, or any
        /// conversion error, returns defaultValue. For example, Topmenu=false gives false, but
        /// Topmenu=1 fails to parse as a bool and returns the default.
        /// </summary>
        protected T ReadSettings<T>(string queryParameter, T defaultValue)
        {
            string parameterValue = Request[queryParameter];
            if (!string.IsNullOrEmpty(parameterValue))
            {
                try
                {
                    return (T)Convert.ChangeType(parameterValue, typeof(T));
                }
                catch
                {

                }
            }
            return defaultValue;
        }
        /// <summary>
        /// Acquired at the start of Page_Load and acquired again after a vault auto-login;
        /// SetConfigurationItems and IsSystemAdministrator read it, so they depend on Page_Load
        /// having run first.
        /// </summary>
        public MivaLia.LogicContext LogicContext;

        /// <summary>
        /// The next four flags are copied from system and vault settings in SetConfigurationItems.
        /// </summary>
        public bool CanShowCookiePolicy = false;
        public string WhyCookieDescription;
        public bool CanShowNewWebSuggestionDialog = false;
        public bool NewWebMarkedAsDefaultClient = false;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // When Helper.GetRequestParameter finds no X-Extensions value, a default list is added
            // to the request headers so that later reads see GARTANO and IML.
            if (string.IsNullOrEmpty(Helper.GetRequestParameter(Context, "X-Extensions", "extensions")))
            {
                Context.Request.Headers.Add("X-Extensions", "GARTANO,IML");
            }

            LogicContext = LogicContext.Acquire(Context);

            // The sign-in branch runs only when there is no vault or the vault session is not
            // logged in.
            if (LogicContext.Vault == null || !LogicContext.Vault.LoggedIn)
            {
                bool autoLoginSuccess = false;
                string cookieTokenFromBrowser = string.Empty;
                string username = string.Empty;
                string password = string.Empty;
                Authentication auth = new Authentication();
                try
                {
                    // The remember-me token cookie is checked before the older username and
                    // password cookies; a cookie counts only when getCookiesWithUserConsentCheck
                    // returns it as non-null.
                    if ((Helper.getCookiesWithUserConsentCheck(Request.Cookies["gartano-remembermeToken"], "Functionality_cookies", string.Empty)) != null) //If Cookies Consent is enabled, this cookie will be stored if token has set to remember
                    {
                        cookieTokenFromBrowser = System.Web.HttpUtility.UrlDecode(Request.Cookies["gartano-remembermeToken"].Value);
                        if (cookieTokenFromBrowser != null)
                        {
                            cookieTokenFromBrowser = Security.Decrypt(cookieTokenFromBrowser);
                            // The split is limited to two parts, so only the first colon separates
                            // the values: "alice:p:w" gives username "alice" and password "p:w".
                            // With no colon, both stay empty and LogIn is still called.
                            string[] tokenParts = cookieTokenFromBrowser.Split(new char[] { ':' }, 2);
                            if (tokenParts != null && tokenParts.Length > 1)
                            {
                                username = tokenParts[0].ToString();
                                password = tokenParts[1].ToString();
                            }
                            LogicContext.LogIn(new Authentication
                            {
                                Username = username,
                                Password = password,
                                Domain = null,
                                AuthenticationType = "automatic"
                            });
                            // Runs only if LogIn returned without throwing.
                            Helper.SetApplicationSessionTokens();
                        }
                    }
                    else if (Helper.getCookiesWithUserConsentCheck(Request.Cookies["gartano-username"], "Functionality_cookies", string.Empty) != null && Helper.getCookiesWithUserConsentCheck(Request.Cookies["gartano-password"], "Functionality_cookies", string.Empty) != null && Helper.getCookiesWithUserConsentCheck(Request.Cookies["isEncrypted"], "Functionality_cookies", string.Empty) != null)//If we have the encrypted username and password, use cookie to login. for older way of using Remember me cookie; a password kept in plain text is not taken.
                    {
                        username = System.Web.HttpUtility.UrlDecode(Request.Cookies["gartano-username"].Value);
                        password = System.Web.HttpUtility.UrlDecode(Request.Cookies["gartano-password"].Value);
                        username = Security.Decrypt(username);
                        password = Security.Decrypt(password);
                        LogicContext.LogIn(new Authentication
                        {
                            Username = username,
                            Password = password,
                            Domain = null,
                            AuthenticationType = "automatic"
                        });
                        Helper.SetApplicationSessionTokens();
                    }
                }
                catch
                {
                    // A failure in either cookie login propagates unchanged and ends the page.
                    throw;
                }
                // With no AutoLoginVault, the application-level attempt's result is not kept, so
                // autoLoginSuccess stays false. With a vault, the result is kept and the context
                // is acquired again.
                if (LogicContext.Options.IsAutoLoginEnabled)
                {
                    if (string.IsNullOrEmpty(LogicContext.Options.AutoLoginVault))
                    {
                        AutoLoginFilter.TryPerformAutoLogin(MethodSecurity.Application, LogicContext);
                    }
                    else
                    {
                        autoLoginSuccess = AutoLoginFilter.TryPerformAutoLogin(MethodSecurity.Vault, LogicContext);
                        // After trying to login, reload the context. Without this (if we did login), the context will show us as "not logged on".
                        LogicContext = LogicContext.Acquire(Context);
                    }
                }

                // Only a successful vault auto-login sets autoLoginSuccess; after a cookie login
                // or an application-level attempt it is still false, so this transfer still
                // happens.
                if (!autoLoginSuccess)
                {
                    // The last URL segment is the page name, e.g. "Default.aspx" for
                    // /app/Default.aspx.
                    int len = Request.Url.Segments.Length;
                    if (Request.QueryString.Count > 0)
                    {
                        string querystring = "";
                        // Keys are lowercased and appended after url as separate parameters:
                        // ?Id=5&View=x becomes RedirectLogin.aspx?url=Default.aspx&id=5&view=x.
                        // QueryString lookup ignores case, so the lowercased key still finds its
                        // value.
                        foreach (string key in Request.QueryString)
                        {
                            if (!string.IsNullOrEmpty(key))
                            {
                                string value = "";
                                string lowerCaseKey = key.ToLower();
                                value = Request.QueryString[lowerCaseKey];
                                querystring = querystring + "&" + lowerCaseKey + "=" + value;
                            }
                        }
                        // Server.Transfer ends processing of this page, so nothing below runs for
                        // a request that is not signed in.
                        Server.Transfer("RedirectLogin.aspx?url=" + Request.Url.Segments[(len - 1)] + querystring);
                    }
                    else
                    {
                        Server.Transfer("RedirectLogin.aspx?url=" + Request.Url.Segments[(len - 1)]);
                    }
                }
            }
            // Called after sign-in so that LogicContext holds the vault's settings.
            SetConfigurationItems();

            // The select parameter is a key into Application state; the string stored there
            // becomes SelectInfo, or null when there is no entry.
            if (Request.QueryString["select"] != null)
            {
                ReturnFromWopi = true;
                string Key = Request.QueryString["select"];
                string Info = (string)HttpContext.Current.Application[Key];
                SelectInfo = Info;
            }
            try
            {
                // The current user's ID is resolved to a name through the built-in users value
                // list.
                userId = LogicContext.Vault.GetUserID();
                ValueListItem user = LogicContext.Vault.ValueListItemOperations.GetValueListItemByID((int)MFBuiltInValueList.MFBuiltInValueListUsers, userId);
                UserNameForDisplay = user.Name;
            }
            catch (Exception ex)
            {
                // Error code 27 clears the defaultSession entry and sends the user back to login;
                // every other error is rethrown.
                if (ex.Message.ExtractMFilesErrorCode() == 27)
                {
                    HttpContext.Current.Session["defaultSession"] = null;
                    int len = Request.Url.Segments.Length;
                    Server.Transfer("RedirectLogin.aspx?url=" + Request.Url.Segments[(len - 1)]);
                }
                else
                {
                    throw;
                }
            }

            Response.AppendHeader("X-UA-Compatible", "IE=9,requiresActiveX=true");

            string sUrl = "";
            string uriEncodedMessageWithLink = "";
            string platform = Request.Browser.Platform;
            string downloadURL = "";
            // The localized message has to split on '%' into exactly five parts, arranged as text,
            // link text, text, link text, text. Any other count leaves the field empty. Text parts
            // are HTML-encoded, and the link targets are the fixed URLs below.
            uriEncodedMessageWithLink = I18n.GetString("Chrome.PluginError");
            sUrl = "https://chromewebstore.google.com/detail/browser-extension/EXTENSION_ID_PLACEHOLDER";

            // A platform string that starts with "Win" selects the .exe download; any other
            // platform gets the .zip.
            if (platform.IndexOf("Win") == 0)
            {
                downloadURL = "https://downloads.example/addons/browser-extension/browser-extension-setup.exe";
            }
            else
            {
                downloadURL = "https://downloads.example/addons/browser-extension/browser-extension-setup.zip";
            }
            string[] messagePart = uriEncodedMessageWithLink.Split('%');
            if (messagePart.Length == 5)
            {
                mfilesExtensionAsHtmlWithEncodedValue = Helper.HtmlEncode(messagePart[0]) + "<a  id='chromewebstoreLink' class='yellowRibbonHyperlink' target='_blank' href='" + sUrl + "' > " + Helper.HtmlEncode(messagePart[1]) + "</a>" + Helper.HtmlEncode(messagePart[2]) + "<a   id='chromesupportlink' class='yellowRibbonHyperlink' target='_blank' href=" + downloadURL + " > "+ Helper.HtmlEncode(messagePart[3]) +"</a>"+ Helper.HtmlEncode(messagePart[4]);
            }

            //New Cookie Policy Desgin
            string[] cookiePolicyMessageWithTnCLink = I18n.GetString("CookiePolicyMessage").Split('%');
            // Needs at least two parts: the first becomes text and the second becomes link text;
            // any further parts are dropped.
            if (cookiePolicyMessageWithTnCLink.Length > 1)
            {
                CookiePolicyMessage = Helper.HtmlEncode(cookiePolicyMessageWithTnCLink[0]) + "<a id='cookiePolicyLink' style='text-decoration: none;color: blue;' href='javascript:void(0)' >" + Helper.HtmlEncode(cookiePolicyMessageWithTnCLink[1]) + "</a>";
            }
            //New Cookie Policy Desgin End

            HttpCookie preSharedKeyCookie = Request.Cookies["gartano-presharedkey"];
            if (preSharedKeyCookie != null)
            {
                presharedKey = preSharedKeyCookie.Value;
            }

            // AntiForgeToken related implementation to protected agains CSRF attack - Start
            antiForgeToken_Key = Application[Session.SessionID + "AFT_KEY"] != null ? Application[Session.SessionID + "AFT_KEY"].ToString() : string.Empty;
            antiForgeToken_Value = Application[Session.SessionID + "AFT_Value"] != null ? Application[Session.SessionID + "AFT_Value"].ToString() : string.Empty;
            Application[Session.SessionID + "-Validate_CSRF_Token"] = true.ToString();
            gartano_csrf_token = Application[Session.SessionID + "CSRF_TOKEN"] != null ? Application[Session.SessionID + "CSRF_TOKEN"].ToString() : string.Empty;
            // AntiForgeToken related implementation to protected agains CSRF attack - End
            bool.TryParse(ConfigurationManager.AppSettings["EncodeAllCharacters"], out IsAllCharactersEncodeEnabled);
        }
        /// <summary>
        /// Vault settings are read first, then request parameters override them. LayOut, TopMenu
        /// and ShowBreadCrumb are read twice, and the second read uses the first result as its
        /// default, so the same parameter gives the same value. Metadatacard, Taskpane and
        /// Searchpane have no vault setting and fall back to their field defaults of true.
        /// </summary>
        void SetConfigurationItems()
        {
            LayOut = ReadSettings<int>("LayOut", LogicContext.Settings.VaultLevel.LayOut);
            TopMenu = ReadSettings<bool>("Topmenu", LogicContext.Settings.VaultLevel.ShowTopMenu);
            ShowBreadCrumb = ReadSettings<bool>("Breadcrumb", LogicContext.Settings.VaultLevel.ShowBreadCrumb);
            UseUTC = ReadSettings<bool>("UseUtc", LogicContext.Settings.VaultLevel.UseUTCDateTime);
            WOPIEnabled = LogicContext.Settings.VaultLevel.WOPIEnabled;
            WOPISrcDomain = LogicContext.Settings.SystemLevel.WOPISrcDomain;
            WOPIDiscoveryUrl = LogicContext.Settings.VaultLevel.WOPIDiscoveryURI;

            SessionStateSection sessionStateSection = (SessionStateSection)
                ConfigurationManager.GetSection("system.web/sessionState");

            if (sessionStateSection != null)
            {
                // TotalMinutes is truncated to an int, so a 20-minute timeout becomes 20.
                SessionTimeOutFromWebConfig = (int)sessionStateSection.Timeout.TotalMinutes;
            }
            if (LogicContext.Settings != null)
            {
                SessionTimeOutFromRegistry = LogicContext.Settings.VaultLevel.SessionTimeout;
            }
            CanSaveViewSettings = LogicContext.Settings.controls.CanSaveViewSettings;
            ShowLogOut = LogicContext.Settings.TaskPane.ShowLogout;
            ShowContextMenu = LogicContext.Settings.controls.ShowContextMenu;
            LayOut = ReadSettings<int>("LayOut", LayOut);
            TopMenu = ReadSettings<bool>("Topmenu", TopMenu);
            ShowBreadCrumb = ReadSettings<bool>("Breadcrumb", ShowBreadCrumb);
            if (LogicContext.Vault != null)
            {
                // ShowApplet is set false only when the license allows modifications; otherwise it
                // keeps its earlier value.
                if (LogicContext.Vault.WithSessionInfo(s => s.LicenseAllowsModifications))
                {
                    ShowApplet = false;
                }
            }
            ShowProperties = ReadSettings<bool>("Metadatacard", ShowProperties);
            ShowTaskPane = ReadSettings<bool>("Taskpane", ShowTaskPane);
            ShowSearchPane = ReadSettings<bool>("Searchpane", ShowSearchPane);
            EnableShare = LogicContext.Settings.VaultLevel.EnableShare;
            AllowSharingLatest = LogicContext.Settings.VaultLevel.AllowSharingLatest;
            DefaultShareExpireIn = LogicContext.Settings.VaultLevel.DefaultShareExpireIn;

            //New Cookie Policy Desgin
            CanShowCookiePolicy = LogicContext.Settings.SystemLevel.CanShowCookiePolicy;
            CanShowNewWebSuggestionDialog = LogicContext.Settings.VaultLevel.ShowNewWebNotification;
            NewWebMarkedAsDefaultClient = LogicContext.Settings.VaultLevel.HasNewWebMarkedAsDefaultClient;
            // The banner string must split on '%' into at least five parts; fewer would make the
            // indexing below throw IndexOutOfRangeException.
            if (CanShowNewWebSuggestionDialog)
            {
                string[] uriEncodedMessageWithLink = I18n.GetString("NewWebSuggestionBanner").Split('%');
                newWebPromotionBannerHtmlEncodedValue = Helper.HtmlEncode(uriEncodedMessageWithLink[0]) + "<a  id='vNextLoadLink' class='yellowRibbonHyperlink' target='_blank' onclick='loadNewmfilesWeb()' > " + Helper.HtmlEncode(uriEncodedMessageWithLink[1]) + "</a>" + Helper.HtmlEncode(uriEncodedMessageWithLink[2]) + "<a   id='vNextLoadLink' class='yellowRibbonHyperlink' target='_blank' onclick='loadNewmfilesWeb()' > " + Helper.HtmlEncode(uriEncodedMessageWithLink[3]) + "</a>" + Helper.HtmlEncode(uriEncodedMessageWithLink[4]);
            }
            //New Cookie Policy Desgin End
        }
        /// <summary>
        /// Fetches the login account of the current session and tests the system administrator bit
        /// in its ServerRoles. For example, roles that include that bit among others still leave it
        /// set after the AND, so the result is true. No vault, or any exception, returns false.
        /// </summary>
        protected bool IsSystemAdministrator()
        {
            try
            {
                if (LogicContext.Vault != null)
                {
                    return (((int)LogicContext.MFilesApplication.LoginAccountOperations.GetLoginAccount(LogicContext.Vault.WithSessionInfo(s => s.AccountName)).ServerRoles & (int)MFLoginServerRole.MFLoginServerRoleSystemAdministrator) == (int)MFLoginServerRole.MFLoginServerRoleSystemAdministrator);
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
    }
}
