using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AdditionalOptions.Searches
{
    /// <summary>
    /// The additional indexing options: Searches. Its members are not known from the code, so it holds none.
    /// </summary>
    [DataContract]
    public class SearchesNode
    {
    }
}
