/*
 * Holds push notification settings: an on/off switch plus a hub name and a connection string, each
 * mapped under NotificationGenerator in the server JSON. The two hub fields carry a Security
 * attribute that limits changes to the system administrator level. That is a different level from
 * the vault administrator level used on other lists in these settings. The connection string is
 * also flagged IsPassword. All three start null and are left out of serialization until set.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Resources;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration.JsonEditor;

namespace ElraNor.Schema.VaultSettings.Notifications.PushNotifications
{
	[DataContract]
	public class PushNotificationsNode
	{
		/// <summary>
		/// Editor default false; an explicit false is still written because the default of bool? is
		/// null.
		/// </summary>
		[DataMember(Name = "pushNotificationsEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_PushNotifications_PushNotificationsEnabled",
			DefaultValue = false)]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.PushNotificationsEnabled")]
		public bool? PushNotificationsEnabled
		{
			get;
			set;
		} = null;

		/// <summary>
		/// Neither hub field gives the editor a DefaultValue, so an unset field stays null and is
		/// not serialized.
		/// </summary>
		[DataMember(Name = "azureNotificationHubName", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_PushNotifications_AzureNotificationHubName")]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.AzureNotificationHubName")]
		[Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemAdministrator)]
		public string AzureNotificationHubName
		{
			get;
			set;
		} = null;

		[DataMember(Name = "azureNotificationHubConnectionString", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_PushNotifications_AzureNotificationHubConnectionString")]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.AzureNotificationHubConnectionString")]
		[Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemAdministrator, IsPassword = true)]
		public string AzureNotificationHubConnectionString
		{
			get;
			set;
		} = null;


		public PushNotificationsNode()
		{
			
		}
	}
}
