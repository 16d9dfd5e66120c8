using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AdditionalOptions.PlainTextExtraction
{
    /// <summary>
    /// The additional indexing options: PlainTextExtraction. Its members are not known from the code, so it holds none.
    /// </summary>
    [DataContract]
    public class PlainTextExtractionNode
    {
    }
}
