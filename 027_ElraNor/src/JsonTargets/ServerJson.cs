using ElraNor.Schema.VaultSettings;

namespace ElraNor.JsonTargets
{
    /// <summary>
    /// This target maps the members that name "ServerJson" and adds no conversion of its own.
    /// </summary>
    public class ServerJson : JsonTarget<VaultSettingsSchema>
    {
        public override string Name => "ServerJson";

        public override string Key => "configuration";

        public ServerJson(CyviRelAPI.Vault vault, NamedValueStorage namedValueStorage) : base(vault, namedValueStorage)
        {
        }
    }
}
