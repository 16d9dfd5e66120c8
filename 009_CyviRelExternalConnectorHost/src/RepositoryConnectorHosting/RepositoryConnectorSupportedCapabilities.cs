/*
 * Reports that the host can report connection status and does not support crawler display data.
 */
using CyviRel.Extensibility.Common.ServerCapabilities;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	[System.Serializable]
	public class RepositoryConnectorSupportedCapabilities : RepositoryConnectorCapabilities
	{
		public override bool HostCanReportConnectionStatus => true;
		public override bool CrawlerDisplayData => false;
	}
}
