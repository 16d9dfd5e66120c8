/*
 * Entry point that resolves the HTTP port and gRPC host URL from command-line arguments or
 * appsettings.json, stores the gRPC URL in shared settings, and starts a web host using Startup.
 * Host logging is reset to the console, plus the Windows event log on Windows. A separate
 * bootstrap logger exists only to record an exception that escapes building or running the host.
 */
using DaltaDex.Helpers;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.EventLog;
using System.Diagnostics;
using System;
using System.Linq;

namespace DaltaDex
{
    public class Program
    {
        internal static string defaultPort = "7768";
        public static void Main(string[] args)
        {
            using var loggerFact = LoggerFactory.Create(builder =>
            {
                builder.AddConsole();
                if (OperatingSystem.IsWindows())
                    builder.AddEventLog();
            });
            ILogger log = loggerFact.CreateLogger("WOPIServiceMain");
            try
            {
                // Run blocks until the host shuts down. An exception from configuration loading,
                // argument parsing or startup lands in the catch and is logged, and Main then
                // returns normally.
                CreateHostBuilder(args).Build().Run();
            }
            catch (Exception ex)
            {
                log.LogError(ex, "The CyviRel WOPI Service stopped due to uncaught exception.");
            }
        }

        public static IHostBuilder CreateHostBuilder(string[] args)
        {
            string portNumber = defaultPort;
            string grpcUri = Utilities.GetConfigSectionValue("GRPCHostUrl");

            if (args.Length > 0)
            {
                // Arguments are matched by substring, and the value is whatever follows the last
                // '=', so "--httpport=8080" gives "8080". Without a match, the port falls back to
                // 7768 and the gRPC URL keeps the configured value.
                var resultPort = args.Where(x => x.Contains("httpport"));
                string parameterPortText = resultPort.FirstOrDefault();
                portNumber = !string.IsNullOrEmpty(parameterPortText) ? parameterPortText.Split('=')?.LastOrDefault() : defaultPort;
                var resultUrl = args.Where(x => x.Contains("grpcuri"));
                string parameterGRPCUriText = resultUrl.FirstOrDefault();
                grpcUri = !string.IsNullOrEmpty(parameterGRPCUriText) ? parameterGRPCUriText.Split('=')?.LastOrDefault() : grpcUri;
            }
            //Set GRPC Uri
            BL.Common.Settings.GRPCHostUrl = grpcUri;

            //Verify if port has valid value if not default port will be used
            portNumber = (Convert.ToInt32(portNumber) > 0) ? portNumber : defaultPort;

            // Providers are cleared so that only the console and, on Windows, the event log under
            // the named source receive host logs. The source is first registered in the
            // Application log if it does not exist.
            return Host.CreateDefaultBuilder(args).ConfigureLogging(logging =>
            {
                // Create CyviRel WOPI Service -Event Source and -Event Log.
                // (the Windows event log only: elsewhere the console log alone is kept)
                if (OperatingSystem.IsWindows() && !EventLog.SourceExists("CyviRel WOPI Service"))
                {
                    EventLog.CreateEventSource("CyviRel WOPI Service", "Application");
                }

                // Clear logging provider and use only logging provider that writes log to
                // EventLog and console.
                logging.ClearProviders();
                logging.AddConsole();
                if (OperatingSystem.IsWindows())
                    logging.AddEventLog(new EventLogSettings()
                    {
                        SourceName = "CyviRel WOPI Service",
                    });
            }).ConfigureWebHostDefaults(webBuilder =>
            {
                // Listens on plain HTTP on all IPv4 interfaces, with the content root set to the
                // executable's folder.
                webBuilder.UseContentRoot(Utilities.ProcessLocation)
                .UseStartup<Startup>()
                .UseUrls("http://0.0.0.0:" + portNumber);
            });
        }
    }
}
