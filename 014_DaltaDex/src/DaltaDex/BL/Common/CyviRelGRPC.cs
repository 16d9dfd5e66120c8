namespace DaltaDex.BL.Common
{
    public sealed class MFilesGRPC
    {
        private static CyviRel.ClientLib.MFilesClient _client;

        public static CyviRel.ClientLib.MFilesClient Client
        {
            get
            {
                // Lazy creation without locking, so concurrent first calls may each build a client
                // and the last one assigned is kept. GRPCHostUrl must be set before the first
                // access.
                if (_client == null)
                {
                    // The connection is created with isSecure set to false and no application
                    // name.
                    _client = new CyviRel.ClientLib.MFilesClient(host: Settings.GRPCHostUrl,
                                                                  isSecure: false,
                                                                  applicationName: null);
                }

                return _client;
            }
        }
    }
}
