/*
 * Describes the assignments section of automatic conflict resolution as a serializable settings
 * node. It holds a nullable participant-assignment switch and a list of users, and maps each to a
 * path under $.MFServer.AutomaticConflictResolution.Assignments in the ServerJson target.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

using CyviRelAPI;

namespace ElraNor.Schema.VaultSettings.Replication.AutomaticConflictResolution.Assignments
{
    [DataContract]
    public class AssignmentsNode
    {
        /// <summary>
        /// The property is nullable, so an unset value stays null and EmitDefaultValue false leaves
        /// it out of the output, while an explicit false is still written.
        /// </summary>
        [DataMember(Name = "enableParticipantAssignments", EmitDefaultValue = false, Order = 100)]
        [JsonConfEditor(DefaultValue = false, Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AutomaticConflictResolution_AssignmentParticipants")]
        [JsonMapping("ServerJson", "$.MFServer.AutomaticConflictResolution.Assignments.ParticipantAssignmentsEnabled", JsonListMappingMode.Merge)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Privaleged)]
        public bool? ParticipantAssignmentsEnabled { get; set; }

        /// <summary>
        /// Order 99 puts users ahead of enableParticipantAssignments in the output even though it
        /// is declared second; the initializer gives a new node an empty list instead of null.
        /// </summary>
        [DataMember(Name = "users", EmitDefaultValue = false, Order = 99)]
        [MFValueListItem(ValueList = MFBuiltInValueList.MFBuiltInValueListUsers, AllowEmpty = true)]
        [JsonConfEditor( Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AutomaticConflictResolution_AssignmentUsers", IsRequired = false)]
        [JsonMapping("ServerJson", "$.MFServer.AutomaticConflictResolution.Assignments.Users", JsonListMappingMode.Merge)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Privaleged)]
        public List<MFIdentifier> Users { get; set; } = new List<MFIdentifier> { };
    }
}
