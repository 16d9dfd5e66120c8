/*
 * Creates a repository service from its description, always passing null as the second constructor
 * argument.
 */
using CyviRel.GroundLink;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
    public class GroundLinkRepositoryServiceFactory
    {
        public virtual GroundLinkRepositoryService Create(RemoteServiceInfo serviceInfo)
        {
            return new GroundLinkRepositoryService(serviceInfo, null);
        }
    }
}
