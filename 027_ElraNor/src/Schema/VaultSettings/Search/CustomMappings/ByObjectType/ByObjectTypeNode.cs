using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.CustomMappings.ByObjectType
{
    /// <summary>
    /// Custom mapping for object types.
    /// </summary>
    [DataContract]
    [JsonConfEditor(NameMember = "key")]
    public class ByObjectTypeNode
    {
        /// <summary>
        /// Object type key: The object type for which a custom mapping should be created.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "key")]
        [MFObjType]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_CustomMappings_ByObjectType_Key")]
        [JsonMapping("ServerJson", "$.MFServer.Metadata.SearchPreferences.ObjectType[*].Key")]
        public MFIdentifier Key { get; set; }

        /// <summary>
        /// Object type value: The object type to use for the mapping.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "val")]
        [MFPropertyDef]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_CustomMappings_ByObjectType_Val")]
        [JsonMapping("ServerJson", "$.MFServer.Metadata.SearchPreferences.ObjectType[*].Val")]
        public MFIdentifier Val { get; set; }

        /// <summary>
        /// This node is different from all otehrs, as it's used to make sure that we can clone this 
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "arrayElementGuid")]
        [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
        [JsonMapping("ServerJson", "$.MFServer.Metadata.SearchPreferences.ObjectType[*].ArrayElementGuid")]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
        public string ArrayElementGuid { get; set; } = System.Guid.NewGuid().ToString();
    }
}
