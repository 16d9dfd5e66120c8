using System;
using System.IO;
using PRIVITOR.Utils;

namespace PRIVITOR.Applications
{
    /// <summary>
    /// Address retrieval of application files from a given directory using <see cref="System.IO"/>.
    /// </summary>
    public class DirectoryApplicationProvider : ApplicationProvider
    {
        private string path;

        /// <summary>
        /// Account for application in a certain directory.
        /// </summary>
        /// <param name="path">The application directory path.</param>
        public DirectoryApplicationProvider(string path)
        {
            // The path is resolved once here, so later lookups do not depend on the working
            // directory.
            this.path = Helper.GetAbsolutePath(path);
        }

        /// <summary>
        /// Checks whether the path represents valid application in directory representation.
        /// </summary>
        /// <param name="path">The path to check.</param>
        /// <returns><c>true</c>, if the directory has an application.</returns>
        public static bool IsValidPath(string path)
        {
            return Directory.Exists(Helper.GetAbsolutePath(path));
        }

        public override Stream GetResource(string resource)
        {
            // Missing files surface as exceptions from File.OpenRead rather than a null result.
            return File.OpenRead(GetResourcePath(resource));
        }

        public override DateTime GetResourceModifiedTime(string resource)
        {
            var file = new FileInfo(GetResourcePath(resource));
            return file.LastWriteTime;
        }

        /// <summary>
        /// Resolves a resource path within the application directory.
        /// </summary>
        /// <param name="resource">The relative path of the resource.</param>
        /// <returns>The full path of the resource inside the application directory.</returns>
        private string GetResourcePath(string resource)
        {
            // Resolving both paths and requiring the result to start with the base plus a
            // separator keeps "..\" segments inside the application folder; for example
            // "C:\apps\a" does not accept "C:\apps\ab\x".
            var basePath = Path.GetFullPath(this.path);
            var fullPath = Path.GetFullPath(Path.Combine(basePath, @"./" + resource));
            var baseWithSeparator = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
            // Comparison ignores case to match the Windows file system.
            if (!fullPath.StartsWith(baseWithSeparator, StringComparison.OrdinalIgnoreCase))
                throw new FileNotFoundException("Resource '" + resource + "' not found in the application directory.");
            return fullPath;
        }
    }
}
