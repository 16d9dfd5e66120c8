namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
    /// <summary>
    /// Factory responsible for supplying a new instance of the Cloud Agent configuration domain.
    /// </summary>
    public class CloudAgentServiceFactory
    {
        /// <summary>
        /// Create a new instance of the CloudAgentService for the given application.
        /// </summary>
        public virtual CloudAgentService Create(CloudAgentApplication cloudAgentApplication)
        {
            // The application is passed as the ICloudAgentOperations; all other dependencies take
            // their defaults.
            return new CloudAgentService(cloudAgentApplication);
        }
    }
}
