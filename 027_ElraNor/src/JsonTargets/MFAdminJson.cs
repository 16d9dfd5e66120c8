using ElraNor.Schema.VaultSettings;
using Newtonsoft.Json.Linq;

namespace ElraNor.JsonTargets
{
    /// <summary>
    /// This target keeps the configuration as the admin tool last saved it, and tells whether the configuration
    /// that the other targets give back from their documents matches it (the round trip of the dashboard).
    /// </summary>
    public class MFAdminJson : JsonTarget<VaultSettingsSchema>
    {
        private JObject mergedSource;

        public override string Name => "MFAdminJson";

        public override string Key => "mfadmin";

        /// <summary>The configuration as it was saved.</summary>
        public JToken OriginalSource { get; private set; }

        /// <summary>Whether the configuration read back from the targets matches the saved one; null before a load.</summary>
        public bool? SourcesMatch => mergedSource == null ? (bool?)null : JToken.DeepEquals(OriginalSource, mergedSource);

        public MFAdminJson(CyviRelAPI.Vault vault, NamedValueStorage namedValueStorage) : base(vault, namedValueStorage)
        {
        }

        /// <summary>Keeps the source, which the later targets go on filling, to compare once the load is done.</summary>
        public override JObject PopulateSourceValues(JObject source, JObject target = null)
        {
            OriginalSource = target ?? LoadTarget();
            mergedSource = source;
            return source;
        }

        public override string GetTargetJson(JObject source) => source.ToString();
    }
}
