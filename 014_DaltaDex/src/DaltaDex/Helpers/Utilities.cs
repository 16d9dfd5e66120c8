/*
 * Shared static helpers for the web service: reading appsettings.json from the executable's
 * folder, looking up request headers, fetching localized resource strings, rebuilding the public
 * WOPI URL root behind a reverse proxy, and dumping headers to the log. The configuration and the
 * logger are built lazily on first use and then cached in static fields for the life of the
 * process. Failures in the resource, URL and header helpers are logged and turned into empty
 * results rather than thrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace DaltaDex.Helpers
{
    public class Utilities
    {
        private static ILogger _log;

        /// <summary>
        /// The logger is created on first use through Logging, so it needs Logging.LoggerFactory,
        /// which Startup.Configure assigns. A logging path reached before then throws.
        /// </summary>
        private static ILogger log
        {
            get
            {
                if (_log is null)
                {
                    _log = Logging.CreateLogger("Utilities");
                }
                return _log;
            }
        }
        public static string ProcessLocation
        {
            get { return Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName); }
        }

        private static IConfigurationRoot _appSettingsConfiguration;

        /// <summary>
        /// Settings are loaded once from the folder of the running executable, not the working
        /// directory. The file is required, so its absence throws on first access.
        /// </summary>
        private static IConfigurationRoot appSettingsConfiguration
        {
            get
            {
                if (_appSettingsConfiguration is null)
                {
                    _appSettingsConfiguration = new ConfigurationBuilder().SetBasePath(ProcessLocation).AddJsonFile("appsettings.json", optional: false).Build();
                }
                return _appSettingsConfiguration;
            }
        }

        /// <summary>
        /// Returns null when the key is absent. The controller's delay setting relies on this to
        /// keep its default.
        /// </summary>
        public static string GetConfigSectionValue(string sectionName)
            => appSettingsConfiguration
                .GetSection(sectionName).Value;

        public static string GetRequestHeaderValue(string key, HttpContext httpContext)
        {
            var headers = httpContext.Request.Headers;
            if (headers is not null)
            {
                // Header names are matched case-insensitively. When a header has several values,
                // the conversion to string joins them with commas. Returns null when the header is
                // missing.
                string foundKey = headers.Keys.FirstOrDefault(hKey => string.Equals(hKey, key, StringComparison.OrdinalIgnoreCase));
                if (!string.IsNullOrEmpty(foundKey))
                {
                    return headers[foundKey];
                }
            }
            return null;
        }

        public static string GetResourceString(string key, CultureInfo cultureInfo)
        {
            try
            {
                // ResourceManager returns null for an unknown key. Only exceptions become an empty
                // string.
                return Resources.Resource.ResourceManager.GetString(key, cultureInfo);
            }
            catch (Exception ex)
            {
                log.LogError(ex, "Error occurred in GetResourceSring Utility");
                return string.Empty;
            }
        }

        //Gets url root of handling controller from reverse proxy
        public static string GetAbsoluteUrlRoot(HttpContext httpContext)
        {
            string absoluteURLRoot = string.Empty;
            try
            {
                if (httpContext.Request.Headers.TryGetValue("X-FORWARDED-PROTO", out Microsoft.Extensions.Primitives.StringValues requestScheme))
                {
                    string scheme = requestScheme.ToString();
                    if (httpContext.Request.Headers.TryGetValue("X-FORWARDED-HOST", out Microsoft.Extensions.Primitives.StringValues requestHost))
                    {
                        string host = requestHost.ToString();
                        if (httpContext.Request.Headers.TryGetValue("X-Original-URL", out Microsoft.Extensions.Primitives.StringValues originalURL))
                        {
                            string _requestPath = originalURL.ToString();
                            var controllerPathContext = "wopi/";
                            var controllerPathIndex = _requestPath.LastIndexOf(controllerPathContext);
                            // Pick up the path before File Service's Controller path and add Controller Path to the requestPath
                            _requestPath = _requestPath.Substring(0, (controllerPathIndex + 5));
                            absoluteURLRoot = string.Format("{0}://{1}{2}", scheme, host, _requestPath);
                        }
                        else if (httpContext.Request.Headers.TryGetValue("X-Forwarded-Prefix", out Microsoft.Extensions.Primitives.StringValues forwardedPrefix))
                        {
                            var _requestPath = forwardedPrefix.ToString().Trim();
                            if (!_requestPath.StartsWith("/"))
                                _requestPath = "/" + _requestPath;

                            if (!_requestPath.EndsWith("/"))
                                _requestPath = _requestPath + "/";

                            absoluteURLRoot = string.Format("{0}://{1}{2}wopi/", scheme, host, _requestPath);
                        }
                        else
                        {
                            absoluteURLRoot = string.Format("{0}://{1}/wopi/wopi/", scheme, host);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.LogError(ex, "Error occurred in GetAbsoluteUrlRoot Utility");
                return string.Empty;
            }

            return absoluteURLRoot;
        }

        //Gets Custom/All Headers
        public static void ListAllHeaders(HttpContext httpContext)
        {
            try
            {
                var headers = new System.Text.StringBuilder();
                foreach (var reqHeader in httpContext.Request.Headers)
                {
                    // Authorization and Cookie values are replaced by "^^^" before logging.
                    // Everything is written at error level in a single entry.
                    bool isSensitive = string.Equals(reqHeader.Key, "Authorization", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(reqHeader.Key, "Cookie", StringComparison.OrdinalIgnoreCase);
                    headers.AppendLine(string.Format("Key : {0} | Value : {1}", reqHeader.Key, isSensitive ? "^^^" : reqHeader.Value.ToString()));
                }
                log.LogError("List of Headers : {0}", headers.ToString());
            }
            catch (Exception ex)
            {
                log.LogError(ex, ex.Message);
            }
        }
    }
}
