using CyviRel.ExternalConnectorHost.GroundLink.GroundAgent;
using CyviRel.Extensibility.Applications;
using CyviRelAPI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
	/// <summary>
	/// Provides a logging facility for Ground Link classes.
	/// </summary>
	/// <remarks>
	/// This class is <b>not</b> to be used outside the M-Files Ground Link bootstrap assembly and components.
	/// </remarks>
	public class GroundLinkLogger
	{
		/// <summary>
		/// The name of the event source used in the Windows event log.
		/// </summary>
		public const string EventSource = "M-Files Ground Link";

		/// <summary>
		/// Controls whether debug messages are logged.
		/// </summary>
		public bool LogDebugMessages { get; set; } = false;

		/// <summary>
		/// Contains headers to be placed at the top of any log message.
		/// </summary>
		public List<string> Headers { get; private set; } = new List<string>();

		private GroundLinkTraceOptions traceOptions = new GroundLinkTraceOptions();
		private TraceSource traceSource = new TraceSource("GL", SourceLevels.All);
		private TraceListener traceListener;
		private bool traceError = false; // Gets set when tracing to the external listener fails.
		private Dictionary<GroundLinkTraceCategory, string> categoryNames = null;
		private bool canAttachGrpcCoreLogger = false;

		/// <summary>
		/// Constructs a new logger.
		/// </summary>
		/// <param name="headers"></param>
		public GroundLinkLogger(params string[] headers)
		{
			// Every log entry begins with these headers, joined by new lines, ahead of the
			// message.
			this.Headers.AddRange(headers);

			// Try to create a new event source. Catch SecurityException and fallthrough.
			if(!System.Diagnostics.EventLog.SourceExists(EventSource) && UnitTestStatus.NotTesting)
			{
				// Another process may create the source between the existence check and this call,
				// so a failure is only rethrown when the source still does not exist afterwards.
				try
				{
					System.Diagnostics.EventLog.CreateEventSource
					(
						new EventSourceCreationData
						(
							EventSource,
							"Application"
						)
					);
				}
				catch (Exception)
				{
					if (!EventLog.SourceExists(EventSource))
					{
						// Logging is set up by the installation process. Therefore, this
						// should not happen. If it does, then let it propagate so
						// the installation will fail and the issue must be investigated.
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Writes a message to the log.
		/// </summary>
		/// <param name="type">The message type. Will be forwarded to the Windows event log, when logging to Windows event log.</param>
		/// <param name="message">The message to write.</param>
		/// <param name="exception">An exception to include with the message.</param>
		/// <param name="headers">The headers to preceed the message with.</param>
		public virtual void Log(EventLogEntryType type, string message, Exception exception, IEnumerable<string> headers)
		{
			// Under unit tests nothing reaches the event log or the trace, and FormatEntry is not
			// called.
			if (UnitTestStatus.Testing)
				return;

			string entry = FormatEntry(headers, message, exception);

			EventLog.WriteEntry(EventSource, entry, type);

			// Only the message, or the exception message when the message is empty, is traced;
			// headers and stack traces go to the event log alone. When both are missing no trace
			// event is written.
			string traceMsg = !string.IsNullOrEmpty(message) ? message : exception?.Message;

			if (traceMsg != null)
			{
				// The lookup throws KeyNotFoundException for any entry type that is missing from
				// the table.
				TraceEvent(
					traceTypesByTraceLevel[type],
					GroundLinkTraceCategory.Default,
					traceMsg);
			}
		}

		/// <summary>
		/// Maps event log entry types to trace levels for the copy of each log message that goes to
		/// the trace.
		/// </summary>
		private static readonly Dictionary<EventLogEntryType, GroundLinkTraceLevel> traceTypesByTraceLevel
			= new Dictionary<EventLogEntryType, GroundLinkTraceLevel>
			{
				{ EventLogEntryType.Error, GroundLinkTraceLevel.Error},
				{ EventLogEntryType.Warning, GroundLinkTraceLevel.Warning },
				{ EventLogEntryType.Information, GroundLinkTraceLevel.Info},

				// This method doesn't even enumerate all possible EventLogEntryType
				// values, even though TraceEventType tries. So we need to rely on these
				// not throwing...
				{ EventLogEntryType.SuccessAudit, GroundLinkTraceLevel.Verbose },
				{ EventLogEntryType.FailureAudit, GroundLinkTraceLevel.Verbose },
			};

		/// <summary>
		/// Formats an entry for the event log.
		/// </summary>
		/// <param name="headers">The headers to precede the message with.</param>
        /// <param name="message">The message to format.</param>
        /// <param name="exception">Optional Exception to output also.</param>
        /// <returns>Formatted text.</returns>
        protected virtual string FormatEntry(IEnumerable<string> headers, string message, Exception exception)
        {
			// With no headers this is empty, so the entry starts with a new line before the
			// message.
			string entry = string.Join(Environment.NewLine, headers);

			if(!string.IsNullOrEmpty(message))
			{
				entry += Environment.NewLine + message;
			}

            if (null != exception)
            {
                // FormatException output starts with its own new line, so the exception never
                // shares a line with the message.
                entry += FormatException(exception);
            }

            return entry;
        }

        /// <summary>
        /// Formats an exception, including InnerExceptions and the stack trace.
        /// </summary>
        /// <param name="exception">The exception o to use.</param>
        /// <returns>Formatted text.</returns>
        protected virtual string FormatException(Exception exception)
        {
            StringBuilder sb = new StringBuilder();

            this.AppendExceptionDetails(sb, exception);

            return sb.ToString();
        }

        /// <summary>
        /// Adds the details of the specified exception (including stack trace) to a StringBuilder.
        /// </summary>
        /// <param name="sb">The StringBuilder to append exception to.</param>
        /// <param name="exception">The Exception to append to StringBuilder.</param>
        private void AppendExceptionDetails(StringBuilder sb, Exception exception)
        {
            sb.AppendLine();
            sb.AppendLine(exception.Message);
            sb.AppendLine(exception.StackTrace);
            // For an AggregateException every inner exception is written, and its InnerException
            // property is not followed separately because it is the first of those.
            if (exception is AggregateException ae)
            {
                foreach (var e in ae.InnerExceptions)
                {
                    // Recursion keeps nested inner exceptions, so a deep chain makes a long entry.
                    sb.AppendLine(FormatException(e));
                }
            }
            else if (exception.InnerException != null)
            {
                sb.AppendLine(this.FormatException(exception.InnerException));
            }
        }

        /// <summary>
        /// Log to debug.
        /// </summary>
        /// <remarks>
        /// This method only does something when <see cref="LogDebugMessages"/> is explicitly set to true (default= false).
        /// It is expected that this is used temporarily for debugging problems.
        /// </remarks>
        /// <param name="message">Message.</param>
        /// <param name="exception">Exception.</param>
        public void Debug(string message, Exception exception = null)
        {
			// Debug messages go to the event log as Information entries and are dropped unless
			// LogDebugMessages is true.
			if(this.LogDebugMessages)
				this.Log(EventLogEntryType.Information, message, exception, this.Headers);
        }

        /// <summary>
        /// Log information message to debug event log.
        /// </summary>
        /// <param name="message">Message.</param>
        public void Info(string message)
        {
			this.Log(EventLogEntryType.Information, message, null, this.Headers);
        }

        /// <summary>
        /// Log to warning to event viewer.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="exception">Exception.</param>
        public void Warn(string message, Exception exception = null)
        {
			this.Log(EventLogEntryType.Warning, message, exception, this.Headers);
        }

        /// <summary>
        /// Log to error to event viewer.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="exception">Exception.</param>
        public void Error(string message = null, Exception exception = null)
        {
			this.Log(EventLogEntryType.Error, message, exception, this.Headers);
		}

		/// <summary>
		/// Creates a new logger with adjacent headers.
		/// </summary>
		/// <param name="additionalHeaders"></param>
		/// <returns></returns>
		public GroundLinkLogger Extend(params string[] additionalHeaders)
		{
			// A null headers array is treated as empty, so only the current headers are kept.
			additionalHeaders = additionalHeaders ?? new string[0];
			// The new logger does not copy trace options, the trace listener, LogDebugMessages or
			// gRPC attachment; only the headers carry over.
			return new GroundLinkLogger(Headers.Concat(additionalHeaders).ToArray());
		}
		
		/// <summary>
		/// Generates a header for Ground Link logs.
		/// </summary>
		/// <param name="vault"></param>
		/// <returns></returns>
		public static string VaultHeader(Vault vault)
		{
			return string.Format(Strings.GroundLink_LogHeader_Vault, vault.Name, vault.GetGUID());
		}

		/// <summary>
		/// Generates a header for Ground Link logs.
		/// </summary>
		/// <param name="appContext"></param>
		/// <returns></returns>
		public static string ApplicationHeader(IApplicationContext appContext)
		{
			return string.Format(Strings.GroundLink_LogHeader_Application, appContext.Name, appContext.Guid.ToString("B"));
		}

		/// <summary>
		/// Configures Ground Link tracing.
		/// </summary>
		/// <param name="traceOptions"></param>
		public void SetTraceOptions(GroundLinkTraceOptions traceOptions)
		{
			if (null == traceOptions)
				throw new ArgumentNullException(nameof(traceOptions));

			// Flushing before the options change means pending output was written under the old
			// options.
			this.traceListener?.Flush();

			this.traceOptions = traceOptions;

			// The gRPC logger is created at most once, on the first call after
			// AttachGrpcCoreLogger; later option changes do not reattach it with a new GrpcDebug
			// value.
			if (this.canAttachGrpcCoreLogger && this.grpcLogger == null)
			{
				this.grpcLogger = new GrpcCoreNetLogger(this, null);
				this.grpcLogger.Attach(this.traceOptions.GrpcDebug);
			}
		}

		/// <summary>
		/// Configures a trace listener for Ground Link tracing.
		/// </summary>
		public void SetTraceListener(TraceListener traceListener)
		{
			// The trace source doubles as the lock, so swapping listeners and setting traceError
			// do not interleave.
			lock(this.traceSource)
			{
				if (this.traceListener == traceListener)
					return;

				// Category names are looked up once here, so TraceEvent concatenates cached
				// strings instead of calling Enum.GetName for every event.
				if (categoryNames == null)
				{
					categoryNames = new Dictionary<GroundLinkTraceCategory, string>();
					Type enumType = typeof(GroundLinkTraceCategory);

					foreach (object item in Enum.GetValues(enumType))
					{
						categoryNames[(GroundLinkTraceCategory)item] = Enum.GetName(enumType, item);
					}
				}

				if (traceListener != null)
				{
					// The new listener is added before the old one is removed, so some listener
					// stays attached throughout the swap.
					this.traceSource.Listeners.Add(traceListener);
				}

				if (this.traceListener != null)
				{
					this.traceSource.Listeners.Remove(this.traceListener);
					try
					{
						// A failing Dispose on the old listener is ignored so that the new
						// listener is still installed.
						this.traceListener.Dispose();
					}
					catch (Exception)
					{
					}
				}

				this.traceListener = traceListener;
				// A new listener clears the error flag, which turns tracing back on after an
				// earlier failure.
				this.traceError = false;
			}
		}

		/// <summary>
		/// Checks whether a trace event can be written.
		/// </summary>
		public bool CanTrace(GroundLinkTraceLevel level, GroundLinkTraceCategory category)
        {
			// Tracing stays off until a listener is set, and after any failed write until the next
			// listener change.
			return traceListener != null && ! this.traceError && traceOptions.CanTrace(level, category);
        }

		/// <summary>
		/// Traces an event.
		/// </summary>
		/// <remarks>
		/// Avoid allocating strings. Passed strings are not stored in the trace, but
		/// format is, so put data in <paramref name="args"/>.
		/// </remarks>
		/// <param name="level"></param>
		/// <param name="category"></param>
		/// <param name="format"></param>
		/// <param name="args"></param>
		public void TraceEvent(GroundLinkTraceLevel level, GroundLinkTraceCategory category,  string format, params object[] args)
		{
			if (CanTrace(level, category))
			{
				try
				{
					// Each line is prefixed with an ISO 8601 UTC timestamp and the category name,
					// for example "2000-01-01T00:00:00.0000000Z Default Started".
					string traceFormat = DateTime.UtcNow.ToString("o") + " "
						+ categoryNames[category] + " " + format;

					// Without arguments the format is passed as the message itself, so braces in
					// it are not read as format placeholders.
					if (args == null || args.Length == 0)
					{
						// The cast relies on GroundLinkTraceLevel values matching TraceEventType
						// values.
						this.traceSource.TraceEvent((TraceEventType)level, 0, traceFormat);
					}
					else
					{
						this.traceSource.TraceEvent((TraceEventType)level, 0, traceFormat, args);
					}
				}
				catch (Exception ex)
				{
					// The TraceListeners should take care of a lot of the potential exceptions.
					// But if anyway an exception occurs while writing trace, include it in the standard log.
					// Disable trace after that failing.
					lock (this.traceSource)
					{
						this.traceError = true;
					}

					// The flag is set before logging, and Log traces again, so this error message
					// cannot recurse into another trace failure.
					this.Error("Writing trace failed. Tracing will be disabled.", ex);
				}
			}
		}

		/// <summary>
		/// Traces an error event.
		/// </summary>
		/// <param name="format"></param>
		/// <param name="args"></param>
		public void TraceError(string format, params object[] args)
		{
			TraceEvent(GroundLinkTraceLevel.Error, GroundLinkTraceCategory.Default, format, args);
		}

		/// <summary>
		/// Traces a warning event.
		/// </summary>
		/// <param name="format"></param>
		/// <param name="args"></param>
		public void TraceWarning(string format, params object[] args)
		{
			TraceEvent(GroundLinkTraceLevel.Warning, GroundLinkTraceCategory.Default, format, args);
		}

		/// <summary>
		/// Traces an info event.
		/// </summary>
		/// <param name="format"></param>
		/// <param name="args"></param>
		public void TraceInfo(string format, params object[] args)
		{
			TraceEvent(GroundLinkTraceLevel.Info, GroundLinkTraceCategory.Default, format, args);
		}

		/// <summary>
		/// Traces a verbose event.
		/// </summary>
		/// <param name="category"></param>
		/// <param name="format"></param>
		/// <param name="args"></param>
		public void TraceVerbose(GroundLinkTraceCategory category, string format, params object[] args)
		{
			TraceEvent(GroundLinkTraceLevel.Verbose, category, format, args);
		}

		private GrpcCoreNetLogger grpcLogger;

		/// <summary>
		/// Allow the grpc.core package to write directly to this logger.
		/// </summary>
		public void AttachGrpcCoreLogger()
		{
			// This only marks the logger as allowed; the gRPC logger is attached on the next
			// SetTraceOptions call.
			this.canAttachGrpcCoreLogger = true;
		}
	}
}
