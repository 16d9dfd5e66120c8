using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Views.QueryOptions.ByLevel
{
    /// <summary>
    /// The query options of a view level. Its members are not known from the code, so it holds none.
    /// </summary>
    [DataContract]
    public class ByLevelNode
    {
    }
}
