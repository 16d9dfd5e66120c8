using System;
using System.Diagnostics;

namespace CyviRel.Common
{
    /// <summary>
    /// Writes errors to the Windows event log (Mono's event log takes the entries without storing them).
    /// </summary>
    public static class EventLogHelper
    {
        private const string Source = "CyviRel";
        private const string Log = "Application";

        /// <summary>
        /// Writes the exception, its stack trace and its first inner exception as an error entry.
        /// </summary>
        public static void CreateEventLogErrorEntry(Exception ex)
        {
            var message = ex.Message + Environment.NewLine + Environment.NewLine + ex.StackTrace;
            if (ex.InnerException != null)
                message += Environment.NewLine + Environment.NewLine + "Inner exception: " + ex.InnerException.Message +
                    Environment.NewLine + Environment.NewLine + ex.InnerException.StackTrace;

            if (!EventLog.SourceExists(Source))
                EventLog.CreateEventSource(Source, Log);
            EventLog.WriteEntry(Source, message, EventLogEntryType.Error);
        }
    }
}
