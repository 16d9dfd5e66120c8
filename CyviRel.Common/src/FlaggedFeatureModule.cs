using System.Collections.Generic;

namespace CyviRel.Common
{
    public static partial class FlaggedFeatures
    {
        /// <summary>
        /// The server's feature-flag configuration: the maturity its binaries run at ("DEV", "ALPHA", "PROD") and the
        /// maturity levels configured for single features. The host program sets them; by default the server runs
        /// at "PROD" and no feature is overridden.
        /// </summary>
        public static class FlaggedFeatureModule
        {
            public static string BinaryExecutionMode { get; set; } = "PROD";

            /// <summary>Maturity levels ("OFF", "DEV", "ALPHA", "PROD") by feature name.</summary>
            public static Dictionary<string, string> MaturityLevelOverrides { get; } = new Dictionary<string, string>();

            public static string GetServerBinaryExecutionMode() => BinaryExecutionMode;

            /// <summary>The maturity level configured for the feature, or null if none is.</summary>
            public static string GetServerFeatureFlagMaturityLevelOverride(string featureName) =>
                MaturityLevelOverrides.TryGetValue(featureName, out var level) ? level : null;
        }
    }
}
