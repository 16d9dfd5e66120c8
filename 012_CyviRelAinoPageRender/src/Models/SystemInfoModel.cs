/*
 * Plain data for the system information section. ConnectionStatusText is set separately from
 * ConnectionStatus, which only picks the icon.
 */
namespace CyviRel.Aino.PageRender.Models
{
	public class SystemInfoModel
	{
		public ConnectionStatus ConnectionStatus { get; set; }
		public string ConnectionStatusText { get; set; }
		public string ApplicationVersion { get; set; }
		public string ServerVersion { get; set; }
		public string VaultId { get; set; }
		public bool IsIndexConfigured { get; set; }
		public bool IsAinoInsightsLicensed { get; set; }
		public string EndpointRegion { get; set; }
	}
}
