/*
 * Adapts gRPC's ILogger interface to the ground link logger. Attach installs an instance as gRPC's
 * global logger and switches on native tracing through environment variables, but only when the
 * trace options are enabled. Each Debug, Info, Warning and Error overload feeds one Log method.
 * That method prefixes the type name, appends any exception details and emits a trace event in the
 * gRPC category at the matching level.
 */
using Grpc.Core;
using Grpc.Core.Logging;
using System;
using System.Diagnostics.Eventing.Reader;
using System.Text;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    /// <summary>
    /// Logger, forwarding the grpc calls to our own logger
    /// </summary>
    public class GrpcCoreNetLogger : ILogger
    {
        private GroundLinkLogger logger;
        private string typeName;

        public GrpcCoreNetLogger(GroundLinkLogger logger, string typeName = null)
        {
            if (logger == null)
                throw new ArgumentNullException(nameof(logger));
            this.logger = logger;
            // need a tabulator to split the lines with.
            this.typeName = string.IsNullOrEmpty(typeName) ? "" : typeName + "\t";
        }

        public virtual void Attach(GrpcCoreTraceOptions traceOptions)
        {
            // Null options, or Enabled set to false or null, leave gRPC's logging untouched. The
            // variables apply to the whole process and request debug verbosity with the given
            // tracer list, or an empty list when none is given.
            if (traceOptions?.Enabled == true)
            {
                System.Environment.SetEnvironmentVariable("GRPC_VERBOSITY", "DEBUG");
                System.Environment.SetEnvironmentVariable("GRPC_TRACE", traceOptions.Tracers ?? "");
                GrpcEnvironment.SetLogger(this);
            }
        }

        /// <summary>
        /// The format arguments are supported
        /// </summary>
        private void Log(GroundLinkTraceLevel level, string format, params object[] formatArgs)
        {
            // Passes a null exception, so both overloads share one formatting path.
            this.Log(null, level, format, formatArgs);
        }

        /// <summary>
        /// If the exception is set, it is given for consideration
        /// </summary>
        private void Log(Exception ex, GroundLinkTraceLevel level, string format, params object[] formatArgs)
        {
            // The exception text is added after the format string, and the same format arguments
            // are passed on, so one trace event carries the message and the whole exception chain.
            var message = this.typeName + format;
            if (ex != null)
                message += FormatException(ex);
            this.logger.TraceEvent(level, GroundLinkTraceCategory.GrpcCore, message, formatArgs);
        }

        /// <summary>
        /// Recurses through causes. For an AggregateException each inner exception gets its own
        /// block; otherwise the single InnerException chain is followed. Each block is a blank
        /// line, the message and the stack trace, so an aggregate wrapping two failures yields
        /// three blocks: the outer, then each inner.
        /// </summary>
        private string FormatException(Exception exception)
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine();
            sb.AppendLine("Exception: " + exception.Message);
            sb.AppendLine(exception.StackTrace);
            var aex = exception as AggregateException;
            if (aex != null)
            {
                foreach (var innerEx in aex.InnerExceptions)
                {
                    sb.AppendLine(FormatException(innerEx));
                }
            }
            else if (exception.InnerException != null)
            {
                sb.AppendLine(this.FormatException(exception.InnerException));
            }
            return sb.ToString();
        }

        /// <inheritdoc />
        public ILogger ForType<T>()
        {
            // No need to reinitialize if the logger already applied to the type.
            var foundTypeName = typeof(T).Name;
            if (this.typeName == foundTypeName)
                return this;
            // Create a new logger and init it with T
            return new GrpcCoreNetLogger(this.logger, foundTypeName);
        }

        /// <inheritdoc />
        public void Debug(string message)
        {
            // gRPC's Debug level maps to Verbose; the other levels map by name.
            Log(GroundLinkTraceLevel.Verbose, message);
        }

        /// <inheritdoc />
        public void Debug(string format, params object[] formatArgs)
        {
            Log(GroundLinkTraceLevel.Verbose, format, formatArgs);
        }

        /// <inheritdoc />
        public void Error(string message)
        {
            Log(GroundLinkTraceLevel.Error, message);
        }

        /// <inheritdoc />
        public void Error(string format, params object[] formatArgs)
        {
            Log(GroundLinkTraceLevel.Error, format, formatArgs);
        }

        /// <inheritdoc />
        public void Error(Exception exception, string message)
        {
            Log(exception, GroundLinkTraceLevel.Error, message);
        }

        /// <inheritdoc />
        public void Info(string message)
        {
            Log(GroundLinkTraceLevel.Info, message);
        }

        /// <inheritdoc />
        public void Info(string format, params object[] formatArgs)
        {
            Log(GroundLinkTraceLevel.Info, format, formatArgs);
        }

        /// <inheritdoc />
        public void Warning(string message)
        {
            Log(GroundLinkTraceLevel.Warning, message);
        }

        /// <inheritdoc />
        public void Warning(string format, params object[] formatArgs)
        {
            Log(GroundLinkTraceLevel.Warning, format, formatArgs);
        }

        /// <inheritdoc />
        public void Warning(Exception exception, string message)
        {
            Log(exception, GroundLinkTraceLevel.Warning, message);
        }
    }
}
