using Microsoft.WindowsAzure.Storage.Blob;

namespace CyviRel.DataTransport.BlobStorage
{
    /// <summary>
    /// Settings of a <see cref="BlobStoragePlugin"/>. The plug-in sets the container and the local directory; the
    /// rest keep these defaults.
    /// </summary>
    internal class BlobStoragePluginOptions
    {
        /// <summary>
        /// The container that holds the transport folders.
        /// </summary>
        public CloudBlobContainer Container { get; set; }

        /// <summary>
        /// The local directory, with the \\?\ prefix on Windows.
        /// </summary>
        public string LocalDirectory { get; set; }

        /// <summary>
        /// The local directory as given, for messages.
        /// </summary>
        public string PrintableLocalDirectory { get; set; }

        /// <summary>
        /// Options of uploads, downloads and deletions.
        /// </summary>
        public BlobRequestOptions BlobOptions { get; set; } = new BlobRequestOptions();

        /// <summary>
        /// Options of listings.
        /// </summary>
        public BlobRequestOptions BlobOptionsForListing { get; set; } = new BlobRequestOptions();

        /// <summary>
        /// Attempts of one file transfer on network errors (5 seconds apart).
        /// </summary>
        public uint MaximumTransferRetries { get; set; } = 3;

        /// <summary>
        /// Transfers that run at once.
        /// </summary>
        public int MaximumConcurrentTransfers { get; set; } = 4;

        /// <summary>
        /// Whether downloaded files are removed when a download fails.
        /// </summary>
        public bool DeleteFilesAfterFailure { get; set; } = true;

        /// <summary>
        /// The size of the fragments a package is split into.
        /// </summary>
        public uint OptimalFileSplitSizeInMB { get; set; } = 50;

        /// <summary>
        /// A package that every registered importer has imported is removed once it is this old.
        /// </summary>
        public double MinimumStorageTimeInHours { get; set; } = 24;

        /// <summary>
        /// A package is removed once it is this old, imported or not.
        /// </summary>
        public double MaximumStorageTimeInHours { get; set; } = 24 * 14;

        /// <summary>
        /// Packages fetched by one download.
        /// </summary>
        public int MaximumDirectoriesToFetch { get; set; } = 10;

        /// <summary>
        /// Whether each transfer step is written to the event log.
        /// </summary>
        public bool DebugLogging { get; set; }
    }
}
