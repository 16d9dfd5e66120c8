using System.Collections.Generic;

namespace CyviRel.DataTransport
{
    /// <summary>
    /// Contains a transport option.
    /// </summary>
    public interface IDirectoryTransport
    {
        /// <summary>
        /// Gets the size of file splits uploaded to the directory.
        /// This value is an optimal recommendation and breaking the limit will not cause any harm.
        /// Breaking it too much will however have a significant slow-down problems.
        /// </summary>
        uint OptimalFileSplitSizeInMB { get; }

        /// <summary>
        /// Download a number of directories from the transport directory.
        /// </summary>
        /// <returns>A folder path to a directory.</returns>
        IEnumerable<string> DownloadDirectories();

        /// <summary>
        /// Download a number of directories from the transport directory.
        /// </summary>
        /// <returns>A folder path to a directory.</returns>
        IEnumerable<string> DownloadDirectories(TransportOptions options);

        /// <summary>
        /// Finalize the download procedure.
        /// </summary>
        /// <param name="ignoreFileName">
        /// The name of the file that tells import program
        /// who lets us know to not re-import the directory.
        /// For example, if on the download we have a metadata
        /// structure mismatch.
        /// The vendor will provide us with this file.
        /// </param>
        /// <param name="directory">The name of the directory to finalize.</param>
        void FinalizeDownload(string ignoreFileName, string directory);

        /// <summary>
        /// The batch form of FinalizeDownload, which applies the same ignore-file name to every
        /// given directory.
        /// </summary>
        void FinalizeDownload(string ignoreFileName, IEnumerable<string> directories);

        /// <summary>
        /// Performs an operation to track down a downloading failure.
        /// On the FTP, for example, the operation will create the user-defined file in the directory and subsequently delete the Ready flag.
        /// </summary>
        /// <param name="errorFileName">The name of the file to create in case of a failure.</param>
        /// <param name="directories">Reference to the directory to finalize.</param>
        void ReportDownloadFailure(string errorFileName, IEnumerable<string> directories);

        /// <summary>
        /// Request a private directory for uploading a subset of files.
        /// The upload directory is unique to this session.
        /// </summary>
        /// <returns>The name of a directory on the FTP.</returns>
        string UploadDirectory();

        /// <summary>
        /// Request a private directory for uploading a subset of files.
        /// </summary>
        /// <returns>The name of a directory on the FTP.</returns>
        /// <param name="options">Transport Options.</param>
        string UploadDirectory(TransportOptions options);

        /// <summary>
        /// When the response directory is in order, lest the vendor know it's ready to be consumed.
        /// </summary>
        /// <param name="options">Transport Options.</param>
        /// <param name="readyFile">The Ready -file that the vendor MUST to be present during the downlaod. If null, we cannot continue.</param>
        void FinalizeDirectoryUpload(TransportOptions options, string readyFile);

        /// <summary>
        /// Obtains an upload target identifier, which is used to apply rules to individual folders based on the target that they go to.
        /// Client apps are required to split folders based on the id, so that the rules apply correctly.
        /// </summary>
        string GetUploadTargetId();

        /// <summary>
        /// Obtains an upload target identifier, which is used to apply rules to individual folders based on the target that they go to.
        /// Client apps are required to split folders based on the id, so that the rules apply correctly.
        /// </summary>
        string GetUploadTargetId(TransportOptions options);

        /// <summary>
        /// Cancels an ongoing upload.
        /// In case of a concurrent upload operation, the provider will make do with a best-effort cancellation and attempt to remove files related to the canceled operation.
        /// </summary>
        void Cancel();

        /// <summary>
        /// Removes directories from the server that are located physically on the external server.
        /// </summary>
        /// <param name="directories">The directories to remove.</param>
        /// <param name="readyFileName">What ready file do the directories to remove have? Should just get this from the <see cref="TransportOptions"/></param>
        /// <param name="failIfReadyFileIsNotFound">If any of the directories to delete doesn't have a ready file down -> error. Do not remove sit this case.</param>
        void RemoveExternalDirectories(IEnumerable<string> directories, string readyFileName, bool failIfReadyFileIsNotFound);


        /// <summary>
        /// Removes directory from the directory transport. This deletes the directoy which is specified by the <see cref="directory"/>
        /// </summary>
        /// <param name="directory">Directory name</param>
        /// <param name="readyFileName">Ready file name</param>
        /// <param name="failIfReadyFileIsNotFound">If Ready file is not found while delete. Should operation be failing</param>
        void RemoveExternalDirectory(string directory, string readyFileName, bool failIfReadyFileIsNotFound);

        /// <summary>
        /// Gets all the directories in the well known upload -directory.
        /// </summary>
        /// <returns>A list of directory names.</returns>
        IEnumerable<string> GetExternalDirectories();

        /// <summary>
        /// Gets all the directories in the well known upload -directory in the context of the transport options.
        /// </summary>
        /// <returns>A list of directory names.</returns>
        IEnumerable<string> GetExternalDirectories(TransportOptions options);

        /// <summary>
        /// Gets detailed information of a directory in the well known upload -directory in the context of the transport options.
        /// </summary>
        /// <returns>A list of directory information</returns>
        IEnumerable<ExternalDirectoryInfo> GetExternalDirectoriesInfo(TransportOptions options);
    }
}
