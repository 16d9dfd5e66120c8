using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.CustomMappings.ByClass
{
    /// <summary>
    /// ByClass
    /// </summary>
    [DataContract]
    [JsonConfEditor(NameMember = "key")]
    public class ByClassNode
    {
        /// <summary>
        /// Class Key: The class definition for which a custom mapping should be created.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1, Name = "key")]
        [MFClass]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_CustomMappings_ByClass_Key")]
        [JsonMapping("ServerJson", "$.MFServer.Metadata.SearchPreferences.Class[*].Key")]
        public MFIdentifier Key { get; set; }

        /// <summary>
        /// Class Val: The class definition to use for the mapping.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "val")]
        [MFPropertyDef]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_CustomMappings_ByClass_Val")]
        [JsonMapping("ServerJson", "$.MFServer.Metadata.SearchPreferences.Class[*].Val")]
        public MFIdentifier Val { get; set; }

        /// <summary>
        /// This node is different from all otehrs, as it's used to make sure that we can clone this 
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "arrayElementGuid")]
        [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
        [JsonMapping("ServerJson", "$.MFServer.Metadata.SearchPreferences.Class[*].ArrayElementGuid")]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
        public string ArrayElementGuid { get; set; } = System.Guid.NewGuid().ToString();
    }
}
