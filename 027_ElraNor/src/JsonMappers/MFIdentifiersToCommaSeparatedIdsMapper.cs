using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;

namespace ElraNor
{
    /// <summary>Writes a list of identifiers as their IDs joined by commas ("1,2,3"), and reads such a text back as a list.</summary>
    public class MFIdentifiersToCommaSeparatedIdsMapper : IVaultDependentJsonValueMapper
    {
        public Vault Vault { get; set; }

        public bool CanMap(DataMemberInfo dm, JsonMappingAttribute mapAttr) => true;

        public JsonValueMapping CreateMapping(DataMemberInfo dm, JsonMappingAttribute mapAttr, JsonValueMapping mapping)
        {
            mapping.Converter = new MFIdentifierToStringIdMapper.ToIds(Vault, MFIdentifierToStringIdMapper.IdentifierType(dm), true);
            return mapping;
        }
    }
}
