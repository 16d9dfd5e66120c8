/*
 * Groups four nullable switches for the server's built-in notification rules, each mapped to a
 * NotificationGenerator setting in the server JSON. Every property starts as null, and
 * EmitDefaultValue = false leaves a null out of the serialized output. As a result, only switches
 * that were actually set are written. An explicit false is still emitted because the default of
 * bool? is null, not false. DefaultValue = true is an editor attribute argument and does not
 * change the property's initial null.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Resources;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Notifications.BuiltInRules
{
	[DataContract]
	public class BuiltInRulesNode
	{
		/// <summary>
		/// All four members share Order 99, so the data contract serializer orders them
		/// alphabetically by their data member names.
		/// </summary>
		[DataMember(Name = "builtInApprovedByRuleEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_BuiltInRules_BuiltInApprovedByRuleEnabled",
			DefaultValue = true)]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.BuiltInApprovedByRuleEnabled")]
		public bool? BuiltInApprovedByRuleEnabled
		{
			get;
			set;
		} = null;

		[DataMember(Name = "builtInAssignedToRuleEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_BuiltInRules_BuiltInAssignedToRuleEnabled",
			DefaultValue = true)]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.BuiltInAssignedToRuleEnabled")]
		public bool? BuiltInAssignedToRuleEnabled
		{
			get;
			set;
		} = null;

		[DataMember(Name = "builtInCompletedByRuleEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_BuiltInRules_BuiltInCompletedByRuleEnabled",
			DefaultValue = true)]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.BuiltInCompletedByRuleEnabled")]
		public bool? BuiltInCompletedByRuleEnabled
		{
			get;
			set;
		} = null;

		[DataMember(Name = "builtInRejectedByRuleEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_BuiltInRules_BuiltInRejectedByRuleEnabled",
			DefaultValue = true)]
		[JsonMapping("ServerJson", "$.MFServer.NotificationGenerator.BuiltInRejectedByRuleEnabled")]
		public bool? BuiltInRejectedByRuleEnabled
		{
			get;
			set;
		} = null;


		/// <summary>
		/// Leaves every switch null, meaning unset, so a new node serializes to no keys.
		/// </summary>
		public BuiltInRulesNode()
		{
			
		}
	}
}
