using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    /// <summary>
    /// Tracks which servers use this connection's trace log, so logging starts with the first
    /// server and stops only when the last one detaches. Access is not synchronized.
    /// </summary>
    public class ConnectionTraceLogController
    {
        public string Id { get; }
        readonly HashSet<string> servers = new HashSet<string>();

        string name = null;
        LoggingOptions options = null;
        readonly ProviderErrorReporting errorReporter;

        public ConnectionTraceLogController(string connectionId, ProviderErrorReporting errorReporter)
        {
            this.Id = connectionId;
            this.errorReporter = errorReporter;
        }

        public void SetConnectionInitialized(string serverId, string name, LoggingOptions options, CyviRel.Extensibility.Applications.IApplicationContext appContext)
        {
            if (options == null)
                throw new ArgumentNullException(nameof(options));

            // A non-empty set means tracing is currently running.
            bool serversWereAlreadyEnabled = servers.Any();
            bool tracingShouldStop = !options.Enabled;
            bool tracingShouldStart = options.Enabled;

            // When tracing is already running, it restarts if the name or options differ;
            // otherwise only the new server is noted.
            if (options.Enabled && serversWereAlreadyEnabled)
            {
                if (this.name != name || !OptionsEqual(options))
                {
                    // The provider has been reinitialized with a new name
                    // or new log options. Restart the log.
                    tracingShouldStop = true;
                }
                else
                {
                    // Tracing is already running with equivalent options
                    // so there is nothing to do here.
                    tracingShouldStart = false;

                    // Emit a separate log message to indicate that a new connection has been initialized
                    TraceHelper.TraceInformationAlways(this.options, this.Id, "The connection \"{0}\" for server \"{1}\" was started.", name, serverId);

                    // Write the log file now so users can see that we are connected
                    TraceHelper.TryFlush(name, errorReporter);
                }
            }
            else if (!options.Enabled && !serversWereAlreadyEnabled)
            {
                // We are still disabled so we don't need to do any stopping
                tracingShouldStop = false;
            }

            if (tracingShouldStop)
            {
                // Stop tracing if the name or options have changed
                TraceHelper.StopLogging(this.Id, this.name, this.options, errorReporter);
            }

            // Correctly record the new arguments so the next call to SetConnectionInitialized will behave correctly
            this.name = name;
            this.options = options;

            // Disabled options clear every server, because tracing has stopped for all of them.
            if (options.Enabled)
            {
                servers.Add(serverId);
            }
            else
            {
                servers.Clear();
            }

            if (tracingShouldStart)
            {
                // Start tracing with the new name and options if required
                TraceHelper.StartLogging(this.Id, this.name, this.options, appContext, this.errorReporter, serverId);
            }
        }

        public void SetConnectionUninitialized(string serverId)
        {
            // The server is unknown or was added while disabled, so there is nothing to stop.
            if (!servers.Remove(serverId))
            {
                return;
            }

            if (servers.Any())
            {
                // Log messages to indicate that each individual server connection was stopped
                TraceHelper.TraceInformationAlways(this.options, this.Id, "The connection \"{0}\" for server \"{1}\" was stopped.", this.name, serverId);

                // Write the log file now so users can see that we are connected
                TraceHelper.TryFlush(name, errorReporter);
            }
            else
            {
                // There are no connections remaining, stop the trace
                TraceHelper.StopLogging(this.Id, this.name, this.options, errorReporter, serverId);
            }
        }

        /// <summary>
        /// Compares only Enabled, LoggingLevel and SensitivityLevel. Null current options count as
        /// different.
        /// </summary>
        private bool OptionsEqual(LoggingOptions other)
        {
            if (other == null)
                throw new ArgumentNullException(nameof(other));

            if (this.options == null)
                return false;

            return this.options.Enabled == other.Enabled &&
                    this.options.LoggingLevel == other.LoggingLevel &&
                    this.options.SensitivityLevel == other.SensitivityLevel;
        }
    }
}
