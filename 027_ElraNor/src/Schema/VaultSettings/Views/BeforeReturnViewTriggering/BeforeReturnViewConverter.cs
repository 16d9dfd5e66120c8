using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace ElraNor.Schema.VaultSettings.Views.BeforeReturnViewTriggering
{
    /// <summary>
    /// Writes the editor's BeforeReturnViewTriggeringNode as the server keeps it: an empty list (always), a list
    /// starting with -1 (never, with the views listed after it) or the list of view IDs; BeforeReturnViewReverseConverter
    /// reads it back.
    /// </summary>
    public class BeforeReturnViewConverter : IVaultDependentJsonValueMapper, IJsonValueConverter
    {
        public CyviRelAPI.Vault Vault { get; set; }

        public BeforeReturnViewConverter()
        {
        }

        public BeforeReturnViewConverter(CyviRelAPI.Vault vault)
        {
            Vault = vault;
        }

        public bool CanMap(DataMemberInfo dm, JsonMappingAttribute mapAttr) => dm.UnderlyingType == typeof(BeforeReturnViewTriggeringNode);

        public JsonValueMapping CreateMapping(DataMemberInfo dm, JsonMappingAttribute mapAttr, JsonValueMapping mapping)
        {
            mapping.Converter = this;
            return mapping;
        }

        public void ConvertValue(JToken sourceValue, JToken targetValue)
        {
            var node = sourceValue.ToObject<BeforeReturnViewTriggeringNode>();
            var views = new JArray();
            if (node.Mode == BeforeReturnViewTriggerMode.Never)
                views.Add(-1);
            if (node.Mode != BeforeReturnViewTriggerMode.Always)
                foreach (var id in node.SpecificViews.Where(v => v?.UnsafeID != null))
                    views.Add(id.UnsafeID.Value);
            targetValue.Replace(views);
        }

        public IJsonValueConverter Invert() => new BeforeReturnViewReverseConverter(Vault);
    }
}
