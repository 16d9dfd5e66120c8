/*
 * Declares eight nullable switches that pick which database access values the live values reader
 * reports, covering sessions, transactions and commands. Each switch has three parts: a serialized
 * key, an editor entry defaulting to true, and a write-only mapping to a matching path under the
 * DatabaseAccess section of the server JSON. The class has no logic of its own. The parent live
 * values node holds it as its databaseAccess member and shows it only when the all-values switch
 * is off.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Performance.Telemetry.Tasks.EnabledValues.DatabaseAccess
{
	/// <summary>
	/// Every member uses Order 99, so Order does not set their sequence among themselves.
	/// EmitDefaultValue false drops unset (null) switches. An explicit false is still written,
	/// since the default of bool? is null.
	/// </summary>
	[DataContract]
	public class EnabledVaultLiveValuesDatabaseAccessNode
	{
		/// <summary>
		/// Pairs with the Opened switch below. The two differ only in key, resource prefix and
		/// mapping path, so each keeps its own three strings.
		/// </summary>
		[DataMember(Name = "enabledVaultDbAccessSessionsOpen", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_LiveValues_VaultDbAccessSessionsOpen")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.EnabledValues.DatabaseAccess.EnabledVaultDbAccessSessionsOpen", JsonListMappingMode.WriteOnly)]
		public bool? EnabledVaultDbAccessSessionsOpen { get; set; }

		[DataMember(Name = "enabledVaultDbAccessSessionsOpened", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_LiveValues_VaultDbAccessSessionsOpened")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.EnabledValues.DatabaseAccess.EnabledVaultDbAccessSessionsOpened", JsonListMappingMode.WriteOnly)]
		public bool? EnabledVaultDbAccessSessionsOpened { get; set; }

		/// <summary>
		/// In every member here, the key, the suffix of ResourceIdPrefix and the last segment of
		/// the mapping path use the same name. Renaming one without the others splits the editor
		/// entry from the server setting it writes.
		/// </summary>
		[DataMember(Name = "enabledVaultDbAccessTransactionsOpen", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsOpen")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.EnabledValues.DatabaseAccess.EnabledVaultDbAccessTransactionsOpen", JsonListMappingMode.WriteOnly)]
		public bool? EnabledVaultDbAccessTransactionsOpen { get; set; }

		[DataMember(Name = "enabledVaultDbAccessTransactionsOpened", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsOpened")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.EnabledValues.DatabaseAccess.EnabledVaultDbAccessTransactionsOpened", JsonListMappingMode.WriteOnly)]
		public bool? EnabledVaultDbAccessTransactionsOpened { get; set; }

		/// <summary>
		/// Committed and Aborted are set independently: no member reads another, so switching one
		/// off leaves the other at its own value.
		/// </summary>
		[DataMember(Name = "enabledVaultDbAccessTransactionsCommitted", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsCommitted")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.EnabledValues.DatabaseAccess.EnabledVaultDbAccessTransactionsCommitted", JsonListMappingMode.WriteOnly)]
		public bool? EnabledVaultDbAccessTransactionsCommitted { get; set; }

		[DataMember(Name = "enabledVaultDbAccessTransactionsAborted", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_LiveValues_VaultDbAccessTransactionsAborted")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.EnabledValues.DatabaseAccess.EnabledVaultDbAccessTransactionsAborted", JsonListMappingMode.WriteOnly)]
		public bool? EnabledVaultDbAccessTransactionsAborted { get; set; }

		/// <summary>
		/// The command switches map under the same DatabaseAccess path as the session and
		/// transaction switches. The grouping by name exists only in the keys, not in nested
		/// objects.
		/// </summary>
		[DataMember(Name = "enabledVaultDbAccessCommandsOpened", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_LiveValues_VaultDbAccessCommandsOpened")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.EnabledValues.DatabaseAccess.EnabledVaultDbAccessCommandsOpened", JsonListMappingMode.WriteOnly)]
		public bool? EnabledVaultDbAccessCommandsOpened { get; set; }

		[DataMember(Name = "enabledVaultDbAccessCommandsInCache", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Task_LiveValues_VaultDbAccessCommandsInCache")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryTasks.VaultLiveValuesReader.EnabledValues.DatabaseAccess.EnabledVaultDbAccessCommandsInCache", JsonListMappingMode.WriteOnly)]
		public bool? EnabledVaultDbAccessCommandsInCache { get; set; }
	}
}
