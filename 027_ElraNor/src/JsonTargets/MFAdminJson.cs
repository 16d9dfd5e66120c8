using ElraNor.Schema.VaultSettings;
using Newtonsoft.Json.Linq;

namespace ElraNor.JsonTargets
{
    /// <summary>
    /// This target keeps the configuration as the admin tool last saved it. On load it gives back the values that no
    /// target before it gave (those that no other document keeps, such as whether the client settings are on), and
    /// tells whether the configuration loaded in the end matches the saved one (the round trip of the dashboard).
    /// </summary>
    public class MFAdminJson : JsonTarget<VaultSettingsSchema>
    {
        private JObject mergedSource;

        public override string Name => "MFAdminJson";

        public override string Key => "mfadmin";

        /// <summary>The configuration as it was saved.</summary>
        public JToken OriginalSource { get; private set; }

        /// <summary>
        /// Whether the configuration read back from the targets holds the saved one; null before a load. Members that
        /// the load adds (the index targets' configuration types and generated GUIDs) don't count.
        /// </summary>
        public bool? SourcesMatch
        {
            get
            {
                if (mergedSource == null)
                    return null;
                var loadedWithSaved = (JObject)mergedSource.DeepClone();
                loadedWithSaved.Merge(OriginalSource, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Merge });
                return JToken.DeepEquals(loadedWithSaved, mergedSource);
            }
        }

        public MFAdminJson(CyviRelAPI.Vault vault, NamedValueStorage namedValueStorage) : base(vault, namedValueStorage)
        {
        }

        /// <summary>
        /// Adds the saved values that the source lacks (a list of the source stays as it is) and keeps the source,
        /// which the later targets go on filling, to compare once the load is done.
        /// </summary>
        public override JObject PopulateSourceValues(JObject source, JObject target = null)
        {
            OriginalSource = target ?? LoadTarget();
            var merged = (JObject)OriginalSource.DeepClone();
            merged.Merge(source, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace });
            source.RemoveAll();
            foreach (var property in merged.Properties())
                source.Add(property.Name, property.Value);
            mergedSource = source;
            return source;
        }

        public override string GetTargetJson(JObject source) => source.ToString();
    }
}
