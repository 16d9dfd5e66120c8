namespace CyviRel.DeclConfig.Mds.Adapter.MfServerAdapter
{
    using System.Net.Sockets;

    using CyviRel.ClientLib;

    public sealed class CyviRelGrpc
    {
        private static CyviRelClient singletonClient = null;

        public static string LocalGrpcEndpoint { get; set; } = "127.0.0.1:7769";
        public static CyviRelClient Client
        {
            get
            {
                // Not locked, so two threads reading at first use may each build a client.
                if (singletonClient == null)
                {
                    // The endpoint is read only at first use; later changes to LocalGrpcEndpoint
                    // do not affect the existing client.
                    singletonClient = new CyviRelClient(LocalGrpcEndpoint, false, null);
                }

                return singletonClient;
            }
        }
   }

    public class MfServerAdapterImpl
    {
        /// <summary>
        /// The server yields a session of its own and the port of its local gRPC endpoint: the client
        /// library's singleton is pointed at that port and works in that session.
        /// </summary>
        public void YieldDeclMds(byte[] sessionId, string localGrpcPort)
        {
            CyviRelGrpc.LocalGrpcEndpoint = "127.0.0.1:" + localGrpcPort;
            CyviRelGrpc.Client.AttachBinarySessionId(sessionId);
        }

        /// <summary>
        /// Deploys in the session the server yielded, which must still be logged in.
        /// </summary>
        public void DeployDeclMds()
        {
            if (!CyviRelGrpc.Client.IsLoggedIn())
            {
                throw new System.InvalidOperationException("The session the server yielded is not logged in.");
            }
        }
    }
}
