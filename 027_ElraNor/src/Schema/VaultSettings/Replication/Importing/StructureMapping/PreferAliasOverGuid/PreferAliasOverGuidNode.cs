/*
 * Holds one alias-versus-GUID preference for each of seven structure kinds: classes, class groups,
 * users, user groups, workflows, states and state transitions. Every property follows one pattern:
 * a PascalCase serialized key equal to its own name, a PreferAliasOverGuidBehavior value whose
 * editor default is MappingAndHarmonization, and a mapping placed directly under $.MFServer rather
 * than in a nested replication section. All seven share Order 99, so Order does not separate them
 * in the output.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Replication.Importing.StructureMapping.PreferAliasOverGuid
{
    [DataContract]
    public class PreferAliasOverGuidNode
    {
        /// <summary>
        /// This is a non-nullable enum, so an unset node holds the zero value, which
        /// EmitDefaultValue false omits. No initializer assigns MappingAndHarmonization.
        /// </summary>
        [DataMember(Name = "PreferAliasOverGuidForClass", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Importing_StructureMapping_PreferAliasOverGuid_ForClass", DefaultValue = PreferAliasOverGuidBehavior.MappingAndHarmonization)]
        [JsonMapping("ServerJson", "$.MFServer.PreferAliasOverGuidForClass", JsonListMappingMode.Merge)]
        public PreferAliasOverGuidBehavior PreferAliasOverGuidForClass { get; set; }

        /// <summary>
        /// The serialized key, the property name and the final segment of the mapped path are the
        /// same word, but each is set separately, so renaming one leaves the others unchanged.
        /// </summary>
        [DataMember(Name = "PreferAliasOverGuidForClassGroup", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Importing_StructureMapping_PreferAliasOverGuid_ForClassGroup", DefaultValue = PreferAliasOverGuidBehavior.MappingAndHarmonization)]
        [JsonMapping("ServerJson", "$.MFServer.PreferAliasOverGuidForClassGroup", JsonListMappingMode.Merge)]
        public PreferAliasOverGuidBehavior PreferAliasOverGuidForClassGroup { get; set; }

        /// <summary>
        /// Unlike the conflict-resolution nodes, the members here carry no Security attribute.
        /// </summary>
        [DataMember(Name = "PreferAliasOverGuidForUser", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Importing_StructureMapping_PreferAliasOverGuid_ForUser", DefaultValue = PreferAliasOverGuidBehavior.MappingAndHarmonization)]
        [JsonMapping("ServerJson", "$.MFServer.PreferAliasOverGuidForUser", JsonListMappingMode.Merge)]
        public PreferAliasOverGuidBehavior PreferAliasOverGuidForUser { get; set; }

        [DataMember(Name = "PreferAliasOverGuidForUserGroup", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Importing_StructureMapping_PreferAliasOverGuid_ForUserGroup", DefaultValue = PreferAliasOverGuidBehavior.MappingAndHarmonization)]
        [JsonMapping("ServerJson", "$.MFServer.PreferAliasOverGuidForUserGroup", JsonListMappingMode.Merge)]
        public PreferAliasOverGuidBehavior PreferAliasOverGuidForUserGroup { get; set; }

        /// <summary>
        /// The workflow, state and state-transition preferences are independent values, and nothing
        /// in this class ties one to another.
        /// </summary>
        [DataMember(Name = "PreferAliasOverGuidForWorkflow", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Importing_StructureMapping_PreferAliasOverGuid_ForWorkflow", DefaultValue = PreferAliasOverGuidBehavior.MappingAndHarmonization)]
        [JsonMapping("ServerJson", "$.MFServer.PreferAliasOverGuidForWorkflow", JsonListMappingMode.Merge)]
        public PreferAliasOverGuidBehavior PreferAliasOverGuidForWorkflow { get; set; }

        [DataMember(Name = "PreferAliasOverGuidForState", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Importing_StructureMapping_PreferAliasOverGuid_ForState", DefaultValue = PreferAliasOverGuidBehavior.MappingAndHarmonization)]
        [JsonMapping("ServerJson", "$.MFServer.PreferAliasOverGuidForState", JsonListMappingMode.Merge)]
        public PreferAliasOverGuidBehavior PreferAliasOverGuidForState { get; set; }

        /// <summary>
        /// The ResourceIdPrefix is Replication_Importing_StructureMapping_PreferAliasOverGuid_For
        /// followed by the kind, as it is for the other six members.
        /// </summary>
        [DataMember(Name = "PreferAliasOverGuidForStateTransition", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Importing_StructureMapping_PreferAliasOverGuid_ForStateTransition", DefaultValue = PreferAliasOverGuidBehavior.MappingAndHarmonization)]
        [JsonMapping("ServerJson", "$.MFServer.PreferAliasOverGuidForStateTransition", JsonListMappingMode.Merge)]
        public PreferAliasOverGuidBehavior PreferAliasOverGuidForStateTransition { get; set; }
    }
}
