using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Common.Types;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    /// <summary>
    /// Defines a session for file uploads (export scenarios).
    /// </summary>
    public class UploadSession : FileTransferSession
    {
        private readonly ObjectFileInfo fileInfo;

        /// <summary>
        /// Gets or sets the task which carries out the upload using the repository controller.
        /// </summary>
        private Task<ObjVer> UploadTask { get; set; }

        /// <summary>
        /// Gets an instance of a repository session we can use.
        /// </summary>
        private IRepositorySession Provider { get { return this.Context.Session; } }

        /// <summary>
        /// Gets or sets the target object version.
        /// </summary>
        private ObjectVersionIdentity ObjectVersionId { get; set; }

        /// <summary>
        /// Gets or sets the actual object version to store the file to.
        /// </summary>
        private ObjVer OriginalObjVer { get; set; }
        
        /// <summary>
        /// Gets or sets the target file.
        /// </summary>
        private ObjectFile File { get; set; }
        
        /// <summary>
        /// Gets or sets the buffer used for transferring data between the serving stream and caller.
        /// </summary>
        private DataTransferBuffer TransferBuffer { get; set; }

        private bool disposedValue = false;

        /// <summary>
        /// Returns the stream the content can be written to.
        /// </summary>
        protected override Stream Stream => TransferBuffer.Writer;

        /// <summary>
        /// Returns information about the file size for the requested export.
        /// </summary>
        public override long Size => fileInfo.Size;

        /// <summary>
        /// Export streams cannot be read. This returns always false.
        /// </summary>
        public override bool CanRead => false;

        /// <summary>
        /// Export streams can be written. This returns always true.
        /// </summary>
        public override bool CanWrite => true;

        /// <summary>
        /// Raised when the upload has actually been processed.
        /// </summary>
        internal event EventHandler<UploadCompletedEventArgs> UploadCompleted;
        
        /// <summary>
        /// Creates a new upload session object. Sets the close event to wait for the provider upload.
        /// </summary>
        /// <param name="objectVersionIdentity">Identity of the object to be uploaded</param>
        /// <param name="file">The file to be uploaded</param>
        /// <param name="stop">Cancellation source for the transfer buffer.</param>
        internal UploadSession(RepositoryConnectorContext context, CancellationToken stopToken, ObjectVersionIdentity objectVersionIdentity,
            ObjVer objVerOriginal, ObjectFile file, CancellationTokenSource stop) : base(context, stopToken)
        {
            this.ObjectVersionId = objectVersionIdentity;
            this.OriginalObjVer = objVerOriginal;
            this.File = file;
            this.fileInfo = file.GetFileInfo();
            // The buffer joins the writer side used by Write with the reader side the provider
            // consumes during upload.
            this.TransferBuffer = new DataTransferBuffer(stop);

            // Sizes below 1 are stored as -1 to mean unknown, so a real zero-byte file is also
            // reported as -1.
            if (fileInfo.Size < 1)
                // If the connector tells the size is unknown, set it to -1.
                fileInfo.Size = -1;

            // Defer till the very end to ensure finally that everything has been completed.
            Closed += (sender, e) => { WaitForProviderUpload(); };
        }

        /// <summary>
        /// Gets the object version data that corresponds to this upload session.
        /// </summary>
        public override ObjectVersionEx GetObject()
        {
            return null;
        }

        /// <summary>
        /// Returns the updated version of the upload session's object.
        /// </summary>
        public override ObjVer GetUpdatedObjVer()
        {
            // This blocks until the upload finishes and throws if writing to the buffer is not
            // finished.
            return WaitForProviderUpload();
        }

        /// <summary>
        /// Called after all fields have been set to execute the actual export.
        /// </summary>
        public void StartUpload()
        {
            // Calls UploadFile on a controller provider using the appropriate data.
            Stream source = TransferBuffer.Reader;
            // The upload runs on its own task reading from the buffer while the caller writes to
            // it; StartUpload must be called before writing, or writes have no reader.
            UploadTask = Task.Factory.StartNew(
                () =>
                {
                    var provider = Provider as IObjectController;
                    if (null == provider)
                        throw new NotSupportedException(Provider.GetType().Name + " is not a object controller.");

                    // The provider must be an object controller; otherwise the task faults and the
                    // failure comes up through WaitForProviderUpload.
                    return provider.UploadFile(ObjectVersionId, fileInfo.Identity, source).ToObjVer(Context.ConnectionOpContext);
                });

            UploadTask.ContinueWith(previous =>
            {
                // On success the connection context is closed; on failure the inner exception is
                // passed to the buffer so a blocked writer sees the error instead of waiting.
                if (!previous.IsFaulted)
                    Context.Close();
                else
                    TransferBuffer.ReportFailure(previous.Exception.InnerException);
                // UploadCompleted is raised in both cases, with the success flag taken from the
                // task state.
                OnUploadCompleted(previous);
            });
        }

        /// <summary>
        /// Wait for the provider to finish the data transfer before continueing.
        /// </summary>
        private ObjVer WaitForProviderUpload()
        {
            // Waiting before all data is written would deadlock, since the provider would wait for
            // bytes that never come.
            if (!TransferBuffer.AllDataWritten)
                throw new IOException("Cannot wait for reader until all data has been written to the buffer.");

            UploadTask.Wait();
            if (UploadTask.IsFaulted)
                throw new IOException(ErrorStrings.RepositoryUploadFailed, UploadTask.Exception);

            return UploadTask.Result;
        }

        private void OnUploadCompleted(Task uploadtask)
        {
            if (UploadCompleted != null)
            {
                UploadCompleted(this, new UploadCompletedEventArgs(!uploadtask.IsFaulted));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // UploadTask is disposed without a null check, so disposing before StartUpload
                    // throws.
                    UploadTask.Dispose();
                    TransferBuffer.Dispose();
                }

                disposedValue = true;
            }

            // Call base class implementation.
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Carries only whether the upload task finished without faulting.
    /// </summary>
    internal class UploadCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets a value indicating whether the upload was successful.
        /// </summary>
        public bool UploadSuccessful { get; private set; }
        
        /// <summary>
        /// Creates a new argument for the upload completion event.
        /// </summary>
        internal UploadCompletedEventArgs(bool uploadSuccessful)
        {
            this.UploadSuccessful = uploadSuccessful;
        }
    }
}
