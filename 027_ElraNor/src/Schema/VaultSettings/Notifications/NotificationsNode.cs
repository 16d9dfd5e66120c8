/*
 * Describes the vault's notification settings. These are a master enableVaultNotifications switch,
 * scalar options mapped one-to-one onto server JSON paths, and three child nodes (built-in rules,
 * templates and push notifications) that carry their own mappings. Every member starts null and is
 * written only once set. Each member except the master switch and useReplyToWithNewAssignments has
 * a HideWhen expression that tests the enableVaultNotifications key. useReplyToWithNewAssignments
 * instead uses a ShowWhen tied to newAssignmentSenderFromSettings.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.Notifications.BuiltInRules;
using ElraNor.Schema.VaultSettings.Notifications.PushNotifications;
using ElraNor.Schema.VaultSettings.Notifications.Templates;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Notifications
{
	[DataContract]
	public class NotificationsNode
	{
		/// <summary>
		/// Order 1 puts this master switch ahead of the Order 99 members in serialized output;
		/// those then follow alphabetically by data member name. Its data member name is the key
		/// every sibling HideWhen expression refers to, so renaming it would detach them.
		/// </summary>
		[DataMember(Name = "enableVaultNotifications", EmitDefaultValue = false, Order = 1)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_enableVaultNotifications",
			DefaultValue = true)]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.enableVaultNotifications")]
		public bool? EnableVaultNotifications
		{
			get;
			set;
		} = null;

		/// <summary>
		/// Maps directly under MFServer rather than under NotificationGenerator like most siblings.
		/// Its HideWhen compares the master switch with === false, while the ShowWhen on
		/// useReplyToWithNewAssignments compares with == true.
		/// </summary>
		[DataMember(Name = "allowCustomNotifications", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_AllowCustomNotifications",
			DefaultValue = true,
			HideWhen = ".parent._children{ .key == 'enableVaultNotifications' && .value === false }")]
		[JsonMapping("ServerJson", "$.MFServer.AllowCustomNotifications")]
		public bool? AllowCustomNotifications
		{
			get;
			set;
		} = null;

		/// <summary>
		/// Has no JsonMapping of its own; each member of the child node maps to its own server
		/// path, and a null node leaves the whole group out of serialization.
		/// </summary>
		[DataMember(Name = "builtInRules", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_BuiltInRules",
			HideWhen = ".parent._children{ .key == 'enableVaultNotifications' && .value === false }")]
		public BuiltInRulesNode BuiltInRules
		{
			get;
			set;
		} = null;

		/// <summary>
		/// The editor default is an empty string while the property starts null; only null is
		/// omitted on output, so a stored empty string is still written.
		/// </summary>
		[DataMember(Name = "emailAddress", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_EmailAddress",
			DefaultValue = "",
			HideWhen = ".parent._children{ .key == 'enableVaultNotifications' && .value === false }")]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.EmailAddress")]
		public string EmailAddress
		{
			get;
			set;
		} = null;

		/// <summary>
		/// The editor default text differs from the property's initial null; the title is
		/// serialized only after a value is assigned.
		/// </summary>
		[DataMember(Name = "emailTitle", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_EmailTitle",
			DefaultValue = "Job finished running",
			HideWhen = ".parent._children{ .key == 'enableVaultNotifications' && .value === false }")]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.EmailTitle")]
		public string EmailTitle
		{
			get;
			set;
		} = null;

		/// <summary>
		/// Uses the integer editor; null means unset and is omitted, while any assigned number, 0
		/// included, is written because the default of int? is null.
		/// </summary>
		[DataMember(Name = "maxMatchesFilterEventsToCreate", EmitDefaultValue = false, Order = 99)]
		[JsonConfIntegerEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_MaxMatchesFilterEventsToCreate",
			DefaultValue = 20000,
			HideWhen = ".parent._children{ .key == 'enableVaultNotifications' && .value === false }")]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.MaxMatchesFilterEventsToCreate")]
		public int? MaxMatchesFilterEventsToCreate
		{
			get;
			set;
		} = null;

		/// <summary>
		/// Companion limit with an editor default of 100000 and the same null handling as the
		/// previous member.
		/// </summary>
		[DataMember(Name = "maxResultsForMatchesFilterEvents", EmitDefaultValue = false, Order = 99)]
		[JsonConfIntegerEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_MaxResultsForMatchesFilterEvents",
			DefaultValue = 100000,
			HideWhen = ".parent._children{ .key == 'enableVaultNotifications' && .value === false }")]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.MaxResultsForMatchesFilterEvents")]
		public int? MaxResultsForMatchesFilterEvents
		{
			get;
			set;
		} = null;

		/// <summary>
		/// Its data member name is referenced by the ShowWhen on useReplyToWithNewAssignments, so
		/// that member's visibility follows this switch.
		/// </summary>
		[DataMember(Name = "newAssignmentSenderFromSettings", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_NewAssignmentSenderFromSettings",
			DefaultValue = false,
			HideWhen = ".parent._children{ .key == 'enableVaultNotifications' && .value === false }")]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.NewAssignmentSenderFromSettings")]
		public bool? NewAssignmentSenderFromSettings
		{
			get;
			set;
		} = null;

		/// <summary>
		/// As with emailAddress, an assigned empty string is serialized while null is not.
		/// </summary>
		[DataMember(Name = "customDateFormat", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_CustomDateFormat",
			DefaultValue = "",
			HideWhen = ".parent._children{ .key == 'enableVaultNotifications' && .value === false }")]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.CustomDateFormat")]
		public string CustomDateFormat
		{
			get;
			set;
		} = null;

		/// <summary>
		/// The property name differs from both the data member name customTimeFormat and the mapped
		/// CustomTimeFormat; the serialized key and editor expressions use the data member name, so
		/// the property can be renamed without changing the JSON.
		/// </summary>
		[DataMember(Name = "customTimeFormat", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_CustomTimeFormat",
			DefaultValue = "",
			HideWhen = ".parent._children{ .key == 'enableVaultNotifications' && .value === false }")]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.CustomTimeFormat")]
		public string CustomTimestampFormat
		{
			get;
			set;
		} = null;

		/// <summary>
		/// Tied only to newAssignmentSenderFromSettings being true; unlike its siblings it has no
		/// expression on the master switch.
		/// </summary>
		[DataMember(Name = "useReplyToWithNewAssignments", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_UseReplyToWithNewAssignments",
			DefaultValue = false,
			ShowWhen = ".parent._children{ .key == 'newAssignmentSenderFromSettings' && .value == true }")]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.UseReplyToWithNewAssignments")]
		public bool? UseReplyToWithNewAssignments
		{
			get;
			set;
		} = null;

		/// <summary>
		/// Editor default false; an explicit false is still written since only null is omitted.
		/// </summary>
		[DataMember(Name = "useAssignmentNotificationForcing", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_UseAssignmentNotificationForcing",
			DefaultValue = false,
			HideWhen = ".parent._children{ .key == 'enableVaultNotifications' && .value === false }")]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.UseAssignmentNotificationForcing")]
		public bool? UseAssignmentNotificationForcing
		{
			get;
			set;
		} = null;

		/// <summary>
		/// Holds the email and push rule templates; like builtInRules it has no mapping of its own
		/// and relies on its children's mappings.
		/// </summary>
		[DataMember(Name = "notificationTemplates", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_NotificationTemplates",
			HideWhen = ".parent._children{ .key == 'enableVaultNotifications' && .value === false }")]
		public NotificationTemplatesNode NotificationTemplates
		{
			get;
			set;
		} = null;


		/// <summary>
		/// Child node whose members map to NotificationGenerator push settings; null omits the
		/// whole group.
		/// </summary>
		[DataMember(Name = "pushNotifications", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_PushNotifications",
			HideWhen = ".parent._children{ .key == 'enableVaultNotifications' && .value === false }")]
		public PushNotificationsNode PushNotifications
		{
			get;
			set;
		} = null;

		/// <summary>
		/// Nullable switch with editor default false, mapped under NotificationGenerator like most
		/// siblings.
		/// </summary>
		[DataMember(Name = "useOldLinkFragmentCombo", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_UseOldLinkFragmentCombo",
			DefaultValue = false,
			HideWhen = ".parent._children{ .key == 'enableVaultNotifications' && .value === false }")]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.UseOldLinkFragmentCombo")]
		public bool? UseOldLinkFragmentCombo
		{
			get;
			set;
		} = null;

		/// <summary>
		/// Leaves every member null, so a fresh node serializes to an empty object.
		/// </summary>
		public NotificationsNode()
		{
			
		}
	}
}
