/*
 * Ends an Office Online session page. In shared-link mode it expires two cookies: the one named by
 * the URL-encoded "select" query value, and the one named by that cookie's value. Otherwise it
 * reads the "select" key's JSON from application state, restores vault session headers and
 * acquires the LogicContext. When logged on, it also schedules that entry for removal after 300
 * seconds. Missing data or any exception yields an empty 404. Page_Load keeps the application
 * state in a static field so SessionRemovedCallback can still reach it when HttpContext.Current is
 * null.
 */
using System;
using System.Web;
using System.Web.Caching;
using System.Web.UI;
using CyviRel.Web.Service;
using MivaLia;
using PRIVITOR.Utils;
using Newtonsoft.Json.Linq;

namespace GARTANO
{
    public class WopiEnded : Page
    {
        /// <summary>
        /// Per page instance, so each request has its own context; WopiTitle reuses what
        /// Page_Load stored here.
        /// </summary>
        public LogicContext m_logicContext;

        /// <summary>
        /// Static, so it is shared by all requests and overwritten by each Page_Load.
        /// SessionRemovedCallback uses it only when no current HttpContext exists.
        /// </summary>
        private static HttpApplicationState s_applicationState;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Assigned first so the callback has it even if a later step throws.
                s_applicationState = Application;
                if (Helper.IsSharedLinkBasedWOPIOperationSupported(Context))
                {
                    // Page title
                    Title = I18n.GetString("Wopi.PageTitle");

                    // Only the query string is read here, while the other branch uses the request
                    // indexer.
                    string sessionKey = HttpContext.Current.Request.QueryString["select"];
                    var sessionCookie = HttpContext.Current.Request.Cookies[HttpUtility.UrlEncode(sessionKey)];

                    // Both the key and an existing cookie are required, because the second
                    // cookie's name comes from the first cookie's value.
                    if (!String.IsNullOrEmpty(sessionKey) && sessionCookie != null)
                    {
                        // A cookie with the same name and an expiry one day in the past makes the
                        // browser drop it.
                        HttpCookie cleanupCookie1 = new HttpCookie(HttpUtility.UrlEncode(sessionKey))
                        {
                            Expires = DateTime.Now.AddDays(-1d)
                        };
                        HttpContext.Current.Response.SetCookie(cleanupCookie1);

                        // The first cookie's value names another cookie, which is expired the same
                        // way.
                        HttpCookie cleanupCookie2 = new HttpCookie(sessionCookie.Value)
                        {
                            Expires = DateTime.Now.AddDays(-1d)
                        };
                        HttpContext.Current.Response.SetCookie(cleanupCookie2);

                        Helper.log(@"WopiEnded > Page_Load > Cookies are removed.");
                    }
                }
                else
                {
                    // The request indexer looks through query string, form, cookies and server
                    // variables in turn.
                    var sessionKey = HttpContext.Current.Request["select"];
                    Helper.log($"WopiEnded > Page_Load select='{Helper.ToStringMax(sessionKey, 15)}"); //sessionKey may be also guid

                    if (!string.IsNullOrEmpty(sessionKey))
                    {
                        // The entry holds JSON text. A non-string value makes the cast throw,
                        // which ends in the 404 of the catch block.
                        var tokenData = (string)HttpContext.Current.Application[sessionKey];

                        if (!string.IsNullOrEmpty(tokenData))
                        {
                            // Malformed JSON throws here and also ends in the 404.
                            wopiMobile.AddExistingVaultSessionIdAndVaultHeaders(JObject.Parse(tokenData));
                            m_logicContext = LogicContext.Acquire(HttpContext.Current);
                            Helper.log($@"WopiEnded > Page_Load is logged to app : {m_logicContext.IsLoggedOnToApplication}");

                            if (m_logicContext.IsLoggedOnToApplication)
                            {
                                // The 300-second removal is scheduled only for a logged-on
                                // context; OnlyIfNotScheduled leaves an existing schedule
                                // unchanged. A context that is not logged on leaves the entry in
                                // application state.
                                AppStateDataCleaner.EnqueCleanup(sessionKey, 300, AppStateDataCleaner.AllowIfScheduled.OnlyIfNotScheduled);
                            }
                            else
                            {
                                Helper.log(@"WopiEnded > Page_Load > not logged on!");
                            }

                            // Page title
                            Title = "Office Online";
                        }
                        else
                        {
                            Helper.log(@"WopiEnded > Page_Load > token data not found!");
                            // Status 404 with SuppressContent sends no body.
                            HttpContext.Current.Response.StatusCode = 404;
                            HttpContext.Current.Response.SuppressContent = true;
                        }
                    }
                    else
                    {
                        Helper.log(@"WopiEnded > Page_Load > token data not found!");
                        HttpContext.Current.Response.StatusCode = 404;
                        HttpContext.Current.Response.SuppressContent = true;
                    }
                }
            }
            catch (Exception exception)
            {
                // Every failure in either branch becomes the same empty 404, with only the message
                // logged.
                HttpContext.Current.Response.StatusCode = 404;
                HttpContext.Current.Response.SuppressContent = true;
                Helper.log(@"WopiEnded > Page_Load > Exception: " + exception.Message);
            }
            finally
            {
                // Logged on every path, success or failure.
                Helper.log(@"WopiEnded > Page_Load > CoAuthoring Ended.");
            }
        }


        /// <summary>
        ///     . Remove the actual key if the value is expired
        /// </summary>
        /// <param name="key">Removed key</param>
        /// <param name="value">Removed value</param>
        /// <param name="reason">Removing reason</param>
        public static void SessionRemovedCallback(string key, object value, CacheItemRemovedReason reason)
        {
            try
            {
                Helper.log($"WopiEnded > SessionRemovedCallback Enter");
                // The application-state key is the cache item's value, not its key. A non-string
                // value throws and is only logged.
                var sessionKey = (string)value;
                //  Remove key from Application cache
                var application = HttpContext.Current?.Application ?? s_applicationState;
                // With no current context and no earlier Page_Load, the static field is null and
                // this throws into the catch below.
                application.Remove(sessionKey);
                Helper.log($"WopiEnded > SessionRemovedCallback > key : {sessionKey}");
            }
            catch (Exception e)
            {
                Helper.log($"WopiEnded > SessionRemovedCallback > exception: {e.Message}");
            }
        }

        /// <summary>
        /// Acquires the context lazily if Page_Load did not set it.
        /// </summary>
        protected string WopiTitle()
        {
            // Page_Load sets the context only in the non-shared branch with token data, so every
            // other path reaches here with null.
            if (m_logicContext == null)
            {
                m_logicContext = LogicContext.Acquire(HttpContext.Current);
            }
            return m_logicContext.Options.ApplicationTitle;
        }
    }
}
