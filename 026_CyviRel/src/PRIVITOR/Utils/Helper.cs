/*
 * Gathers static helpers for the web layer. They derive registry key paths and site identifiers,
 * work out the client-facing scheme, host and port behind proxies, and pick a request's vault and
 * log into it. They also gate cookies on per-user consent cookies, read and write per-user
 * settings stored as named values, keep per-session anti-forgery tokens in application state,
 * build connection data with client capabilities, and encode URL parts and HTML for output and
 * event-log and WOPI log text. Many methods read HttpContext.Current instead of taking a request,
 * so they expect to run on a request thread. State shared across calls lives in static fields: the
 * resource manager, the cached log stream and last log line, the cached server utility and
 * process, and two locks that serialize log writes and settings updates. Header reads all go
 * through GetRequestHeaderValue, which matches names case-insensitively, and the proxy-aware URL
 * helpers build on GetCurrentScheme and GetOriginalRequestPort.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Configuration;
using CyviRelAPI;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using PRIVITOR;
using PRIVITOR.HttpHandlers;
using PRIVITOR.RestHandlers;
using CyviRelAPI.Extensions;
using System.Diagnostics;

using System.Web.Hosting;
using System.Web.UI;
using System.Web.SessionState;
using System.Xml;
using System.Xml.Linq;
using System.Net;
using System.Security.Cryptography;

using MivaLia;

using MFFile = System.IO.File;
using CyviRel.Web.Service;
using CyviRel.Web.Service.Registry;
using CyviRel.Web.Service.Utils;

#endregion Using directives

namespace PRIVITOR.Utils
{
    /// <summary>
    /// Summary description for Helper.
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// The "user_agent" value in "wa_query" XML.
        /// </summary>
        public static HttpBrowserCapabilities browser;
        /// <summary>
        /// Public mutable statics hold one value shared by every request in the application domain,
        /// so a value written while serving one request is visible to all others.
        /// </summary>
        public static string mfilesversion;
        public static HttpRequest userAgent;

       
        /// <summary>
        /// HtmlEncode and UrlEncode overwrite this from the EncodeAllCharacters setting on every
        /// call, so it holds whatever the latest call read. TryParse leaves it false when the
        /// setting is missing or not a boolean.
        /// </summary>
        public static bool IsAllCharactersEncodeEnabled = false;

        /// <summary>
        /// Header names for session reuse and vault selection; lookups through
        /// GetRequestHeaderValue ignore case, so clients may send them in any casing.
        /// </summary>
        public static readonly string HttpHeaderExistingVaultSessionId = "X-Existing-Vault-SessionID";
        public static readonly string HttpHeaderVaultGuid = "X-Vault";
        public static readonly string HttpHeaderActiveVaultGuid = "X-Active-Vault";
        /// <summary>
        /// Consent category names; removeRestrictedCookiesFromBrowser looks for these exact strings
        /// as whole entries in the comma-separated AcceptedCookies list.
        /// </summary>
        public static readonly string FunctionalityCookie = "Functionality_cookies";
        public static readonly string PerformanceCookie = "Performance_cookies";
        /// <summary>
        /// Suffixes appended to a session ID to form application-state keys, e.g. session abc gives
        /// abcAFT_KEY and abcAFT_Value. One set per session lives in the shared Application
        /// collection until ClearAntiForgeToken or ClearCSRFToken_AntiForgeToken removes it.
        /// </summary>
        public const string AntiForgeToken_KEY = "AFT_KEY";
        public const string AntiForgeToken_Value = "AFT_Value";
        public const string CSRF_Token = "CSRF_TOKEN";
        public const string Validate_CSRF_Token = "-Validate_CSRF_Token";
        /// <summary>
        /// Cookie names checked through isApplicationCookieAccessible, against any consent cookie
        /// of the same user, instead of the per-vault consent cookie; Contains on the array matches
        /// names exactly and case-sensitively.
        /// </summary>
        public static string[] applicationCookies = {"gartano-remembermeToken", "isEncrypted"};

        /// <summary>
        /// Single shared instance used by LoadResourceString and GetLocaleSpecificDateFormat.
        /// </summary>
        private static MFResourceManager m_oMFResourceManager = new MFResourceManager();

        /// <summary>
        /// Lock for log: it serializes writes to s_logFile and reads and writes of m_lastLogOutput.
        /// </summary>
        private static readonly object s_lockObj = new object();
        /// <summary>
        /// Opened lazily by the first log write that passes all checks, then kept open and reused
        /// by later writes.
        /// </summary>
        private static FileStream s_logFile;

        /// <summary>
        /// A list of parameter names that should be copied from current request
        /// to redirection URLs.
        /// </summary>
        public static string[] REDIRECTABLE_PARAMETERS =
            {
                "vault",
                "vaultid",
                "fileid",
                "filever",
                "objtype",
                "docid",
                "docver",
                "V",
                "LayOut",
                "Topmenu",
                "Breadcrumb",
                "UseUtc",
                "Applet",
                "Metadatacard",
                "Taskpane",
                "Searchpane",
                "ShowOpenDialog"
            };

        /// <summary>
        /// Read once when the type is initialized, not on each call. The two exclusion settings are
        /// comma-separated substrings that suppress log entries, and log writes only when
        /// WOPILogErrors equals true ignoring case.
        /// </summary>
        private static string ExcludedPathsForWOPI = ConfigurationManager.AppSettings["ExcludedPathsForWOPI"];
        private static string ExcludedStringsForWOPI = ConfigurationManager.AppSettings["ExcludedStringsForWOPI"];
        private static string WOPILogErrors = ConfigurationManager.AppSettings["WOPILogErrors"];

        /// <summary>
        /// json key for getting user settings object
        /// </summary>
        public const string UserSettings = "UserSettings";
        /// <summary>
        /// Top-level keys of the user settings JSON. Metadatacard, PromotionPrompt and
        /// PromotionBanner also serve as switch labels in SetUserSettings, so changing their text
        /// changes which path values that switch recognizes.
        /// </summary>
        public const string Metadatacard = "Metadatacard";
        public const string TemplateDialog = "TemplateDialog";
        public const string ViewSettings = "ViewSettings";
        public const string PromotionPrompt = "PromotionPromptSettings";
        public const string PromotionBanner = "PromotionBannerSettings";
        /// <summary>
        /// Serializes the read-modify-write in SetUserSettings among threads of this process; it
        /// does not coordinate separate processes.
        /// </summary>
        private static readonly object lockObject = new object();

        /// <summary>
        /// The two characters at which IsDangerousString stops to inspect the following character.
        /// </summary>
        private static readonly char[] StartingChars = new char[] { '<', '&' };

        /// <summary>
        /// Matches a colon followed by digits. CreateConnectionData removes every match from the
        /// host name, e.g. server:8080 becomes server.
        /// </summary>
        private static Regex s_portRegex = new Regex(@"(:\d+)", RegexOptions.Compiled);

        /// <summary>
        /// Fallback domain returned by ParseUserNameAndDomain, and the seed that is hashed when no
        /// account name is known.
        /// </summary>
        private const string UNKNOWN = "UNKNOWN";

        /// <summary>
        /// Named value type under which the user settings are stored.
        /// </summary>
        private const int UserSettingsNamedValueType = 9;

        /// <summary>
        /// Joins the fixed directives with single spaces; each directive already ends in a
        /// semicolon, so the result is a complete header value and the same for every call.
        /// </summary>
        public static string GetCSPHeaderValue(HttpContext request)
        {
            // Array order is the order in the header; a new directive needs only a new entry
            // ending in a semicolon.
            string[] directives = new string[] {
                "default-src 'none';",
                "object-src 'self';",
                "script-src 'unsafe-inline' 'unsafe-eval' 'self' blob: https://js.monitor.azure.com;",
                "style-src 'unsafe-inline' 'self';",
                "font-src 'self' data:;",
                "connect-src 'self' https://northeurope-0.in.applicationinsights.azure.com https://js.monitor.azure.com;",
                "img-src 'self' blob: data:;",
                "manifest-src 'self';",
                "form-action 'self' javascript:;",
                "frame-src * blob:;",
                "frame-ancestors 'self';"
            };
            return directives.Select(directive => directive).Aggregate((current, next) => current + " " + next);
        }
        /// <summary>
        /// Wrapper function for GenerateAutomaticPermissionsFromPropertyValues.
        /// </summary>
        public static AccessControlList GenerateAutomaticPermissons(Vault currentVault, PropertyDef propertyDef, ObjID itemID)
        {
            //Create PRIVITOR Structs.
            CyviRel.Web.Service.Structs.PropertyValue privitorPropertyValue = new CyviRel.Web.Service.Structs.PropertyValue();
            // Builds a one-item property value that points propertyDef at itemID, converts it to
            // the API type and asks the vault for the ACL that value would produce. Only lookup
            // and multi-select lookup data types are handled; for any other type null is returned
            // without calling the vault.
            privitorPropertyValue.PropertyDef = propertyDef.ID;
            CyviRel.Web.Service.Structs.TypedValue privitorTypedValue = new CyviRel.Web.Service.Structs.TypedValue();
            privitorTypedValue.DataType = propertyDef.DataType;
            privitorTypedValue.HasValue = true;
            // Filled by whichever lookup branch runs; both copy Item and the two external
            // repository fields from itemID.
            CyviRel.Web.Service.Structs.Lookup privitorLookup = null;

            //Set the value, based on type.
            if (privitorTypedValue.DataType == GalreNixType.MFDatatypeLookup)
            {
                privitorLookup = new CyviRel.Web.Service.Structs.Lookup();
                privitorLookup.Item = itemID.ID;
                privitorLookup.ExternalRepositoryName = itemID.ExternalRepositoryName;
                privitorLookup.ExternalRepositoryObjectID = itemID.ExternalRepositoryObjectID;
                privitorTypedValue.Lookup = privitorLookup;
            }
            else if (privitorTypedValue.DataType == GalreNixType.MFDatatypeMultiSelectLookup)
            {
                // A multi-select lookup takes an array, here with exactly one element that
                // references itemID.
                CyviRel.Web.Service.Structs.Lookup[] privitorLookups = new CyviRel.Web.Service.Structs.Lookup[1];
                privitorLookup = new CyviRel.Web.Service.Structs.Lookup();
                privitorLookup.Item = itemID.ID;
                privitorLookup.ExternalRepositoryName = itemID.ExternalRepositoryName;
                privitorLookup.ExternalRepositoryObjectID = itemID.ExternalRepositoryObjectID;
                privitorLookups[0] = privitorLookup;
                privitorTypedValue.Lookups = privitorLookups;
            }
            else
            {
                return null;
            }

            //Finalize PRIVITOR struct.
            privitorPropertyValue.TypedValue = privitorTypedValue;

            //Create custom MFiles interface structs.
            PropertyValues mfilesPropertyValues = new PropertyValuesClass();
            // The collection holds only this property value, so the generated permissions reflect
            // this one property alone.
            mfilesPropertyValues.Add(0, privitorPropertyValue.toMFType());

            //Call the main function.
            return currentVault.ObjectPropertyOperations.GenerateAutomaticPermissionsFromPropertyValues(mfilesPropertyValues);
        }

        /// <summary>
        /// Loads a given string from the M-Files' string resources.
        /// </summary>
        /// <param name="iLanguage">The requested UI language.</param>
        /// <param name="iStringId">The string id of the resource to load.</param>
        /// <param name="bEscape">True if line breaks in the string should be escaped as \n and \r.</param>
        /// <returns>The value of the requested resource.</returns>
        public static string LoadResourceString(int iLanguage, int iStringId, bool bEscape)
        {
            // Looks the string up in the shared resource manager. The debugStringReplacement
            // setting is read again on every call.
            string refText = m_oMFResourceManager.LoadResourceString(iLanguage, iStringId);
            string debugStringReplacement = ConfigurationManager.AppSettings["debugStringReplacement"];
            if (!string.IsNullOrEmpty(debugStringReplacement))
            {
                // Replaces every run of text outside brace placeholders and line breaks. With
                // replacement X, Hello {0} world becomes X{0}X: the first run matches at the start
                // and the second after the closing brace, so placeholders keep working.
                refText = Regex.Replace(
                    refText,
                    @"(^|(?<=[\r\n}]))[^{\n\r]+",
                    debugStringReplacement);
            }
            // Each newline and carriage return becomes the two characters backslash-n or
            // backslash-r; backslashes already in the text are left unchanged.
            if (bEscape)
            {
                refText = refText.Replace("\n", "\\n");
                refText = refText.Replace("\r", "\\r");
            }
            return refText;
        }

        /// <summary>
        /// Compares two GUID strings ignoring the leading and tailing brackets and case
        /// </summary>
        /// <param name="guidLeft">The left side GUID to compare.</param>
        /// <param name="guidRight">The right side GUID to compare.</param>
        /// <returns>True, IIF both GUIDs represent the same GUID (case of string insensitive)</returns>
        public static bool CompareGUIDs(string guidLeft, string guidRight)
        {
            // Braces are removed anywhere in the string, not only at the ends, and the comparison
            // ignores case, so {abcd} and ABCD compare equal. Hyphens and whitespace are compared
            // as they are, and a null argument throws on Replace.
            string left = guidLeft.Replace("{", "").Replace("}", "");
            string right = guidRight.Replace("{", "").Replace("}", "");

            return String.Compare(left, right, true) == 0;
        }

        /// <summary>
        /// This method is a wrapper to m_oMFResourceManager ("m-files.services" component)
        /// </summary>
        public static string GetLocaleSpecificDateFormat()
        {
            // Delegates to the shared resource manager with no caching in this class.
            return m_oMFResourceManager.GetLocaleSpecificDateFormat();
        }

        /// <summary>
        /// Returns the site specific registry key
        /// For instance, /LM/W3SVC/1/Root -> SOFTWARE\Motive\M-Files\11.0.3496.2\Server\GARTANO\Sites\1
        /// First tries to read the instance id (appears to be blank on default site)
        /// </summary>
        public static string GetSiteSpecificKey(string mfilesVersion, HttpRequest oRequest)
        {
            // Appends the site identification to the product's registry root for the version.
            // INSTANCE_ID supplies the site number, so site 1 at application path /Root ends in
            // 1:Root, and the root path / ends in just 1.
            return "SOFTWARE\\Motive\\M-Files\\" + mfilesVersion + "\\Server\\GARTANO\\Sites\\" + GetSiteIdentification(oRequest);
        }

        public static string GetServerCommonKey(string mfilesVersion)
        {
            // Common server key for a version; GetVaultByDNS reads VaultDNSConfig from a key of
            // this shape.
            return "SOFTWARE\\Motive\\M-Files\\" + mfilesVersion + "\\Server\\Common";
        }

        /// <summary>
        /// Returns the site specific registry key
        /// **Only use this do not use to get value from registry**
        /// For instance, /LM/W3SVC/1/Root -> SOFTWARE\Motive\M-Files\11.0.3496.2\Server\GARTANO\Sites\1:Root
        /// </summary>
        public static string GetSiteSpecificKey(string mfilesVersion)
        {
            // Same layout as the request overload, but the site number comes from the application
            // domain ID, so it does not need the current request.
            return "SOFTWARE\\Motive\\M-Files\\" + mfilesVersion + "\\Server\\GARTANO\\Sites\\" + GetSiteIdentification();
        }

        /// <summary>
        ///  specific telemetry setting
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        public static bool IsProductionTelemetryEnabled(HttpContext context)
        {
            try
            {
                // Any failure, such as no session or a server error, gives false, so telemetry
                // counts as enabled only when the server reports the capability.
                return RestHandler.Acquire<SessionHandler>(context).GetServerCapabilities().WebClientsProductionTelemetryEnabled;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the global key (where mfilesIntegrationCode, AnonymousUsername, AnonymousPassword etc is located)
        /// For instance, /LM/W3SVC/1/Root -> SOFTWARE\Motive\M-Files\11.0.3496.2\Server\GARTANO\Sites\1:Root
        /// </summary>
        public static string GetGlobalKey(string mfilesVersion)
        {
            // Parent of the per-site keys built by GetSiteSpecificKey; the version string is
            // inserted exactly as passed.
            return "SOFTWARE\\Motive\\M-Files\\" + mfilesVersion + "\\Server\\GARTANO";
        }

        /// <summary>
        /// Returns the vault deployment specific registry key
        /// </summary>
        public static string GetRelationshipRuleKey(string mfilesVersion, string vaultName)
        {
            // The vault name forms a single registry segment between the global key and
            // RelatedObjectsRules.
            return "SOFTWARE\\Motive\\M-Files\\" + mfilesVersion + "\\Server\\GARTANO\\" + vaultName + "\\RelatedObjectsRules";
        }

        /// <summary>
        /// Returns the M-Files Web Access Server application location
        /// </summary>
        public static string GetApplicationKey(string mfilesVersion, string guid)
        {
            // Ends in a backslash; GetApplicationRegistryValues opens this key and enumerates its
            // subkeys, one per application.
            return "SOFTWARE\\Motive\\M-Files\\" + mfilesVersion + "\\Server\\GARTANO\\Data\\" + guid + "\\Applications\\";
        }

        /// <summary>
        /// Gets a list of the application folder names under the "Applications" key.
        /// This does not tell you where the application folder is located
        /// </summary>
        public static List<string> GetApplicationRegistryValues(LogicContext logicContext)
        {
            // Each subkey under Applications describes one application, and its ApplicationPath is
            // collected when its Enabled value parses to 1. A subkey missing either value is
            // skipped. When the Applications key cannot be opened the list is empty.
            RegKey rKey = null;
            string sApp = "";
            int i = 0;
            string registryKey = GetApplicationKey(logicContext.MFilesVersion, logicContext.Vault.GetGUID());

            //SOFTWARE\Motive\M-Files\<mfilesversion>\Server\GARTANO\Data\<vaultguid>\Applications
            RegKey supportKey = RegistryHelper.OpenKey(
                RegistryHelper.HKEY_LOCAL_MACHINE,
                RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative,
                registryKey,
                RegistryHelper.RegSAM.Read);

            List<string> returnList = new List<string>();

            if (supportKey != null)
            {
                foreach (string sName in supportKey.GetSubKeyNames())
                {
                    // Only one subkey handle is open at a time: the previous one is closed before
                    // the next is opened, and the last one after the loop.
                    if (rKey != null)
                    {
                        rKey.Close();
                    }
                    rKey = null;
                    rKey = supportKey.OpenSubKey(sName, RegistryHelper.RegSAM.Read);
                    object o = rKey.GetValue("ApplicationPath");
                    object o2 = rKey.GetValue("Enabled");
                    if (o != null)
                    {
                        sApp = o.ToString();
                    }
                    if (o2 != null)
                    {
                        // int.Parse throws a FormatException for a non-numeric Enabled value,
                        // which ends the whole enumeration with that exception.
                        i = int.Parse(o2.ToString());
                    }
                    // ApplicationPath and Enabled
                    if (o != null && i == 1 && o2 != null)
                    {
                        returnList.Add(sApp);
                    }
                }

                supportKey.Close();

                if (rKey != null)
                {
                    rKey.Close();
                }
            }
            return returnList;
        }

        /// <summary>
        /// Returns the site identification (N:virtualName) based on a request object
        /// </summary>
        public static string GetSiteIdentification(HttpRequest oRequest)
        {
            // INSTANCE_ID is the IIS site number of the current request; with the application path
            // it forms values such as 1:Root.
            string sSite = oRequest.ServerVariables["INSTANCE_ID"];
            string sVirtualDir = oRequest.ApplicationPath;
            return GetSiteIdentification(sSite, sVirtualDir);
        }

        /// <summary>
        /// Returns the current host from the request object
        /// </summary>
        public static string GetCurrentHost(HttpContext context)
        {
            // A non-empty original-host header from a proxy is used as is, including any port it
            // carries; otherwise the request URL's host is used, which has no port.
            string host = string.Empty;
            string proxiedHost = GetRequestHeaderValue(context.Request.Headers, "M-Files-original-host");
            if (!string.IsNullOrEmpty(proxiedHost))
            {
                host = proxiedHost;
            }
            else
            {
                host = context.Request.Url.Host;
            }
            return host;
        }

        /// <summary>
        /// Returns the current scheme from the request object
        /// </summary>
        public static string GetCurrentScheme(HttpRequest request)
        {
            // Resolution order: the original-proto header, then https whenever only the
            // original-host header is present, then the request URL's scheme.
            string proxiedProtocol = GetRequestHeaderValue(request.Headers, "M-Files-original-proto");
            if (!string.IsNullOrEmpty(proxiedProtocol)) //if WOPI
                return proxiedProtocol;
            else if (!string.IsNullOrEmpty(GetRequestHeaderValue(request.Headers, "M-Files-original-host"))) //if FORMS Authentication where proto headers are not included with request
                return "https";

            return request.Url.Scheme;
        }

        /// <summary>
        /// Returns the request port.
        /// </summary>
        public static int GetOriginalRequestPort(HttpRequest request)
        {
            // Starts from the default port of the resolved scheme, 443 for https in any case and
            // 80 otherwise, and overrides it only when x-forwarded-host carries a port.
            // proxyhost:8443 gives 8443, while plain proxyhost keeps the default; Int32.Parse
            // throws on a non-numeric port.
            int port = (GetCurrentScheme(request).ToLower() == "https" ? 443 : 80);
            string fwdHost = GetRequestHeaderValue(request.Headers, "x-forwarded-host");
            if (!String.IsNullOrEmpty(fwdHost))
            {
                string[] hostParts = fwdHost.Split(new char[] { ':' });
                port = (hostParts.Length > 1 ? Int32.Parse(hostParts[1]) : port);
            }
            return port;
        }

        /// <summary>
        /// Returns the original host and port from the request object
        /// Scheme is not taken into account
        /// </summary>
        public static string GetCurrentAuthority()
        {
            // The request authority is kept unless the original-host header is present; then host,
            // scheme and port are replaced with the proxy-facing values. Uri.Authority omits a
            // port equal to the scheme default, so https on 443 yields just the host while 8443
            // yields host:8443.
            string finalUrl = HttpContext.Current.Request.Url.Authority;
            string proxiedHost = GetRequestHeaderValue(HttpContext.Current.Request.Headers, "M-Files-original-host");
            if (!string.IsNullOrEmpty(proxiedHost))
            {
                UriBuilder uriBuilder = new UriBuilder(HttpContext.Current.Request.Url);
                uriBuilder.Host = proxiedHost;
                uriBuilder.Scheme = GetCurrentScheme(HttpContext.Current.Request);
                uriBuilder.Port = GetOriginalRequestPort(HttpContext.Current.Request);
                finalUrl = uriBuilder.Uri.Authority;
            }
            return finalUrl;
        }

        /// <summary>
        /// Returns the original host and port from the request object
        /// Scheme is not taken into account
        /// </summary>
        public static string GetCurrentAuthority(HttpRequest request)
        {
            // Request-based twin of the parameterless overload, following the same rules.
            string finalUrl = request.Url.Authority;
            string proxiedHost = GetRequestHeaderValue(request.Headers, "M-Files-original-host");
            if (!string.IsNullOrEmpty(proxiedHost))
            {
                UriBuilder uriBuilder = new UriBuilder(request.Url);
                uriBuilder.Host = proxiedHost;
                uriBuilder.Scheme = GetCurrentScheme(request);
                uriBuilder.Port = GetOriginalRequestPort(request);
                finalUrl = uriBuilder.Uri.Authority;
            }
            return finalUrl;
        }

        /// <summary>
        /// Returns proxiedHost + Port + proxiedScheme
        /// </summary>
        public static string GetBaseURIAuthority()
        {
            // Unlike GetCurrentAuthority, scheme and port are always replaced, even without a
            // proxy header. GetLeftPart(Authority) returns scheme, host and non-default port with
            // no path.
            HttpRequest request = HttpContext.Current.Request;
            UriBuilder uriBuilder = new UriBuilder(request.Url);
            uriBuilder.Scheme = GetCurrentScheme(request);
            uriBuilder.Port = GetOriginalRequestPort(request);
            string proxiedHost = GetRequestHeaderValue(request.Headers, "M-Files-original-host");//Used in case of WOPI calls
            if (!string.IsNullOrEmpty(proxiedHost))
            {
                uriBuilder.Host = proxiedHost;
            }
            return uriBuilder.Uri.GetLeftPart(UriPartial.Authority);
        }

        /// <summary>
        /// Returns the original host(if behind proxy) + Application name from request object
        /// </summary>
        public static string GetCurrentUrl()
        {
            // Adds the application path with exactly one trailing slash: / stays /, and /web
            // becomes /web/, so the result always ends in a slash.
            return GetBaseURIAuthority() + (HttpContext.Current.Request.ApplicationPath == "/" ? HttpContext.Current.Request.ApplicationPath : HttpContext.Current.Request.ApplicationPath + "/");
        }


        /// <summary>
        /// Returns the original URI from request object
        /// </summary>
        public static string GetResolvedUrlWithForwardedHost()
        {
            // Combines the proxy-aware base from GetCurrentUrl with the part of the request URL
            // after the first slash that remains once RemoveURLProtocol has run.
            string url = GetCurrentUrl();
            string resolvedUrl = HttpContext.Current.Request.Url.ToString();
            resolvedUrl = RemoveURLProtocol(resolvedUrl);
            // A URL with no slash left contributes nothing, so only the base is returned.
            resolvedUrl = (resolvedUrl.Contains('/')) ? resolvedUrl.Substring(resolvedUrl.IndexOf('/') + 1) : "";
            return url + resolvedUrl;
        }

        /// <summary>
        /// Returns the site identification (N:virtualName) based on the current HttpContext
        /// </summary>
        public static string GetSiteIdentification()
        {
            // Defaults to site 1 unless the application domain ID has the form /LM/W3SVC/n/...,
            // e.g. /LM/W3SVC/2/ROOT splits into an empty item, LM, W3SVC, 2 and ROOT, giving site
            // 2.
            string sSite = "1";
            string[] appIDItems = HttpRuntime.AppDomainAppId.Split('/');
            if ((appIDItems.Length >= 4) && (appIDItems[0] == "") && (appIDItems[1] == "LM") && (appIDItems[2] == "W3SVC"))
            {
                sSite = appIDItems[3];
            }
            string sVirtualDir = HttpRuntime.AppDomainAppVirtualPath;
            return GetSiteIdentification(sSite, sVirtualDir);
        }

        /// <summary>
        /// Returns the site identification (N:virtualName)
        /// </summary>
        public static string GetSiteIdentification(string site, string virtualDir)
        {
            // Strips one leading slash from the virtual directory and appends the rest after a
            // colon only if something remains: (1, /Root) gives 1:Root, while (1, /) and (1,
            // empty) give 1. A null virtualDir throws on Length.
            string sIdentity = null;
            sIdentity = site;

            string sVirtualDir = virtualDir;
            if (sVirtualDir.Length > 0)
            {
                if (sVirtualDir[0] == '/')
                {
                    sVirtualDir = sVirtualDir.Substring(1);
                }
            }

            if (!string.IsNullOrEmpty(sVirtualDir))
            {
                sIdentity = sIdentity + ":" + sVirtualDir;
            }

            return sIdentity;
        }

        /// <summary>
        /// Escapes any unallowed characters in a given filename.
        /// IMPORTANT: Always escape as last thing in a URI-string.
        /// </summary>
        /// <param name="szFileName">The file name to be escaped.</param>
        /// <returns>The escaped filename.</returns>
        static public string EscapeDocumentFileName(string szFileName, LogicContext logicContext = null)
        {
            // The filename must not contain the following characters:
            szFileName = szFileName.Replace(":", "_"); //InternetExplorerCrash.mfw
            // Each character not allowed in file names is replaced with an underscore before any
            // escaping, e.g. a:b/c?.txt becomes a_b_c_.txt.
            szFileName = szFileName.Replace("\\", "_");
            szFileName = szFileName.Replace("/", "_");
            szFileName = szFileName.Replace("*", "_");
            szFileName = szFileName.Replace("?", "_");
            szFileName = szFileName.Replace("<", "_");
            szFileName = szFileName.Replace(">", "_");
            szFileName = szFileName.Replace("|", "_");


            // Escape all the filenames so IE can handle them without crashing.
            bool utf8FilenameEncodingEnabled = false;
            // UTF-8 percent-encoding is applied when this option is on or the browser name is one
            // of the two IE values checked below; without a logicContext only the browser check
            // counts.
            if (logicContext != null)
                utf8FilenameEncodingEnabled = logicContext.Options.Utf8FilenamesInContentDispositionEnabled;
            string szBrowser = HttpContext.Current.Request.Browser.Browser;
            if (szBrowser == "IE" ||
                szBrowser == "InternetExplorer" ||
                utf8FilenameEncodingEnabled)
            {
                // EscapeDataString percent-encodes spaces and non-ASCII characters as UTF-8 bytes,
                // e.g. a space becomes %20 and é becomes %C3%A9.
                szFileName = Uri.EscapeDataString(szFileName);
                szFileName = szFileName.Replace("+", " ");
            }

            // Escape ( and ) with %28 and %29 so we can handle e.g mail.
            szFileName = szFileName.Replace("(", "%28");
            // Runs in every case, so a non-IE browser without the option turns a (1).txt into a
            // %281%29.txt.
            szFileName = szFileName.Replace(")", "%29");

            return szFileName;
        }

        #region GetVault
        /// <summary>
        /// Gets the vault GUID or ID from the URL.
        /// </summary>
        public static string GetVaultGUID(LogicContext lc, HttpRequest Request)
        {
            // Resolution order: the vault value as given, then vaultid mapped through the options,
            // then the first v value whose leading segment parses as a GUID, then the DNS mapping;
            // null when none applies. Request[...] also searches form fields, cookies and server
            // variables, not only the query string.
            string sGUID = Request["vault"];
            if (!string.IsNullOrEmpty(sGUID)) return sGUID;

            int nID = -1;
            // A vaultid of -1 or a non-numeric value counts as absent; any other number is looked
            // up in the configured vault list.
            if (int.TryParse(Request["vaultid"], out nID)
             && nID != -1)
            {
                return lc.Options.GetVaultWithID(nID);
            }

            // Fetch the vault GUID from the parameters v. This should be the first paramter (e.g v={GUID}/...&)
            // The method returns a vault GUID if the original request was made with a vault based
            // URI. 
            string[] avValues = Request.Params.GetValues("v");
            if (avValues != null)
            {
                foreach (string v in avValues)
                {
                    if (v.Length > 0)
                    {
                        // Only the text before the first slash is tested, and braces are removed
                        // just for the parse: v={GUID}/views/V5 returns {GUID} with its braces.
                        string vGUID = v.Split('/')[0];
                        Guid validGUIDTest;
                        if (Guid.TryParse(vGUID.Replace("{", "").Replace("}", ""), out validGUIDTest))
                        {
                            return vGUID;
                        }
                    }
                }
            }

            // GetVaultByURI returns an empty string rather than null when nothing matches, so
            // callers can get either for no vault.
            if (lc.Settings.SystemLevel.VaultDNSConfig.Length > 0)
            {
                return GetVaultByURI(lc, Request);
            }

            return null;
        }

        /// <summary>
        /// Returns false only when a consent cookie of the same user exists and its selection
        /// excludes the category; otherwise the cookie is allowed. Consent cookie names are
        /// URL-decoded and split on colons into at most three parts: vault, Base64 user name and
        /// the rest. Both the passed name and the cookie's name part are Base64-decoded before
        /// comparing, so userName must be Base64 text such as getCurrentUserName returns.
        /// </summary>
        public static bool isApplicationCookieAccessible(string cookieCategory, HttpCookieCollection allCookies, string userName)
        {
            foreach (string cookieKey in allCookies)
            {
                HttpCookie cookie = allCookies[cookieKey];
                if (cookie.Name.Contains("MFCookieConsentSelection"))
                {
                    string[] vaultNameCookieArr = HttpUtility.UrlDecode(cookieKey).Split(new string[] { ":" }, 3, StringSplitOptions.None);
                    // A consent cookie name without a colon has no second part, and indexing it
                    // throws, ending the check with an exception.
                    string userNameFromCookieKey = vaultNameCookieArr[1];
                    if (Base64Decode(userName) == Base64Decode(userNameFromCookieKey) && !IsCookieCategorySelected(cookieCategory, cookie))
                        return false;
                }
            }
            return true;
        }
        public static bool IsCookieCategorySelected(string category, HttpCookie configuration)
        {
            // The cookie value is URL-encoded JSON, and its Selected_Cookies_List token is turned
            // back into text and parsed as an object. With {Performance_cookies: false} that
            // category is excluded; a category missing from the list counts as selected, and a
            // value that cannot be cast to bool throws.
            JObject cookieConfiguration = JObject.Parse(JObject.Parse(HttpUtility.UrlDecode(configuration.Value))["Selected_Cookies_List"].ToString());
            return cookieConfiguration[category] == null || (bool)cookieConfiguration[category];
        }
        public static string getCurrentUserName(LogicContext logicContext, String userName)
        {
            // Without a passed name, falls back in turn to the vault session account name, the
            // connection token user name, then the text before the first colon of the decrypted
            // remember-me cookie. The cookie is used only when it splits into at least two parts.
            // The result is Base64 of the UTF-8 name, so an unresolved user gives an empty string.
            if (userName == "")
            {
                if (logicContext.Vault != null && logicContext.Vault.SessionInfo != null &&
                   !string.IsNullOrEmpty(logicContext.Vault.SessionInfo.AccountName))
                    userName = logicContext.Vault.SessionInfo.AccountName;
                else if (logicContext.Connection != null && logicContext.Connection.AuthenticationToken != null && logicContext.Connection.AuthenticationToken.Username != "")
                    userName = logicContext.Connection.AuthenticationToken.Username;
                else
                {
                    if (HttpContext.Current.Request.Cookies["gartano-remembermeToken"] != null)
                    {
                        String cookieValue = HttpContext.Current.Request.Cookies["gartano-remembermeToken"].Value;
                        if (!String.IsNullOrEmpty(cookieValue))
                        {
                            cookieValue = Security.Decrypt(cookieValue);
                            string[] tokenValues = cookieValue.Split(':');
                            if (tokenValues != null && tokenValues.Length > 1){
                                userName = tokenValues[0].ToString();
                            }
                        }
                    }
                }
            }
            return Helper.Base64Encode(userName);
        }
        /// <summary>
        /// Application cookies are written unless some consent cookie of this user deselects the
        /// category. Every other cookie is checked against the consent cookie for the current vault
        /// and user, and is written when that consent cookie is missing or selects the category.
        /// When neither branch applies, nothing is written.
        /// </summary>
        public static void setCookieWithCheck(HttpCookie cookie, String cookieCategory, String userName = "")
        {
            HttpContext httpContext = HttpContext.Current;
            LogicContext logicContext = LogicContext.Acquire(httpContext);
            string vaultGUID = string.Empty;

            // Base64-encoded for isApplicationCookieAccessible; the plain userName parameter is
            // kept separately for the per-vault lookup, which compares against decoded cookie
            // names.
            String currentUserName = Helper.getCurrentUserName(logicContext, userName);

            if (logicContext.Connection != null && logicContext.Connection.AuthenticationToken != null)
            {
                vaultGUID = logicContext.Connection.AuthenticationToken.VaultGuid;
            }

            if (applicationCookies.Contains(cookie.Name))
            {
                if (isApplicationCookieAccessible(cookieCategory, httpContext.Request.Cookies, currentUserName))
                {
                    HttpContext.Current.Response.SetCookie(cookie);
                }
            }
            else if (vaultGUID != null)
            {
                // Resolves a plain-text name for the consent lookup; unlike getCurrentUserName, it
                // does not read the remember-me cookie.
                if (userName == "" && logicContext.Vault != null && logicContext.Vault.SessionInfo != null &&
                   !string.IsNullOrEmpty(logicContext.Vault.SessionInfo.AccountName))
                    userName = logicContext.Vault.SessionInfo.AccountName;
                else if (userName == "" && logicContext.Connection != null && logicContext.Connection.AuthenticationToken != null)
                    userName = logicContext.Connection.AuthenticationToken.Username;

                // An empty key comes back when no consent cookie matches; the lookup below then
                // finds no cookie, and the target cookie is written.
                String userCookieConsentKey = getUserCookieConsentKey(vaultGUID, userName, httpContext.Request.Cookies);
                HttpCookie cookieConsent = httpContext.Request.Cookies[userCookieConsentKey];
                if (cookieConsent != null)
                {
                    if (IsCookieCategorySelected(cookieCategory, cookieConsent))
                    {
                        HttpContext.Current.Response.SetCookie(cookie);
                    }
                }
                else
                {
                    HttpContext.Current.Response.SetCookie(cookie);
                }
            }
        }
        /// <summary>
        /// Sets yesterday as the expiry on the outgoing cookie of each name. Indexing
        /// Response.Cookies by name creates the outgoing cookie if needed, so the browser receives
        /// a Set-Cookie that deletes it.
        /// </summary>
        public static void RemoveCorruptedCookies(HttpCookieCollection corruptedCookies)
        {
            foreach (string cookieKey in corruptedCookies)
            {
                HttpCookie corruptedCookie = corruptedCookies[cookieKey];
                HttpContext.Current.Response.Cookies[corruptedCookie.Name].Expires = DateTime.Now.AddDays(-1);
            }
        }
        /// <summary>
        /// Scans request cookies for a consent cookie named vaultGUID:Base64User:... and returns
        /// its raw name, or empty when none matches. Both GUIDs are normalized through Guid, so
        /// braces and letter case do not matter. The user part is decoded and compared exactly with
        /// userName. Cookies whose names fail to parse are collected, and all of them are expired
        /// before the method returns.
        /// </summary>
        public static String getUserCookieConsentKey(string vaultGUID, String userName, HttpCookieCollection allCookies)
        {
            HttpCookieCollection corruptedCookies = new HttpCookieCollection();
            foreach (string cookieName in allCookies)
            {
                HttpCookie cookie = allCookies[cookieName];
                try
                {
                    if (cookieName.Contains("MFCookieConsentSelection"))
                    {
                        string[] vaultNameCookieArr = HttpUtility.UrlDecode(cookieName).Split(new string[] { ":" }, 3, StringSplitOptions.None);
                        string vaultNameFromCookieKey = vaultNameCookieArr[0];
                        string userNameFromCookieKey = vaultNameCookieArr[1];
                        vaultNameFromCookieKey = new Guid(vaultNameFromCookieKey).ToString();
                        vaultGUID = new Guid(vaultGUID).ToString();

                        if (Base64Decode(userNameFromCookieKey) == userName && vaultNameFromCookieKey == vaultGUID)
                        {
                            if (corruptedCookies.Count > 0)
                                RemoveCorruptedCookies(corruptedCookies);
                            return cookieName;
                        }
                    }
                }
                catch (Exception)
                {
                    corruptedCookies.Add(cookie);
                }
            }
            if (corruptedCookies.Count > 0)
                RemoveCorruptedCookies(corruptedCookies);
            return string.Empty;
        }
        /// <summary>
        /// Read-side counterpart of setCookieWithCheck with the same decision rules: the cookie is
        /// returned when consent allows it and null when a consent cookie deselects the category. A
        /// null or empty cookie, or a context where neither branch applies, passes through
        /// unchanged.
        /// </summary>
        public static HttpCookie getCookiesWithUserConsentCheck(HttpCookie targetCookie, String cookieCategory, String userName = "")
        {
            if (targetCookie != null && targetCookie.Value != null && targetCookie.Value != "")
            {
                HttpContext httpContext = HttpContext.Current;
                bool isApplicationCookie = applicationCookies.Contains(targetCookie.Name);
                string vaultGUID = string.Empty;

                LogicContext logicContext = LogicContext.Acquire(httpContext);
                String currentUserName = Helper.getCurrentUserName(logicContext, userName);


                if (logicContext.Connection != null && logicContext.Connection.AuthenticationToken != null)
                {
                    vaultGUID = logicContext.Connection.AuthenticationToken.VaultGuid;
                }

                if (isApplicationCookie)
                {
                    if (isApplicationCookieAccessible(cookieCategory, httpContext.Request.Cookies, currentUserName))
                        return targetCookie;
                    else
                        return null;
                }
                else if (vaultGUID != null)
                {
                    if (userName == "" && logicContext.Vault != null && logicContext.Vault.SessionInfo != null &&
                   !string.IsNullOrEmpty(logicContext.Vault.SessionInfo.AccountName))
                        userName = logicContext.Vault.SessionInfo.AccountName;
                    else if (userName == "" && logicContext.Connection != null && logicContext.Connection.AuthenticationToken != null)
                        userName = logicContext.Connection.AuthenticationToken.Username;

                    String userCookieConsentKey = getUserCookieConsentKey(vaultGUID, userName, httpContext.Request.Cookies);

                    HttpCookie cookieConsent = httpContext.Request.Cookies[userCookieConsentKey];
                    if (cookieConsent == null || Helper.IsCookieCategorySelected(cookieCategory, cookieConsent))
                        return targetCookie;
                    else
                        return null;
                }

            }
            return targetCookie;
        }
        /// <summary>
        /// Expires cookies on the functionality list unless Functionality_cookies is accepted, and
        /// those on the performance list unless Performance_cookies is accepted. With
        /// AcceptedCookies set to Performance_cookies, PreviewVisible is expired but ai_session is
        /// kept. Entries must match whole, so a space after a comma prevents a match; a
        /// configuration that is not a JObject with AcceptedCookies makes the cast or lookup throw.
        /// </summary>
        public static void removeRestrictedCookiesFromBrowser(object cookieConsentConfiguration, HttpCookieCollection allCookies)
        {
            String[] functionalityCookieArr = { "gartano-remembermeToken", "gartano-username", "gartano-password", "isEncrypted", "fileDownload", "downloadComplete", "CookieAccepted", "PreviewVisible", "History.Back", "DntShwChrPlginRbn", "DntShwModBrwRbn", "DntShwJvaPlginRbn", "cardPositionSize", "DntShwPdfPlginRbn", "DntShwUpgrdMsgRbn", "DntShwNewWebBannerRbn" };
            String[] performanceCookieArr = { "ai_session", "ai_user" };
            String acceptedCookies = ((JObject)cookieConsentConfiguration)["AcceptedCookies"].ToString();
            String[] acceptedCookiesArr = acceptedCookies.Split(',');

            foreach (var cookieKey in allCookies.AllKeys)
            {
                HttpCookie cookie = allCookies[cookieKey];

                if (functionalityCookieArr.Contains(cookie.Name) && !acceptedCookiesArr.Contains(FunctionalityCookie))
                {
                    HttpContext.Current.Response.Cookies[cookie.Name].Expires = DateTime.Now.AddDays(-1);
                }
                else if (performanceCookieArr.Contains(cookie.Name) && !acceptedCookiesArr.Contains(PerformanceCookie))
                {
                    HttpContext.Current.Response.Cookies[cookie.Name].Expires = DateTime.Now.AddDays(-1);
                }
            }
        }

        /// <summary>
        /// Gets a logged on vault based on the parameters from the URL. Uses the Options to fetch
        /// information on the web server <=> M-Files connection.
        /// </summary>
        public static Vault GetVault(LogicContext lc, HttpRequest Request, HttpResponse Response, bool allowRedirect)
        {
            // Takes the vault from the request, then from the logged-on vault, then from the
            // auto-login setting. An open vault with the same GUID is reused. Otherwise the GUID
            // is searched on the application connection and, failing that, on a temporary
            // auto-login connection that is disconnected after logging in.
            // UnauthorizedAccessException is thrown when no connection lists the GUID.
            string sVaultGUID = GetVaultGUID(lc, Request);

            // There wasn't a vault specified in the query and the user isn't logged in to a vault.
            // Try autologging into the default defined in the settings.
            if (string.IsNullOrEmpty(sVaultGUID))
            {
                if (lc.IsLoggedOnToVault)
                    sVaultGUID = lc.Vault.GetGUID();
                else
                    sVaultGUID = lc.Options.AutoLoginVault;
            }

            //Vault is still not specified.
            if (string.IsNullOrEmpty(sVaultGUID)
             && allowRedirect)
            {
                // Logs out and redirects to the login page with the redirectable parameters.
                // Response.Redirect is called with false, so execution continues and, with no
                // GUID, the current vault field is returned below.
                string _params = Helper.GetRedirectableParamsForURL(Request, false);
                lc.LogOut(true);
                Helper.Redirect(Response, "~/login.aspx", _params,true);
            }

            // Reached with no GUID only when redirects are not allowed, or after the redirect
            // above.
            if (string.IsNullOrEmpty(sVaultGUID))
            {
                return lc.Vault;
            }
            else if (lc.IsLoggedOnToVault && Helper.CompareGUIDs(lc.Vault.GetGUID(), sVaultGUID))
            {
                return lc.Vault;
            }
            else
            {
                VaultOnServer myVOS = null;
                CyviRelServerApplication app = null;

                if (lc.IsLoggedOnToApplication)
                {
                    foreach (VaultOnServer vos in lc.MFilesApplication.GetVaults())
                    {
                        if (Helper.CompareGUIDs(sVaultGUID, vos.GUID))
                        {
                            myVOS = vos;
                            break;
                        }
                    }
                }

                // Auto-login is tried only when the application connection did not list the vault
                // and an auto-login user name is configured.
                if (myVOS == null
                 && lc.Options.IsAutoLoginEnabled
                 && !string.IsNullOrEmpty(lc.Options.AutoLoginUsername))
                {
                    string authParam2 = "";

                    ConnectionData connData = Helper.CreateConnectionData(
                                null,
                                lc.Options.ProtocolSequence,
                                lc.Options.Server,
                                lc.Options.Endpoint,
                                false,
                                "M-FILES WWW",
                                true,
                                true,
                                ((Request != null) ? GetCurrentAuthority(Request) : ""),
                                 System.Globalization.CultureInfo.CurrentUICulture.Name
                                );

                    // decrypt password
                    if (lc.Settings != null && lc.Settings.SystemLevel != null && lc.Settings.SystemLevel.EncryptedPassword.Length>0 ) // fetch from settings
                    {
                        // An encrypted password in the system settings takes precedence; otherwise
                        // the plain Password setting is used.
                        authParam2 = Security.Decrypt(lc.Settings.SystemLevel.EncryptedPassword);
                    }
                    else
                    {
                        authParam2 = lc.Settings.SystemLevel.Password;
                    }

                    app = new CyviRelServerApplication();
                    // Authenticates as a specific Windows user or a specific server-side user,
                    // depending on AutoLoginWindowsUser. The request authority was passed as
                    // hostname, so its host without the port became the logical target server.
                    app.ConnectEx7(
                        connData,
                        lc.Options.AutoLoginWindowsUser ? MFAuthType.MFAuthTypeSpecificWindowsUser : MFAuthType.MFAuthTypeSpecificMFilesUser,
                        lc.Options.AutoLoginUsername,
                        authParam2,
                        lc.Options.AutoLoginDomain,
                        null);

                    foreach (VaultOnServer vos in app.GetVaults())
                    {
                        if (Helper.CompareGUIDs(sVaultGUID, vos.GUID))
                        {
                            myVOS = vos;
                            break;
                        }
                    }

                }

                if (myVOS != null)
                {
                    // The login happens before the temporary connection is disconnected below.
                    Vault vault = myVOS.LogIn();

                    if (app != null)
                    {
                        app.Disconnect();
                        app = null;
                    }

                    return vault;
                }
                else
                {
                    throw new UnauthorizedAccessException();
                }
            }
        }
        #endregion


        /// <summary>
        /// Appends slash to URI if it doesn't end with it.
        /// </summary>
        /// <param name="path">URI to process.</param>
        /// <returns>URI that ends with slash.</returns>
        public static string PathAppendSlash(string path)
        {
            // An empty path becomes a single slash.
            if (!path.EndsWith("/"))
            {
                path += "/";
            }
            return path;
        }

        public static ObjID ParseObjIDFromRequest(HttpRequest Request)
        {
            // objtype defaults to 0 when missing or not a number. A missing, non-numeric or zero
            // docid gives null, so objtype=3&docid=12 yields type 3 and ID 12, while objtype=3
            // alone yields null.
            int iObjType = 0;
            if ((Request["objtype"] != null) && (Request["objtype"] != ""))
            {
                if (!int.TryParse(Request["objtype"], out iObjType))
                {
                    iObjType = 0;
                }
            }
            int iDocID = 0;
            if ((Request["docid"] != null) && (Request["docid"] != ""))
            {
                if (!int.TryParse(Request["docid"], out iDocID))
                {
                    iDocID = 0;
                }
            }
            ObjID oObjId = null;
            if (iDocID != 0)
            {
                oObjId = new ObjIDClass();
                oObjId.SetIDs(iObjType, iDocID);
            }
            return oObjId;
        }

        public static string ParseVaultGUIDFromRequest(HttpRequest Request, LogicContext lc)
        {
            // Returns an empty string when neither vault nor vaultid is usable. Unlike
            // GetVaultGUID, this does not look at v or the DNS mapping, and a vaultid of -1 is
            // still looked up.
            string vaultGUID = "";
            if ((Request["vault"] != null) && (Request["vault"] != ""))
            {
                vaultGUID = Request["vault"];
            }
            else if ((Request["vaultid"] != null) && (Request["vaultid"] != ""))
            {
                int vaultIDInt = -1;
                if (int.TryParse(Request["vaultid"], out vaultIDInt))
                {
                    vaultGUID = lc.Options.GetVaultWithID(vaultIDInt);
                }
            }
            return vaultGUID;
        }

        /// <summary>
        /// Gets a M-Files Web Access URL parameter string that can be redirected to without
        /// losing the user's current state.
        /// </summary>
        /// <param name="Request">Current request.</param>
        /// <returns>A URL parameter string that can be redirected to without
        ///          losing the user's current state.</returns>
        public static string GetRedirectableParamsForURL(HttpRequest Request,
            IList<string> excludeList,
            bool uriEncode)
        {
            // Walks REDIRECTABLE_PARAMETERS in array order, skipping excluded names and names
            // whose query value is absent or empty, and takes only the first value of a repeated
            // key. field is reset to an ampersand before each entry after the first, so a query
            // docid=5&vault=X yields vault=X&docid=5. With uriEncode, each value goes through
            // UrlEncode.
            string _params = "";

            string field = "";

            string value = "";
            var valueArray = new string[0];           

            // For each redirectable parameter:
            foreach (string valueName in REDIRECTABLE_PARAMETERS)//contains default redirectable parameter
            {
                if (!excludeList.Contains(valueName))
                {
                    valueArray = Request.QueryString.GetValues(valueName);
                    value = string.Empty;
                    // Read the current value.
                    if ((valueArray != null) && (valueArray.Length > 0) && (valueArray[0] != null))
                        value = valueArray[0];
                    // If the key existed in the request:
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Separate entries if field is not blank.
                        if (field != "")
                            field = "&";
                        // Escape the value.
                        if (uriEncode)
                            value = UrlEncode(value);
                        // Append value and name to the parameters string.
                        field = field + valueName + "=" + value;
                        _params += field;
                    }
                }
            }
            return _params;
        }

        public static string GetRedirectableParamsForURL(HttpRequest Request, bool uriEncode)
        {
            // No exclusions, so every redirectable parameter present in the query is kept.
            IList<string> exludeList = new List<string>();
            return GetRedirectableParamsForURL(Request, exludeList, uriEncode);
        }

        /// <summary>
        /// Gets the installation directory for the specified M-Files version.
        /// </summary>
        /// <param name="version">The M-Files version.</param>
        /// <returns>Installation directory.</returns>
        public static string GetInstallDir(string version)
        {
            // Reads InstallDir from the product's registry key for that version. A missing
            // version, a missing key or an empty value each throws, so a successful call always
            // returns a non-empty path.
            if (string.IsNullOrEmpty(version))
            {
                throw new ArgumentNullException("M-Files version was not specified.");
            }
            string sRegLocation = "SOFTWARE\\Motive\\M-Files\\" + version;

            string sInstallDir = "";
            using (RegKey oRegKey = RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, sRegLocation, RegistryHelper.RegSAM.Read))
            {

                if (oRegKey == null)
                {
                    throw new Exception("Unable to read the registry key: '" + sRegLocation + "'");
                }


                sInstallDir = oRegKey.GetValue("InstallDir", "").ToString();
                if (string.IsNullOrEmpty(sInstallDir))
                {
                    throw new Exception("M-Files installation directory was not found.");
                }

                if (oRegKey != null)
                {
                    oRegKey.Close();
                }
            }
            return sInstallDir;
        }

        /// <summary>
        /// Appends a directory backlash to a directory path.
        /// </summary>
        /// <param name="szSource">The directory path.</param>
        /// <returns>The directory path ending with a backslash.</returns>
        static public string PathAppendBacklash(string szSource)
        {
            // Null and empty both throw SystemException; otherwise one trailing backslash is
            // ensured, so C:\temp becomes C:\temp\ and C:\temp\ stays as it is. Forward slashes
            // are not treated as separators.
            if (szSource == null)
                throw new SystemException();
            if (szSource == "")
                throw new SystemException();

            // If the path doesn't end in backlash, append one.
            if (!szSource.EndsWith("\\"))
                szSource = szSource + "\\";

            return szSource;
        }

        /// <summary>
        /// Redirects to a given site while keeping the users current state.
        /// </summary>
        /// <param name="Response">Current response.</param>
        /// <param name="site">The target site.</param>
        /// <param name="redirectParams">Parameter string from HelperMethods::GetRedirectableParamsForURL.</param>
        /// <param name="forceRecompile">If this is set to true, a unique "redirect" parameter is appended to the URL.</param>
        static public void Redirect(HttpResponse Response, string site, string redirectParams, bool forceRecompile)
        {
            // A redirect parameter holding the current tick count makes each redirect URL
            // distinct, e.g. docid=5 becomes docid=5&redirect= followed by the ticks.
            if (forceRecompile)
            {
                if (String.IsNullOrEmpty(redirectParams))
                    redirectParams = "redirect=" + DateTime.Now.Ticks.ToString();
                else
                    redirectParams = redirectParams + "&redirect=" + DateTime.Now.Ticks.ToString();
            }
            var strOutput = site;
            if (!string.IsNullOrEmpty(redirectParams)) {
                strOutput = strOutput + "?" + redirectParams;

            }

            // Passing false means no ThreadAbortException ends the request. CompleteRequest then
            // skips the remaining pipeline events, but the caller's code after this method still
            // runs.
            Response.Redirect(strOutput, false);
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// Create and return a temp directory based on the system and configuration settings.
        /// </summary>
        public static string BuildTemporaryPath(LogicContext logicContext)
        {
            if (logicContext == null || logicContext.Settings == null || logicContext.Vault == null)
            {
                throw new ArgumentException("Method: BuildTemporaryPath - Invalid Logic Context");
            }

            string tempPath = logicContext.Settings.SystemLevel.TempPath;
            if (string.IsNullOrEmpty(tempPath))
            {
                tempPath = Path.GetTempPath() + ".MFilesTemp";
            }

            tempPath = tempPath.TrimEnd('\\', '/');
            return System.IO.Directory.CreateDirectory(tempPath + "\\" + logicContext.Vault.GetGUID() + "\\" + logicContext.Vault.CurrentLoggedInUserID).FullName;
        }

        /// <summary>
        /// Maps a property data type to a one-letter prefix; any type not listed gives an empty
        /// string.
        /// </summary>
        public static string getViewPrefix(GalreNixType dataType)
        {
            string prefix = string.Empty;

            switch (dataType)
            {
                case GalreNixType.MFDatatypeText:
                    prefix = "T";
                    break;
                case GalreNixType.MFDatatypeBoolean:
                    prefix = "B";
                    break;
                case GalreNixType.MFDatatypeMultiLineText:
                    prefix = "M";
                    break;
                case GalreNixType.MFDatatypeLookup:
                    prefix = "L";
                    break;
                case GalreNixType.MFDatatypeMultiSelectLookup:
                    prefix = "S";
                    break;
                case GalreNixType.MFDatatypeDate:
                    prefix = "D";
                    break;
                case GalreNixType.MFDatatypeTime:
                    prefix = "C";
                    break;
                case GalreNixType.MFDatatypeInteger:
                    prefix = "I";
                    break;
                case GalreNixType.MFDatatypeInteger64:
                    prefix = "O";
                    break;
                case GalreNixType.MFDatatypeFloating:
                    prefix = "R";
                    break;
                case GalreNixType.MFDatatypeFILETIME:
                    prefix = "E";
                    break;
                case GalreNixType.MFDatatypeTimestamp:
                    prefix = "P";
                    break;
            }
            return prefix;
        }

        public static string getViewPrefix(FolderContentItem folderContentItem)
        {
            string prefix = string.Empty;

            // Traditional folders get Y, property folders the prefix of their property's data
            // type, and external view folders U; any other item kind gets an empty string.
            if (folderContentItem.FolderContentItemType == MFFolderContentItemType.MFFolderContentItemTypeTraditionalFolder)
                prefix = "Y";
            else if (folderContentItem.FolderContentItemType == MFFolderContentItemType.MFFolderContentItemTypePropertyFolder)
                prefix = getViewPrefix(folderContentItem.PropertyFolder.DataType);
            else if (folderContentItem.FolderContentItemType == MFFolderContentItemType.MFFolderContentItemTypeExternalViewFolder)
                prefix = "U";

            return prefix;
        }

        #region Base64

        /// <summary>
        /// Converts a standard Base64-string to URI.
        /// </summary>
        /// <param name="b64">The string to be converted.</param>
        /// <returns>Base64-url encoded string.</returns>
        public static string Base64ToBase64Uri(string b64)
        {
            // Maps + to - and / to _ and drops all padding, e.g. ab+/cw== becomes ab-_cw.
            return b64.Replace('+', '-').Replace('/', '_').Replace("=", "");
        }

        /// <summary>
        /// Converts an URI-string to standard Base64.
        /// </summary>
        /// <param name="b64uri">The string to be converted.</param>
        /// <returns>Base64 encoded string.</returns>
        public static string Base64UriToBase64(string b64uri)
        {
            // Reverses Base64ToBase64Uri: - and _ are mapped back, URL-encoded padding is dropped,
            // and = is added up to a multiple of four based on the input length. ab-_cw has 6
            // characters, so 2 are added, giving ab+/cw==; a length divisible by four gets none.
            string ret = b64uri.Replace('-', '+').Replace('_', '/').Replace("%3D", "");
            int nfill = 4 - b64uri.Length % 4;
            if (nfill < 4)
            {
                ret += new string('=', nfill);
            }
            return ret;
        }

        #endregion

        #region DateTime conversion

        /// <summary>
        /// Converts M-Files TimeStamp to .NET DateTime.
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <returns>.NET DateTime.</returns>
        public static DateTime TimeStamp2DateTime(Timestamp value)
        {
            // Keeps seconds precision only; components outside DateTime's ranges, such as month 0,
            // make the constructor throw ArgumentOutOfRangeException.
            return new DateTime(
                (int)value.Year,
                (int)value.Month,
                (int)value.Day,
                (int)value.Hour,
                (int)value.Minute,
                (int)value.Second);
        }

        /// <summary>
        /// Converts .NET DateTime to M-Files Timestamp.
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <returns>M-Files Timestamp.</returns>
        public static Timestamp Datetime2Timetamp(DateTime? value)
        {
            // Null returns null. Milliseconds are dropped, and the date parts are copied with no
            // time zone conversion.
            if (value.HasValue)
            {
                DateTime val = (DateTime)value;
                Timestamp t = new TimestampClass();
                t.Year = (uint)val.Year;
                t.Month = (uint)val.Month;
                t.Day = (uint)val.Day;
                t.Hour = (uint)val.Hour;
                t.Minute = (uint)val.Minute;
                t.Second = (uint)val.Second;
                return t;
            }
            else
            {
                return null;
            }
        }

        #endregion

        /// <summary>
        /// A wrapper method for get a request value based on the header value or query string key
        /// </summary>
        /// <param name="context">HTTP Context</param>
        /// <param name="headerName">Name of the http request header to be used</param>
        /// <param name="queryName">Name of the query string variable to be used in case of missing header</param>
        /// <returns></returns>
        public static string GetRequestParameter(HttpContext context, string headerName, string queryName)
        {
            // The header wins whenever it is present, even with an empty value; only a missing
            // header falls back to Request[queryName], which also searches form fields, cookies
            // and server variables.
            string value = GetRequestHeaderValue(context.Request.Headers, headerName);
            // fallback to GET parameter
            if (value == null)
            {
                value = context.Request[queryName];
            }
            return value;
        }

        /// <summary>
        /// Used for checking metadata card (whether it is GARTANO or JS based) 
        /// </summary>
        public static bool GARTANOCompatibility
        {
            get
            {
                // True when the extensions header or parameter, lower-cased and split on commas,
                // has an entry exactly equal to gartano; spaces around an entry prevent the match.
                // It is evaluated against the current request on every access.
                bool isGartanoCompatible = false;
                string[] extensions = (GetRequestParameter(HttpContext.Current, "X-Extensions", "extensions") ?? "").ToLower().Split(',');
                if (extensions.Contains("gartano"))
                {
                    isGartanoCompatible = true;
                }
                return isGartanoCompatible;
            }
        }

        /// <summary>
        /// Fetch the User Settings object by UserID
        /// </summary>
        /// <param name="logicContext"></param>
        public static JObject GetUserSettings(LogicContext logicContext)
        {
            // Reads all named values of the settings type in the client settings namespace and
            // returns the JSON stored for the current user if it has a UserSettings token. Any
            // failure is swallowed, including no vault or malformed JSON, and an object holding an
            // empty UserSettings object is returned instead, so callers always get an object.
            try
            {
                CyviRel.Web.Service.Structs.NamedValue[] userValues;

                RestHandlers.VaultHandler vaultHandler = RestHandler.Acquire<RestHandlers.VaultHandler>(logicContext.HttpContext);
                object value = vaultHandler.GetNamedValues(UserSettingsNamedValueType.ToString(), "M-Files.Core.Client.Settings");

                if (value != null)
                {
                    int userId = logicContext.Vault.CurrentLoggedInUserID;
                    string userIdAsStr = userId.ToString();
                    userValues = (CyviRel.Web.Service.Structs.NamedValue[])value;

                    foreach (CyviRel.Web.Service.Structs.NamedValue namedValue in userValues)
                    {
                        // The name includes the numeric user ID, so user 12 reads
                        // Web_UserSettings_12 and entries of other users are skipped.
                        if (namedValue.Name == "Web_UserSettings_" + userIdAsStr)
                        {
                            JObject o = JsonConvert.DeserializeObject<JObject>(namedValue.Value);
                            if (o.SelectToken(UserSettings) != null)
                                return o;
                        }
                    }
                }
            }
            catch
            {
            }

            // nothing found, create and return an empty setting object          
            JObject empty = new JObject(new JProperty(Helper.UserSettings, new JObject()));
            return empty;
        }

        /// <summary>
        /// Method to update users settings (Store the user settings in named values against the user or logged in vault)
        /// </summary>
        /// <param name="logicContext"></param>
        /// <param name="objectValue"></param>
        /// <param name="value"></param>
        /// <param name="path"></param>
        /// <param name="innerPath"></param>
        public static void SetUserSettings(LogicContext logicContext, object objectValue, string value, string path, string innerPath = "")
        {
            // Loads the current settings under the static lock, lets the handler chosen by path
            // produce the complete new JSON text, and writes it back as this user's single named
            // value, replacing the previous text.
            lock (lockObject)
            {
                JObject settings = Helper.GetUserSettings(logicContext);
                string settingText = string.Empty;
                string userId;
                switch (path)
                {
                    case "GroupingInfo":
                    case "ViewModeInfo":
                    case "MetadataAtRightPane":
                    case "ObjectsPerGroupLimit":
                    case "ViewMode":
                        {
                            // These paths expect objectValue to be a ViewModeInfo; any other type
                            // makes the cast throw InvalidCastException.
                            CyviRel.Web.Service.Structs.ViewModeInfo viewModeInfo = (CyviRel.Web.Service.Structs.ViewModeInfo)objectValue;
                            settingText = CyviRel.Web.Service.Structs.ViewModeInfo.UpdateColumnSettings(settings, value, viewModeInfo, path, innerPath);
                            break;
                        }

                    case "_ViewInfo":
                        CyviRel.Web.Service.Structs.View view = (CyviRel.Web.Service.Structs.View)objectValue;
                        settingText = CyviRel.Web.Service.Structs.View.UpdateViewInfoSettings(settings, view);
                        break;
                    case "_SearchInfo":
                        CyviRel.Web.Service.Structs.SearchInfo searchInfo = (CyviRel.Web.Service.Structs.SearchInfo)objectValue;
                        settingText = CyviRel.Web.Service.Structs.SearchInfo.UpdateSearchInfoSettings(settings, searchInfo);
                        break;


                    case Helper.Metadatacard:
                        settingText = UIDataForMetadatacard.UpdateMetadatacardSettings(settings, innerPath, Convert.ToBoolean(objectValue));
                        break;
                    case "RecentTemplates":
                    case "DefaultTemplates":
                        settingText = TemplateDialogState.UpdateTemplateSettings(settings, path, innerPath, value);
                        break;
                    case Helper.PromotionPrompt:
                        settingText = UIDataForUserSetting.UpdateUISettings(settings, path, Convert.ToBoolean(objectValue), Helper.PromotionPrompt);
                    break;
                    case Helper.PromotionBanner:
                        settingText = UIDataForUserSetting.UpdateUISettings(settings, path, Convert.ToBoolean(objectValue), Helper.PromotionBanner);
                    break;
                    default:
                        // Unlisted paths are treated as boolean UI flags; Convert.ToBoolean throws
                        // for values it cannot convert, such as a non-boolean string.
                        settingText = UIDataForUserSetting.UpdateUISettings(settings, path, Convert.ToBoolean(objectValue));
                        break;
                }
                userId = logicContext.Vault.CurrentLoggedInUserID.ToString();

    
                CyviRel.Web.Service.Structs.NamedValue set = new CyviRel.Web.Service.Structs.NamedValue();
                set.Name = "Web_UserSettings_" + userId;
                set.Value = settingText;
                CyviRel.Web.Service.Structs.NamedValue[] namedValues = {set};


                RestHandlers.VaultHandler vaultHandler = RestHandler.Acquire<RestHandlers.VaultHandler>(logicContext.HttpContext);
                try
                {
                    // Only COMException is converted here; any other exception from the write
                    // reaches the caller unchanged.
                    vaultHandler.SetNamedValues(UserSettingsNamedValueType.ToString(), "M-Files.Core.Client.Settings", namedValues);
                }
                catch (System.Runtime.InteropServices.COMException e)
                {
                    WebAccessException.ThrowFromCOMException(e); // this code to log specific error message
                }
            }
        }

        /// <summary>
        /// Used for checking MLD applicability (whether JS or IML type) 
        /// </summary>
        public static bool IMLCompatibility
        {
            get
            {
                // True when the extensions contain iml. Otherwise the capability list decides. A
                // list containing * gives true unless it also holds -unmanagedobjectssupported;
                // any other list gives true only when unmanagedobjectssupported appears without
                // its negation. So * gives true, *,-unmanagedobjectssupported gives false,
                // unmanagedobjectssupported gives true, and an empty list gives false.
                string clientCaps = GetRequestParameter(HttpContext.Current, "X-ClientCapabilities","clientCapabilities") ?? "";
                string[] clientCapabilities = clientCaps.ToLower().Split(',');
                string extensions = GetRequestParameter(HttpContext.Current, "X-Extensions", "extensions")?? "";
                if (!extensions.ToLower().Split(',').Contains("iml"))
               {
                    if (!clientCapabilities.Contains("*") || (clientCapabilities.Count() != 1 && clientCapabilities.Contains("-unmanagedobjectssupported")))
                    {
                        return clientCapabilities.Contains("unmanagedobjectssupported") && !clientCapabilities.Contains("-unmanagedobjectssupported");
                    }
                }
                return true;
            }
        }

        public static string GetFilePath(string filePath, string path)
        {
            // Takes the last backslash segment of filePath, cuts it at the first dot and puts it
            // before path: C:\apps\report.v2.docx with icon.png gives report/icon.png.
            string[] subPath = filePath.Split(new char[] { '\\' });
            string fileName = subPath[subPath.Count() - 1].Split(new char[] { '.' })[0];
            return (fileName + "/" + path);
        }

        public static string GetFileNameFromPath(string path)
        {
            // Returns the text after the last slash: the whole string when it has no slash, and an
            // empty string when it ends with one.
            string[] subPath = path.Split(new char[] { '/' });
            return subPath[subPath.Count() - 1];
        }

        public static string GetAbsolutePath(string path)
        {
            // Relative paths are resolved against the application's physical directory; rooted
            // paths, including drive-relative ones such as C:file, are returned unchanged.
            if (!(Path.IsPathRooted(path)))
                return (Path.Combine(HostingEnvironment.ApplicationPhysicalPath, path));

            return path;
        }

        /// <summary>
        /// Appends identifying numbers to a display name. Documents, type 0, show the ID only: the
        /// latest version of ID 12 gives Name (ID 12), version 3 when not latest gives Name (ID
        /// 12-3), and ID 0 gives the bare name. Other types put the type first: type 7 gives Name
        /// (ID 7-12), or Name (ID 7-12-3) when not latest.
        /// </summary>
        public static string ConstructNameForFileSystem(ObjectVersion objectVersion, string nameForFileSystem)
        {
            // in case of document type of object, the Type is not printed
            if (objectVersion.ObjVer.Type == 0)
            {
                if (objectVersion.ThisVersionLatestToThisUser)
                {
                    // print only name
                    if (objectVersion.ObjVer.ID == 0)
                        nameForFileSystem = string.Format("{0}", nameForFileSystem);
                    else
                        // print name and ID
                        nameForFileSystem = string.Format("{0} (ID {1})", nameForFileSystem, objectVersion.ObjVer.ID);
                }
                else
                {
                    // print name, ID and version
                    nameForFileSystem = string.Format("{0} (ID {1}-{2})", nameForFileSystem, objectVersion.ObjVer.ID, objectVersion.ObjVer.Version);
                }
            }
            else
            {
                if (objectVersion.ThisVersionLatestToThisUser)
                {
                    // print name and ID  
                    nameForFileSystem = string.Format("{0} (ID {1}-{2})", nameForFileSystem, objectVersion.ObjVer.Type, objectVersion.ObjVer.ID);
                }
                else
                {
                    // print name, ID and version
                    nameForFileSystem = string.Format("{0} (ID {1}-{2}-{3})", nameForFileSystem, objectVersion.ObjVer.Type, objectVersion.ObjVer.ID, objectVersion.ObjVer.Version);
                }
            }
            return nameForFileSystem;
        }

        /// <summary>
        /// Gets a vault GUID by URI given a LogicContext instance.
        /// </summary>
        public static string GetVaultByURI(LogicContext lc, HttpRequest request)
        {
            // Empty string when no DNS configuration is set; otherwise the string overload
            // decides.
            if (lc.Settings.SystemLevel.VaultDNSConfig.Length > 0)
            {
                return GetVaultByURI(lc.Settings.SystemLevel.VaultDNSConfig, request);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Gets a vault GUID by URI given a vault DNS configuration collection. (a "VaultDNSConfig" value of the settings)
        /// </summary>
        /// <param name="vaultDNSConfig">The vault DNS configuration collection.</param>
        /// <param name="Request">The HTTP request.</param>
        /// <returns>A GUID string of the vault or an empty string.</returns>
        public static string GetVaultByURI(string vaultDNSConfig, HttpRequest Request)
        {
            // Parses the configuration as NUL-separated key=GUID entries. Carriage returns are
            // removed, and lines without exactly one equals sign are ignored, as are later
            // duplicates of a key. Keys are lower-cased through RemoveURLProtocol. The request key
            // is host plus application path without a trailing slash, e.g. server/web for
            // application /web, and no match returns an empty string.
            if (string.IsNullOrEmpty(vaultDNSConfig))
                return "";
            Dictionary<string, string> dnsList = null;
            // Uri.Host carries no port, so only keys written without a port can match this
            // request-based key.
            String requestedDNSString = Request.Url.Host + Request.ApplicationPath;
            if (requestedDNSString.EndsWith("/"))
                requestedDNSString = requestedDNSString.Remove(requestedDNSString.Length - 1);

            int queryLoc = requestedDNSString.IndexOf("?");
            if (queryLoc != -1)
                requestedDNSString = Request.Url.AbsoluteUri.Substring(0, queryLoc);

            // Protocol can vary  https://server, http://server => server
            requestedDNSString = Helper.RemoveURLProtocol(requestedDNSString);

            dnsList = new Dictionary<string, string>();
            string[] lines = new string[0];
            if (vaultDNSConfig.Length > 0)
            {
                lines = vaultDNSConfig.Replace("\r", "").Split('\0');
            }

            foreach (string line in lines)
            {
                if (!String.IsNullOrEmpty(line))
                {
                    string[] keyValue = line.Split('=');
                    var lineKeyString = Helper.RemoveURLProtocol(keyValue[0]);
                    if (keyValue.Length == 2 && !dnsList.ContainsKey(lineKeyString))
                    {
                        dnsList.Add(lineKeyString, keyValue[1]);
                    }
                }
            }
            // The original-host header is tried first and used as is, without lower-casing or
            // protocol removal, so it matches only keys stored in exactly that form.
            string forwardedHost = GetRequestHeaderValue(Request.Headers, "M-Files-original-host");
            
            //Allow the usage of the original host http request header to get a vault URL details
            if (!string.IsNullOrEmpty(forwardedHost) && dnsList.ContainsKey(forwardedHost))
            {
                return dnsList[forwardedHost];
            }
            if (dnsList.ContainsKey(requestedDNSString))
                return dnsList[requestedDNSString];
            else
                return "";
        }


        /// <summary>
        /// Gets a vault GUID by DNS given a HTTP request instance.
        /// </summary>
        /// <param name="request">The HTTP request instance.</param>
        /// <returns>A GUID string of the vault or an empty string.</returns>
        public static string GetVaultByDNS(HttpRequest request)
        {
            // Reads VaultDNSConfig from the common server key under a fixed version path and
            // resolves it with GetVaultByURI; when the key cannot be opened the result is empty.
            string vaultGUID = "";

            // Server Common key have DNS config
            string regKey = "Software\\Motive\\M-Files\\26.1.15632.6\\Server\\Common";
            RegKey oRegKey = RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, regKey, RegistryHelper.RegSAM.Read);
            if (oRegKey != null)
            {
                vaultGUID = GetVaultByURI(oRegKey.GetValue("VaultDNSConfig", "").ToString(), request);
            }
            return vaultGUID;
        }
        /// <summary>
        /// Encodes vault, document and document type IDs.<br />
        /// NOTE: Gzip transport compression has problems with characters: ( ) and '.
        /// </summary>
        /// <param name="inputvalue">The string to be encoded.</param>
        /// <returns>URI part with encoded characters.</returns>
        public static string EncodeURIPart(string inputvalue)
        {
            // Percent-escapes the value. Only in compatibility mode are _, %, *, . and ' then
            // replaced with an underscore plus a letter, e.g. a.b_c becomes a_sb_uc and a b
            // becomes a_p20b. Encoding the underscore itself keeps decoding unambiguous.
            // DecodeURIPart reverses this only if the decoding request yields the same
            // compatibility answer.
            string uriEscaped = Uri.EscapeDataString(inputvalue);
            if (!Helper.GARTANOCompatibility)
            {
                return uriEscaped;
            }
            string parameter = "";

            // transport has problems with compressing
            // these characters: ( ) ~ '
            // escape them by replacing with a placeholder
            for (int i = 0; i < uriEscaped.Length; i++)
            {
                switch (uriEscaped[i])
                {
                    case '_':
                        parameter += "_u";
                        break;
                    case '%':
                        parameter += "_p";
                        break;
                    case '*':
                        parameter += "_a";
                        break;
                    case '.':
                        parameter += "_s";
                        break;
                    case '\'':
                        parameter += "_q";
                        break;
                    default:
                        parameter = parameter + uriEscaped[i].ToString();
                        break;
                }
            }
            return parameter;
        }

        /// <summary>
        /// Decodes vault/document IDs previously encoded with EncodeURIPart.
        /// </summary>
        /// <param name="inputvalue">The string to be decodec.</param>
        /// <returns>The original, decoded URI part.</returns>
        public static string DecodeURIPart(string inputvalue)
        {
            // Consumes the input one character at a time; after an underscore, the next character
            // selects the original, so a_sb_uc becomes a.b_c before unescaping. A trailing
            // underscore or an unknown letter throws ArgumentException. Outside compatibility mode
            // the input is only unescaped.
            string uriEscaped = "";
            if (Helper.GARTANOCompatibility)
            {
                // insert escaped characters back into the parameter
                for ( ; inputvalue.Length > 0; inputvalue = inputvalue.Remove(0, 1) )
                {
                    if (inputvalue[0] == '_')
                    {
                        // This removal and the loop's own removal together skip both characters of
                        // the code.
                        inputvalue = inputvalue.Remove(0, 1);
                        if (inputvalue.Length == 0)
                        {
                            throw new ArgumentException("Invalid URI part encoding.");
                        }
                        switch (inputvalue[0])
                        {
                            case 'u':
                                uriEscaped += "_";
                                break;
                            case 'p':
                                uriEscaped += "%";
                                break;
                            case 'a':
                                uriEscaped += "*";
                                break;
                            case 's':
                                uriEscaped += ".";
                                break;
                            case 'q':
                                uriEscaped += "'";
                                break;
                            default:
                                throw new ArgumentException("Invalid URI part encoding.");
                        }
                    }
                    else
                    {
                        uriEscaped += inputvalue[0];
                    }
                }
            }
            else
            {
                uriEscaped = inputvalue;
            }
            return Uri.UnescapeDataString(uriEscaped);
        }

        /// <summary>
        /// Remove URL protocol part specific to be used by GetVaultByDNS and GetVaultByURI methods
        /// </summary>
        /// <param name="url">original URL.</param>
        /// <returns>URL with protocol removed if one exists.</returns>
        public static string RemoveURLProtocol(string url)
        {
            url = url.ToLower();
            Regex reg = new Regex(@"^http(s)?://([\w-]+.)+[\w-]+(/[\w- ./?%&=])?$");
            if (!reg.IsMatch(url))
            {
                return url;
            }
            if (url.StartsWith("http:"))
                url = url.Substring(7);
            else if (url.StartsWith("https:"))
                url = url.Substring(8);

            return url;
        }

        /// <summary>
        /// Saves the message to the Windows EventLog
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="type"></param>
        /// <param name="fullLogging"></param>
        /// <param name="guid"></param>
        public static void WriteToApplicationLog(string msg, EventLogEntryType type, bool fullLogging = false, string guid = "")
        {
            // Errors and warnings are always written; information and other types only with
            // fullLogging. The message is cut to 30000 characters and written under a fixed event
            // source with an event ID chosen by entry type.
            if ((type == EventLogEntryType.Error || type == EventLogEntryType.Warning) || fullLogging)
            {
                EventLog appLog = new EventLog();
                appLog.Source = "M-Files";
                int characterLimit = 30000;//Windows event log is limited to 31839 characters this covers the safety margin
                if (!string.IsNullOrEmpty(msg) && msg.Length > characterLimit)
                {
                    msg = msg.Substring(0, characterLimit);
                }
                // The initial ID covers errors and every type not matched by the branches below.
                long errorCode = 0xC0040003;
                if (type == EventLogEntryType.Information)
                {
                    errorCode = 0x00040004;
                }
                else if (type == EventLogEntryType.Warning)
                {
                    errorCode = 0x80040005;
                }
                try
                {
                    appLog.WriteEvent(new EventInstance(errorCode, 0, type), null, new string[] { msg });//log all events
                }
                catch (ArgumentException)
                {
                    // Outside Windows the event log takes only IDs up to 65535: the message goes to the trace.
                    Trace.WriteLine(msg);
                }
            }
        }

        /// <summary>
        /// Here the eventLog formatting will happen based on the passed string
        /// error parameter brings the client side error details
        /// referenceID is the reference to the error notice in the code
        /// </summary>
        public static string FormatExceptionDetailsForEventLog(RESTError error, string errorReferenceId = "", string exMessage = "")
        {

            //If "Error Document" processing is used the GUID is not available here
            if (errorReferenceId == "")
            {
                // Each report gets a reference ID, either the one passed in or a fresh GUID.
                errorReferenceId = Guid.NewGuid().ToString();
            }
            StringBuilder message = new StringBuilder();
            HttpRequest request = HttpContext.Current.Request;

            // A null error returns an empty string, but only after the current request was read
            // above, so HttpContext.Current must not be null here.
            if (error == null)
            {
                return string.Empty;
            }
            // Write detailed trace to error log
            message.AppendLine(I18n.GetString("EventLog.MFilesVersion") + I18n.MFVersion);
            message.AppendLine();
            message.AppendLine(string.Format(I18n.GetString("EventLog.ErrorDescription"), errorReferenceId));
            message.AppendLine();
            message.AppendLine(I18n.GetString("EventLog.ExceptionInformation"));
            message.AppendLine();
            message.AppendLine(I18n.GetString("EventLog.Name") + error.ExceptionName);
            message.AppendLine(I18n.GetString("EventLog.Message") + exMessage + error.Message);


            // The error's own URL is preferred, and the current request URL is the fallback.
            if (error.URL != null)
            {
                message.AppendLine(I18n.GetString("EventLog.URL") + error.URL);
            }
            else if (request != null && request.Url != null && request.Url.AbsoluteUri != null)
            {
                message.AppendLine(I18n.GetString("EventLog.URL") + request.Url.AbsoluteUri);
            }
            if (error.Method != null)
            {
                message.AppendLine(I18n.GetString("EventLog.Method") + error.Method);
            }

            message.AppendLine(I18n.GetString("EventLog.StatusCode") + error.Status.ToString());
            message.AppendLine();
            message.AppendLine(I18n.GetString("EventLog.StackTrace"));
            message.AppendLine();
            message.AppendLine(error.Stack);

            if (request != null && request.Browser != null)
            {
                message.AppendLine(I18n.GetString("EventLog.BrowserInformation"));
                message.AppendLine();
                // newer version of Edge send the same browser as IE in the "Browser" property of the "request"
                // so another method should be used to get browser details
                if (request.UserAgent!=null && request.UserAgent.IndexOf(@"Edge") > -1)
                {
                    // The version written is all text after the last occurrence of the matched
                    // token in the user agent, including anything that follows the number.
                    message.AppendLine(I18n.GetString("EventLog.BrowserName") + "Edge");
                    message.AppendLine(I18n.GetString("EventLog.MajorVersion") + request.UserAgent.Split(new string[] { "Edge/" }, StringSplitOptions.None).Last());
                }
                else if (request.UserAgent != null && request.UserAgent.IndexOf(@"OPR") > -1)
                {
                    message.AppendLine(I18n.GetString("EventLog.BrowserName") + "Opera");
                    message.AppendLine(I18n.GetString("EventLog.MajorVersion") + request.UserAgent.Split(new string[] { "OPR/" }, StringSplitOptions.None).Last());
                }               
                else
                {
                    message.AppendLine(I18n.GetString("EventLog.BrowserName") + request.Browser.Browser);
                    message.AppendLine(I18n.GetString("EventLog.MajorVersion") + request.Browser.MajorVersion.ToString());
                }

                // These capability flags come from the ASP.NET browser definition, not from the
                // user agent checks above.
                message.AppendLine(I18n.GetString("EventLog.SupportsFrames") + request.Browser.Frames.ToString());
                message.AppendLine(I18n.GetString("EventLog.SupportsTables") + request.Browser.Tables.ToString());
                message.AppendLine(I18n.GetString("EventLog.SupportsCookies") + request.Browser.Cookies.ToString());
                if (request.Browser.EcmaScriptVersion != null)
                {
                    message.AppendLine(I18n.GetString("EventLog.SupportsJavascript") + request.Browser.EcmaScriptVersion.ToString());
                }
                message.AppendLine(I18n.GetString("EventLog.SupportsJavaApplets") + request.Browser.JavaApplets.ToString());
                message.AppendLine();
                message.AppendLine(I18n.GetString("EventLog.SystemInformation"));
                message.AppendLine();
                message.AppendLine(I18n.GetString("EventLog.OperatingSystemPlatform") + request.Browser.Platform);
            }
            return message.ToString();
        }

        /// <summary>
        /// Wraps the exception in a RESTError and puts exMessage before its message. Empty strings
        /// are passed on, so the main overload generates a new reference ID and adds no second
        /// prefix.
        /// </summary>
        public static string FormatExceptionDetailsForEventLog(Exception error, string errorReferenceId = "", string exMessage = "")
        {
            RESTError restError = new RESTError(null, null, error);
            restError.Message = exMessage + restError.Message;
            return FormatExceptionDetailsForEventLog(restError, "", "");
        }

        /// <summary>
        /// URL validation function to prevent URL sanitisation issues
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static bool HasValidRedirectURL(HttpRequest request)
        {
            // Edits the request's query string in place and always returns true. It removes the
            // first key starting with wd, and drops url unless its lower-cased value is one of the
            // listed page names, so Listing.aspx is kept while a path such as /page/listing.aspx
            // is removed.
            List<string> validURL = new List<string>();
            validURL.Add("default.aspx");// after creation of EV create doc it gets redirected to default.aspx
            validURL.Add("openfile.aspx");// to view an existing doc after clicking next/prev buttons of preview pane if object associated with properties no longer current version
            validURL.Add("configuration.aspx"); // this is used in case disable hidden lookup object config is enabled 
            validURL.Add("listing.aspx"); // after login it gets redirected to listing.aspx for generic grid view
            validURL.Add("metadatacard.aspx"); // /Page/metadatacard.aspx-> to view an existing doc or new doc without Preview Pane
            // QueryString is read-only by default; setting its non-public IsReadOnly flag to false
            // through reflection allows Remove. If that internal property does not exist,
            // GetProperty returns null and the call throws.
            typeof(NameValueCollection)
                .GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(request.QueryString, false, null);
            foreach (string key in request.QueryString)
            {
                if (!String.IsNullOrEmpty(key) && key.StartsWith("wd"))
                {
                    request.QueryString.Remove(key);
                    // Breaking right after the removal stops enumeration of the modified
                    // collection, so at most one such key is removed.
                    break;
                }
            }

            string value = request.QueryString["url"];

            if (String.IsNullOrEmpty(value))
            {
                // if not passed, the vault will be launched in the default view
                return true;
            }

            value = value.ToLower();
            if (!validURL.Contains(value))
            {
                // flush any url specification
                request.QueryString.Remove("url");
            }

            return true;
        }

        /// <summary>
        /// Fetch the IP address of the client machine from the request.
        /// </summary>
        public static string GetUserIPAddress(HttpRequest Request)
        {
            // Prefers X-Forwarded-For exactly as sent, which may hold a comma-separated chain; the
            // connection's address is used only when the header is absent or empty.
            string ipAddress = "";
            //get user ip from http headers if available. This is available in case vault is connected via proxy
            ipAddress = GetRequestHeaderValue(Request.Headers, "X-Forwarded-For");
            //If not get the machine name from where user is trying to connect, Used as backup
            if (string.IsNullOrEmpty(ipAddress))
            {
                ipAddress = Request.UserHostAddress;
            }
            return ipAddress;
        }

        public static void SetApplicationSessionTokens()
        {
            // Needs a current context with a session; the session ID keys every entry the overload
            // creates.
            SetApplicationSessionTokens(HttpContext.Current.Session.SessionID);
        }
        public static void SetApplicationSessionTokens(String sessionID)
        {
            try
            {
                HttpContext currentContext = HttpContext.Current;

                string antiForgerKey;
                string antiForgerVal;
                // Application state maps sessionID+AFT_KEY to a random cookie name and
                // sessionID+AFT_Value to a random value; if either is missing, both are
                // regenerated together. A separate CSRF token is created once per session. The
                // cookie is added only when the browser did not send one of that name. Entries
                // remain until the clear methods remove them or the application restarts; any
                // exception is logged and swallowed.
                string _prefix_App_AFT_KEY = sessionID + AntiForgeToken_KEY;
                string _prefix_App_AFT_VAL = sessionID + AntiForgeToken_Value;

                if (currentContext.Application[_prefix_App_AFT_KEY] == null || currentContext.Application[_prefix_App_AFT_VAL] == null)
                {
                    // GUID format N gives 32 hex digits without hyphens, used here as both the
                    // cookie name and its value.
                    currentContext.Application[_prefix_App_AFT_KEY] = antiForgerKey = Guid.NewGuid().ToString("N");
                    currentContext.Application[_prefix_App_AFT_VAL] = antiForgerVal = Guid.NewGuid().ToString("N");
                }
                else
                {
                    antiForgerKey = currentContext.Application.Get(_prefix_App_AFT_KEY).ToString();
                    antiForgerVal = currentContext.Application.Get(_prefix_App_AFT_VAL).ToString();
                }

                // Session ID and token values are partially masked before they are logged.
                Helper.log($"SetApplicationSessionTokens :{Environment.NewLine}    SessionID: {sessionID.ToPartiallyMasked()},{Environment.NewLine}" +
                           $"    AppState AFT Key   '{_prefix_App_AFT_KEY.ToPartiallyMasked(10, 7)}' => '{antiForgerKey.ToPartiallyMasked(10, 7)}'{Environment.NewLine}" +
                           $"    AppState AFT Value '{_prefix_App_AFT_VAL.ToPartiallyMasked(10, 7)}' => '{antiForgerVal.ToPartiallyMasked(10, 7)}'");

                if (currentContext.Application[sessionID + CSRF_Token] == null)
                {

                    currentContext.Application[sessionID + CSRF_Token] = Guid.NewGuid().ToString("N");
                }

                DateTime dtExpires = System.DateTime.Now.AddYears(1);

                if (currentContext.Request.Cookies[antiForgerKey] == null)
                {
                    // HttpOnly with a one-year expiry; Secure only when IsSecureURL detects https,
                    // directly or through proxy headers.
                    currentContext.Response.Cookies
                        .Add(CreateNewCookie(antiForgerKey, antiForgerVal, false, dtExpires, true, Helper.IsSecureURL(currentContext.Request)));
                }
            }
            catch (Exception ex)
            {
                Helper.log($"SetApplicationSessionTokens > Exception : {ex.Message}");
            }
        }

        public static HttpCookie CreateNewCookie(string key, string value, Boolean isSessionCookie, DateTime expiresDate, Boolean isHttpOnly, Boolean isSecure)
        {
            // HttpCookie's default path is /, so appending gives /; SameSite=Lax and puts a
            // SameSite attribute into the written Set-Cookie header. Session cookies get no
            // expiry, and the HttpOnly and Secure flags are only ever switched on here, never off.
            HttpCookie cookieObj = new HttpCookie(key, value);
            cookieObj.Path += "; SameSite=Lax";
            if (!isSessionCookie)
                cookieObj.Expires = expiresDate;
            if (isHttpOnly)
                cookieObj.HttpOnly = isHttpOnly;
            if (isSecure)
                cookieObj.Secure = isSecure;
            return cookieObj;
        }

        public static void ClearAntiForgeToken()
        {
            // Expires the browser cookie named by the stored key and removes both
            // application-state entries of this session; any failure, such as a missing session,
            // is swallowed.
            try
            {
                HttpContext currentContext = HttpContext.Current;
                if (currentContext != null)
                {
                    object afKey = currentContext.Application[currentContext.Session.SessionID + AntiForgeToken_KEY];
                    DateTime dtExpires = System.DateTime.Now.AddDays(-1);
                    if (afKey != null)
                        System.Web.HttpContext.Current.Response.SetCookie(new HttpCookie(afKey.ToString()) { Expires = dtExpires });

                    currentContext.Application.Remove(currentContext.Session.SessionID + AntiForgeToken_KEY);
                    currentContext.Application.Remove(currentContext.Session.SessionID + AntiForgeToken_Value);
                }
            }
            catch (Exception)
            {

            }
        }

        public static void ClearCSRFToken_AntiForgeToken()
        {
            // Also removes the session's CSRF token and its validation entry from application
            // state.
            ClearAntiForgeToken();
            HttpContext currentContext = HttpContext.Current;
            if (currentContext != null)
            {
                currentContext.Application.Remove(currentContext.Session.SessionID + CSRF_Token);
                currentContext.Application.Remove(currentContext.Session.SessionID + Validate_CSRF_Token);
            }
        }

        public static string HtmlEncode(string unencodedString)
        {
            // The setting is read again on every call. In all-character mode each UTF-16 code unit
            // becomes a decimal reference, so a< becomes &#97;&#60;; otherwise the standard
            // HttpUtility encoding is used.
            bool.TryParse(ConfigurationManager.AppSettings["EncodeAllCharacters"], out IsAllCharactersEncodeEnabled);
            if (IsAllCharactersEncodeEnabled)
            {
                StringBuilder htmlEncodedString = new StringBuilder();
                int unencodedStringLength = unencodedString.Length;
                for (int i = 0; i < unencodedStringLength; i++)
                {
                    char c = unencodedString[i];
                    htmlEncodedString.Append("&#");
                    htmlEncodedString.Append((int)c);
                    htmlEncodedString.Append(";");
                }
                return htmlEncodedString.ToString();
            }
            return HttpUtility.HtmlEncode(unencodedString);
        }

        public static string HtmlAttributeEncode(string unencodedString)
        {
            // Identical to HtmlEncode, so attribute values receive the same encoding as element
            // text.
            return HtmlEncode(unencodedString);
        }

        public static string UrlEncode(string unencodedUri)
        {
            // Reads the same setting again. In all-character mode each character from 0x10 to 0xFF
            // is written as % plus its hex code, so a b becomes %61%20%62; otherwise
            // HttpUtility.UrlEncode is used.
            bool.TryParse(ConfigurationManager.AppSettings["EncodeAllCharacters"], out IsAllCharactersEncodeEnabled);
            if (IsAllCharactersEncodeEnabled)
            {
                StringBuilder urlEncodedString = new StringBuilder();
                int unencodedUriLength = unencodedUri.Length;
                for (int i = 0; i < unencodedUriLength; i++)
                {
                    char c = unencodedUri[i];
                    int intValue = (int)c;
                    if (intValue > 0xF && intValue < 0x100)
                    {
                        urlEncodedString.Append("%");
                        urlEncodedString.Append(intValue.ToString("X"));
                    }
                }
                return urlEncodedString.ToString();
            }
            return HttpUtility.UrlEncode(unencodedUri);
        }

        public static MFilesVersion CreateMFilesVersionFromString(string version)
        {
            // Expects four dot-separated integers such as 1.2.3.4. Fewer parts throw
            // IndexOutOfRangeException, non-numeric parts throw FormatException, and parts after
            // the fourth are ignored.
            string[] items = version.Split('.');

            MFilesVersionClass tempVersion = new MFilesVersionClass();

            tempVersion.Major = int.Parse(items[0]);
            tempVersion.Minor = int.Parse(items[1]);
            tempVersion.Build = int.Parse(items[2]);
            tempVersion.Patch = int.Parse(items[3]);


            return tempVersion;
        }

        public static string GetUserIdHashCode(LogicContext logicContext)
        {
            // Salted SHA-256 of the user ID cut to 10 bytes, i.e. 20 hex characters; the same ID
            // always yields the same value.
            return TryGetHashCodeString(logicContext.Vault.GetUserID().ToString(), "USERID_SALT_PREFIX", "USERID_SALT_SUFFIX", 10);
        }
        public static string GetSessionIdHashCode(string sessionID)
        {
            // Same scheme with session salts, mapping a session ID to a stable 20-character hex
            // value.
            return TryGetHashCodeString(sessionID, "SESSIONID_SALT_PREFIX", "SESSIONID_SALT_SUFFIX", 10);
        }
        public static string GetLicenseType(LogicContext context)
        {
            string licenseTypeCode = "";
            // The license type enum is filled by reference, but only the code string is returned.
            MFLicenseType type = new MFLicenseType();

            context.Vault.SessionInfo.LicenseType(ref type, ref licenseTypeCode);

            return licenseTypeCode;
        }

        public static Boolean IsSecureURL(HttpRequest httpRequest)
        {
            // Secure when the request URL uses https, X-Forwarded-Proto equals https ignoring
            // case, or the Forwarded header contains proto=https anywhere.
            Boolean isSecure = false;

            string httpProtocol = GetRequestHeaderValue(httpRequest.Headers, "X-Forwarded-Proto");
            string forwarded = GetRequestHeaderValue(httpRequest.Headers, "Forwarded");

            if (httpRequest != null)
            {
                if (httpRequest.Url.Scheme.Equals(Uri.UriSchemeHttps, StringComparison.CurrentCultureIgnoreCase) || (httpProtocol != null && string.Equals(httpProtocol, "https", StringComparison.OrdinalIgnoreCase) || (forwarded != null && forwarded.IndexOf("proto=https", StringComparison.OrdinalIgnoreCase) >= 0)))
                {
                    isSecure = true;
                }
            }
            return isSecure;
        }

        /// <summary>
        /// Adds request-derived details to the connection data: the client certificate validation
        /// result and, for vault-specific logins, the device token and client type. Does nothing
        /// outside a request.
        /// </summary>
        private static void SetAdditionalInfo(ConnectionData connectionData)
        {
            if (HttpContext.Current != null && HttpContext.Current.Request != null)
            {
                // Any  extra details needed for the session
                bool hasClientCert = false;
                bool isValidClientCertificate = false;

                // Check for client certificate from IIS or client certificate offered as Base64 bytes in HTTP request header
                HttpClientCertificate clientCert = HttpContext.Current.Request.ClientCertificate;
                // A certificate negotiated by IIS takes precedence. Only when none is present is
                // the configured header read, holding the certificate bytes in Base64, which
                // IsValidClientCertificate then checks. A header that fails to decode or parse is
                // logged as information and treated as no certificate.
                if (clientCert != null && clientCert.IsPresent)
                {
                    hasClientCert = true;
                    isValidClientCertificate = clientCert.IsValid;
                }
                else if (!string.IsNullOrEmpty(Options.Default.AcceptedClientCertificateHeader))
                {
                    string clientCertBase64 = GetRequestHeaderValue(HttpContext.Current.Request.Headers, Options.Default.AcceptedClientCertificateHeader);
                    if (!string.IsNullOrEmpty(clientCertBase64))
                    {
                        try
                        {
                            X509Certificate2 x509Cert = new X509Certificate2(Convert.FromBase64String(clientCertBase64));
                            hasClientCert = true;
                            isValidClientCertificate = IsValidClientCertificate(x509Cert);
                        }
                        catch (Exception ex)
                        {
                            Helper.WriteToApplicationLog(FormatExceptionDetailsForEventLog(ex), EventLogEntryType.Information, true, "");
                        }
                    }
                }

                // Assigned only when a certificate was seen; otherwise the property keeps its
                // default.
                if (hasClientCert)
                {
                    connectionData.ClientCertificateValidated = isValidClientCertificate;
                }

                // Vault specific connection for mobile device
                string loginVault = GetRequestParameter(HttpContext.Current, "X-Vault", "vault");
                if (loginVault != null)
                {
                    string reqClientDeviceToken = GetRequestParameter(HttpContext.Current, "X-DeviceToken", "deviceToken");
                    string reqClientType = GetRequestParameter(HttpContext.Current, "X-ClientType", "clientType");
                    int clientType = -1;
                    // Requires both a non-empty device token and a numeric client type. It
                    // replaces the client type set by CreateConnectionData, which runs before this
                    // method.
                    if (!String.IsNullOrEmpty(reqClientDeviceToken) && int.TryParse(reqClientType, out clientType))
                    {
                        connectionData.ClientDeviceToken = reqClientDeviceToken;
                        connectionData.ClientType = (MFClientType)clientType;
                    }
                }
            }
        }

        /// <summary>
        /// Starts with every capability off and switches on the two baseline ones. The request can
        /// then override: an explicit capability list is applied entry by entry, while without one
        /// only UnmanagedObjectsSupported is set, from an iml extension.
        /// </summary>
        private static void SetClientCapabilities(ConnectionData connectionData)
        {
            // The GARTANO connection enables all required capabilities, except those that
            // require client and/or server side implementation changes or are negotiated
            // separately afterwards.
            SetAllCapabilitiesEnabled(connectionData.ClientCapabilities, false);

            connectionData.ClientCapabilities
                .PropertyDefSearchabilitySupported = true;
            connectionData.ClientCapabilities
                .UnknownFileSizeSupported = true;

            // Update client capabilities if provided in request
            if(HttpContext.Current != null)
            {
                string capabilities = GetRequestParameter(HttpContext.Current, "X-ClientCapabilities", "clientCapabilities");
                // A list such as *,-UnknownFileSizeSupported enables every capability except that
                // one.
                if (capabilities != null && (!string.IsNullOrEmpty(capabilities)))
                {
                    string[] capabilitiesArray = new string[] { };
                    capabilitiesArray = capabilities.Split(',');
                    SetCapabilitiesFromArray(capabilitiesArray, connectionData.ClientCapabilities);
                }
                else {  // support IML if X-ClientCapabilities not available in request header or query
                    string extensions = GetRequestParameter(HttpContext.Current, "X-Extensions", "extensions");
                    connectionData.ClientCapabilities.UnmanagedObjectsSupported = extensions != null ? extensions.ToLower().Split(',').Contains("iml") : false;
                }
               
            }
        }

        /// <summary>
        /// * counts only as the first entry; it switches every capability on, and the entries are
        /// then applied left to right, so later entries win. Names are matched case-sensitively
        /// against IClientCapabilities properties through reflection; unknown names, including *
        /// itself, are ignored.
        /// </summary>
        private static void SetCapabilitiesFromArray(string[] capabilities, CyviRelAPI.ClientCapabilities clientCapabilities)
        {
            // indicates that all capabilities should be enabled before proceeding
            if (capabilities.First() == "*")
            {
                SetAllCapabilitiesEnabled(clientCapabilities, true);
            }

            // Try to set all of the requested capabilities onto the client capabilities object. Valid properties
            // in the header are those that match the properties in MFilesAPI.ClientCapabilities. A prefix of '-'
            // can be used to disable a valid capability.
            for (int i = 0; i < capabilities.Count(); i++)
            {
                string capability = capabilities[i];
                bool setCapabilityEnabled = true;

                // allow "-" to prelude the capability to indicate that it should be disabled
                if (capability.StartsWith("-"))
                {
                    capability = capability.Remove(0, 1);
                    setCapabilityEnabled = false;
                }

                SetCapabilityEnabled(capability, setCapabilityEnabled, clientCapabilities);
            }
        }

        /// <summary>
        /// Uses the interface's own property list, so every property declared there is set,
        /// including ones added later.
        /// </summary>
        private static void SetAllCapabilitiesEnabled(CyviRelAPI.ClientCapabilities clientCapabilities, bool capabilitiesEnabled)
        {
            // Set all of the capabilities to the specified value (if possible)
            foreach (PropertyInfo prop in typeof(IClientCapabilities).GetProperties())
            {
                prop.SetValue(clientCapabilities, capabilitiesEnabled, null);
            }
        }

        private static void SetCapabilityEnabled(string capabilityName, bool capabilityEnabled, CyviRelAPI.ClientCapabilities clientCapabilities)
        {
            PropertyInfo prop = typeof(IClientCapabilities).GetProperty(capabilityName);
            if (prop != null)
            {
                prop.SetValue(clientCapabilities, capabilityEnabled, null);
            }
        }

        /// <summary>
        /// Fills the connection settings and strips the port from hostname to form the logical
        /// target server, so host:8080 becomes host. It sets a fixed client type, then applies
        /// request details and capabilities. SetAdditionalInfo may replace the client type set
        /// here, so it must run after that assignment.
        /// </summary>
        public static ConnectionData CreateConnectionData(TimeZoneInformation timeZoneInformation, string protocolSequence,
                                                 string networkAddress, string endPoint, bool encryptedConnection,
                                                 string localComputerName, bool allowAnonymousConnection, bool allowUsingAuthenticationPlugins = false, string hostname = "", string clientCulture = "")
        {
            // Create the connection data.
            ConnectionData connectionData = new ConnectionDataClass();

            if (timeZoneInformation != null)
            {
                connectionData.TimeZone = timeZoneInformation;
            }

            string port = Helper.s_portRegex.Replace(hostname, string.Empty);

            connectionData.ProtocolSequence = protocolSequence;
            connectionData.NetworkAddress = networkAddress;
            connectionData.Endpoint = endPoint;
            connectionData.EncryptedConnection = encryptedConnection;
            connectionData.LocalComputerName = localComputerName;
            connectionData.AllowAnonymousConnection = allowAnonymousConnection;
            connectionData.AllowUsingAuthenticationPlugins = allowUsingAuthenticationPlugins;
            connectionData.LogicalTargetServer = port; //Host name without the port
            connectionData.ClientCulture = clientCulture;
            connectionData.ClientType = (MFClientType)4;

            SetAdditionalInfo(connectionData);
            SetClientCapabilities(connectionData);

            return connectionData;
        }

        /// <summary>
        /// Rejects certificates outside their validity window, then builds a chain in the machine
        /// context without revocation checking. The certificate is rejected when any chain status
        /// or element status is other than NoError.
        /// </summary>
        private static bool IsValidClientCertificate(X509Certificate2 certificate)
        {
            if (certificate == null)
                return false;

            if (DateTime.Compare(DateTime.Now, certificate.NotBefore) < 0 || DateTime.Compare(DateTime.Now, certificate.NotAfter) > 0)
                return false;

            var policy = new X509ChainPolicy
            {
                RevocationMode = X509RevocationMode.NoCheck,
                RevocationFlag = X509RevocationFlag.EntireChain
            };

            var chain = new X509Chain(true);
            chain.ChainPolicy = policy;
            chain.Build(certificate);

            bool isValid = true;
            foreach (var status in chain.ChainStatus)
            {
                if (status.Status != X509ChainStatusFlags.NoError)
                {
                    isValid = false;
                }
            }

            foreach (var element in chain.ChainElements)
            {
                foreach (var status in element.ChainElementStatus)
                {
                    if (status.Status != X509ChainStatusFlags.NoError)
                    {
                        isValid = false;
                    }
                }
            }

            if (!isValid)
                return false;

            return true;
        }

        /// <summary>
        /// Function to form combined content disposition header (inline/attachment, filename) value from given filename and disposition type
        /// </summary>
        public static string GetDispositionHeaderData(ContentDispositionType dispositionType, string fileName, LogicContext logicContext)
        {
            // For PDF responses the extension is replaced so the name matches the content, e.g.
            // report.docx becomes report.pdf. The value is the disposition name plus filename in
            // quotes, and gets filename*=utf-8'' with the path-encoded name when UTF-8 names are
            // enabled and the browser is not one of the IE names.
            if (HttpContext.Current.Response.ContentType == "application/pdf")//To avoid extra download 
            {
                fileName = fileName.Substring(0, fileName.LastIndexOf('.')) + ".pdf";
            }
            var contentDispositionHeaderValue = dispositionType.ToString() + "; filename=\"" + fileName + "\"";
            if (logicContext.Options.Utf8FilenamesInContentDispositionEnabled)
            {
                string szBrowser = HttpContext.Current.Request.Browser.Browser;
                if (szBrowser != "IE" && szBrowser != "InternetExplorer")//IE not supports */* environment (charestEncoding header is not appended correctly)
                {
                    contentDispositionHeaderValue += "; filename*=utf-8''" + HttpUtility.UrlPathEncode(fileName);
                }
            }
            return contentDispositionHeaderValue;
        }

        /// <summary>
        /// Helper function to match the sub string with header keys with case insensitively
        /// </summary>
        /// <param name="httpRequestHeaders"></param>
        /// <param name="keyToSearch"></param>
        /// <returns></returns>
        public static bool IsKeyAvailableInRequestHeader(NameValueCollection httpRequestHeaders, string keyToSearch)
        {
            // Exact name match ignoring case; values are not examined.
            return httpRequestHeaders.AllKeys.Contains(keyToSearch, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Helper function to query a header value in a case insensitively
        /// </summary>
        /// <param name="httpRequestHeaders"></param>
        /// <param name="keyToSearch"></param>
        /// <returns></returns>
        public static string GetRequestHeaderValue(NameValueCollection httpRequestHeaders, string keyToSearch)
        {
            // Returns the value under the first header name equal to keyToSearch ignoring case, or
            // null when none matches. Several values under one name come back comma-joined by the
            // collection.
            var keyThatMatches = httpRequestHeaders.AllKeys
                                                    .FirstOrDefault(hKey => string.Equals(hKey, keyToSearch, StringComparison.OrdinalIgnoreCase));

            if (!string.IsNullOrEmpty(keyThatMatches))
            {
                return httpRequestHeaders[keyThatMatches];
            }

            return null;
        }

        /// <summary>
        /// Helper function to query a multiple header  value in a case insensitively
        /// </summary>
        /// <param name="httpRequestHeaders"></param>
        /// <param name="keyToSearch"></param>
        /// <returns></returns>
        public static string[] GetRequestHeaderValues(NameValueCollection httpRequestHeaders, string keyToSearch)
        {
            // Like GetRequestHeaderValue, but the values come back as a separate array instead of
            // one comma-joined string.
            var keyThatMatches = httpRequestHeaders.AllKeys
                                                   .FirstOrDefault(hKey => string.Equals(hKey, keyToSearch, StringComparison.OrdinalIgnoreCase));

            if (!string.IsNullOrEmpty(keyThatMatches))
            {
                return httpRequestHeaders.GetValues(keyThatMatches);
            }

            return null;
        }


        /// <summary>
        /// Downloads the discovery XML synchronously. An empty URI or any download error yields
        /// null, while malformed XML makes XDocument.Parse throw.
        /// </summary>
        public static XDocument GetWopiDiscovery(string discoveryUri)
        {
            // Get WOPI discovery info from the URL. 
            XDocument doc = null;
            string xWopiDiscovery = "";

            if (!String.IsNullOrEmpty(discoveryUri))
            {
                try
                {
                    WebClient discoveryDownloader = new WebClient();
                    xWopiDiscovery = discoveryDownloader.DownloadString(discoveryUri);
                }
                catch (Exception)
                {
                    xWopiDiscovery = "";
                }
            }

            if (!String.IsNullOrEmpty(xWopiDiscovery))
            {
                // Parse the provided document. 
                doc = XDocument.Parse(xWopiDiscovery);
            }

            return doc;
        }

        /// <summary>
        /// Null becomes the indicator text, &lt;null&gt; by default.
        /// </summary>
        public static string ToString(object o, string nullindicator = "<null>")
        {
            if (o != null)
                return o.ToString();
            else
                return nullindicator;
        }

        /// <summary>
        /// Cuts the text to maxLength characters after null substitution: abcdef with 3 gives abc,
        /// and null with 3 gives &lt;nu.
        /// </summary>
        public static string ToStringMax(object o, int maxLength, string nullindicator = "<null>")
        {
            string o_str = ToString(o, nullindicator);
            maxLength = o_str.Length < maxLength ? o_str.Length : maxLength;

            o_str = o_str.Substring(0, maxLength);

            return o_str;
        }

        /// <summary>
        /// Fetched on first use and reused, so log file names take the process ID from one cached
        /// object.
        /// </summary>
        static Process m_process;

        static Process CurrentProcess
        {
            get
            {
                if (m_process == null)
                    m_process = Process.GetCurrentProcess();
                return m_process;
            }
        }

        /// <summary>
        /// Captured from the first request that logs and reused by later calls.
        /// </summary>
        static HttpServerUtility Server { get; set; }

        /// <summary>
        /// The last written text including its leading newline; log compares each new entry with it
        /// to skip exact repeats.
        /// </summary>
        static string m_lastLogOutput = "";
        static bool allowRecursion = false;
        /// <summary>
        /// Writes the given data to an hourly WOPI log file under "~/App_Data/" when the "WOPILogErrors" setting is enabled.
        /// </summary>
        public static void log(object data, string prefix = null)
        {

            // Writes only when a server object is known, WOPILogErrors is true, App_Data exists,
            // and neither the request path nor the message contains an excluded substring. Data
            // becomes text by type: LogicContext and ObjectVersion get fixed summaries, strings
            // pass through, and other objects are serialized as indented JSON without null values.
            // Any exception is caught, so logging does not throw to the caller.
            lock (s_lockObj)
            {
                try
                {
                    if (Server == null && HttpContext.Current != null)
                    {
                        Server = HttpContext.Current.Server;
                    }
                    if (Server == null) return;

                    if (string.IsNullOrEmpty(WOPILogErrors) || WOPILogErrors.ToLower() != "true") return;

                    string logPath = Server.MapPath("~/App_Data/");

                    if (!Directory.Exists(logPath))
                        return;
                    if (!string.IsNullOrEmpty(ExcludedPathsForWOPI))
                    {
                        foreach (string environment in ExcludedPathsForWOPI.Split(','))
                        {
                            if (HttpContext.Current.Request.Path.Contains(environment))
                            {
                                return;
                            }
                        }
                    }

                    JsonSerializerSettings serializerSettings = new JsonSerializerSettings()
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    };

                    string msg = "";

                    if (data is HttpHandler)
                    {
                        // For handler objects only the prefix text is logged.
                        msg = prefix;
                    }
                    else if (data is LogicContext)
                    {
                        var lc = data as LogicContext;

                        var vault = lc.Vault;

                        int userId = -1;

                        if (vault != null)
                        {
                            userId = lc.Vault.CurrentLoggedInUserID;
                        }
                        msg = string.Format("Logic context : IsLoggedOnToVault : {0}, CurrentLoggedInUserID : {1}", lc.IsLoggedOnToVault, userId);
                    }
                    else if (data is ObjectVersion)
                    {
                        ObjectVersion obj = data as ObjectVersion;

                        StringBuilder formattedString = new StringBuilder();
                        formattedString.AppendFormat("    ObjID: {0}:{1}", obj.ObjVer.ID, Environment.NewLine);
                        formattedString.AppendFormat("       checked out           : {0}{1}", obj.ObjectCheckedOut ? "true" : "false", Environment.NewLine);
                        formattedString.AppendFormat("       checked out to this   : {0}{1}", obj.ObjectCheckedOutToThisUser ? "true" : "false", Environment.NewLine);
                        formattedString.AppendFormat("       checked out to        : {0}{1}{1}", obj.CheckedOutTo, Environment.NewLine);

                        msg = formattedString.ToString();
                    }
                    else if (data is CyviRel.Web.Service.Structs.Input.Authentication)
                    {
                        CyviRel.Web.Service.Structs.Input.Authentication auth = data as CyviRel.Web.Service.Structs.Input.Authentication;

                        StringBuilder formattedString = new StringBuilder();

                        formattedString.AppendFormat("  Authentication:", new object[0]);
                        formattedString.AppendFormat("       type : {0}{1}", auth.AuthenticationType, Environment.NewLine);
                        formattedString.AppendFormat("       ExistingVaultSessionID: {0}{1}", auth.ExistingVaultSessionID, Environment.NewLine);
                        formattedString.AppendFormat("       VaultGuid: {0}{1}", auth.VaultGuid, Environment.NewLine);
                    }
                    else if (data is string)
                    {
                        msg = data as string;
                    }
                    else if (data != null)
                    {
                        try
                        {
                            msg = JsonConvert.SerializeObject(
                            data
                            , Newtonsoft.Json.Formatting.Indented
                            , serializerSettings
                            );
                        }
                        catch
                        {
                            msg = string.Format("<Log><Failed to serialize object of type '{0}'>", data.GetType().Name);
                        }

                        if (prefix != null)
                            msg = prefix + msg;
                    }
                    else msg = "<Log><Incompatible data type for logging>";

                    if (string.IsNullOrEmpty(msg))
                        return;

                    if (!string.IsNullOrEmpty(ExcludedStringsForWOPI))
                    {
                        foreach (string environment in ExcludedStringsForWOPI.Split(','))
                        {
                            if (msg.Contains(environment))
                            {
                                return;
                            }
                        }
                    }

                    // Opened with shared read-write access and moved to the end, so entries are
                    // appended to an existing file of the same name. The name carries the hour and
                    // the process ID.
                    if (s_logFile == null)
                    {
                        // one file per hour and process
                        s_logFile = new FileStream(
                                    logPath + DateTime.Now.ToString("WOPI-yyyy-MM-dd HH") + string.Format("-p{0}", CurrentProcess.Id) + ".log",
                                    FileMode.OpenOrCreate,
                                    FileAccess.ReadWrite,
                                    FileShare.ReadWrite
                                    );

                        s_logFile.Seek(s_logFile.Length, SeekOrigin.End);
                    }
                    int threadId = Thread.CurrentThread.ManagedThreadId;
                    // Entry format: T- plus a five-digit thread ID, the local time to the second,
                    // then the message.
                    string entry = $"T-{threadId.ToString("D5")}   {DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")} : {msg}";

                    // Each entry starts with a newline. The repeat check compares this full text,
                    // thread ID and seconds included, so only identical entries from the same
                    // thread in the same second are dropped.
                    string output = Environment.NewLine + entry;

                    // Detect duplicate identical log lines caused by multiple paths logging the same error.
                    if (output == m_lastLogOutput)
                        return;
                    m_lastLogOutput = output;

                    // The constructor flag only affects GetPreamble; GetBytes emits no byte order
                    // mark, so appended entries contain none.
                    byte[] buffer = (new UTF8Encoding(true)).GetBytes(output);
                    s_logFile.Write(buffer, 0, buffer.Length);
                    s_logFile.Flush();

                }
                catch (Exception e)
                {
                    if (allowRecursion)
                    {
                        allowRecursion = false;
                        log("log failed." + Environment.NewLine + e.StackTrace);
                        allowRecursion = true;
                    }
                }
            }
        }

        /// <summary>
        /// One indented key : value line per key, wrapped in blank lines; repeated values under one
        /// key appear comma-joined.
        /// </summary>
        public static string NamedValuesToString(NameValueCollection collection)
        {
            StringBuilder formattedString = new StringBuilder();

            formattedString.AppendLine();
            foreach (string key in collection.AllKeys)
            {
                formattedString.AppendLine(string.Format("    {0} : {1}", key, collection[key]));
            }
            formattedString.AppendLine();

            return formattedString.ToString();
        }


        /// <summary>
        /// The header is indented by indent spaces and each item by twice that, using the item's
        /// ToString; the default 4 gives 4 and 8.
        /// </summary>
        public static string CollectionForLog(string header, IEnumerable<object> collection, int indent = 4)
        {
            StringBuilder sb = new StringBuilder();
            string indentation1 = new string(' ', indent);
            string indentation2 = new string(' ', 2 * indent);

            sb.AppendLine();
            sb.AppendLine(indentation1 + header);

            collection.ToList().ForEach(delegate (object x)
            {
                sb.AppendLine(string.Format("{0}{1}", indentation2, x));
            }
            );

            return sb.ToString();
        }


        /// <summary>
        /// Pairs keys and values by position. There must be at least as many values as keys, or
        /// indexing throws; extra values are ignored, and a null key or value throws on ToString.
        /// </summary>
        public static string DictionaryForLog(string header, IEnumerable<object> keys, IEnumerable<object> values)
        {
            StringBuilder formattedString = new StringBuilder();

            object[] keysArray = keys.ToArray();
            object[] valuesArray = values.ToArray();

            formattedString.AppendLine(header);

            for (int i = 0; i < keys.Count(); i++)
            {
                formattedString.AppendFormat("    '{0}' : '{1}'{2}", keysArray[i].ToString(), valuesArray[i].ToString(), Environment.NewLine);
            }

            formattedString.AppendLine();

            return formattedString.ToString();
        }

        /// <summary>
        /// Upper-cases the request type name and follows each letter with a space, e.g. GetFile
        /// becomes G E T F I L E with a trailing space.
        /// </summary>
        public static string WopiRequestTypeToHighlighedLogEntry(CyviRel.Web.Service.Structs.RequestType requestType)
        {
            StringBuilder sb = new StringBuilder();

            requestType.ToString().ToUpper().ToList().ForEach(delegate (char ch)
            {
                sb.AppendFormat(string.Format("{0}{1}", ch, " "));
            }
            );

            return sb.ToString();
        }

        /// <summary>
        /// Copies the content of objFile into the matching file of the checked-out version. The
        /// whole file is read into memory in 1 MiB blocks, the target file is looked up in
        /// checkedOutObjectVersion by the same FileVer, and the bytes are uploaded in 1 MiB blocks
        /// and committed. A 2.5 MiB file moves as blocks of 1, 1 and 0.5 MiB. Returns the
        /// checked-out version's file.
        /// </summary>
        public static ObjectFile PrepareObjectFileForCoAuthoring(RestHandlers.ObjectHandler objectHandler, LogicContext logicContext, ObjectVersion checkedOutObjectVersion, ObjectFile objFile)
        {
            Helper.log(string.Format("PrepareObjectFileForCoAuthoring > Begin download file in blocks: objFile.ID:{0}, objFile.Version: {1} ", objFile.ID, objFile.Version));
            var fileDownloadSession = logicContext.Vault.ObjectFileOperations.DownloadFileInBlocks_Begin(objFile.ID, objFile.Version);
            Helper.log(string.Format("PrepareObjectFileForCoAuthoring > Download session created. Total file size: {0}", fileDownloadSession.FileSize));

            long offset = 0;
            const int BlockSize = 1024 * 1024;
            List<byte> listBufferCheckedInFile = new List<byte>();
            // Reading continues until the collected byte count reaches the size reported by the
            // download session.
            while (listBufferCheckedInFile.Count < fileDownloadSession.FileSize)
            {
                Helper.log(string.Format("PrepareObjectFileForCoAuthoring > ReadBlock offset: {0}, blocksize: {1}", offset, BlockSize));
                byte[] bufferCheckedInFile = (byte[])logicContext.Vault.ObjectFileOperations.DownloadFileInBlocks_ReadBlock(fileDownloadSession.DownloadID, BlockSize, offset);
                if ((bufferCheckedInFile != null) && (bufferCheckedInFile.Length > 0))
                {
                    listBufferCheckedInFile.AddRange(bufferCheckedInFile);
                    offset += bufferCheckedInFile.Length;
                }
            }
            Helper.log(string.Format("PrepareObjectFileForCoAuthoring > Finished download, listBufferCheckedInFile size: {0}", listBufferCheckedInFile.Count));
            objFile = objectHandler.Parser.GetFileFromFiles(checkedOutObjectVersion.Files, objFile.FileVer, checkedOutObjectVersion);
            var uploadId = logicContext.Vault.ObjectFileOperations.UploadFileBlockBegin();
            Helper.log(string.Format("PrepareObjectFileForCoAuthoring > UploadId: {0}", uploadId));
            offset = 0;
            while (offset < fileDownloadSession.FileSize)
            {

                int blockSize = BlockSize;
                // The last block is shortened to the bytes left; offset still grows by the full
                // block size, which carries it past the file size and ends the loop.
                if ((offset + blockSize) > listBufferCheckedInFile.Count)
                    blockSize = listBufferCheckedInFile.Count - (int)offset;

                List<byte> bufferUpload = listBufferCheckedInFile.GetRange((int)offset, blockSize);
                logicContext.Vault.ObjectFileOperations.UploadFileBlock(uploadId, fileDownloadSession.FileSize, offset, bufferUpload.ToArray());
                offset += BlockSize;
            }
            Helper.log(string.Format("PrepareObjectFileForCoAuthoring > Commit upload > uploadID: {0}, objFile.ID: {1}, objFile.Version: {2}, logicalSize: {3}", uploadId, objFile.ID, objFile.Version, listBufferCheckedInFile.Count));
            // The commit targets the checked-out file and passes the total byte count as the
            // logical size.
            logicContext.Vault.ObjectFileOperations.UploadFileCommit(uploadId, objFile.ID, objFile.Version, listBufferCheckedInFile.Count);
            return objFile;
        }

        /// <summary>
        /// Flags text that looks like markup or a numeric character reference: &lt; followed by a
        /// letter, !, / or ?, or &amp; followed by #. a&lt;b and &amp;#60; are flagged, while a
        /// &lt; b, &amp;amp; and a final &lt; are not; null or empty is never flagged. Scanning
        /// resumes after each hit, so every &lt; and &amp; is checked.
        /// </summary>
        public static Boolean IsDangerousString(string s)
        {
            if (string.IsNullOrEmpty(s))
                return false;

            int startIndex = 0;
            while (true)
            {
                int i = s.IndexOfAny(StartingChars, startIndex);
                if (i < 0)
                {
                    return false;
                }

                // A trigger character in the last position has nothing after it, so the scan ends
                // with false.
                if (i == s.Length - 1)
                {
                    return false;
                }

                char currentChar = s[i];
                if (currentChar == '<')
                {
                    char nextChar = s[i + 1];
                    if (IsAtoZ(nextChar) || nextChar == '!' || nextChar == '/' || nextChar == '?')
                    {
                        return true;
                    }
                }
                else if (currentChar == '&')
                {
                    char nextChar = s[i + 1];
                    if (nextChar == '#')
                    {
                        return true;
                    }
                }

                startIndex = i + 1;
            }

        }

        /// <summary>
        /// Only ASCII letters count; accented and other letters do not.
        /// </summary>
        private static Boolean IsAtoZ(char c)
        {
            //  26 English alphabets- A to Z(Capital)  & a to z(small)
            if (c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z')
            {
                return true;
            }
            return false;
        }

        public static void SetCookiesForWOPI(string key, string value)
        {
            // Adds an HttpOnly cookie with a one-year expiry only when the request carries a
            // non-empty X-One-Time-Token header; otherwise nothing is written.
            var oneTimeTokenHeaderValue = Helper.GetRequestHeaderValue(HttpContext.Current.Request.Headers, "X-One-Time-Token");
            if (!string.IsNullOrEmpty(oneTimeTokenHeaderValue))
            {
                DateTime dtExpires = System.DateTime.Now.AddYears(1);
                HttpContext.Current.Response.Cookies
                    .Add(CreateNewCookie(key, value, false, dtExpires, true, Helper.IsSecureURL(HttpContext.Current.Request)));
            }
        }

        /// <summary>
        /// Get the SHA-256 hash of the given string as a lowercase hex string, to be used in anonymous calls
        /// </summary>
        /// <param name="rawData"></param>
        /// <returns></returns>
        public static string ComputeSha256Hash(string rawData)
        {
            // Hashes the UTF-8 bytes and writes each byte as two lowercase hex digits, always 64
            // characters; a null input throws from GetBytes.
            using (SHA256 sha256Hash = SHA256.Create())
            {
                byte[] bytes = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(rawData));
                StringBuilder builder = new StringBuilder();
                for (int index = 0; index < bytes.Length; index++)
                {
                    builder.Append(bytes[index].ToString("x2"));
                }
                return builder.ToString();
            }
        }


        /// <summary>
        /// Method to identify is the shared link WOPI operations supported
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static bool IsSharedLinkBasedWOPIOperationSupported(HttpContext context)
        {
            try
            {
                return RestHandler.Acquire<SessionHandler>(context).GetServerCapabilities().SharedLinkBasedWOPIOperationSupported;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// encode the given text to base64 string
        /// </summary>
        /// <param name="plainText"></param>
        /// <returns></returns>
        public static string Base64Encode(string plainText)
        {
            // UTF-8 bytes, then standard Base64 with padding, e.g. user becomes dXNlcg==; an empty
            // string gives an empty result.
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Decode the given base64 to text
        /// </summary>
        /// <param name="base64EncodedData"></param>
        /// <returns></returns>
        public static string Base64Decode(string base64EncodedData)
        {
            // Throws FormatException for text that is not valid Base64, such as a string whose
            // length is not a multiple of four.
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// Hashes salt1 + input + salt2 as UTF-8 with SHA-256 and keeps the first
        /// hashLengthInCharPairs bytes as lowercase hex, capped at the 32-byte digest, so 10 gives
        /// 20 characters and 16 gives 32. Any exception returns an empty string.
        /// </summary>
        private static string TryGetHashCodeString(string inputString, string saltString1, string saltString2, int hashLengthInCharPairs)
        {
            using (SHA256 sha256Hash = SHA256.Create())
            {
                try
                {
                    byte[] data = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(saltString1 + inputString + saltString2));

                    StringBuilder sBuilder = new StringBuilder();

                    int limit = Math.Min(data.Length, hashLengthInCharPairs);

                    int i = 0;
                    foreach (byte dataByte in data)
                    {
                        sBuilder.Append(dataByte.ToString("x2"));
                        i++;
                        if (i >= limit)
                        {
                            break;
                        }
                    }
                    return sBuilder.ToString();
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Hashes only the user part of the session account name, keeping 16 bytes.
        /// </summary>
        public static string GetLoginAccountUserNameHashCodeString(LogicContext logicContext)
        {
            return TryGetHashCodeString(ParseUserNameAndDomain(logicContext.Vault.SessionInfo.AccountName, isLoginAccountUserNameRequested: true), "USERNAME_SALT_PREFIX", "USERNAME_SALT_SUFFIX", 16);
        }
        public static string GetLoginAccountUserDomainHashCodeString(LogicContext logicContext)
        {
            return TryGetHashCodeString(ParseUserNameAndDomain(logicContext.Vault.SessionInfo.AccountName, isLoginAccountUserNameRequested: false), "DOMAIN_SALT_PREFIX", "DOMAIN_SALT_SUFFIX", 16);
        }

        /// <summary>
        /// Checks the system administrator server role of the account of the current vault session.
        /// Without an open vault, the online vaults are tried in order, and the answer, true or
        /// false, comes from the first one that opens; vaults that throw are skipped. Any other
        /// failure, or no login at all, gives false.
        /// </summary>
        public static Boolean IsSystemAdministrator(LogicContext logicContext)
        {
            try
            {
                if (logicContext.Vault != null && logicContext.Vault.LoggedIn)
                {
                    return (logicContext.MFilesApplication.LoginAccountOperations.GetLoginAccount(logicContext.Vault.WithSessionInfo(
                        s => s.AccountName)).ServerRoles & MFLoginServerRole.MFLoginServerRoleSystemAdministrator)
                        == MFLoginServerRole.MFLoginServerRoleSystemAdministrator;
                }
                else if (logicContext.IsLoggedOnToApplication)
                {
                    List<CyviRel.Web.Service.Structs.Vault> onlineVaultList = logicContext.OnlineVaultList;
                    if (onlineVaultList != null && onlineVaultList.Count > 0)
                    {
                        foreach (CyviRel.Web.Service.Structs.Vault vault in onlineVaultList)
                        {
                            try
                            {
                                Vault tVault = logicContext.Connection.GetVault(vault.GUID);
                                if (tVault != null)
                                {
                                    return (logicContext.MFilesApplication.LoginAccountOperations.GetLoginAccount(tVault.WithSessionInfo(
                                        s => s.AccountName)).ServerRoles & MFLoginServerRole.MFLoginServerRoleSystemAdministrator)
                                        == MFLoginServerRole.MFLoginServerRoleSystemAdministrator;
                                }
                            }
                            catch
                            {
                                // ignore the exception and try the next vault
                                continue;
                            }
                        }
                    }

                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Opens the vault on the connection and tests the current user's full control role; a
        /// vault that cannot be opened, or a failed account lookup, both count as no full control.
        /// </summary>
        public static Boolean HasFullControlInVault(LogicContext logicContext, string vaultGUID)
        {
            Vault tVault;
            try
            {
                tVault = logicContext.Connection.GetVault(vaultGUID);
            }
            catch
            {
                tVault = null;
            }

            if (tVault != null)
            {
                MFUserAccountVaultRole vaultRoleFlags;
                try
                {
                    vaultRoleFlags = tVault.UserOperations.GetUserAccount(tVault.GetUserID()).VaultRoles;
                }
                catch
                {
                    vaultRoleFlags = MFUserAccountVaultRole.MFUserAccountVaultRoleNone;
                }

                if (((vaultRoleFlags) & (MFUserAccountVaultRole.MFUserAccountVaultRoleFullControl))
                    == (MFUserAccountVaultRole.MFUserAccountVaultRoleFullControl))
                {
                    return true;
                }
            }

            return false;
        }

        private static string ParseUserNameAndDomain(string loginAccountUserNameAndDomain, Boolean isLoginAccountUserNameRequested)
        {
            string userNameAndDomain = !string.IsNullOrEmpty(loginAccountUserNameAndDomain) ? loginAccountUserNameAndDomain : TryGetHashCodeString(UNKNOWN, "USERNAME_SALT_PREFIX", "USERNAME_SALT_SUFFIX", 16);
            int firstIndexDomainDelemiter = userNameAndDomain.IndexOf("\\");
            int lastIndexDomainDelemiter = userNameAndDomain.LastIndexOf("\\");
            Boolean hasDomainDelemiter = firstIndexDomainDelemiter > 0 && lastIndexDomainDelemiter > 0 && firstIndexDomainDelemiter == lastIndexDomainDelemiter;
            string[] loginAccount = userNameAndDomain.Split('\\');
            if (!isLoginAccountUserNameRequested)
            {
                return hasDomainDelemiter ? loginAccount[0] : UNKNOWN;
            }
            else
            {
                return hasDomainDelemiter ? loginAccount[1] : userNameAndDomain;
            }
        }
    }
}
