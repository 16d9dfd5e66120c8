/*
 * Describes external repository settings as a serializable node of three nullable values. Each
 * value is mapped to a path in the server JSON and described to the configuration editor, and null
 * members are left out when written.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.ExternalRepositories
{
    [DataContract]
    public class ExternalRepositoriesNode
    {
        /// <summary>
        /// The ShowWhen expression selects, among the parent's children, the entry keyed
        /// 'createGroupsBasedOnExternalSubjects' whose value is truthy, an empty string, false, 0
        /// or of zero length.
        /// </summary>
        [DataMember(Name = "createGroupsBasedOnExternalSubjects", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "ExternalRepositories_CreateGroupsBasedOnExternalSubjects",
          DefaultValue = true,  ShowWhen = ".parent._children{" +
                                           ".key == 'createGroupsBasedOnExternalSubjects' && " +
                                           "( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [JsonMapping(
          "ServerJson", "$.MFServer.Options.CreateGroupsBasedOnExternalSubjects")]
        public bool? CreateGroupsBasedOnExternalSubjects { get; set; }

        /// <summary>
        /// Unlike the connection count below, no lower bound is declared for this limit; the editor
        /// default is 10000.
        /// </summary>
        [DataMember(Name = "fixedMaxResultsCountForExternalFolders", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
          ResourceIdPrefix = "ExternalRepositories_FixedMaxResultsCountForExternalFolders",
          DefaultValue = 10000)]
        [JsonMapping("ServerJson", "$.MFServer.FixedMaxResultsCountForExternalFolders")]
        public int? FixedMaxResultsCountForExternalFolders { get; set; }

        /// <summary>
        /// Min 0 admits zero connections, and the Security attribute restricts changes to the
        /// System user level.
        /// </summary>
        [DataMember(Name = "maxNumberOfConnections", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
          ResourceIdPrefix = "ExternalRepositories_MaxNumberOfConnections", Min = 0, DefaultValue = 5)]
        [JsonMapping("ServerJson", "$.MFServer.ExternalRepositories.MaxNumberOfConnections")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.System)]
        public int? MaxNumberOfConnections { get; set; }
    }
}
