/*
 * Groups the switches that choose how metadata structure is matched during import: by alias, by ID
 * and name, or by name. It also holds a nested alias-versus-GUID preference. The three booleans
 * map directly to MFServer keys, so this grouping exists only in the data-contract form.
 */
namespace ElraNor.Schema.VaultSettings.Replication.Importing.StructureMapping
{

    /// <summary>
    /// Only members marked DataMember are serialized.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    
    public class StructureMappingNode
    {

        /// <summary>
        /// The editor default is true, and null is omitted when serialized.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "metadataStructureMappingWithAlias", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_StructureMapping_MetadataStructureMappingWithAlias", @DefaultValue = true)]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.MetadataStructureMappingWithAlias")]
        public bool? MetadataStructureMappingWithAlias { get; set; }

        /// <summary>
        /// The editor default is true, matching the alias option, so both methods default to on
        /// together.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "metadataStructureMappingWithIdAndName", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_StructureMapping_MetadataStructureMappingWithIdAndName", @DefaultValue = true)]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.MetadataStructureMappingWithIdAndName")]
        public bool? MetadataStructureMappingWithIdAndName { get; set; }

        /// <summary>
        /// The editor default is false, unlike the two options above.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "metadataStructureMappingWithName", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_StructureMapping_MetadataStructureMappingWithName", @DefaultValue = false)]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.MetadataStructureMappingWithName")]
        public bool? MetadataStructureMappingWithName { get; set; }

        /// <summary>
        /// Order 100 places this member after the Order 99 members when serialized. It has no
        /// JsonMapping of its own, and when null it is omitted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "preferAliasOverGuid", EmitDefaultValue = false, Order = 100 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_StructureMapping_PreferAliasOverGuid")]
        public global::ElraNor.Schema.VaultSettings.Replication.Importing.StructureMapping.PreferAliasOverGuid.PreferAliasOverGuidNode PreferAliasOverGuid { get; set; }

    }

}
