/*
 * Builds GroundLink gRPC channels for a host and port. Secure channels use SSL credentials made
 * from the loaded root certificates, while insecure ones use gRPC's Insecure credentials.
 */
using Grpc.Core;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    public class GrpcChannelFactory
    {
        private ChannelCredentials secureCredentials;
        public virtual ChannelCredentials GetCredentials(bool secure)
        {
            if (!secure)
            {
                return ChannelCredentials.Insecure;
            }
            else
            {
                // The SSL credentials are built on the first secure request and reused for every
                // later secure channel from this factory.
                if (secureCredentials == null)
                {
                    TrustedRootCertificateLoader loader = new TrustedRootCertificateLoader();
                    secureCredentials = new SslCredentials(loader.GetRootCertificatesAsPem(false));
                }
                return secureCredentials;
            }
        }

        public virtual IGrpcGroundLinkChannel Create(string networkAddress, int port, bool secure)
        {
            return new GrpcGroundLinkChannel(networkAddress, port, GetCredentials(secure));
        }
    }
}
