/*
 * Groups the automatic conflict resolution settings into one node. It holds an enable value mapped
 * to $.MFServer.AutomaticConflictResolution.Enable and two child nodes, notifications and
 * assignments, which carry their own server mappings on their members. The editor shows each child
 * only while the enable sibling reads 'Yes'.
 */
using System.Runtime.Serialization;

using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.Replication.AutomaticConflictResolution.Assignments;
using ElraNor.Schema.VaultSettings.Replication.AutomaticConflictResolution.Notifications;

namespace ElraNor.Schema.VaultSettings.Replication.AutomaticConflictResolution
{
    [DataContract]
    public class AutomaticConflictResolutionNode
    {
        /// <summary>
        /// This is a non-nullable enum, so an unset node holds the enum's zero value, and
        /// EmitDefaultValue false leaves that value out of the output.
        /// </summary>
        [DataMember(Name = "enableAutomaticConflictResolution", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(DefaultValue = EnabledAutomaticConflictResolution.No, Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AutomaticConflictResolution_Enabled") ]
        [JsonMapping("ServerJson", "$.MFServer.AutomaticConflictResolution.Enable", JsonListMappingMode.Merge)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Privaleged)]
        public EnabledAutomaticConflictResolution EnabledAutomaticConflictResolution { get; set; }

        /// <summary>
        /// The ShowWhen condition finds the sibling by its serialized key, so renaming the
        /// enableAutomaticConflictResolution DataMember name means updating the conditions on both
        /// notifications and assignments.
        /// </summary>
        [DataMember(Name = "notifications", EmitDefaultValue = false, Order = 100)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AutomaticConflictResolution_Notifications", ShowWhen=".parent._children{.key == 'enableAutomaticConflictResolution' && .value == 'Yes' }")]
        public NotificationsNode Notifications { get; set; }

        [DataMember(Name = "assignments", EmitDefaultValue = false, Order = 101)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AutomaticConflictResolution_Assignments", ShowWhen = ".parent._children{.key == 'enableAutomaticConflictResolution' && .value == 'Yes' }")]
        public AssignmentsNode Assignments { get; set; }
    }
}
