using System;

namespace CyviRel.ExternalConnectorHost.ApplicationHosting
{
	/// <summary>What the server tells the host when it has the service hosts updated.</summary>
	[Serializable]
	public class ServiceHostInitializationContext
	{
		/// <summary>The server's licence allows the intelligent metadata layer's services.</summary>
		public bool IntelligentMetadataLayerLicenseValid { get; set; }
	}
}
