using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;
using System.Collections.Generic;
using ElraNor.Schema.VaultSettings.Search.CustomMappings.ByObjectType;

namespace ElraNor.Schema.VaultSettings.Search.CustomMappings
{
    /// <summary>
    /// Defines custom mappings.
    /// </summary>
    [DataContract]
    public class CustomMappingsNode
    {
        /// <summary>
        ///  (Boolean Value) Enables/disables this setting.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1, Name = "enabled")]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_CustomMappings_Enabled", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.Metadata.SearchPreferences.Enabled")]
        public bool? Enabled { get; set; } = null;

        /// <summary>
        /// Custom mapping for object types.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2, Name = "byObjectType")]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel",
           HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_CustomMappings_ByObjectType")]
        public List<ByObjectTypeNode> ByObjectType { get; private set; } = new List<ByObjectTypeNode>();

        /// <summary>
        /// Custom mapping for classes.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3, Name = "byClass")]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel",
           HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_CustomMappings_ByClass")]
        public List<ByClass.ByClassNode> ByClass { get; private set; } = new List<ByClass.ByClassNode>();
    }
}
