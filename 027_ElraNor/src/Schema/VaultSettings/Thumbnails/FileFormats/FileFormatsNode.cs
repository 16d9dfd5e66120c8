using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Thumbnails.FileFormats
{
    /// <summary>
    /// A file format of the thumbnail settings. Its members are not known from the code, so it holds none.
    /// </summary>
    [DataContract]
    public class FileFormatsNode
    {
    }
}
