/*
 * Capability checks read from a connection. Each header flag is true only when its key is present,
 * whatever its value, and false when Headers is null. A MaxMessageSize of -1 means no size limit.
 */
namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    public static class GrpcRemotingConnectionExtensionMethods
    {
        public static bool HasMessageSizeLimit(this IGrpcRemotingConnection connection)
        {
            return (connection.MaxMessageSize != -1);
        }

        public static bool SupportsSplitMessages(this IGrpcRemotingConnection connection)
        {
            return connection.Headers != null && connection.Headers.ContainsKey("cyvirel-groundlink-split-message-support");
        }

        public static bool SponsorsLocally(this IGrpcRemotingConnection connection)
        {
            return connection.Headers != null && connection.Headers.ContainsKey("cyvirel-groundlink-local-sponsorship");
        }

        public static bool CanDecompressMessageData(this IGrpcRemotingConnection connection)
        {
            return connection.Headers != null && connection.Headers.ContainsKey("cyvirel-groundlink-decompress-support");
        }
    }
}
