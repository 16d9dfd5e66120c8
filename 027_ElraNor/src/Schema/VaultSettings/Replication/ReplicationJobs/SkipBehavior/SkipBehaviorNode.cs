/*
 * Sets when a replication job may skip objects during import: a skip mode, a switch for destroyed
 * objects, and a set of custom skip reasons that the editor shows only in Custom mode. All three
 * map to fields of $.MFServer.ReplicationJobs[*] entries. The using aliases tie both attribute
 * names to the CyviRel types, so another imported type with the same name cannot make them
 * ambiguous.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;
using JsonConfEditorAttribute = CyviRel.VAF.Configuration.JsonConfEditorAttribute;
using JsonMappingAttribute = CyviRel.VAF.Configuration.JsonMapping.JsonMappingAttribute;

namespace ElraNor.Schema.VaultSettings.Replication.ReplicationJobs.SkipBehavior
{
    [DataContract]
    public class SkipBehaviorNode
    {
        /// <summary>
        /// The property is nullable and has no initializer. The editor default Undefined is never
        /// assigned, so an unset node holds null and leaves the key out of the output.
        /// </summary>
        [DataMember(Name = "mode", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
               Label = "$$$__Label",
               HelpText = "$$$__HelpText",
               ResourceIdPrefix = "Replication_Job_SkipObjectImportMode",
               DefaultValue = ObjectImportSkipMode.Undefined
               )]
        [JsonMapping("ServerJson", "$.MFServer.ReplicationJobs[*].AllowSkippingObjectsDuringImport", JsonListMappingMode.Merge)]

        public ObjectImportSkipMode? Mode { get; set; }

        /// <summary>
        /// A null value is omitted, while an explicit false is written and maps to
        /// AllowSkippingDestroyedObjectsDuringImport.
        /// </summary>
        [DataMember(Name = "canSkipDestroyedObjects", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
               Label = "$$$__Label",
               HelpText = "$$$__HelpText",
               ResourceIdPrefix = "Replication_Job_CanSkipDestroyedObjects",
               DefaultValue = false
               )]
        [JsonMapping("ServerJson", "$.MFServer.ReplicationJobs[*].AllowSkippingDestroyedObjectsDuringImport", JsonListMappingMode.Merge)]

        public bool? CanSkipDestroyedObjects { get; set; }

        /// <summary>
        /// The initializer sets None rather than null, so this member is written even when no
        /// reason is chosen. ShowWhen compares the mode sibling with the text 'Custom'.
        /// </summary>
        [DataMember(Name = "customBehavior", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
               Label = "$$$__Label",
               HelpText = "$$$__HelpText",
               ResourceIdPrefix = "Replication_Job_CustomSkipBehavior",
               ShowWhen = ".parent._children{ .key === 'mode' && .value === 'Custom' }"
               )]
        [JsonMapping("ServerJson", "$.MFServer.ReplicationJobs[*].AllowedReasonsForSkippingObjectsDuringImport", JsonListMappingMode.Merge)]

        public AllowSkipImportObjectFlags? CustomBehavior { get; set; } = AllowSkipImportObjectFlags.None;
    }
}
