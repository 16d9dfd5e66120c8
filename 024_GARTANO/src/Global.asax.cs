/*
 * Runs the ASP.NET application lifecycle and screens every request. At start-up it does four
 * things: it reads the version and the preshared-key policy into application state, registers a
 * REST filter, tries to load two report-viewer assemblies from candidate folders, and starts a
 * 15-minute timer that refreshes the per-vault security and CORS settings cached in
 * Options.Default. Each request then passes through Application_BeginRequest. It sets framing and
 * content-security headers, rejects flagged query keys, checks the preshared key, turns WOPI
 * tokens into session cookies or headers, and checks the anti-forgery and CSRF tokens kept in
 * application state under the session ID. It then sets the UI culture. Application_Error routes
 * failures to the login page, and Session_End and Application_End release connections, tokens and
 * the timer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Xml.Linq;
using CyviRel.Web.Service;
using CyviRel.Web.Service.Context;
using CyviRel.Web.Service.Context.Connection;
using MivaLia;
using PRIVITOR;
using PRIVITOR.RestFilters;
using PRIVITOR.Utils;
using Newtonsoft.Json.Linq;

namespace GARTANO
{
    /// <summary>
    /// ASP.NET may create several instances of this class, but Application_Start runs once per
    /// application domain. The instance fields filled there, the timer and the assemblies map,
    /// therefore live on that one instance. Data shared across requests and sessions is kept in
    /// Application state instead, keyed by session ID.
    /// </summary>
    public class Global : HttpApplication
    {
        private IContainer components;
        /// <summary>
        /// Fires backgroundTask once at start-up and then every 15 minutes, until Application_End
        /// disposes it.
        /// </summary>
        private System.Threading.Timer m_backgroundTimerForCORSSettings;
        /// <summary>
        /// Keeps two ticks from working on the cache at once, which can happen when one refresh
        /// takes longer than the timer period.
        /// </summary>
        private readonly object m_timerLock = new object();
      
        public Global()
        {
            InitializeComponent();
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new Container();
        }

        /// <summary>
        /// Maps a short assembly name, the text before the first comma of a full display name, to
        /// the assembly that TryLoadingReportViewerAssemblies loaded. CurrentDomain_AssemblyResolve
        /// answers runtime lookups from this map.
        /// </summary>
        private Dictionary<string, Assembly> assemblies = new Dictionary<string, Assembly>();

        public override void Init()
        {
            base.Init();
        }

        /// <summary>
        /// When Helper.IsSecureURL accepts the request, the new session's cookie is marked Secure,
        /// so browsers send it only over HTTPS.
        /// </summary>
        protected void Session_Start(Object sender, EventArgs e)
        {
            if (Helper.IsSecureURL(HttpContext.Current.Request))
            {
                Response.Cookies["ASP.NET_SessionId"].Secure = true;
            }
        }

        /// <summary>
        /// Order matters here. Application["Version"] is written before
        /// TryLoadingReportViewerAssemblies reads it. ReportingLoaded is reset to false before
        /// loading, so it turns true only when every report-viewer assembly loads. The resolve
        /// handler is attached last, after the map it reads has been filled. A missing MFVersion
        /// setting leaves Application["Version"] null, and the ToString call below then throws out
        /// of start-up.
        /// </summary>
        public void Application_Start(Object sender, EventArgs e)
        {
            // A zero due time runs the first refresh at once on a thread-pool thread, in parallel
            // with the remaining start-up steps.
            m_backgroundTimerForCORSSettings = new System.Threading.Timer(backgroundTask, null, TimeSpan.Zero, TimeSpan.FromMinutes(15));
            Application["Version"] = WebConfigurationManager.AppSettings["MFVersion"];
            ReadPresharedKeySettings();
            I18n.MFVersion = Application["Version"].ToString();
            RestHandlerFactory.PrependFilter(new AutoLoginFilter());
            Application["ReportingLoaded"] = false;
            TryLoadingReportViewerAssemblies();
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        /// <summary>
        /// Refreshes the cached per-vault settings. For each vault key already in
        /// Options.Default.m_securityandCors it fetches the current settings. It drops the vault
        /// when PreventXFS=true is its only setting; otherwise it replaces the cached dictionary
        /// and writes an information entry when values changed. Any exception is logged as a
        /// warning and not rethrown, so it stays inside the timer callback and the next tick still
        /// runs.
        /// </summary>
        private void backgroundTask(object state)
        {
            try
            {
                lock (m_timerLock)
                {
                    // A null or empty cache makes the tick do nothing; only vaults that are
                    // already cached are refreshed.
                    if ((Options.Default.m_securityandCors != null) && (Options.Default.m_securityandCors.Count > 0))
                    {
                        // Receives only the value removed by TryRemove; the dictionary created
                        // here is replaced by that out argument.
                        ConcurrentDictionary<string, string> object1 = new ConcurrentDictionary<string, string>();
                        // The ConcurrentDictionary enumerator does not throw when entries are
                        // removed or replaced during the loop, which the TryRemove and TryUpdate
                        // calls below do.
                        foreach (KeyValuePair<string, ConcurrentDictionary<string, string>> entry in Options.Default.m_securityandCors)
                        {
                            if (!string.IsNullOrEmpty(entry.Key))
                            {
                                string vaultguid = entry.Key.ToLower();
                                ConcurrentDictionary<string, string> Inner = new ConcurrentDictionary<string, string>();
                                // The empty dictionary from the line above is discarded. A null
                                // result leaves the vault's cached entry as it was.
                                Inner = Options.Default.GetSecurityandCrossOriginSettings(vaultguid);
                                if (Inner != null)
                                {
                                    // String.Compare with ignoreCase set to true, so "True" or
                                    // "TRUE" also count. A vault whose fresh settings hold
                                    // PreventXFS alone is removed from the cache rather than
                                    // refreshed.
                                    if ((Inner.Count == 1 && String.Compare(Inner["PreventXFS"], "true", true) == 0))
                                    {
                                        Options.Default.m_securityandCors.TryRemove(vaultguid, out object1);
                                    }
                                    else
                                    {
                                        // TryUpdate swaps in the fresh dictionary only if the
                                        // cached value is still the same instance this loop read.
                                        // If another thread replaced it meanwhile, this tick
                                        // leaves the newer value alone.
                                        Options.Default.m_securityandCors.TryUpdate(vaultguid, Inner, entry.Value);
                                        Dictionary<string, string> delta = new Dictionary<string, string>();
                                        if (entry.Value != null)
                                        {
                                            // delta keeps the keys found in both the old and new
                                            // settings whose values differ. Example: old {A:1,
                                            // B:2} and new {A:1, B:3} give delta {B:3}. New {A:1,
                                            // B:2, C:4} gives an empty delta, but the count test
                                            // below (3 against 2) still triggers the log entry.
                                            delta = Inner.Where(entrylocal => entry.Value.ContainsKey(entrylocal.Key) ? entry.Value[entrylocal.Key] != entrylocal.Value : false).ToDictionary(entryTemp => entryTemp.Key, entryTemp => entryTemp.Value);
                                        }

                                        // A null previous value leaves delta empty and skips the
                                        // count test, so filling a vault for the first time writes
                                        // no log entry.
                                        if (delta.Count > 0 || (entry.Value != null && Inner.Count != entry.Value.Count))
                                        {
                                            string msg = "Clssic Web CORS settings changed for " + vaultguid + ": \n";
                                            string data = "";
                                            // The entry lists every current key and value, each on
                                            // its own line, not only the changed ones.
                                            foreach (KeyValuePair<string, string> temp in Inner)
                                            {
                                                data = data + "\n" + temp.Key + ": " + temp.Value;
                                            }

                                            Helper.WriteToApplicationLog(msg+data, System.Diagnostics.EventLogEntryType.Information);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.WriteToApplicationLog(ex.Message, EventLogEntryType.Warning);
            }
        }

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string shortName = args.Name.Substring(0, args.Name.IndexOf(','));
            if (assemblies.ContainsKey(shortName))
            {
                return assemblies[shortName];
            }
            return null;
        }

        /// <summary>
        /// Sets the UI culture for the request from system-level settings read under a
        /// site-specific key. A fixed language name is applied directly; "auto", in any case,
        /// passes the browser's language list to I18n.SetCurrentUICulture. The current culture's
        /// calendar is then switched to a Gregorian one when it can be changed.
        /// </summary>
        void NotifyBeginRequest(object sender, EventArgs e)
        {
            var context = HttpContext.Current;

            // A new settings object is loaded on every request, so a changed language setting
            // takes effect on the next request without a restart.
            MivaLia.Settings.SystemLevelSettings obj = new MivaLia.Settings.SystemLevelSettings();
            obj.SetKeyPath(Helper.GetSiteSpecificKey(LogicContext.GetMFilesVersion(context.Application), context.Request));
            obj.Load(null, null);
            string language = obj.Language;

            // A failure here is stored in Application["error"] and rethrown. One example is an
            // unknown culture name, which makes the CultureInfo constructor throw
            // CultureNotFoundException. Application_Error logs that type as a warning and clears
            // it instead of redirecting.
            try
            {
                if (language.ToLower() != "auto")
                {
                    // useUserOverride false takes the culture's standard formats and ignores the
                    // server account's regional overrides. Only the UI culture, which drives
                    // resource lookup, changes here; number and date formatting follow
                    // CurrentCulture.
                    var cultureInfo = new CultureInfo(language, false);
                    Thread.CurrentThread.CurrentUICulture = cultureInfo;
                }
                else
                {
                    I18n.SetCurrentUICulture(context.Request.UserLanguages);
                }
            }
            catch(Exception ex)
            {
                Application["error"] = ex;
                throw ex;
            }

            var currentCulture = CultureInfo.CurrentCulture;
            // Read-only cultures, such as the invariant culture or cached instances, reject a
            // calendar assignment with InvalidOperationException, so the change is tried only on
            // writable ones.
            if (!currentCulture.DateTimeFormat.IsReadOnly && !currentCulture.DateTimeFormat.Calendar.IsReadOnly)
            {
                // Any GregorianCalendar among the optional calendars matches, whatever its
                // GregorianCalendarTypes value; a culture with none keeps its current calendar.
                // Example: a culture whose default calendar is not Gregorian but lists one as
                // optional formats dates as Gregorian from here on.
                var usGregorianCalendar = currentCulture.OptionalCalendars.FirstOrDefault(c => c is GregorianCalendar);
                currentCulture.DateTimeFormat.Calendar = (usGregorianCalendar ?? currentCulture.Calendar);
            }
        }

        private void NotifyEndRequest(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CurrentCulture;
        }

        /// <summary>
        /// Runs for every request before any handler. After setting the response headers it rejects
        /// requests in this order: a flagged query key gives 400, a wrong preshared key gives 403,
        /// a WopiHost.aspx request without a valid token or cookie gives 403, and a failed CSRF
        /// check on a non-GET request gives 403. Only requests that pass every step reach
        /// NotifyBeginRequest. Any exception is logged with its stack trace and rethrown.
        /// </summary>
        public void Application_BeginRequest(Object sender, EventArgs e)
        {
            try
            {   
                // Runs before any other step. The Request.Headers.Add and Remove calls in
                // ParseValuesForWOPI and in both IsTokenClientForDesktop overloads happen after it
                // in the same request.
                RequestHeaders.AllowWrites(Request);
                // Bypass BeginRequest when called to handle reverse proxy request.
                if (IsReverseProxyRequest(HttpContext.Current))
                {
                    return;
                }

                // With cross-frame embedding disabled and an empty site list, the response gets
                // X-Frame-Options SAMEORIGIN. With a comma-separated list, browsers detected as
                // internetexplorer, or whose user agent contains Edge, get X-Frame-Options Deny
                // when the referring host is not listed. Other browsers get a frame-ancestors
                // policy naming 'self' and the listed sites. A request with no referrer gets no
                // frame header from the two browser-specific branches.
                if (Options.Default.CrossFrameDisabled)
                {
                    if (Options.Default.AllowCrossFrameSites != string.Empty)
                    {
                        string[] List = Options.Default.AllowCrossFrameSites.Split(new char[] { ',' });
                        if (List.Length != 0)
                        {
                            if (Request.Browser.Browser.ToLower().Contains("internetexplorer"))
                            {
                                if (Request.UrlReferrer != null)
                                {
                                    string hostName = GetHostName(Request.UrlReferrer.AbsoluteUri);
                                    if (!List.Contains(hostName))
                                    {
                                        Response.Headers.Set("X-Frame-Options", "Deny");
                                    }
                                }
                            }
                            else if (!string.IsNullOrEmpty(Request.UserAgent) && Request.UserAgent.IndexOf("Edge") > -1)
                            {
                                if (Request.UrlReferrer != null)
                                {
                                    string hostName = GetHostName(Request.UrlReferrer.AbsoluteUri);
                                    if (!List.Contains(hostName))
                                    {
                                        Response.Headers.Set("X-Frame-Options", "Deny");
                                    }
                                }
                            }
                            else
                            {
                                Response.Headers.Set("Content-Security-Policy", "frame-ancestors 'self' " + string.Join(" ", List));
                            }
                        }
                    }
                    else
                    {
                        Response.Headers.Set("X-Frame-Options", "SAMEORIGIN");
                    }
                }
                string CSP_Header = Helper.GetCSPHeaderValue(HttpContext.Current);
                Response.Headers.Set("Content-Security-Policy", CSP_Header);
                // Strips the headers that name the server software, the ASP.NET version and the
                // framework.
                Response.Headers.Remove("Server");
                Response.Headers.Remove("X-AspNet-Version");
                Response.Headers.Remove("X-Powered-By");
                // Only query-string keys are screened, not their values. The first key that
                // Helper.IsDangerousString flags stops the request with status 400 and an empty
                // body. Before that, a warning entry records the full URL, any _method override
                // and a new GUID.
                if (HttpContext.Current.Request != null && HttpContext.Current.Request.QueryString != null && HttpContext.Current.Request.QueryString.HasKeys())
                {
                    foreach (string key in HttpContext.Current.Request.QueryString.AllKeys)
                    {
                        if (!string.IsNullOrEmpty(key) && Helper.IsDangerousString(key))
                        {
                            string HttpVerb = string.Empty;
                            // Request["_method"] searches the query string, form, cookies and
                            // server variables, so the override can come from any of them.
                            if (!string.IsNullOrEmpty(HttpContext.Current.Request["_method"]))
                            {
                                HttpVerb = HttpContext.Current.Request["_method"];
                            }
                            RESTError inputerror = new RESTError()
                            {
                                URL = Request.Url.ToString(),
                                Method = HttpVerb,
                                Status = 400,
                                Stack = "Suspicious Input"
                            };
                            // The same GUID goes into the formatted details and into the log
                            // call's ID argument, which ties the two together.
                            Guid Id = Guid.NewGuid();
                            Helper.WriteToApplicationLog(Helper.FormatExceptionDetailsForEventLog(inputerror, Id.ToString()), EventLogEntryType.Warning, true, Id.ToString());
                            HttpContext.Current.Response.Clear();
                            HttpContext.Current.Response.StatusCode = 400;
                            HttpContext.Current.Response.End();
                            return;
                        }
                    }
                }

                // Runs after the query screening and before any token handling. A missing or
                // unknown preshared key ends the request with 403 and no body.
                if (!IsPresharedKeyValid(HttpContext.Current))
                {
                    Response.StatusCode = 403;
                    Response.End();
                    return;
                }

                // Besides the bearer and X-Authentication headers tested below, the flag is set by
                // a stored WOPI token, by IsTokenClientForDesktop on WopiHost.aspx, by
                // /Authentication/ paths and by the report-viewer endpoints.
                bool iswopirequest = false;            //used to bypass cookie/CSRF checks
                var authorizationHeader = Helper.GetRequestHeaderValue(HttpContext.Current.Request.Headers, "Authorization");
                // The header value is lowercased before the prefix test, so "Bearer" and "BEARER"
                // both match.
                if ((!string.IsNullOrEmpty(authorizationHeader) && authorizationHeader.ToLower().StartsWith("bearer")) || !string.IsNullOrEmpty(Helper.GetRequestHeaderValue(HttpContext.Current.Request.Headers, "X-Authentication")))
                {
                    iswopirequest = true;
                }

                // access_token takes precedence over select, and with neither the value is empty.
                // Example: "?select=abc" gives "abc", and "?access_token=x&select=abc" gives "x".
                var accessToken = !string.IsNullOrEmpty(HttpContext.Current.Request.QueryString["access_token"]) ? HttpContext.Current.Request.QueryString["access_token"] : !string.IsNullOrEmpty(HttpContext.Current.Request.QueryString["select"]) ? HttpContext.Current.Request.QueryString["select"] : "";
                JObject objectTokenData = null;
                string sessionID = null;

                // On wopiMobile.ashx, and on WopiHost.aspx when shared-link WOPI is not supported,
                // the token is a key into application state, which holds a JSON string for it. An
                // unknown token leaves objectTokenData null. The path tests are case-sensitive
                // substring matches on AbsolutePath.
                if (HttpContext.Current.Request.Url.AbsolutePath.Contains("wopiMobile.ashx") ||
                    (HttpContext.Current.Request.Url.AbsolutePath.Contains("WopiHost.aspx") && !Helper.IsSharedLinkBasedWOPIOperationSupported(HttpContext.Current)))
                {
                    if (!string.IsNullOrEmpty(accessToken))
                    {
                        string tokenObject = (string)HttpContext.Current.Application[accessToken];
                        if (tokenObject != null)
                        {
                            iswopirequest = true;
                            // ParseValuesForWOPI uses sessionID when it is present. Otherwise it
                            // uses the Authorization, ComputerName, SessionIdentifier and
                            // VaultGUID values. The token and isDesktopClient fields are read
                            // later by IsTokenClientForDesktop.
                            objectTokenData = JObject.Parse(tokenObject);
                            sessionID = (string)objectTokenData["sessionID"];
                            Helper.log($"Application_BeginRequest > sessionID: {(sessionID != null ? sessionID.ToPartiallyMasked() : "null")}{Environment.NewLine}    token: '{accessToken.ToPartiallyMasked()}'");
                            ParseValuesForWOPI(authorizationHeader, objectTokenData, sessionID);
                        }
                    }
                }

                // WopiHost.aspx always needs a positive answer from IsTokenClientForDesktop, which
                // replaces any earlier value of the flag. The no-argument overload checks
                // shared-link tokens against the server. The other overload checks the token data
                // parsed above and returns false when none was found, so an unknown token on this
                // path ends in 403.
                if (HttpContext.Current.Request.Url.AbsolutePath.Contains("WopiHost.aspx"))
                {
                    if (Helper.IsSharedLinkBasedWOPIOperationSupported(HttpContext.Current))
                    {
                        iswopirequest = IsTokenClientForDesktop();
                    }
                    else
                    {
                        iswopirequest = IsTokenClientForDesktop(objectTokenData, sessionID, accessToken);
                    }

                    if (!iswopirequest)
                    {
                        Helper.log($"Application_BeginRequest > Valid cookie/token not found.");
                        Response.StatusCode = 403;
                        Response.End();
                        return;
                    }
                }
                // Authentication paths skip the anti-forgery and CSRF checks; the prefix test
                // ignores case.
                if(HttpContext.Current.Request.Url.AbsolutePath.StartsWith("/Authentication/", StringComparison.InvariantCultureIgnoreCase))
                {
                    iswopirequest = true;
                }

                if(HttpContext.Current.Request.Url.AbsolutePath.EndsWith("ReportViewerWebControl.axd", StringComparison.InvariantCultureIgnoreCase)
                    || HttpContext.Current.Request.Url.AbsolutePath.EndsWith("report.aspx", StringComparison.InvariantCultureIgnoreCase))
                {
                    iswopirequest = true;
                }

                // Anti-forgery check: application state keeps, per session ID, a cookie name under
                // "<id>AFT_KEY" and its expected value under "<id>AFT_Value". Example: for session
                // "s1" with Application["s1AFT_KEY"] = "n", the request needs a cookie "n" whose
                // value equals Application["s1AFT_Value"]. A missing or mismatched cookie removes
                // the session cookie from the request, so later stages of this request see no
                // session ID. Sessions with no stored key skip this check.
                if (Request.Cookies["ASP.NET_SessionId"] != null && !iswopirequest)
                {
                    string sessionId = Request.Cookies["ASP.NET_SessionId"].Value;
                    if (Application[sessionId + "AFT_KEY"] != null)
                    {
                        string key = (string)Application[sessionId + "AFT_KEY"];
                        HttpCookie aft = HttpContext.Current.Request.Cookies[key];
                        if (aft == null)
                        {
                            Request.Cookies.Remove("ASP.NET_SessionId");
                        }
                        else if (Application[sessionId + "AFT_Value"].ToString() != aft.Value)
                        {
                            Request.Cookies.Remove("ASP.NET_SessionId");
                        }
                    }

                    //Vulnerability: SessionUser CSRF
                    //CSRF tokens validation for all dynamic methods(for all other than GET methods)
                    string currentHttpMethod = HttpContext.Current.Request.HttpMethod;
                    // A non-empty _method value replaces the request's verb for the GET test
                    // below.
                    if (!String.IsNullOrEmpty(HttpContext.Current.Request["_method"]))
                    {
                        currentHttpMethod = HttpContext.Current.Request["_method"];
                    }

                    // Only non-GET requests from sessions with a "<id>-Validate_CSRF_Token" entry
                    // are checked. The page token comes from the gartano-csrftoken header, or else
                    // the form field of that name. It must equal the session's "<id>CSRF_TOKEN"
                    // entry, ignoring case. A missing token on either side, or a mismatch, calls
                    // KillRequestOnCSRF.
                    if (!String.Equals("GET", currentHttpMethod, StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (Application[sessionId + "-Validate_CSRF_Token"] != null)
                        {
                            // This only tests presence. A header or form field that exists but is
                            // empty passes here and is then rejected by the else branch below.
                            if (Helper.IsKeyAvailableInRequestHeader(Request.Headers, "gartano-csrftoken") || Request.Form["gartano-csrftoken"] != null)
                            {
                                string currentPageCSRFToken = "";
                                string currentSessionCSRFToken = "";
                                string csrftoken = Helper.GetRequestHeaderValue(Request.Headers, "gartano-csrftoken");
                                if (!string.IsNullOrEmpty(csrftoken))
                                {
                                    currentPageCSRFToken = csrftoken;
                                }
                                else if (!string.IsNullOrEmpty(Request.Form["gartano-csrftoken"]))
                                {
                                    currentPageCSRFToken = Request.Form["gartano-csrftoken"];
                                }
                                else
                                {
                                    KillRequestOnCSRF(currentHttpMethod);
                                }

                                if (Application[sessionId + "CSRF_TOKEN"] != null)
                                {
                                    currentSessionCSRFToken = (string)Application[sessionId + "CSRF_TOKEN"];
                                }
                                else
                                {
                                    KillRequestOnCSRF(currentHttpMethod);
                                }



                                if (!(string.IsNullOrEmpty(currentPageCSRFToken)) && !(string.IsNullOrEmpty(currentSessionCSRFToken)) && !(currentSessionCSRFToken.Equals(currentPageCSRFToken, StringComparison.InvariantCultureIgnoreCase)))
                                {
                                    KillRequestOnCSRF(currentHttpMethod);
                                }
                            }
                            else
                            {
                                KillRequestOnCSRF(currentHttpMethod);
                            }
                        }
                    }
                }

                // Reverse-proxy requests returned earlier, so the culture is never set for them
                // here.
                NotifyBeginRequest(sender, e);
            }
            catch (Exception ex)
            {
                Helper.log($"Application_BeginRequest > Exception: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                throw ex;
            }
        }

        /// <summary>
        /// Tells whether the request is handled by a reverse-proxy rewrite rule and should bypass
        /// BeginRequest. It returns true only for a path without "rest" and without an
        /// x-mfproxy-processed header, and only when web.config's system.webServer section has a
        /// rewrite rule named reverseproxyinboundrule_vnext (any case) whose enabled attribute
        /// reads true. The configuration is opened and parsed again on each such request. Errors
        /// are logged and give false.
        /// </summary>
        private static bool IsReverseProxyRequest(HttpContext context)
        {
            try
            {
                var isReverseProxyEnabled = "false";

                // Reverse proxy REST request should not be handled in this pipeline.
                var processedHeader = Helper.GetRequestHeaderValue(context.Request.Headers, "x-mfproxy-processed");
                // The "rest" test is a substring match on the lowercased app-relative path.
                // "~/REST/objects", and any other path containing those letters, counts as REST
                // and returns false.
                if (!context.Request.AppRelativeCurrentExecutionFilePath.ToLower().Replace("~/", "").Contains("rest") && string.IsNullOrEmpty(processedHeader))
                {
                    var section = WebConfigurationManager.OpenWebConfiguration(context.Request.ApplicationPath).GetSection("system.webServer");
                    if (section != null)
                    {
                        var innerConfigXDoc = XDocument.Load(new StringReader(section.SectionInformation.GetRawXml()));
                        var rewriteNodes = innerConfigXDoc?.Root?.Elements("rewrite");
                        // Only the first rewrite element's rules are searched. With none, an empty
                        // list makes the loop below do nothing and the result stays false.
                        var inboundRules = ((rewriteNodes != null && rewriteNodes.Count() > 0) ? rewriteNodes.FirstOrDefault().Elements("rules") : new List<XElement>());
                        foreach (var rule in inboundRules.Descendants("rule"))
                        {
                            // A rule without a name attribute, or a matching rule without an
                            // enabled attribute, throws NullReferenceException, which the catch
                            // turns into false.
                            if (rule.Attribute("name").Value.ToLower() == "reverseproxyinboundrule_vnext")
                            {
                                isReverseProxyEnabled = rule.Attribute("enabled").Value;
                                break;
                            }
                        }
                    }
                    // Convert.ToBoolean accepts "true" or "false" in any case. Other text throws
                    // FormatException, which the catch below turns into false.
                    return Convert.ToBoolean(isReverseProxyEnabled);
                }
            }
            catch (Exception ex)
            {
                Helper.WriteToApplicationLog(Helper.FormatExceptionDetailsForEventLog(ex), EventLogEntryType.Warning);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Logs the CSRF failure as an information entry and ends the request with 403. Unlike the
        /// 400 path in Application_BeginRequest, it records Request.Path without host or query
        /// string, and puts a localized message in Stack. Response.End stops the request, so the
        /// caller's following steps do not run.
        /// </summary>
        private void KillRequestOnCSRF(string httpMethod)
        {
            RESTError error = new RESTError()
            {
                URL = Request.Path,
                Method = httpMethod,
                Status = 403,
                Stack = I18n.GetString("EventLog.CSRFTokenMissing"),
                Exception = new RESTException()
            };

            error.Exception.Name = error.Exception.Message = "403 Forbidden";


            Guid Id = Guid.NewGuid();
            Helper.WriteToApplicationLog(Helper.FormatExceptionDetailsForEventLog(error, Id.ToString()), EventLogEntryType.Information, true, Id.ToString());
            Response.StatusCode = 403;
            Response.End();
        }

        public void Application_EndRequest(Object sender, EventArgs e)
        {
            NotifyEndRequest(sender, e);
        }

        string GetHostName(string absoluteUri)
        {
            int idx = absoluteUri.IndexOf('/', absoluteUri.IndexOf('/') + 2);
            return absoluteUri.Substring(0, idx);
        }

        /// <summary>
        /// Handles unhandled exceptions. A timeout, with error code 67 counted as one, redirects to
        /// the login page with timeout=true. HTTP errors after the client has gone are dropped.
        /// Request-validation, view-state and culture errors, and any error raised on
        /// login.aspx?error=true, are logged as warnings and cleared, and the session is abandoned
        /// without a redirect, so the error page never redirects to itself. Everything else is
        /// stored in the session and redirects to the login page with autherror or error.
        /// </summary>
        public void Application_Error(Object sender, EventArgs e)
        {
            var error = Server.GetLastError();
      
            // When the inner exception is the unqualified WebAccessException, it replaces the
            // outer one for all the steps below.
            error = error.InnerException as WebAccessException ?? error;
            if (Context.Session != null)
                Context.Session["LastError"] = error;
      
            uint code = 0;
      
            // The code is parsed from the inner exception's message by ErrorHelper; it stays 0
            // when there is no inner exception.
            if (error.InnerException != null)
            {
                if (error.InnerException.Message != null)
                    code = ErrorHelper.ExtractMFilesErrorCode(error.InnerException.Message);
            }
      
            // Response.Redirect with endResponse true ends the response here.
            if (error is TimeoutException || error.InnerException is TimeoutException || code == 67)
            {
                Response.Redirect("~/login.aspx?timeout=true", true);
          
                return;
            }
      
            if (error is HttpException && !Response.IsClientConnected)
            {
                return;
            }
      
            // A message containing "Invalid state parameter." gets a warning entry. Otherwise an
            // Error entry is written unless the error is one of the listed kinds: access errors of
            // either WebAccessException type, "does not exist." messages, request-validation,
            // view-state and culture errors, or an inner UnauthorizedAccessException.
            if (error.Message.Contains("Invalid state parameter."))
            {
                Helper.WriteToApplicationLog("Suspicious Error in M-Files Web:\n\n" + error, EventLogEntryType.Warning);
            }
            else if (!(error is WebAccessException) && !(error is PRIVITOR.WebAccessException) && !error.Message.Contains("does not exist.") && !(error is HttpRequestValidationException) && !(error.InnerException is HttpRequestValidationException) && !(error is ViewStateException) && !(error.InnerException is ViewStateException) && !(error is CultureNotFoundException) && !(error.InnerException is CultureNotFoundException) && !(error.InnerException is UnauthorizedAccessException))
            {
                Helper.WriteToApplicationLog("Uncaught exception in M-Files Web:\n\n" + error, EventLogEntryType.Error);
            }
      
            if (Request.Url.PathAndQuery.Contains("login.aspx?error=true") || error is HttpRequestValidationException || error.InnerException is HttpRequestValidationException || error is ViewStateException || error.InnerException is ViewStateException || error is CultureNotFoundException || error.InnerException is CultureNotFoundException)
            {
                Helper.WriteToApplicationLog("Uncaught exception in M-Files Web:\n\n" + error, EventLogEntryType.Warning);
                Server.ClearError();
                if (Context.Session != null)
                {
                    Context.Session.Abandon();
                }
          
                // Empties the request object's cookie collection before returning without a
                // redirect.
                HttpContext.Current.Request.Cookies.Clear();
                return;
            }
      
            Helper.log($"<Applicatio_Error> Exception : {error.InnerException?.Message}{Environment.NewLine}{error.InnerException?.StackTrace}{Environment.NewLine}");
            Helper.log($"Applicatio_Error > calling LogicContext.Acquire");
            // Stores the error in the logic-context session under its writer lock.
            // AcquireWriterLock returns a delegate that releases the lock; it is called in
            // finally, so the lock is released even when a store throws. This is skipped when the
            // logic context has no session or no lock.
            var logicContext = LogicContext.Acquire(Context);
            if (logicContext.Session != null && logicContext.Session.Lock != null)
            {
                var locker = logicContext.AcquireWriterLock();
                try
                {
                    logicContext.Session["LastError"] = error;
                    if (Context.Session != null)
                        Context.Session["error"] = error;
                    // Only a WebAccessException is cleared from the context; the redirect below
                    // happens in both cases.
                    if (error is WebAccessException)
                    {
                        Context.ClearError();
                    }
                }
                finally { locker(); }
            }
         
            // An inner UnauthorizedAccessException stores that inner exception and redirects to
            // autherror with endResponse false, letting the rest of the pipeline run. Other errors
            // redirect to error=true and end the response.
            if (error.InnerException is UnauthorizedAccessException)
            {
                if (Context.Session != null)
                    Context.Session["error"] = error.InnerException;
                Helper.WriteToApplicationLog("Exception in M-Files Web:\n\n" + error, EventLogEntryType.Information);
                Response.Redirect("~/login.aspx?autherror=true", false);
            }
            else
            {
                Response.Redirect("~/login.aspx?error=true", true);
            }
        }


        /// <summary>
        /// Releases resources when a session ends; ASP.NET raises this event only for in-process
        /// session state. Sessions without a "defaultSession" object are left alone. For the
        /// others, the CSRF and anti-forgery tokens are cleared. The vault logout and application
        /// disconnect happen only when IsDefaultContext is true, and the stored connection is then
        /// set to null.
        /// </summary>
        public void Session_End(object sender, EventArgs e)
        {
            var session = (PRIVITORSession)Session["defaultSession"];
            if (session == null)
                return;

            Helper.ClearCSRFToken_AntiForgeToken();

            // as bool? gives null for a missing or non-bool value, which is treated the same as
            // false.
            var isDefault = session["IsDefaultContext"] as bool?;
            if (!isDefault.HasValue || !isDefault.Value)
                return;

            var connection = (IConnection)session["Connection"];

            if (connection != null && connection.Vault != null)
                connection.Vault.LogOutSilent();

            if (connection != null && connection.Application != null)
                connection.Application.Disconnect();

            session["Connection"] = null;
        }
        /// <summary>
        /// Disposes the settings timer, then shuts down the RSA key manager. Exceptions are
        /// swallowed so shutdown continues.
        /// </summary>
        public void Application_End(Object sender, EventArgs e)
        {
            try
            {
              m_backgroundTimerForCORSSettings?.Dispose();
              RSAKeyManager.AccessKeyManager(Application).Uninit();
            }
            catch (Exception) { }
            
        }

        /// <summary>
        /// Loads both report-viewer assemblies by strong name, trying each search path in order.
        /// The first successful load is stored in the map under its short name. ReportingLoaded
        /// becomes true only when both names load.
        /// </summary>
        private void TryLoadingReportViewerAssemblies()
        {
            var weakNames = new List<string>()
            {
                "Microsoft.ReportViewer.Common",
                "Microsoft.ReportViewer.WebForms",
            };

            // Every candidate is loaded under this fixed version and public key token. A file with
            // another version or signature fails with an error other than FileNotFoundException.
            var version = "12.0.0.0";
            var publicKeyToken = "89845dcd8080cc91";

            var searchPaths = new List<string>();

            // The installed Bin\anycpu folder is searched first. If GetInstallDir or the Version
            // lookup throws, that path is left out and only the two relative paths remain.
            try
            {
                var viewerDllsPath = System.IO.Path.Combine(Helper.GetInstallDir(Application["Version"].ToString()), "Bin", "anycpu");
                searchPaths.Add(viewerDllsPath);
            }
            catch (Exception) { }

            // if running locally in VS, search paths are:
            var probingPath1 = System.IO.Path.Combine(Assembly.GetExecutingAssembly().CodeBase.Substring(8), @"..\..\..\bin\anycpu");
            searchPaths.Add(probingPath1);
            var probingPath2 = System.IO.Path.Combine(Assembly.GetExecutingAssembly().CodeBase.Substring(8), @"..\..\..\..\..\redist\ReportViewer");
            searchPaths.Add(probingPath2);

            foreach (var asm in weakNames)
            {
                var assemblyName = new AssemblyName(string.Format("{0}, Version={1}, PublicKeyToken={2}", asm, version, publicKeyToken));

                Assembly assembly = null;
                foreach (var searchPath in searchPaths)
                {
                    // CodeBase gives the loader a file location for the strong name, and
                    // GetFullPath resolves the ".." segments of the probing paths.
                    assemblyName.CodeBase = Path.GetFullPath(Path.Combine(searchPath, asm + ".dll"));

                    try
                    {
                        // On success the short name is mapped and the remaining paths are skipped.
                        // A FileNotFoundException moves on quietly. Any other load error, such as
                        // a version or signature mismatch, is logged as an error, and the next
                        // path is still tried.
                        assembly = Assembly.Load(assemblyName);
                        assemblies[asm] = assembly;
                        break;
                    }
                    catch (FileNotFoundException)
                    {
                        // File not found in path; search next ones
                    }
                    catch (Exception ex)
                    {
                        Helper.WriteToApplicationLog("Error while loading assembly.\n\n" + ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
                    }
                }

                // when we searched every location, and couldn't load the assembly
                if (assembly == null)
                {
                    Helper.WriteToApplicationLog("Could not load assembly: " + asm, System.Diagnostics.EventLogEntryType.Warning);
                    return;
                }
            }
            Application["ReportingLoaded"] = true;
        }

        #region TrustedConnection Preshared Keys

        /// <summary>
        /// Reads the preshared-key policy from the 64-bit HKEY_LOCAL_MACHINE view into application
        /// state. PresharedKeyRequired is read from the site-specific key, falling back to the
        /// global key only when the value is absent there; a non-zero value enables the policy.
        /// PresharedKey1 to PresharedKey5 are then read from whichever key supplied the flag,
        /// skipping missing or empty ones. Example: no flag at site level, a global flag of 1,
        /// PresharedKey1 "k" and an empty PresharedKey3 give the list ["k"].
        /// </summary>
        private void ReadPresharedKeySettings()
        {
            bool presharedKeyRequired = false;
            List<string> presharedKeys = new List<string>();

            var siteSpecificPresharedKeyPath = Helper.GetSiteSpecificKey(LogicContext.GetMFilesVersion(Application));

            // Read the preshared key required flag. First check the site specific key and if it is not there then read the common one.
            RegValue presharedKeyRequiredRegValue = RegistryHelper.ReadRegValue(
            RegistryHelper.HKEY_LOCAL_MACHINE,
            RegistryHelper.enumRegistryAccessFlags.Reg64Bit,
            siteSpecificPresharedKeyPath,
            "PresharedKeyRequired");
            if (presharedKeyRequiredRegValue == null)
            {
                siteSpecificPresharedKeyPath = Helper.GetGlobalKey(LogicContext.GetMFilesVersion(Application)); // site general path.
                presharedKeyRequiredRegValue = RegistryHelper.ReadRegValue(
                   RegistryHelper.HKEY_LOCAL_MACHINE,
                   RegistryHelper.enumRegistryAccessFlags.Reg64Bit,
                   siteSpecificPresharedKeyPath,
                   "PresharedKeyRequired");
            }
            if (presharedKeyRequiredRegValue != null)
                presharedKeyRequired = (int)presharedKeyRequiredRegValue.GetValue() != 0;

            // Only read the preshared keys if the preshared key feature is enabled
            if (presharedKeyRequired)
            {
                for (int key = 1; key <= 5; key++)
                {
                    RegValue presharedKeyRegValue = RegistryHelper.ReadRegValue(
                    RegistryHelper.HKEY_LOCAL_MACHINE,
                    RegistryHelper.enumRegistryAccessFlags.Reg64Bit,
                    siteSpecificPresharedKeyPath,
                    "PresharedKey" + key.ToString());

                    string presharedKey = null;
                    if (presharedKeyRegValue != null)
                        presharedKey = presharedKeyRegValue.GetValue().ToString();
                    
                    if (!string.IsNullOrEmpty(presharedKey))
                        presharedKeys.Add(presharedKey);
                }
            }

            Application["PresharedKeyRequired"] = presharedKeyRequired;
            Application["PresharedKeys"] = presharedKeys;
        }

        /// <summary>
        /// Returns true when no preshared key is required. Otherwise some endpoints are exempt:
        /// four handler pages matched by exact app-relative name, and, on paths containing "rest",
        /// three path-info patterns for file-type icons and for shared-link content and file info.
        /// Any other request must carry one of the configured keys. The key is taken from
        /// Helper.GetRequestParameter under X-PresharedKey or presharedKey, or else from the
        /// gartano-presharedkey cookie. List.Contains compares exactly and case-sensitively. A
        /// missing key (null) never matches, because empty keys were not stored.
        /// </summary>
        private static bool IsPresharedKeyValid(HttpContext context)
        {
            bool isValid = true;


            // Validate the preshared key if it is required
            if ((bool)context.Application["PresharedKeyRequired"])
            {
                System.Collections.Concurrent.ConcurrentDictionary<string, bool> dicNoValidationPagesAllowedFromClient = new System.Collections.Concurrent.ConcurrentDictionary<string, bool>();
                System.Collections.Concurrent.ConcurrentDictionary<string, bool> dicNoValidationPagesAllowedFromClientRegex = new System.Collections.Concurrent.ConcurrentDictionary<string, bool>();

                dicNoValidationPagesAllowedFromClient.TryAdd("setpresharedkey.ashx".ToLower(), true);
                dicNoValidationPagesAllowedFromClient.TryAdd("SharedLinks.aspx".ToLower(), true);
                dicNoValidationPagesAllowedFromClient.TryAdd("wopi.ashx".ToLower(), true);
                dicNoValidationPagesAllowedFromClient.TryAdd("wopiMobile.ashx".ToLower(), true);

                // Names are matched after lowercasing and removing "~/". "~/WOPI.ashx" therefore
                // matches "wopi.ashx", while a file in a subfolder, such as "~/x/wopi.ashx",
                // becomes "x/wopi.ashx" and does not match.
                string relativePath = context.Request.AppRelativeCurrentExecutionFilePath.ToLower();
                relativePath = relativePath.Replace("~/", "");
                if (dicNoValidationPagesAllowedFromClient.ContainsKey(relativePath))
                    return true;

                dicNoValidationPagesAllowedFromClientRegex.TryAdd("^/structure/filetypes/([^/]+)/icon$", true);
                // GUIDs are accepted bare or in braces, with the braces written literally or as
                // %7B and %7D; IgnoreCase also admits lowercase hex digits.
                dicNoValidationPagesAllowedFromClientRegex.TryAdd("^/sharedlinks/((?:\\x7B|%7B)[A-F0-9]{8}(?:-[A-F0-9]{4}){3}-[A-F0-9]{12}(?:\\x7D|%7D)|[A-F0-9]{8}(?:-[A-F0-9]{4}){3}-[A-F0-9]{12})/([^/]+)/content$", true);
                dicNoValidationPagesAllowedFromClientRegex.TryAdd("^/sharedlinks/((?:\\x7B|%7B)[A-F0-9]{8}(?:-[A-F0-9]{4}){3}-[A-F0-9]{12}(?:\\x7D|%7D)|[A-F0-9]{8}(?:-[A-F0-9]{4}){3}-[A-F0-9]{12})/([^/]+)/sharedfileinfo$", true);
                
                if (relativePath.Contains("rest"))
                {
                    // For REST requests the patterns are matched against PathInfo, the part after
                    // the handler, with a trailing ".aspx" removed. Example:
                    // "/structure/filetypes/12/icon.aspx" becomes "/structure/filetypes/12/icon"
                    // and matches the first pattern.
                    relativePath = context.Request.PathInfo;
                    if (relativePath.EndsWith(".aspx"))
                    {
                        relativePath = relativePath.Substring(0, relativePath.LastIndexOf('.'));
                    }

                    foreach (string pattern in dicNoValidationPagesAllowedFromClientRegex.Keys)
                    {
                        Regex patternRegex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                        if (patternRegex.Match(relativePath).Success)
                            return true;
                    }
                }

                // Check the headers for the presharedKey
                string clientpresharedKey = Helper.GetRequestParameter(context, "X-PresharedKey", "presharedKey");
                
                if (clientpresharedKey == null)
                {
                    HttpCookie presharedKeyCookie = context.Request.Cookies["gartano-presharedkey"];
                    if (presharedKeyCookie != null)
                    {
                        clientpresharedKey = presharedKeyCookie.Value;
                    }
                }

                if (!((System.Collections.Generic.List<string>)context.Application["PresharedKeys"]).Contains(clientpresharedKey))
                {
                    isValid = false;
                }
            }

            return isValid;
        }

        #endregion

        /// <summary>
        /// Checks a WopiHost.aspx request against token data parsed from application state, and
        /// adds the resulting access token to the request headers. Missing token data returns
        /// false.
        /// </summary>
        private bool IsTokenClientForDesktop(JObject objectTokenData, string sessionID, string token)
        {
            bool isdesktopwopiclient = false;
            if (objectTokenData != null)
            {
                string connectingToken = (string)objectTokenData["token"];

                string actualtoken = null;

                bool isDesktopClient = objectTokenData.ContainsKey("isDesktopClient") && (bool)objectTokenData["isDesktopClient"];

                // A desktop token without an inner token comes from a redirect. The AFT cookie
                // recorded for the token's session must then be present with its stored value. In
                // that case the incoming access token becomes the X-Access-Token header whether or
                // not the cookie check passes.
                if (connectingToken == null && isDesktopClient)
                {
                    Helper.log($"IsTokenClientForDesktop > WopiHost requested by redirect");
                    HttpCookieCollection cookies = HttpContext.Current.Request.Cookies;
                    bool validAFT = false;

                    string aftKey = sessionID + "AFT_KEY";
                    string aftValue = sessionID + "AFT_Value";
                    // Missing application-state entries become empty strings instead of null, for
                    // the cookie lookup and comparison below.
                    string aftCookieName = HttpContext.Current.Application[aftKey] as string ?? string.Empty;
                    string aftCookieValue = HttpContext.Current.Application[aftValue] as string ?? string.Empty;
                    Helper.log($"IsTokenClientForDesktop: {Environment.NewLine}    sessionID: {sessionID.ToPartiallyMasked()}{Environment.NewLine}    AppState AFTKEY key: '{aftKey.ToPartiallyMasked(15, 7)}' => '{aftCookieName.ToPartiallyMasked()}'{Environment.NewLine}    AppState AFTKEY value: '{aftValue.ToPartiallyMasked(15, 7)}' => '{aftCookieValue.ToPartiallyMasked()}'");

                    HttpCookie cookie = cookies[aftCookieName];

                    if (cookie != null && cookie.Value == aftCookieValue)
                    {
                        Helper.log("Application_BeginRequest > AFT cookie is valid");
                        validAFT = true;
                        isdesktopwopiclient = true;
                    }
                    else
                    {
                        Helper.log($"IsTokenClientForDesktop >  afkKey '{aftCookieName.ToPartiallyMasked()}' not found from cookies");
                    }

                    if (!validAFT)
                    {
                        Helper.log($"IsTokenClientForDesktop > no valid AFT found from cookie");
                        isdesktopwopiclient = false;
                    }

                    actualtoken = token;
                }
                else
                {
                    // Otherwise the token data carries the real token. When that token is itself a
                    // key in application state, the request is redirected to WopiHost.aspx with it
                    // as access_token, and the incoming one-time token is added as
                    // X-One-Time-Token.
                    actualtoken = (string)objectTokenData["token"];
                    Helper.log($"IsTokenClientForDesktop > WopiHost requested with OTAT, actual token: '{actualtoken.ToPartiallyMasked()}'");
                    //WOPI host redirected us with a one-time token, log in with it
                    if (!string.IsNullOrEmpty(actualtoken) && HttpContext.Current.Application[actualtoken] != null)
                    {
                        string otatToken = token;
                        HttpContext.Current.Request.Headers.Add("X-One-Time-Token", otatToken);
                        // Redirect with endResponse false, followed by CompleteRequest, skips the
                        // remaining pipeline events but lets this method and
                        // Application_BeginRequest finish. The session tokens below are therefore
                        // still set, and the method still returns true.
                        HttpContext.Current.Response.Redirect("~/WopiHost.aspx?access_token=" + actualtoken, false);
                        HttpContext.Current.ApplicationInstance.CompleteRequest();
                        Helper.SetApplicationSessionTokens((string)objectTokenData["sessionID"]);
                    }
                }

                if (actualtoken != null)
                {
                    HttpContext.Current.Request.Headers.Add("X-Access-Token", actualtoken);
                }
                // The result is false only for missing token data, or for a desktop redirect
                // without a valid AFT cookie; every other case returns true.
                if (connectingToken != null || !isDesktopClient)
                {
                    isdesktopwopiclient = true;
                }
            }
            return isdesktopwopiclient;
        }

        /// <summary>
        /// Checks shared-link WOPI in two round trips against a server connected here without
        /// login, using the request's logic-context options. A request with access_token exchanges
        /// that one-time token for a session key. It sets one cookie named by the URL-encoded key,
        /// holding the session's CSRF token, and another named by the key's SHA-256 hash, holding
        /// the encoded key. It then redirects to WopiHost.aspx?select=&lt;hash&gt;. The follow-up
        /// request reads the key back through the hash cookie and passes only when the first cookie
        /// matches the session's CsrfToken. select is checked before access_token.
        /// </summary>
        private bool IsTokenClientForDesktop()
        {
            CyviRelAPI.CyviRelServerApplication serverApplication = null;
            string actualtoken = string.Empty;
            bool isdesktopwopiclient = false;

            Helper.log($"IsTokenClientForDesktop > WopiHost requested by redirect");

            HttpCookieCollection cookies = HttpContext.Current.Request.Cookies;

            LogicContext logicCtx = LogicContext.Acquire(HttpContext.Current);

            serverApplication = new CyviRelAPI.CyviRelServerApplicationClass();
            CyviRelAPI.ConnectionData connData = Helper.CreateConnectionData(null, logicCtx.Options.ProtocolSequence, logicCtx.Options.Server, logicCtx.Options.Endpoint, false, "", true, false, "", "");
            // A failed connection throws out of this method to the catch in
            // Application_BeginRequest, which logs and rethrows.
            serverApplication.ConnectWithoutLoginEx3(connData);

            if (!string.IsNullOrEmpty(HttpContext.Current.Request.QueryString["select"]))
            {
                string selectparam = HttpContext.Current.Request.QueryString["select"];
                try
                {
                    Helper.log($"IsTokenClientForDesktop > WopiHost contains valid User session Token.");
                    // cookie.Value is the URL-encoded session key written in the first round trip.
                    // Decoding it gives the key, and cookies[cookie.Value] finds the cookie named
                    // by that same encoded key, whose value must be the session's CSRF token. A
                    // missing hash cookie throws NullReferenceException here, which the catch
                    // turns into false.
                    var cookie = cookies[HttpUtility.UrlEncode(selectparam)];
                    
                    CyviRelAPI.WOPIUserSession wopiUserSession = serverApplication.WOPIOperations.GetWOPIUserSession(HttpUtility.UrlDecode(cookie.Value));
                    
                    actualtoken = HttpUtility.UrlDecode(cookie.Value);

                    HttpCookie aft = cookies[cookie.Value];

                    if (aft != null && aft.Value == wopiUserSession.CsrfToken)
                    {
                        Helper.log("IsTokenClientForDesktop > AFT cookie is valid");
                        isdesktopwopiclient = true;
                    }
                }
                catch (Exception ex)
                {
                    Helper.log($"IsTokenClientForDesktop > Exception: {ex.Message}{ex.StackTrace}");
                }
            }
            else if (!string.IsNullOrEmpty(HttpContext.Current.Request.QueryString["access_token"]))
            {
                string otatToken = HttpContext.Current.Request.QueryString["access_token"];
                actualtoken = serverApplication.WOPIOperations.GetWOPIUserSessionKey(otatToken);
                // CR-LF pairs in the returned key are removed before it is used as a cookie name,
                // a hash input and a header value.
                actualtoken = actualtoken.Replace("\r\n", string.Empty);

                Helper.log($"IsTokenClientForDesktop > WopiHost requested with OTAT, actual token: '{actualtoken.ToPartiallyMasked()}'");

                if (!string.IsNullOrEmpty(actualtoken))
                {
                    HttpContext.Current.Request.Headers.Add("X-One-Time-Token", otatToken);
                    CyviRelAPI.WOPIUserSession wopiUserSession = serverApplication.WOPIOperations.GetWOPIUserSession(actualtoken);
                    string sha256hash = Helper.ComputeSha256Hash(actualtoken);
                    Helper.SetCookiesForWOPI(HttpUtility.UrlEncode(actualtoken), wopiUserSession.CsrfToken);
                    Helper.SetCookiesForWOPI(HttpUtility.UrlEncode(sha256hash), HttpUtility.UrlEncode(actualtoken));
                    HttpContext.Current.Response.Redirect("~/WopiHost.aspx?select=" + HttpUtility.UrlEncode(sha256hash), false);
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                    isdesktopwopiclient = true;
                }
            }
            // The accepted key becomes the X-Access-Token header for the rest of the request.
            if (isdesktopwopiclient && !string.IsNullOrEmpty(actualtoken))
            {
                HttpContext.Current.Request.Headers.Add("X-Access-Token", actualtoken);
                isdesktopwopiclient = true;
            }
            // The server connection serves only these lookups and is closed before returning.
            if (serverApplication != null)
            {
                serverApplication.Disconnect();
            }
            return isdesktopwopiclient;   
        }

        /// <summary>
        /// Applies stored WOPI token data to the current request. With a sessionID, it replaces the
        /// request's ASP.NET_SessionId cookie (marked Secure on secure URLs), so later stages of
        /// this request see the session that issued the token; a bearer Authorization header is
        /// also dropped. Without one, the token's Authorization, SessionIdentifier, ComputerName
        /// and VaultGUID become the Authorization, X-SessionID, X-ComputerName and X-Vault headers,
        /// and only when all four are present.
        /// </summary>
        private void ParseValuesForWOPI(string authorizationHeader, JObject objectTokenData, string sessionID)
        {
            if (sessionID != null)
            {
                HttpContext.Current.Request.Cookies.Remove("ASP.NET_SessionId");
                Helper.log($"<ParseValuesForWOPI> add sessionID {sessionID.ToPartiallyMasked()}");
                if (Helper.IsSecureURL(HttpContext.Current.Request))
                {
                    HttpContext.Current.Request.Cookies.Add(
                   new HttpCookie("ASP.NET_SessionId", sessionID) { Secure = true });
                }
                else
                {
                    HttpContext.Current.Request.Cookies.Add(new HttpCookie("ASP.NET_SessionId", sessionID));
                }

                //remove HttpContext bearer token, if there was one
                if (!string.IsNullOrEmpty(authorizationHeader) && authorizationHeader.ToLower().StartsWith("bearer"))
                {
                    HttpContext.Current.Request.Headers.Remove("Authorization");
                }

                
            }
            else
            {
                string authorization = (string)objectTokenData["Authorization"];
                string clientComputerName = (string)objectTokenData["ComputerName"];
                string clientSessionID = (string)objectTokenData["SessionIdentifier"];
                string vaultGUID = (string)objectTokenData["VaultGUID"];
                
                if (authorization != null && clientComputerName != null && clientSessionID != null && vaultGUID != null)
                {
                    HttpContext.Current.Request.Headers.Add("Authorization", authorization);
                    HttpContext.Current.Request.Headers.Add("X-SessionID", clientSessionID);
                    HttpContext.Current.Request.Headers.Add("X-ComputerName", clientComputerName);
                    HttpContext.Current.Request.Headers.Add("X-Vault", vaultGUID);
                }
            }

        }
    }
}
