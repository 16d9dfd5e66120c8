using System;

namespace CyviRel.ReplicationTransport
{
    /// <summary>
    /// The events a replication raises while it processes packages.
    /// </summary>
    public class ProcessingEvents
    {
        /// <summary>
        /// The uploaded files of a package are about to be checked in the transport.
        /// </summary>
        public event EventHandler<VerifyingUploadedFilesEventArgs> VerifyingUploadedFiles;

        /// <summary>
        /// A downloaded package is about to be unpacked (again, after a repair).
        /// </summary>
        public event EventHandler<InflatingPackageEventArgs> InflatingPackage;

        /// <summary>
        /// Corrupted or missing fragments of a package were found, before they are fetched again.
        /// </summary>
        public event EventHandler<CorruptionDetectedEventArgs> FileCorruptionDetected;

        internal void OnVerifyingUploadedFiles(object sender, VerifyingUploadedFilesEventArgs e) => VerifyingUploadedFiles?.Invoke(sender, e);

        internal void OnInflatingPackage(object sender, InflatingPackageEventArgs e) => InflatingPackage?.Invoke(sender, e);

        internal void OnFileCorruptionDetected(object sender, CorruptionDetectedEventArgs e) => FileCorruptionDetected?.Invoke(sender, e);
    }
}
