using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor
{
    /// <summary>
    /// Maps the GUID that identifies a list item between the editor and a target, as it is; JsonTarget gives the
    /// items whose GUID this mapper maps a new one where they lack it.
    /// </summary>
    public class ArrayElementGuidMapper : IJsonValueMapper
    {
        public bool CanMap(DataMemberInfo dm, JsonMappingAttribute mapAttr) => dm.UnderlyingType == typeof(string);

        public JsonValueMapping CreateMapping(DataMemberInfo dm, JsonMappingAttribute mapAttr, JsonValueMapping mapping) => mapping;
    }
}
