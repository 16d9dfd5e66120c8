using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Views.QueryOptions.ByView
{
    /// <summary>
    /// The query options of a view. Its members are not known from the code, so it holds none.
    /// </summary>
    [DataContract]
    public class ByViewNode
    {
    }
}
