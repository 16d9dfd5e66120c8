/*
 * Describes assignment settings as a serializable node: a nullable flag written to a server JSON
 * option, and a list of child permission nodes, both annotated for the configuration editor.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.Assignments.Permissions;

namespace ElraNor.Schema.VaultSettings.Assignments
{
    [DataContract]
    public class AssignmentsNode
    {
        /// <summary>
        /// Null means unset and is left out of the output; the editor offers true as the default.
        /// </summary>
        [DataMember(Name = "ClearUncompletedSeparateAssignmentProperties", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
          Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "Assignments_ClearUncompletedSeparateAssignmentProperties",
          DefaultValue = true)]
        [JsonMapping(
          "ServerJson", "$.MFServer.Options.ClearUncompletedSeparateAssignmentProperties")]
        public bool? Enabled { get; set; }

        /// <summary>
        /// Starts empty and has a private setter, so outside code fills this list rather than
        /// replacing it; an empty list is still written.
        /// </summary>
        [DataMember(Name = "permissions", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label",
          ChildName = "$$$__ChildLabel",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "Assignments_Permissions")]
        public List<PermissionsNode> Permissions { get; private set; } = new List<PermissionsNode>();
    }
}
