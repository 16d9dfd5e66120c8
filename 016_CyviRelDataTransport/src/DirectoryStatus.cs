namespace CyviRel.DataTransport
{
    /// <summary>
    /// Contains a status information about external directory.
    /// </summary>
    public enum DirectoryStatus
    {
        /// <summary>
        /// Exported directory which is waiting to be imported next.
        /// </summary>
        ImportedNext,
        /// <summary>
        /// Exported directory which is currently on the server's import queue.
        /// </summary>
        InQueue,
        /// <summary>
        /// Directory where exporting or importing has failed.
        /// </summary>
        Failed
    }

    /// <summary>
    /// Contains a status information about the external directory.
    /// </summary>
    public struct ExternalDirectoryInfo
    {
        /// <summary>
        /// Name of the directory.
        /// </summary>
        public string DirectoryName;

        /// <summary>
        /// The status of the directory.
        /// </summary>
        public DirectoryStatus Status;
    }
}
