/*
 * Lazily builds a single shared gRPC client from Settings.GRPCHostUrl on the first read of Client,
 * then returns that same instance.
 */
namespace DaltaDex.BL.Common
{
    public sealed class CyviRelGRPC
    {
        private static CyviRel.ClientLib.CyviRelClient _client;

        public static CyviRel.ClientLib.CyviRelClient Client
        {
            get
            {
                // Settings.GRPCHostUrl must be set before this first read, because a later change
                // to it is never applied to the cached client.
                if (_client == null)
                {
                    // The connection is created with secure set to false.
                    _client = new CyviRel.ClientLib.CyviRelClient(url: Settings.GRPCHostUrl,
                                                                  secure: false);
                }

                return _client;
            }
        }
    }
}
