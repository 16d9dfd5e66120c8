using System;
using System.Linq;

namespace CyviRel.Common
{
    /// <summary>
    /// Joins file system paths. Parts are joined with a backslash, the separator the Windows file API and its
    /// callers (which split paths on '\\') expect; under Mono, MONO_IOMAP=all maps it.
    /// </summary>
    public static class FileHelper
    {
        private static readonly char[] Separators = { '\\', '/' };

        /// <summary>
        /// Joins a path and a relative path that both come from this program.
        /// </summary>
        public static string CombineTrustedPath(string path, string relativePath)
        {
            if (string.IsNullOrEmpty(path))
                return relativePath;
            if (string.IsNullOrEmpty(relativePath))
                return path;
            return path.TrimEnd(Separators) + "\\" + relativePath.TrimStart(Separators);
        }

        /// <summary>
        /// Joins a path and a relative path that comes from outside (a package, a remote store or a setting).
        /// The relative path must stay below the path: a rooted path or a ".." segment is refused.
        /// </summary>
        public static string CombineUntrustedPath(string path, string relativePath)
        {
            if (relativePath == null)
                throw new ArgumentNullException(nameof(relativePath));
            if (relativePath.StartsWith("\\") || relativePath.StartsWith("/") || relativePath.Contains(":") ||
                relativePath.Split(Separators).Any(segment => segment.Trim() == ".."))
                throw new ArgumentException($"The path \"{relativePath}\" does not stay below \"{path}\".", nameof(relativePath));
            return CombineTrustedPath(path, relativePath);
        }
    }
}
