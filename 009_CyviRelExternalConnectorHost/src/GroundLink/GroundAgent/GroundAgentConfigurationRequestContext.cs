/*
 * An admin configuration request context that also carries the ground agent application, so
 * configuration code given this context can reach that application as well as the vault; the
 * constructor throws when the application is null.
 */
using CyviRel.ExternalConnectorHost.GroundLink.Configuration;
using CyviRel.ExternalConnectorHost.GroundLink.CloudAgent;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.Domain.Dashboards;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    public class GroundAgentConfigurationRequestContext : ImlConfigurationRequestContext
    {
        public GroundAgentApplication GroundAgent { get; }
        public GroundAgentConfigurationRequestContext(CyviRelAPI.Vault vault, GroundAgentApplication groundAgent) : base(vault)
        {
            if (groundAgent == null)
                throw new ArgumentNullException(nameof(groundAgent));
            this.GroundAgent = groundAgent;
        }
    }
}
