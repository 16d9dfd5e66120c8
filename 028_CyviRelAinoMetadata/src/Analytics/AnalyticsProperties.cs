/*
 * Defines a shared analytics property key, excluded from code coverage measurement.
 */
using System.Diagnostics.CodeAnalysis;

namespace CyviRel.AinoMetadata.Analytics
{
    [ExcludeFromCodeCoverage]
    public static class AnalyticsProperties
    {
        public static readonly string ProcessingMode = "ProcessingMode";
    }
}
