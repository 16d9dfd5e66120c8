using NLog;

namespace CyviRel.Common.Logging
{
    /// <summary>
    /// Creates the NLog loggers of the server's components; where they write is set by the host's NLog configuration.
    /// </summary>
    public static class NLogLoggers
    {
        /// <summary>
        /// Creates the logger of a component, named "component" or "component.name".
        /// </summary>
        public static Logger CreateLogwLogger(string component, string name)
        {
            return LogManager.GetLogger(string.IsNullOrEmpty(name) ? component : component + "." + name);
        }
    }
}
