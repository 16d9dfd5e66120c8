/*
 * Holds the host's logger factory in a static property so static code can create loggers.
 * Startup.Configure assigns it, and both methods throw until then.
 */
using Microsoft.Extensions.Logging;

namespace DaltaDex
{
    internal static class Logging
    {
        internal static ILoggerFactory LoggerFactory { get; set; }

        internal static ILogger CreateLogger<T>()
            => LoggerFactory.CreateLogger<T>();

        internal static ILogger CreateLogger(string categoryName)
            => LoggerFactory.CreateLogger(categoryName);
    }
}
