/*
 * Holds build version constants that are visible only inside this assembly.
 */
using System.Diagnostics.CodeAnalysis;

namespace CyviRel.AinoMetadataClient
{
    /// <summary>
    /// Automatically generated topological version file.
    /// </summary>
	[ExcludeFromCodeCoverage]
    internal static class TopologicalVersion
    {
        public const int MAJOR = 25;
        public const int MINOR = 12;
        public const int BUILD = 17;
        public const int PATCH = 0;

        /// <summary>
        /// These strings are separate literals from the numbers above, so both must change
        /// together.
        /// </summary>
        public const string VERSION_STRING = "25.12.17.0";
        public const string SEMVER_STRING = "25.12.17";

        public const string BRANCH = "main";
    }
}
