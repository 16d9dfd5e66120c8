/*
 * Static helpers shared by the service: a lazily created logger, the executable's directory,
 * values from an appsettings.json beside it, and localized resource strings. The configuration is
 * built once on first use and then reused.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace PriteMex.Helpers
{
    /// <summary>
    /// Class consist of all the utilities
    /// </summary>
    public class Utilities
    {
        private static Lazy<ILogger> _log;
        private static Lazy<ILogger> log
        {
            get
            {
                // CreateLogger only wraps a deferred factory, so Logging.LoggerFactory is needed
                // when Value is read, not here.
                if (_log == null)
                    _log = Logging.CreateLogger("Utilities");
                return _log;
            }
        }

        // Hold location of the service file.
        public static string ProcessLocation
        {
            get
            {
                // MainModule is the executable that started the process, so this is that program's
                // directory.
                return Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
            }
        }

        private static IConfigurationRoot _appSettingsConfiguration;
        private static IConfigurationRoot appSettingsConfiguration
        {
            get
            {
                if (_appSettingsConfiguration == null)
                {
                    // optional false makes Build throw if appsettings.json is missing from
                    // ProcessLocation. The file is read once, and later edits are not picked up.
                    _appSettingsConfiguration = new ConfigurationBuilder()
                                                .SetBasePath(ProcessLocation)
                                                .AddJsonFile("appsettings.json", optional: false)
                                                .Build();
                }
                return _appSettingsConfiguration;
            }
        }


        public static string GetConfigSectionValue(string sectionName)
        {
            // Nested keys use a colon, as in "Parent:Child"; a missing key, or a section that
            // holds only children, gives null.
            return appSettingsConfiguration.GetSection(sectionName).Value;
        }

        public static string GetResourceString(string key, CultureInfo cultureInfo)
        {
            try
            {
                // A key absent from the resources gives null rather than throwing; only an
                // exception falls back to an empty string.
                return ObmeMex.Resources.Resource.ResourceManager.GetString(key, cultureInfo);
            }
            catch (Exception ex)
            {

                log.Value.LogError("Error occurred in GetResourceSring Utility", ex);
                return string.Empty;
            }
        }
    }
}
