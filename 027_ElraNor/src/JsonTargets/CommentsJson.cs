using ElraNor.Schema.VaultSettings;

namespace ElraNor.JsonTargets
{
    /// <summary>
    /// This target maps the members that name "CommentsJson" and adds no conversion of its own.
    /// </summary>
    public class CommentsJson : JsonTarget<VaultSettingsSchema>
    {
        public override string Name => "CommentsJson";

        public override string Key => "comments";

        public CommentsJson(CyviRelAPI.Vault vault, NamedValueStorage namedValueStorage) : base(vault, namedValueStorage)
        {
        }
    }
}
