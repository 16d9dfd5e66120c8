/*
 * Groups the per-value switches of the live values reader: one master enabledAll switch, two
 * direct switches, and two nested nodes for server calls and database access. Every member after
 * enabledAll carries the same ShowWhen condition on the sibling enabledAll entry. As a result, the
 * detailed choices appear in the editor only when the master switch is turned off.
 */
using System.Runtime.Serialization;
using ElraNor.Schema.VaultSettings.Performance.Telemetry.Tasks.EnabledValues.DatabaseAccess;
using ElraNor.Schema.VaultSettings.Performance.Telemetry.Tasks.EnabledValues.ServerCalls;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Performance.Telemetry.Tasks.EnabledValues
{
	[DataContract]
	public class EnabledVaultLiveValuesNode
	{
		[DataMember(Name = "enabledAll", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_LiveValues_All")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.EnabledValues.EnabledAll", JsonListMappingMode.WriteOnly)]
		public bool? EnabledAll { get; set; }

		/// <summary>
		/// The serialized key and mapping path say ConcurrentSessionsCounter while the property is
		/// EnabledSessionCounter. Saved settings follow the key, so renaming the property alone
		/// changes nothing in them.
		/// </summary>
		[DataMember(Name = "enabledConcurrentSessionsCounter", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_LiveValues_ConcurrentSessionsCounter", ShowWhen = ".parent._children{ .key == 'enabledAll' && .value === false }")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.EnabledValues.EnabledConcurrentSessionsCounter", JsonListMappingMode.WriteOnly)]
		public bool? EnabledSessionCounter { get; set; }

		/// <summary>
		/// The condition tests enabledAll with === against false. An unset enabledAll, which the
		/// editor defaults to true, therefore keeps these members hidden.
		/// </summary>
		[DataMember(Name = "enabledBackgroundTasksQueueLength", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_LiveValues_BackgroundTasksQueueLength", ShowWhen = ".parent._children{ .key == 'enabledAll' && .value === false }")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.EnabledValues.EnabledBackgroundTasksQueueLength", JsonListMappingMode.WriteOnly)]
		public bool? EnabledBackgroundTasksQueueLength { get; set; }

		/// <summary>
		/// The two sub-nodes carry no mapping of their own; only their switches map into the server
		/// JSON. Both sub-nodes are gated by a Feature attribute with the same name.
		/// </summary>
		[DataMember(Name = "serverCalls", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Performance_Telemetry_Tasks_EnabledValues_ServerCalls", ShowWhen = ".parent._children{ .key == 'enabledAll' && .value === false }")]
		[Feature("TelemetryNewValues_2024_10")]
		public EnabledVaultLiveValuesServerCallsNode ServerCalls { get; set; }

		[DataMember(Name = "databaseAccess", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Performance_Telemetry_Tasks_EnabledValues_DatabaseAccess", ShowWhen = ".parent._children{ .key == 'enabledAll' && .value === false }")]
		[Feature("TelemetryNewValues_2024_10")]
		public EnabledVaultLiveValuesDatabaseAccessNode DatabaseAccess { get; set; }
	}
}
