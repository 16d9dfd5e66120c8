/*
 * Creates MFServerRemotingConnection instances for MFServerRemotingService. Create is virtual, so
 * the connections the service builds can be replaced.
 */
using System.Collections.Generic;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    public class MFServerRemotingConnectionFactory
    {
        public virtual MFServerRemotingConnection Create(MFServerRemotingService service, uint connectionId, Dictionary<string, string> headers)
        {
            return new MFServerRemotingConnection(service, connectionId, headers);
        }
    }

}
