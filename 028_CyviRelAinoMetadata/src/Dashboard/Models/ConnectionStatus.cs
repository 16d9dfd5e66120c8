/*
 * Enumerates dashboard connection states; Unknown is first, so it is the default.
 */
namespace CyviRel.AinoMetadata.Dashboard.Models
{
    public enum ConnectionStatus
    {
        Unknown,
        Online,
        Offline,
        OnlineNotAuthenticated
    }
}
