using System.Collections.Generic;

namespace CyviRel.DataTransport
{
    /// <summary>
    /// Interface that server as a base for handling information transport through a medium.
    /// </summary>
    public interface IFileTransport
    {
        /// <summary>
        /// Consumes a list of files from a directory.
        /// </summary>
        /// <param name="options">Options that cotrol file transfers.</param>
        /// <param name="directoryName">Name of the directory to fetch files from.</param>
        /// <param name="files">Files to fetch.</param>
        /// <returns>A list of files that were fetched successfully.</returns>
        IEnumerable<string> DownloadFilesFromDirectory(TransportOptions options, string directoryName, IEnumerable<string> files);

        /// <summary>
        /// Uploads a list of files to a directory.
        /// </summary>
        /// <param name="options">Options that cotrol file transfers.</param>
        /// <param name="directoryName">Name of the directory to upload files to.</param>
        /// <param name="files">Files to upload.</param>
        /// <returns>Relative file location verified to exist in the directory.</returns>
        string UploadFilesToDirectory(TransportOptions options, string directoryName, IEnumerable<string> files);
        
        /// <summary>
        /// Verifies as a spot check, that a particular file exists in the target directory.
        /// </summary>
        /// <param name="options">Options that cotrol file transfers.</param>
        /// <param name="directoryName">Target directory.</param>
        /// <param name="files">File names to verify.</param>
        /// <returns>A list of files that were verified to exist.</returns>
        IEnumerable<string> VerifyExixtenceInDirectory(TransportOptions options, string directoryName, IEnumerable<string> files);
    }
}
