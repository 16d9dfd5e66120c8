/*
 * Defines a shared analytics metric key as a read-only string constant.
 */
namespace CyviRel.AinoMetadata.Analytics
{
    public static class AnalyticsMetrics
    {
        public static readonly string SuggestionsCount = "SuggestionsCount";
    }
}
