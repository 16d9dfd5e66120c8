/*
 * Forms the replication section of the vault settings: it joins export, import, automatic conflict
 * resolution and a list of replication jobs, and carries one mapped flag of its own.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.Replication.AutomaticConflictResolution;
using ElraNor.Schema.VaultSettings.Replication.Exporting;
using ElraNor.Schema.VaultSettings.Replication.Importing;
using ElraNor.Schema.VaultSettings.Replication.ReplicationJobs;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Replication
{
    /// <summary>
    /// Only EnableUserAndUserGroupModificationDuringReplication maps directly to ServerJson, at
    /// $.MFServer, and only it is limited to system administrators. The other members hold nested
    /// nodes and carry no mapping at this level.
    /// </summary>
    [DataContract]
    public class ReplicationNode
    {
        #region Exporting (exporting)
        /// <summary>
        /// Null until assigned, and then left out of the output because EmitDefaultValue is false.
        /// An assigned ExportingNode with no values set is still written, because only null counts
        /// as the default here.
        /// </summary>
        [DataMember(Name = "exporting", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting")]
        public ExportingNode Exporting { get; set; }
        #endregion Exporting (exporting)

        #region Importing (importing)
        [DataMember(Name = "importing", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Importing")]
        public ImportingNode Importing { get; set; }
        #endregion Importing (importing)

        #region EnableUserAndUserGroupModificationDuringReplication (enableUserAndUserGroupModificationDuringReplication)
        /// <summary>
        /// Enable user accounts and user groups to be modified while replication is being done.
        /// </summary>
        [DataMember(Name = "enableUserAndUserGroupModificationDuringReplication", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_EnableUserAndUserGroupModificationDuringReplication", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.EnableUserAndUserGroupModificationDuringReplication", default(JsonListMappingMode))]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrators)]
        public bool? EnableUserAndUserGroupModificationDuringReplication { get; set; }
        #endregion EnableUserAndUserGroupModificationDuringReplication (enableUserAndUserGroupModificationDuringReplication)

        #region AutomaticConflictResolution (automaticConflictResolution)
        /// <summary>
        /// Follows the same null handling as Exporting: it is omitted while unassigned and written
        /// once any instance is set.
        /// </summary>
        [DataMember(Name = "automaticConflictResolution", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AutomaticConflictResolution")]
        public AutomaticConflictResolutionNode AutomaticConflictResolution { get; set; }
        #endregion AutomaticConflictResolution (automaticConflictResolution)

        #region ReplicationJobs (replicationJobs)
        /// <summary>
        /// Starts as an empty list with a private setter, so jobs are added to this instance rather
        /// than replacing the list. Being non-null, it is written even when it holds no jobs.
        /// </summary>
        [DataMember(Name = "replicationJobs", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_ReplicationJobs")]
        public List<ReplicationJobsNode> ReplicationJobs { get; private set; } = new List<ReplicationJobsNode>();
        #endregion ReplicationJobs (replicationJobs)
    }
}
