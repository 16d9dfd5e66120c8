using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.EventLog;
using System.Diagnostics;

namespace PriteMex
{
    public class Program
    {
        /// <summary>
        /// Default port on which the service starts.
        /// </summary>
        internal static string defaultPort = "7770";
        /// <summary>
        /// Main Method
        /// </summary>
        /// <param name="args"></param>
        public static void Main(string[] args)
        {
            using ILoggerFactory loggerFactory = LoggerFactory.Create(logging =>
            {
                // This factory only logs failures from Main. The host configures its own logging
                // in CreateHostBuilder.
                logging.AddConsole();
                if (OperatingSystem.IsWindows())
                    logging.AddEventLog(new EventLogSettings
                    {
                        SourceName = "CyviRel Webhook Service",
                    });
            });
            ILogger logger = loggerFactory.CreateLogger("WebhookServiceServiceMain");
            try
            {
                CreateHostBuilder(args).Build().Run();
            }
            catch (Exception ex)
            {
                //Catch unhandled exceptions in the Main method

                logger.LogError(ex, "The M-Files Webhook Service stopped due to uncaught exception.");
                // A non-zero exit code reports the failure to whatever started the process.
                Environment.ExitCode = 1;
            }
        }

        /// <summary>
        /// Creates HOST builder for kestrel
        /// </summary>
        /// <param name="args"> Optional port number argument for HTTP Port can be passed </param>
        /// <returns> HOST builder object </returns>
        public static IHostBuilder CreateHostBuilder(string[] args)
        {
            string portNumber = defaultPort;
            // Read before the arguments so that a grpcuri argument can override it.
            string grpcUri = Helpers.Utilities.GetConfigSectionValue("GRPCHostUrl");
            if (args.Length > 0)
            {
                // The first argument containing "httpport" is used. Its value is the text after
                // the last '=', so "--httpport=8080" gives "8080".
                string httpPortFromArgs = args.Where(x => x.Contains("httpport")).FirstOrDefault();
                // An argument with no '=' yields itself, for example "httpport". That value fails
                // the parse below and falls back to defaultPort.
                portNumber = !string.IsNullOrEmpty(httpPortFromArgs) ? httpPortFromArgs.Split('=').LastOrDefault() : defaultPort;


                string grpcUriFromArgs = args.Where(x => x.Contains("grpcuri")).FirstOrDefault();
                grpcUri = !string.IsNullOrEmpty(grpcUriFromArgs) ? grpcUriFromArgs.Split('=').LastOrDefault() : grpcUri;
            }
            // Must happen before CyviRelGRPC.Client.Value is first read.
            BL.Common.Settings.GRPCHostUrl = grpcUri;

            // Parsing normalises the value, so "0080" becomes "80". Text that is not a number
            // falls back to defaultPort.
            if (int.TryParse(portNumber, out int port))
            {
                portNumber = port.ToString();
            }
            else
            {
                portNumber = defaultPort;
            }

            return Host.CreateDefaultBuilder(args)
                .ConfigureLogging(logging =>
                {
                    #region Create Source in event viewer for Logging

                    //create source in event viewer , to avoid security exception if not done explicitly
                    // (the Windows event log only: elsewhere the console log alone is kept)
                    if (OperatingSystem.IsWindows() && !EventLog.SourceExists("CyviRel Webhook Service"))
                    {
                        // This runs while the host is built, before the event log provider below
                        // is added.
                        EventLog.CreateEventSource("CyviRel Webhook Service", "Application");
                    }
                    #endregion

                    // Removes the default providers so that only the console and, on Windows, the
                    // event log remain.
                    logging.ClearProviders();

                    logging.AddConsole();
                    if (OperatingSystem.IsWindows())
                        logging.AddEventLog(new EventLogSettings
                        {
                            SourceName = "CyviRel Webhook Service",
                        });
                })
                .ConfigureWebHostDefaults(webBuilder =>
                {
                    // Using the executable's directory keeps the content root independent of the
                    // working directory.
                    webBuilder.UseContentRoot(Helpers.Utilities.ProcessLocation);
                    webBuilder.UseStartup<Startup>();
                    // Listens on all IPv4 interfaces over plain HTTP.
                    webBuilder.UseUrls("http://0.0.0.0:" + portNumber);
                });
        }
    }
}
