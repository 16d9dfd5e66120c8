using System;
using System.IO;
using System.Xml.Serialization;
using PRIVITOR.Utils;

namespace PRIVITOR.Applications
{
    using CyviRel.Web.Service.Structs;

    /// <summary>
    /// Provides access to one application.
    /// </summary>
    public abstract class ApplicationProvider
    {
        /// <summary>
        /// Gets the resource from within this application.
        /// </summary>
        /// <param name="resource">The resource path.</param>
        /// <returns>The resource, or <c>null</c> if the resource doesn't exist.</returns>
        public abstract Stream GetResource(string resource);

        /// <summary>
        /// Gets the modified time of the resource within this application.
        /// </summary>
        /// <param name="resource">The relative path of the resource.</param>
        /// <returns>The modified time of the resource.</returns>
        public abstract DateTime GetResourceModifiedTime(string resource);

        /// <summary>
        /// Constructs an application provider for an application path.
        /// </summary>
        /// <param name="path">The path to the application.</param>
        /// <returns>The application provider.</returns>
        public static ApplicationProvider ConstructProvider(string path)
        {
            // Directories are checked first, so a folder whose name ends in ".zip" is served as a
            // directory.
            if (DirectoryApplicationProvider.IsValidPath(path))
                return new DirectoryApplicationProvider(path);
            if (ZipApplicationProvider.IsValidPath(path))
                return new ZipApplicationProvider(path);

            // Not supported.
            throw new NotFoundException(string.Format("No valid application found in path '{0}'", path));
        }

        /// <summary>
        /// Gets an application provider for a path.
        /// </summary>
        /// <param name="path">The path to an application.</param>
        /// <returns>The application provider.</returns>
        public static ApplicationProvider GetProvider(string path)
        {
            // The path is stored before Load so that ApplicationPath is set even for the
            // provider's own lookups.
            var provider = ConstructProvider(path);
            provider.ApplicationPath = path;
            provider.Load();

            return provider;
        }

        /// <summary>
        /// Gets the GUID of the application.
        /// </summary>
        public string Guid { get { return this.ApplicationInfo.Guid; } }

        /// <summary>
        /// The root path to the application.
        /// </summary>
        public string ApplicationPath { get; set; }

        /// <summary>
        /// Gets the application information for this provider.
        /// </summary>
        public CyviRel.Web.Service.Structs.Application ApplicationInfo { get; protected set; }

        /// <summary>
        /// Load the application information.
        /// </summary>
        public void Load()
        {
            // Every application must carry appdef.xml at its root; without it GetResource throws
            // and the provider is never returned.
            var serializer = new XmlSerializer(typeof(CyviRel.Web.Service.Structs.Application));

            var appdef = this.GetResource(@"appdef.xml");
            // The stream stays open if deserialization throws, because Close is reached only after
            // success.
            var application = (CyviRel.Web.Service.Structs.Application)serializer.Deserialize(appdef);
            this.ApplicationInfo = application;

            // Close the stream.
            appdef.Close();
        }

        /// <summary>
        /// Writes this application to a stream, such as a HTTP stream.
        /// </summary>
        /// <param name="resource">The resource path.</param>
        /// <param name="stream">The stream to write to.</param>
        public virtual void WriteTo(string resource, Stream stream)
        {
            // Copy the stream.
            var resStream = this.GetResource(resource);
            if (resStream == null)
                throw new NotFoundException(string.Format("Resource '{0}' not found in application", resource));
            // The resource stream is closed only after the copy succeeds; an exception while
            // copying leaves it open.
            resStream.CopyTo(stream);
            resStream.Close();
        }
    }
}
