/*
 * Hands out loggers from a process-wide factory that Startup.Configure assigns. The Lazy overload
 * defers the factory lookup, so static fields can be initialised before the factory exists.
 */
using Microsoft.Extensions.Logging;

namespace PriteMex
{
    internal static class Logging
    {
        internal static ILoggerFactory LoggerFactory { get; set; }

        internal static ILogger CreateLogger<T>()
        {
            return LoggerFactory.CreateLogger<T>();
        }
        internal static Lazy<ILogger> CreateLogger(string categoryName)
        {
            return new Lazy<ILogger>(() => LoggerFactory.CreateLogger(categoryName));
        }
    }
}
