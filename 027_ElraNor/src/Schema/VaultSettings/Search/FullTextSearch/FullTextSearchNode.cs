using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.FullTextSearch
{
    /// <summary>
    /// The full-text search settings. Its members are not known from the code, so it holds none.
    /// </summary>
    [DataContract]
    public class FullTextSearchNode
    {
    }
}
