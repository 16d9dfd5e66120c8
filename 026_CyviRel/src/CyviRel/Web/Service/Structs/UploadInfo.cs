using CyviRelAPI;

namespace CyviRel.Web.Service.Structs
{
    [System.SerializableAttribute()]
    public class UploadInfo
    {
        /// <summary>
        /// The ID, title, extension and size are nullable so an upload can be described before the
        /// server has assigned or measured them.
        /// </summary>
        public System.Nullable<int> UploadID;

        public string Title;

        public string Extension;

        public System.Nullable<long> Size;

        public UploadInfo(System.Nullable<int> uploadID, string title, string extension, System.Nullable<long> size)
        {
            this.UploadID = uploadID;
            this.Title = title;
            this.Extension = extension;
            this.Size = size;
        }

        /// <summary>
        /// Holds the temporary-upload flag and file path, which must agree: a temporary type with a
        /// non-null path, or a permanent type with a null path.
        /// </summary>
        public UploadInfo(System.Nullable<int> uploadID, string title, string extension, System.Nullable<long> size, MFFileInformationType fileInformationType, string tempFilePath)
        {
            this.UploadID = uploadID;
            this.Title = title;
            this.Extension = extension;
            this.Size = size;
            this.FileInformationType = fileInformationType;
            this.TempFilePath = tempFilePath;
        }

        /// <summary>
        /// Parameterless constructor for deserialization.
        /// </summary>
        public UploadInfo()
        {
        }

        /// <summary>
        /// This property was previously used to determine whether the upload was temporary or not.
        /// 
        /// For temporary uploads, the value will be MFFileInformationType.MFFileInformationOnServerWithTemporaryFlag and TempFilePath will have a non-null value.
        /// For permanent uploads, the value will be MFFileInformationType.MFFileInformationOnServer and TempFilePath will be set to null.
        /// </summary>
        public MFFileInformationType FileInformationType { get; set; }

        public string TempFilePath { get; set; }
    }
}
