/*
 * Creates a new GroundLinkObjectTypeService on each call from the remote service info passed in.
 */
namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
    public class GroundLinkObjectTypeServiceFactory
    {
        /// <summary>
        /// Virtual, so a subclass can override how the service is created.
        /// </summary>
        public virtual GroundLinkObjectTypeService Create(global::CyviRel.GroundLink.RemoteServiceInfo serviceInfo)
        {
            return new GroundLinkObjectTypeService(serviceInfo);
        }
    }
}
