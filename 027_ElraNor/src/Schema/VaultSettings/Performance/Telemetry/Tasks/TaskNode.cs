/*
 * Describes the telemetry tasks block. TaskNode holds one settings object each for the live values
 * reader, the VaultDbRtt task and the VaultDbWrite task. Each task class has an enabled switch and
 * a reschedule delay in seconds, mapped write-only under its own path in the TelemetryTasks
 * section of the server JSON. The live values reader also nests the per-value switches. The
 * members of TaskNode carry no mapping attributes; only the leaf values do.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.Performance.Telemetry.Tasks.EnabledValues;

namespace ElraNor.Schema.VaultSettings.Performance.Telemetry.Tasks
{
	[DataContract]
	[JsonConfEditor(NameMember = "name")]
	public class TaskNode
	{
		/// <summary>
		/// With EmitDefaultValue false, a null task object is left out of the serialized settings
		/// entirely.
		/// </summary>
		[DataMember(Name = "vaultLiveValuesReader", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Performance_Telemetry_Tasks_VaultLiveValuesReader")]
		public TaskNodeVaultLiveValuesReader VaultLiveValuesReader { get; set; }

		/// <summary>
		/// The key is vaultDbRtt while the mapping paths of its members use VaultDBRTT. These two
		/// spellings are separate strings and each must stay as written.
		/// </summary>
		[DataMember(Name = "vaultDbRtt", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Performance_Telemetry_Tasks_VaultRTT")]
		public TaskNodeVaultDbRtt VaultDbRtt { get; set; }

		[DataMember(Name = "vaultDbWrite", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Performance_Telemetry_Tasks_VaultDBWrite")]
		public TaskNodeVaultDbWrite VaultDbWrite { get; set; }
	}

	[DataContract]
	public class TaskNodeVaultDbRtt
	{
		/// <summary>
		/// All three task classes use the resource prefix Performance_Telemetry_Task_Enabled, so
		/// they share label and help text. Editing those texts affects all three tasks.
		/// </summary>
		[DataMember(Name = "enabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_Enabled")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultDBRTT.Enabled", JsonListMappingMode.WriteOnly)]
		public bool? Enabled { get; set; }
		
		/// <summary>
		/// The editor default is 0 seconds. As an int?, a null is omitted but an explicit 0 is
		/// written, because the default compared against is null.
		/// </summary>
		[DataMember(Name = "rescheduleDelayInSec", EmitDefaultValue = false, Order = 99)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = 0, ResourceIdPrefix = "Performance_Telemetry_Task_RescheduleDelayInSec")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultDBRTT.RescheduleDelayInSec", JsonListMappingMode.WriteOnly)]
		public int? RescheduleDelayInSec { get; set; }
		
	}

	[DataContract]
	public class TaskNodeVaultDbWrite
	{
		/// <summary>
		/// Unlike the other two tasks, this task defaults to false in the editor.
		/// </summary>
		[DataMember(Name = "enabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = false, ResourceIdPrefix = "Performance_Telemetry_Task_Enabled")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultDBWrite.Enabled", JsonListMappingMode.WriteOnly)]
		public bool? Enabled { get; set; }
		
		[DataMember(Name = "rescheduleDelayInSec", EmitDefaultValue = false, Order = 99)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = 0, ResourceIdPrefix = "Performance_Telemetry_Task_RescheduleDelayInSec")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultDBWrite.RescheduleDelayInSec", JsonListMappingMode.WriteOnly)]
		public int? RescheduleDelayInSec { get; set; }
	}

	[DataContract]
	public class TaskNodeVaultLiveValuesReader
	{
		[DataMember(Name = "enabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_Enabled")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.Enabled", JsonListMappingMode.WriteOnly)]
		public bool? Enabled { get; set; }
		
		[DataMember(Name = "rescheduleDelayInSec", EmitDefaultValue = false, Order = 99)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = 0, ResourceIdPrefix = "Performance_Telemetry_Task_RescheduleDelayInSec")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.RescheduleDelayInSec", JsonListMappingMode.WriteOnly)]
		public int? RescheduleDelayInSec { get; set; }
		
		/// <summary>
		/// This is the only task with nested settings; its enabledValues object and everything
		/// under it serialize under this key.
		/// </summary>
		[DataMember(Name = "enabledValues", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Performance_Telemetry_Tasks_EnabledValues")]
		public EnabledVaultLiveValuesNode EnabledValues { get; set; }
	}
}
