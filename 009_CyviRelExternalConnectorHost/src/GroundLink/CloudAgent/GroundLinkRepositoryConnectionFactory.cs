/*
 * Creates GroundLink repository connection objects from a stored connection description and an
 * optional live connection, which defaults to null.
 */
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.GroundLink;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
    public class GroundLinkRepositoryConnectionFactory
    {
        public virtual GroundLinkRepositoryConnection Create(RemoteConnectionInfo connectionInfo, 
                                                             IRepositoryConnection remoteConnection = null)
        {
            return new GroundLinkRepositoryConnection(connectionInfo, remoteConnection);
        }
    }
}
