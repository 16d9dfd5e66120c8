/*
 * Defines a shared analytics event name as a read-only string constant.
 */
namespace CyviRel.AinoMetadata.Analytics
{
    public static class AnalyticsEvents
    {
        public static readonly string ExtractMetadata = "EXTRACT_METADATA";
    }
}
