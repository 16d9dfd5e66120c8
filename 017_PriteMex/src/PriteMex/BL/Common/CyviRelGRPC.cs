/*
 * Shares one CyviRelClient across the process, built on the first read of Client.Value.
 */
using CyviRel.ClientLib;

namespace PriteMex.BL.Common
{
    /// <summary>
    /// Holds the lazily created gRPC client.
    /// </summary>
    public sealed class CyviRelGRPC
    {
        /// <summary>
        /// Settings.GRPCHostUrl is read only when the client is first built, so it must be set
        /// before then. An exception from the factory is cached and rethrown on later reads.
        /// </summary>
        private static Lazy<CyviRelClient> client = new Lazy<CyviRelClient>(InitCyviRelClient);

        public static Lazy<CyviRelClient> Client
        {
            get
            {
                return client;
            }
        }

        private static CyviRelClient InitCyviRelClient()
        {
            return new CyviRelClient(Settings.GRPCHostUrl, false, null);
        }
    }
}
