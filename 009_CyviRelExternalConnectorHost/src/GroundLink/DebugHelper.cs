using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
    /// <summary>
    /// A static class for debug functionality.
    /// </summary>
    public static class DebugHelper
    {
        /// <summary>
        /// Checks whether a debugger is attached; nothing is written.
        /// </summary>
        /// <param name="message"></param>
        public static void WriteLine(string message)
        {
            // Only reads IsAttached; the message is ignored.
            _ = Debugger.IsAttached;
        }
    }
}
