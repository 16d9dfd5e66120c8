using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AdditionalOptions.AccessControlLists
{
    /// <summary>
    /// The additional indexing options: AccessControlLists. Its members are not known from the code, so it holds none.
    /// </summary>
    [DataContract]
    public class AccessControlListsNode
    {
    }
}
