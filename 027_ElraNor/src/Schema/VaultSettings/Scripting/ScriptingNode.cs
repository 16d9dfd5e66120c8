using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Scripting
{
    /// <summary>
    /// The scripting settings. Its members are not known from the code, so it holds none.
    /// </summary>
    [DataContract]
    public class ScriptingNode
    {
    }
}
