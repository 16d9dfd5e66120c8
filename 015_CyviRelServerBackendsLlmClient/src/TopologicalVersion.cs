/*
 * Fixed version numbers, their dotted and three-part strings, and a branch name.
 */
using System.Diagnostics.CodeAnalysis;

namespace CyviRel.ServerBackends.Llm.Client
{
    [ExcludeFromCodeCoverage]
    internal static class TopologicalVersion
    {
        public const int MAJOR = 25;
        public const int MINOR = 11;
        public const int BUILD = 5;
        public const int PATCH = 0;

        /// <summary>
        /// Written as literals, so they must be kept matching MAJOR, MINOR, BUILD and PATCH by
        /// hand.
        /// </summary>
        public const string VERSION_STRING = "25.11.5.0";
        public const string SEMVER_STRING = "25.11.5";

        public const string BRANCH = "main";
    }
}
