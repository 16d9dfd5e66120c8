using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.ScanningAndOcr
{
    /// <summary>
    /// The scanning and OCR settings. Its members are not known from the code, so it holds none.
    /// </summary>
    [DataContract]
    public class ScanningAndOcrNode
    {
    }
}
