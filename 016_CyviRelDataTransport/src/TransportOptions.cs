using System;

namespace CyviRel.DataTransport
{
    /// <summary>
    /// Class containing transport settings.
    /// </summary>
    public class TransportOptions
    {
        /// <summary>
        /// Constructor for transport options.
        /// </summary>
        public TransportOptions()
        {
            // The ignore check is switched off before IgnoreFileName is blanked, because the
            // IgnoreFileName setter throws on a blank name while the check is on.
            CheckIgnoreFileExistence = false;
            IgnoreFileName = "";

            // The ready name is set before its check is switched on, because the
            // CheckReadyFileExistence setter throws while the name is still null.
            ReadyFileName = "Ready";
            CheckReadyFileExistence = true;

            // Mask and vault name start as empty strings, not null, while FailureFileName is left
            // null.
            TransportFileMask = "";
            VaultName = "";
        }

        /// <summary>
        /// Should we actually use the Ignore -file?
        /// (This defaults to false and you have to opt-in to use it.)
        /// </summary>
        public bool CheckIgnoreFileExistence
        {
            get { return _checkIgnoreFileExistence; }
            set
            {
                // Turning a check on needs a non-blank name already in place, so callers must set
                // IgnoreFileName before setting this to true.
                if (value && string.IsNullOrWhiteSpace(_ignoreFileName))
                    throw new ArgumentNullException("IgnoreFileName");
                _checkIgnoreFileExistence = value;
            }
        }

        private bool _checkIgnoreFileExistence;

        /// <summary>
        /// Should we actually use the Ready -file?
        /// (This defaults to true and can be used to make sure that you don't pick up half-uploaded directories.)
        /// </summary>
        public bool CheckReadyFileExistence
        {
            get { return _checkReadyFileExistence; }
            set
            {
                // The same ordering rule applies here: set ReadyFileName to a non-blank value
                // before turning this check on.
                if (value && string.IsNullOrWhiteSpace(_readyFileName))
                    throw new ArgumentNullException("ReadyFileName");
                _checkReadyFileExistence = value;
            }
        }

        private bool _checkReadyFileExistence;

        /// <summary>
        /// Name of an ignore -file that is set when we do not want a transfer to be made.
        /// </summary>
        public string IgnoreFileName {
            get { return _ignoreFileName; }
            set
            {
                // While the check is on, the name can never be cleared, so turn the check off
                // first.
                if (_checkIgnoreFileExistence && string.IsNullOrWhiteSpace(value))
                    throw new ArgumentNullException("IgnoreFileName");
                _ignoreFileName = value;
            }
        }

        private string _ignoreFileName;

        /// <summary>
        /// If true, if a content transfer fails, the transport provider will destroy the content package, including downloaded content.
        /// </summary>
        public bool DestroyContentPackageAfterFailedUpload { get; set; } = true;

        /// <summary>
        /// Name of a specific file that is created when the directory should be considered fully uploaded.
        /// </summary>
        public string ReadyFileName
        {
            get { return _readyFileName; }
            set
            {
                // A blank ready name is rejected while the ready check is on, and the constructor
                // turns it on by default, so set CheckReadyFileExistence to false first.
                if (this._checkReadyFileExistence && string.IsNullOrWhiteSpace(value))
                    throw new ArgumentNullException("ReadyFileName");
                _readyFileName = value;
            }
        }

        private string _readyFileName;

        /// <summary>
        /// Name of file which will be created on download fail.
        /// </summary>
        public string FailureFileName { get; set; }
        
        /// <summary>
        /// A file mask used in order to locate, in a file system, directories that should be observed e.g. images_*
        /// </summary>
        public string TransportFileMask { get; set; }

        /// <summary>
        /// The name of a vault that should be uploaded.
        /// This will create a sub-folder to the UploadDirectory where only the specified vault will be considered for upload.
        /// </summary>
        public string VaultName { get; set; }
    }
}
