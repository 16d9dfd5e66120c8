/*
 * Unknown, and any value not listed, maps to the grey icon.
 */
namespace CyviRel.Aino.PageRender.Models
{
	public enum ConnectionStatus
	{
		Unknown,
		Online,
		Offline,
		OnlineNotAuthenticated
	}
}
