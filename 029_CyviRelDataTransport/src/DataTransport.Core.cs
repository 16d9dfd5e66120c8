/*
 * Builds a directory transport plug-in from a configuration string of the form Name{Options}.
 * Initialize splits the string, loads the matching plug-in assembly from the folder this assembly
 * lives in, finds its one IDirectoryTransport type and constructs it with the local directory and
 * the options text. Any exception along the way is written to the Windows Application event log
 * through the two CreateEventLogErrorEntry overloads and then rethrown to the caller.
 */
using CyviRel.Common;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;

namespace CyviRel.DataTransport
{
    /// <summary>
    /// A helper class for initializing M-Files data transport plug-ins.
    /// </summary>
    public class TransportInitializer
    {
        /// <summary>
        /// Set only after a plug-in type has been found, so it keeps the previous value when
        /// Initialize fails, and holds the name after any feature-flag remapping.
        /// </summary>
        public string PluginName { get; private set; }

        /// <summary>
        /// Dynamically loads a transport plug-in based on a transport configuration string.
        /// </summary>
        /// <param name="localDirectory">The local directory to transport.</param>
        /// <param name="transportConfiguration">The transport configuration, in the form PluginName{Options}.</param>
        /// <returns>The newly created transport.</returns>
        public IDirectoryTransport Initialize(string localDirectory, string transportConfiguration)
        {
            // Every failure below, including argument checks, is logged by the catch at the end
            // and then rethrown unchanged.
            try
            {
                if (string.IsNullOrWhiteSpace(localDirectory))
                    throw new ArgumentNullException("localDirectory");
                else if (string.IsNullOrWhiteSpace(transportConfiguration))
                    throw new ArgumentNullException("transportConfiguration");

                string pluginName;
                string pluginOptions;

                // For "Ftp{host=a;user=b}" the name is "Ftp" and the options are "host=a;user=b".
                // With no '{', IndexOf gives -1 and Substring throws.
                var optionsBeginIndex = transportConfiguration.IndexOf('{');
                pluginName = transportConfiguration.Substring(0, optionsBeginIndex);

                var optionsBeginTag = optionsBeginIndex + 1;
                // LastIndexOf keeps nested braces, so "X{a{b}}" yields options "a{b}". With no
                // '}', the computed length is negative and Substring throws.
                var optionsEndIndex = transportConfiguration.LastIndexOf('}');
                var optionsLength = optionsEndIndex - optionsBeginTag;
                pluginOptions = transportConfiguration.Substring(optionsBeginTag, optionsLength);

                if (string.IsNullOrWhiteSpace(pluginName))
                    throw new ArgumentException("TransportType is invalid in connection string.");
                else if (string.IsNullOrWhiteSpace(pluginOptions))
                    throw new ArgumentNullException("transportOptions");

                // The plug-in type must have a public constructor taking these two strings in this
                // order, or CreateInstance below throws.
                object[] parameters = new object[] { localDirectory, pluginOptions };

                // Our new transport name is "BlobStorage2".
                if (Common.FlaggedFeatures.Server.us19720_AzureBlobStorageV12 && pluginName == "BlobStorage")
                    pluginName = "BlobStorage2";

                // This sets the process-wide protocol before the plug-in is loaded and
                // constructed.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                Assembly transportPlugin = null;
                try
                {
                    transportPlugin = Assembly.LoadFrom(FileHelper.CombineUntrustedPath(
                        Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                        string.Format("CyviRel.TransportPlugin.{0}.dll", pluginName)));
                }
                catch (FileNotFoundException filenameNotFoundEx)
                {
                    throw new ApplicationException(string.Format("Could not load transport plugin \"{0}\", make sure that the plugin name is correct.",
                        string.Format("CyviRel.TransportPlugin.{0}.dll", pluginName)), filenameNotFoundEx);
                }
                // SingleOrDefault throws when more than one type in the assembly implements the
                // interface, and yields null when none does.
                var transport = transportPlugin
                    .GetTypes()
                    .SingleOrDefault(type => type.GetInterfaces().Contains(typeof(IDirectoryTransport)));

                if (transport != null)
                {
                    PluginName = pluginName;
                    return (IDirectoryTransport)Activator.CreateInstance(transport, parameters);
                }
                else
                    throw new ApplicationException("A transport plugin class library was loaded but it does not contain a class that implements the directory transport interface.");
            }
            catch (Exception ex)
            {
                CreateEventLogErrorEntry(ex);
                throw;
            }
        }

        /// <summary>
        /// The message is followed by the stack trace, with one level of inner exception appended
        /// the same way.
        /// </summary>
        private void CreateEventLogErrorEntry(Exception ex)
        {
            var logMessage = ex.Message + Environment.NewLine + Environment.NewLine + ex.StackTrace;

            if (ex.InnerException != null)
                logMessage = logMessage + Environment.NewLine + Environment.NewLine + "Inner exception: " + ex.InnerException.Message + Environment.NewLine + Environment.NewLine + ex.InnerException.StackTrace;

            CreateEventLogErrorEntry(logMessage);
        }

        private void CreateEventLogErrorEntry(string message)
        {
            var logName = "Application";
            var sourceName = "M-Files Transport Plugin";

            // The value in "sourceName" is registered as an event source under the Application log.
            // Creating a source normally needs administrative rights.
            if (!EventLog.SourceExists(sourceName))
                EventLog.CreateEventSource(sourceName, logName);

            // If the source does not exist and cannot be created, this method throws from inside
            // Initialize's catch block, and that exception replaces the original one.
            EventLog.WriteEntry(sourceName, message, EventLogEntryType.Error);
        }
    }
}
