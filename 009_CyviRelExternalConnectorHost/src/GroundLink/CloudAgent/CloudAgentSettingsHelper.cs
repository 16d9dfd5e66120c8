using System.Collections.Concurrent;
using CyviRel.GroundLink;
using CyviRel.GroundLink.DataObjects;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
	/// <summary>
	/// The Ground Link settings used to configure the Cloud Agent.
	/// </summary>
	public class CloudAgentSettingsHelper : SettingsHelper<CloudAgentSettings>
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public CloudAgentSettingsHelper() : base( "M-Files.Settings", "CloudAgent", "Ground Link", SecurityAttribute.UserLevel.SystemAdmin )
		{
			// Assigned after the base constructor has run, so any resource manager the base set is
			// replaced by this assembly's string table.
			this.ResourceManager = Strings.ResourceManager;
		}
	}
}
