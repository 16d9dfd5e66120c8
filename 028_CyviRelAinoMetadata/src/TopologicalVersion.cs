using System.Diagnostics.CodeAnalysis;

namespace CyviRel.AinoMetadata
{
    /// <summary>
    /// MAJOR, MINOR, BUILD and PATCH must stay in step with VERSION_STRING and SEMVER_STRING, since
    /// nothing derives one from the others.
    /// </summary>
    [ExcludeFromCodeCoverage]
    static class TopologicalVersion
    {
        /// <summary>
        /// Defines the version number for the Major version.
        /// </summary>
        public const int MAJOR = 25;

        /// <summary>
        /// Defines the version number for the Minor release.
        /// </summary>
        public const int MINOR = 12;

        /// <summary>
        /// Defines the version number for the Build release.
        /// </summary>
        public const int BUILD = 1;

        /// <summary>
        /// Defines the version number for the Patch release.
        /// </summary>
        public const int PATCH = 0;

        /// <summary>
        /// Defines the version number as a string.
        /// </summary>
        public const string VERSION_STRING = "25.12.1.0";

        /// <summary>
        /// Defines the semantic version number as a string.
        /// </summary>
        public const string SEMVER_STRING = "25.12.1";

        /// <summary>
        /// The code version branch this version was built from.
        /// </summary>
        public const string BRANCH = "release/25.12";
    }
}
