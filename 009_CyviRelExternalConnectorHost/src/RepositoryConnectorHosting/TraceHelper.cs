/*
 * Writes connection-tagged messages through System.Diagnostics.Trace when the connection's
 * LoggingOptions enable logging. StartLogging adds a ConnectionTraceListener for the connection
 * and logs the start. StopLogging logs the stop, flushes, then removes and disposes that listener
 * by the connection ID name. The two calls are meant as a pair, because Trace.Listeners is
 * process-wide and the listener stays attached until StopLogging runs. The format helpers append
 * the connection ID as one extra format argument after the caller's arguments.
 */
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.ExternalRepositories;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    public static class TraceHelper
    {
        public static void TraceError(
            LoggingOptions options,
            string connectionId,
            string format, params object [] args)
        {
            if(!options.Enabled)
                return;

            // The connection ID is added as the last argument and GetFinalFormatString adds a
            // matching placeholder. For example, format "Failed {0}" with one argument becomes
            // "Failed {0}, {1}" with arguments [arg, connectionId].
            if(null != args)
            {
                Trace.TraceError(GetFinalFormatString(format, args), args.Concat(new[] { connectionId }).ToArray());
            }
            else
            {
                Trace.TraceError(string.Format("{0}, {1}", format, 0), connectionId);
            }
        }

        public static void TraceInformationAlways(
            LoggingOptions options,
            string connectionId,
            string format,
            params object[] args)
        {
            if (!options.Enabled)
                return;

            // Unlike the generic TraceError, this runs whenever logging is enabled, whatever the
            // sensitivity level.
            if (null != args)
            {
                Trace.TraceInformation(GetFinalFormatString(format, args), args.Concat(new[] { connectionId }).ToArray());
            }
            else
            {
                Trace.TraceInformation(string.Format("{0}, {1}", format, 0), connectionId);
            }
        }

        public static void TraceErrors<TIdentity>(
            LoggingOptions options,
            string connectionId,
            IEnumerable<TIdentity> identities) where TIdentity : Identity
        {
            // Each identity goes to the generic TraceError overload, because an identity is not a
            // string; so each one is dropped unless the sensitivity level allows logging
            // everything.
            foreach(var identitiy in identities)
            {
                TraceError(options, connectionId, identitiy);
            }
        }

        public static void TraceErrors(LoggingOptions options, string connectionId, IEnumerable<Exception> exceptions)
        {
            foreach(var ex in exceptions)
            {
                // Each exception is logged through "{0}", which becomes "{0}, {1}" with the
                // connection ID as the second argument.
                TraceError(options, connectionId, "{0}", ex);
            }
        }

        public static void TraceError<TIdentity>(
            LoggingOptions options,
            string connectionId,
            TIdentity identity) where TIdentity : Identity
        {
            // Check whether we are allowed to log identities (as they may contain user-specific info).
            if (!options.SensitivityLevel.CanLogData(LoggingSensitivityLevel.Everything))
                return;

            TraceError(options, connectionId, "{0}", identity);
        }

        /// <summary>
        /// Any exception from flushing is passed to errorReporter and not rethrown, so a failing
        /// listener cannot stop the caller.
        /// </summary>
        public static void TryFlush(string connectionName, ProviderErrorReporting errorReporter)
        {
            try
            {
                Trace.Flush();
            }
            catch(Exception ex)
            {
                errorReporter.ReportError(connectionName, ex);
            }
        }

        public static void Indent()
        {
            Trace.Indent();
        }

        public static void Unindent()
        {
            Trace.Unindent();
        }

        /// <summary>
        /// The new placeholder's index equals the argument count, because the connection ID is
        /// added after the caller's arguments. With no arguments the index is 0, so "Started"
        /// becomes "Started, {0}".
        /// </summary>
        private static string GetFinalFormatString(string format, object[] args)
        {
            var argsPart = null == args || 0 == args.Length
                ? "{0}"
                : "{" + args.Length + "}";
            return format + ", " + argsPart;
        }

        internal static bool StartLogging(
            string connectionId,
            string connectionName,
            LoggingOptions loggingOptions,
            IApplicationContext appContext,
            ProviderErrorReporting errorReporter,
            string serverId = null)
        {
            if(loggingOptions.Enabled)
            {
                // The listener is only added here; it remains attached until StopLogging removes
                // it by the connection ID name.
                Trace.Listeners.Add(new ConnectionTraceListener(connectionId, appContext));

                if(loggingOptions.SensitivityLevel.IsLoggingSensitiveDataAllowed())
                {
                    TraceInformationAlways(
                        loggingOptions,
                        connectionId,
                        "The logging sensitivity level is set to: \"{0}\". This log file may contain sensitive information.",
                        loggingOptions.SensitivityLevel);
                }

                if (null == serverId)
                    TraceInformationAlways(loggingOptions, connectionId, "The connection \"{0}\" was started.", connectionName);
                else
                    TraceInformationAlways(loggingOptions, connectionId,
                        "The connection \"{0}\" for server \"{1}\" was started.", connectionName, serverId);

                // The start messages are flushed right away so they reach the listener's output
                // before any other work.
                TraceHelper.TryFlush(connectionId, errorReporter);

                // True tells the caller that a listener was attached; false means logging is
                // disabled and nothing was added.
                return true;
            }

            return false;
        }

        internal static void StopLogging(
            string connectionId,
            string connectionName,
            LoggingOptions loggingOptions,
            ProviderErrorReporting errorReporter,
            string serverId = null)
        {
            if(loggingOptions.Enabled)
            {
                if (null == serverId)
                    TraceInformationAlways(loggingOptions, connectionId, "The connection \"{0}\" was stopped.", connectionName);
                else
                    TraceInformationAlways(loggingOptions, connectionId,
                        "The connection \"{0}\" for server \"{1}\" was stopped.", connectionName, serverId);
                // The stop message is flushed while the listener is still attached; removing the
                // listener first would lose it.
                TraceHelper.TryFlush(connectionId, errorReporter);

                // The listener is fetched before Remove, because it is needed afterwards to
                // dispose it. The lookup yields null if no listener has that name, hence the
                // null-conditional Dispose.
                var listener = Trace.Listeners[connectionId];
                Trace.Listeners.Remove(connectionId);
                try
                {
                    listener?.Dispose();
                }
                catch(Exception)
                {
                    // Ignore any errors.
                }
            }
        }
    }
}
