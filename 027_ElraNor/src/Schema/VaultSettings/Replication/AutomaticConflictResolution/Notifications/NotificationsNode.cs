/*
 * Describes how conflict-resolution notifications are sent: a delivery type, a nullable
 * participant switch and a list of users. Each member is mapped to a path under
 * $.MFServer.AutomaticConflictResolution.Notifications in ServerJson and marked with Security
 * ChangeBy Privaleged.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

using CyviRelAPI;

namespace ElraNor.Schema.VaultSettings.Replication.AutomaticConflictResolution.Notifications
{
    [DataContract]
    public class NotificationsNode
    {
        /// <summary>
        /// This is a non-nullable enum, so an unset node holds the enum's zero value, which is
        /// omitted on output. Nothing in this class assigns SeparateMessage; that value appears
        /// only as the editor's DefaultValue.
        /// </summary>
        [DataMember(Name = "messageDeliveryType", EmitDefaultValue = false, Order = 100)]
        [JsonConfEditor(DefaultValue = MessageDeliveryType.SeparateMessage, Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AutomaticConflictResolution_MessageDeliveryType", IsRequired = false)]
        [JsonMapping("ServerJson", "$.MFServer.AutomaticConflictResolution.Notifications.MessageDeliveryType", JsonListMappingMode.Merge)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Privaleged)]
        public MessageDeliveryType MessageDeliveryType { get; set; }

        /// <summary>
        /// The editor default here is true, but the property itself starts as null and stays out of
        /// the output until a value is set.
        /// </summary>
        [DataMember(Name = "enableParticipantNotifications", EmitDefaultValue = false, Order = 101)]
        [JsonConfEditor(DefaultValue = true, Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AutomaticConflictResolution_NotificationParticipants")]
        [JsonMapping("ServerJson", "$.MFServer.AutomaticConflictResolution.Notifications.ParticipantNotificationsEnabled", JsonListMappingMode.Merge)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Privaleged)]
        public bool? ParticipantNotificationsEnabled { get; set; }

        /// <summary>
        /// Order 99 serializes this member before the other two. It starts as an empty list, which
        /// is still written because only null counts as its default.
        /// </summary>
        [DataMember(Name = "users", EmitDefaultValue = false, Order = 99)]
        [MFValueListItem(ValueList = MFBuiltInValueList.MFBuiltInValueListUsers, AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AutomaticConflictResolution_NotificationUsers", IsRequired = false)]
        [JsonMapping("ServerJson", "$.MFServer.AutomaticConflictResolution.Notifications.Users", JsonListMappingMode.Merge)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Privaleged)]
        public List<MFIdentifier> Users { get; set; } = new List<MFIdentifier> {};
    }
}
