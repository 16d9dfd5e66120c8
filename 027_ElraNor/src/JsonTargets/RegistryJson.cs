using ElraNor.Schema.VaultSettings;

namespace ElraNor.JsonTargets
{
    /// <summary>
    /// This target maps the members that name "RegistryJson" and adds no conversion of its own.
    /// </summary>
    public class RegistryJson : JsonTarget<VaultSettingsSchema>
    {
        public override string Name => "RegistryJson";

        public override string Key => "registry";

        public RegistryJson(CyviRelAPI.Vault vault, NamedValueStorage namedValueStorage) : base(vault, namedValueStorage)
        {
        }
    }
}
