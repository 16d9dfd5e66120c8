namespace CyviRel.Common
{
    /// <summary>
    /// Feature flags. Each flag is off until the host program turns it on.
    /// </summary>
    public static class FlaggedFeatures
    {
        /// <summary>
        /// Flags of the server.
        /// </summary>
        public static class Server
        {
            /// <summary>
            /// Replication packages are encrypted with separately derived package and log keys, described by an
            /// Encryption.conf file in the package.
            /// </summary>
            public static bool T164964_BlobReplicationNewEncrypting { get; set; }

            /// <summary>
            /// The "BlobStorage" transport is served by the "BlobStorage2" plug-in.
            /// </summary>
            public static bool us19720_AzureBlobStorageV12 { get; set; }

            // The vault settings manager (027) shows the settings of these features only while they are on.
            public static bool ADI526_AutomaticLogoutForWeb { get; set; }
            public static bool AI173_ConversationHistoryRetention { get; set; }
            public static bool CAT449_PrimaryObjectViews { get; set; }
            public static bool CE453_CSVExport { get; set; }
            public static bool CFO207_iPaaS { get; set; }
            public static bool COLAB720_SharingCenter1 { get; set; }
            public static bool F77997_ReplicationWithoutNonmodifiedFiles { get; set; }
            public static bool MFServerTelemetryPOC { get; set; }
            public static bool SPY149_ViewWizardPhase4 { get; set; }
            public static bool SPY260_AinoObjectIndexingFilters { get; set; }
            public static bool SPY589_AISearchPhase1 { get; set; }
            public static bool TelemetryNewValues_2024_10 { get; set; }
            public static bool us51661_ConfigureGlobalSortingForSmartSearch { get; set; }

            /// <summary>
            /// Ground applications are asked for all their remote services (repositories and external object types) at once.
            /// </summary>
            public static bool F1942_EOT { get; set; }

            /// <summary>
            /// GroundLink for multi-server vaults: ground applications are wrapped for several servers.
            /// </summary>
            public static bool F25539_GroundLinkForServiceFabricAndMultiServer { get; set; }
        }

        /// <summary>How the server was built, which some checks depend on.</summary>
        public static class FlaggedFeatureModule
        {
            /// <summary>"DEV", "ALPHA", "BETA" or "RELEASE" (the default); the host program sets it.</summary>
            public static string ServerBinaryExecutionMode { get; set; } = "RELEASE";

            public static string GetServerBinaryExecutionMode() => ServerBinaryExecutionMode;

            /// <summary>Maturity levels the server's configuration sets for features by name; the host program fills it.</summary>
            public static System.Collections.Generic.Dictionary<string, string> FeatureFlagMaturityLevelOverrides { get; } =
                new System.Collections.Generic.Dictionary<string, string>();

            /// <summary>The maturity level the configuration sets for the feature, or null.</summary>
            public static string GetServerFeatureFlagMaturityLevelOverride(string featureName) =>
                FeatureFlagMaturityLevelOverrides.TryGetValue(featureName, out var level) ? level : null;
        }
    }
}
