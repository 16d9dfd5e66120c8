/*
 * Declares four nullable switches that choose which server call values the live values reader
 * reports: open calls, plus calls by users, by vault apps and by the server. Each switch has a
 * key, an editor default of true and a write-only mapping under the ServerCalls path of the server
 * JSON. The parent node shows this group only when its enabledAll switch is false.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Performance.Telemetry.Tasks.EnabledValues.ServerCalls
{
	/// <summary>
	/// A null switch is omitted from the serialized settings while false is written. Clearing a
	/// value is therefore not the same as switching it off.
	/// </summary>
	[DataContract]
	public class EnabledVaultLiveValuesServerCallsNode
	{
		[DataMember(Name = "enabledServerCallsOpen", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_LiveValues_ServerCallsOpen")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.EnabledValues.ServerCalls.EnabledServerCallsOpen", JsonListMappingMode.WriteOnly)]
		public bool? EnabledServerCallsOpen { get; set; }

		/// <summary>
		/// The three "By" switches are independent of each other and of enabledServerCallsOpen,
		/// because no member reads another.
		/// </summary>
		[DataMember(Name = "enabledServerCallsByUsers", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_LiveValues_ServerCallsByUsers")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.EnabledValues.ServerCalls.EnabledServerCallsByUsers", JsonListMappingMode.WriteOnly)]
		public bool? EnabledServerCallsByUsers { get; set; }

		[DataMember(Name = "enabledServerCallsByVaultApps", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_LiveValues_ServerCallsByVaultApps")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.EnabledValues.ServerCalls.EnabledServerCallsByVaultApps", JsonListMappingMode.WriteOnly)]
		public bool? EnabledServerCallsByVaultApps { get; set; }

		[DataMember(Name = "enabledServerCallsByServer", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_LiveValues_ServerCallsByServer")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.EnabledValues.ServerCalls.EnabledServerCallsByServer", JsonListMappingMode.WriteOnly)]
		public bool? EnabledServerCallsByServer { get; set; }
	}
}
