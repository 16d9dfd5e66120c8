/*
 * Creates a configuration node for one remote vault, passing the service Id, vault info and cloud
 * agent operations straight to the node's constructor.
 */
using CyviRel.GroundLink;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
    public class RemoteVaultConfigurationNodeFactory
    {
        public virtual RemoteVaultConfigurationNode Create(string serviceId, RemoteVaultInfo vaultInfo, 
                                                           ICloudAgentOperations cloudAgentOps)
        {
            return new RemoteVaultConfigurationNode(serviceId, vaultInfo, cloudAgentOps);
        }
    }
}
