/*
 * Holds the process-wide gRPC host URL that CyviRelGRPC reads to build its client.
 */
namespace DaltaDex.BL.Common
{
    public class Settings
    {
        public static string GRPCHostUrl { get; set; }
    }
}
