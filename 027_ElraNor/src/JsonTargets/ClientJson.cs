/*
 * Binds the vault settings schema to the JSON target named ClientJson under key "client", relying
 * entirely on JsonTarget for behaviour.
 */
using ElraNor.Schema.VaultSettings;

namespace ElraNor.JsonTargets
{
    public class ClientJson : JsonTarget<VaultSettingsSchema>
    {
        public override string Name => "ClientJson";

        public override string Key => "client";

        public ClientJson(CyviRelAPI.Vault vault, NamedValueStorage namedValueStorage) : base(vault, namedValueStorage)
        {
        }
    }
}
