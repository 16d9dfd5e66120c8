/*
 * Creates RemoteApplicationInstance objects; Create is virtual so a subclass can supply another
 * instance.
 */
namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    public class RemoteApplicationInstanceFactory
    {
        public virtual RemoteApplicationInstance Create(GroundApplicationWrapperMultiServer localWrapper, ServerConnectionInfo server)
        {
            return new RemoteApplicationInstance(localWrapper, server);
        }
    }
}
