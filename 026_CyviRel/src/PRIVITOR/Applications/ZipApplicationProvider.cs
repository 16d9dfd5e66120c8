using PRIVITOR.Utils;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace PRIVITOR.Applications
{
    using CyviRel.Web.Service.Structs;

    /// <summary>
    /// Address retrieval of application files from a given .zip file using <see cref="System.IO"/>.
    /// </summary>
    public class ZipApplicationProvider : ApplicationProvider
    {
        private string path;
        private string commonPath;
        /// <summary>
        /// Account for application in a certain .zip file.
        /// </summary>
        /// <param name="path">The application .zip file path.</param>
        public ZipApplicationProvider(string path)
        {
            this.path = Helper.GetAbsolutePath(path);

            // Entry names are read once to find a single top-level folder shared by every entry,
            // which is then prefixed to all lookups.
            var normalized = ZipFile.OpenRead(this.path).Entries.Select(e => e.FullName).ToList();
            commonPath = "";
            if (normalized.Count > 0)
            {
                // Check for a common path.
                var split = normalized.Select(s => s.Split(new char[] { '/' })).ToList();
                var common = new System.Collections.Generic.List<string>();
                // The last segment, the file name, is never part of the common path; for
                // "app/a.js" and "app/css/b.css" the common path is "app/".
                while (split.All(e => e.Length > common.Count + 1 && e[common.Count] == split[0][common.Count]))
                {
                    common.Add(split[0][common.Count]);
                }

                if (common.Count > 0)
                {
                    commonPath = string.Join("/", common) + "/";
                }
            }
        }

        /// <summary>
        /// Checks whether a path is a valid .zip file for provider.
        /// </summary>
        /// <param name="path">The path to check.</param>
        /// <returns><c>true</c>, if the path is a valid path to a zip file with an application.</returns>
        public static bool IsValidPath(string path)
        {
            // Only the extension is checked; the file is opened later in the constructor and fails
            // there if it is not a valid archive.
            return path.EndsWith(".zip", StringComparison.InvariantCultureIgnoreCase);
        }

        private string NormalizeResourcePath(string resource)
        {
            // Zip entry names use forward slashes, so Windows separators in requests are
            // converted.
            return resource.Replace("\\", "/");
        }

        public override Stream GetResource(string resource)
        {
            // Open the archive for reading.
            using (var zipFile = ZipFile.OpenRead(path))
            {
                var resourcePath = NormalizeResourcePath(resource);

                // Find the relative (inside vendor page application) path resource.
                var zipResource = zipFile.Entries.FirstOrDefault(e => string.Equals(e.FullName, commonPath + resourcePath, StringComparison.OrdinalIgnoreCase));
                if (zipResource == null)
                    throw new FileNotFoundException("Resource '" + resource + "' not found in the ZIP archive.");

                var memory = new MemoryStream();
                using (var entryStream = zipResource.Open())
                    entryStream.CopyTo(memory);
                memory.Position = 0;
                return memory;
            }
        }

        public override DateTime GetResourceModifiedTime(string resource)
        {
            using (var zipFile = ZipFile.OpenRead(path))
            {
                var resourcePath = NormalizeResourcePath(resource);

                var zipResource = zipFile.Entries.FirstOrDefault(e => string.Equals(e.FullName, commonPath + resourcePath, StringComparison.OrdinalIgnoreCase));
                if (zipResource == null)
                    return DateTime.UtcNow;

                return zipResource.LastWriteTime.UtcDateTime;
            }
        }

        public override void WriteTo(string resource, Stream stream)
        {
            using (var zipFile = ZipFile.OpenRead(path))
            {
                var resourcePath = NormalizeResourcePath(resource);

                var zipResource = zipFile.Entries.FirstOrDefault(e => string.Equals(e.FullName, commonPath + resourcePath, StringComparison.OrdinalIgnoreCase));
                // A missing resource writes nothing to the stream rather than throwing as GetResource
                // does.
                if (zipResource != null)
                    using (var entryStream = zipResource.Open())
                        entryStream.CopyTo(stream);
            }
        }
    }
}
