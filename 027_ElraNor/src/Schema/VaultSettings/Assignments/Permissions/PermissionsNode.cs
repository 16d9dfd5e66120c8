/*
 * Describes one entry of the class-specific assignment permission list as a serializable
 * configuration node. Each property carries three layers of metadata: a DataMember name used when
 * the node itself is serialized, JsonConfEditor settings for the configuration editor, and a
 * JsonMapping path into the ServerJson document. Every mapping path goes through
 * AssignmentPermissions[*], so one instance corresponds to one element of that array, identified
 * by Class and tracked by ArrayElementGuid. The permission flags are nullable so that a value that
 * was never set can be told apart from an explicit false.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Assignments.Permissions
{
    /// <summary>
    /// The type holds no logic of its own; its behaviour comes from the attributes on its
    /// properties. NameMember refers to the "class" data member, which is also the one marked
    /// required below.
    /// </summary>
    [DataContract]
    [JsonConfEditor(NameMember = "class", HelpText = "Class-specific permission settings for assignments.")]
    public class PermissionsNode
    {
        /// <summary>
        /// This is the only member with Order = 1, so it is placed ahead of the flags, which all
        /// share Order = 99. Besides ArrayElementGuid, it is the only required field. The MFClass
        /// attribute ties the value to the built-in assignment object type. Unlike the flags, its
        /// data member name "class" maps to a differently named server key, ClassID.
        /// </summary>
        [DataMember(Name = "class", EmitDefaultValue = false, Order = 1)]
        [MFClass(ObjectType = MFBuiltInObjectType.MFBuiltInObjectTypeAssignment)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_Class", IsRequired = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].ClassID")]
        public MFIdentifier Class { get; set; }

        /// <summary>
        /// Each flag follows the same pattern. It is a bool? with EmitDefaultValue = false, so null
        /// is left out of the serialized node while an explicit false is still written, because the
        /// type's default is null rather than false. DefaultValue = true is editor metadata only.
        /// The property itself starts as null, so a freshly created node carries none of these keys
        /// until a value is set.
        /// </summary>
        [DataMember(Name = "canAddNewAssignees", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CanAddNewAssignees", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CanAddNewAssignees")]
        public bool? CanAddNewAssignees { get; set; }

        /// <summary>
        /// The camelCase data member name and the PascalCase server key differ only in the case of
        /// the first letter, here canChangeAssignees and CanChangeAssignees. Every flag in this
        /// node follows that pattern, so renaming one side without the other breaks the
        /// correspondence.
        /// </summary>
        [DataMember(Name = "canChangeAssignees", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CanChangeAssignees", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CanChangeAssignees")]
        public bool? CanChangeAssignees { get; set; }

        /// <summary>
        /// This is the only flag marked Hidden = true. It is hidden in the editor, while its
        /// serialization and mapping match its siblings.
        /// </summary>
        [DataMember(Name = "canCompleteOnBehalfOfAssignee", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CanCompleteOnBehalfOfAssignee", DefaultValue = true, Hidden = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CanCompleteOnBehalfOfAssignee")]
        public bool? CanCompleteOnBehalfOfAssignee { get; set; }

        /// <summary>
        /// Each of the five CreatedByUser flags has a counterpart without the prefix, for example
        /// createdByUserCanRemoveAssignees and canRemoveAssignees. Each is mapped to its own key,
        /// so the two members of a pair are stored independently.
        /// </summary>
        [DataMember(Name = "createdByUserCanAddNewAssignees", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CreatedByUserCanAddNewAssignees", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CreatedByUserCanAddNewAssignees")]
        public bool? CreatedByUserCanAddNewAssignees { get; set; }

        [DataMember(Name = "createdByUserCanChangeAssignees", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CreatedByUserCanChangeAssignees", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CreatedByUserCanChangeAssignees")]
        public bool? CreatedByUserCanChangeAssignees { get; set; }

        [DataMember(Name = "createdByUserCanCompleteOnBehalfOfAssignee", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CreatedByUserCanCompleteOnBehalfOfAssignee", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CreatedByUserCanCompleteOnBehalfOfAssignee")]
        public bool? CreatedByUserCanCompleteOnBehalfOfAssignee { get; set; }

        /// <summary>
        /// This pairs with canRemoveAssignees further down, which maps to CanRemoveAssignees in the
        /// same array element.
        /// </summary>
        [DataMember(Name = "createdByUserCanRemoveAssignees", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CreatedByUserCanRemoveAssignees", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CreatedByUserCanRemoveAssignees")]
        public bool? CreatedByUserCanRemoveAssignees { get; set; }

        [DataMember(Name = "createdByUserCanRevertAssigneeCompletion", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CreatedByUserCanRevertAssigneeCompletion", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CreatedByUserCanRevertAssigneeCompletion")]
        public bool? CreatedByUserCanRevertAssigneeCompletion { get; set; }

        /// <summary>
        /// The three Self flags (delegate, remove and revert) have no CreatedByUser counterpart.
        /// </summary>
        [DataMember(Name = "canDelegateSelf", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CanDelegateSelf", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CanDelegateSelf")]
        public bool? CanDelegateSelf { get; set; }

        [DataMember(Name = "canRemoveAssignees", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CanRemoveAssignees", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CanRemoveAssignees")]
        public bool? CanRemoveAssignees { get; set; }

        [DataMember(Name = "canRemoveSelf", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CanRemoveSelf", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CanRemoveSelf")]
        public bool? CanRemoveSelf { get; set; }

        [DataMember(Name = "canRevertAssigneeCompletion", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CanRevertAssigneeCompletion", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CanRevertAssigneeCompletion")]
        public bool? CanRevertAssigneeCompletion { get; set; }

        [DataMember(Name = "canRevertSelf", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CanRevertSelf", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CanRevertSelf")]
        public bool? CanRevertSelf { get; set; }

        /// <summary>
        /// The four SubstitutedBy flags (complete, delegate, remove and revert) have the same shape
        /// as the other flags and map to keys of the same name. None of them is hidden or required.
        /// </summary>
        [DataMember(Name = "canCompleteSubstitutedBy", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CanCompleteSubstitutedBy", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CanCompleteSubstitutedBy")]
        public bool? CanCompleteSubstitutedBy { get; set; }

        [DataMember(Name = "canDelegateSubstitutedBy", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CanDelegateSubstitutedBy", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CanDelegateSubstitutedBy")]
        public bool? CanDelegateSubstitutedBy { get; set; }

        [DataMember(Name = "canRemoveSubstitutedBy", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CanRemoveSubstitutedBy", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CanRemoveSubstitutedBy")]
        public bool? CanRemoveSubstitutedBy { get; set; }

        [DataMember(Name = "canRevertSubstitutedBy", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Assignments_Permissions_CanRevertSubstitutedBy", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].CanRevertSubstitutedBy")]
        public bool? CanRevertSubstitutedBy { get; set; }

        /// <summary>
        /// The initializer gives every new instance a fresh GUID string in the default 36-character
        /// hyphenated form. The editor metadata marks it hidden, required and cleared on copy. When
        /// it is mapped to ServerJson, the value passes through ArrayElementGuidMapper. It is
        /// stored as a string rather than a Guid.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.AssignmentPermissions[*].ArrayElementGuid")]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
        public string ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();
    }
}
