/*
 * Top of the telemetry settings: a master enabled switch, six integer timing values in seconds,
 * and the nested tasks block. Each leaf maps write-only to a flat key in the server JSON. Unlike
 * the nested nodes, these members carry distinct Order values from 1 to 70, which fix their
 * sequence when serialized.
 */
using System.Runtime.Serialization;
using ElraNor.Schema.VaultSettings.Performance.Telemetry.Tasks;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Performance.Telemetry
{
	[DataContract]
	public class TelemetryNode
	{
		/// <summary>
		/// Order 1 places this switch first. A null value is omitted while an explicit false is
		/// written.
		/// </summary>
		[DataMember(Name = "enabled", EmitDefaultValue = false, Order = 1)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Performance_Telemetry_Enabled")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryEnabled", JsonListMappingMode.WriteOnly)]
		public bool? Enabled { get; set; }

		/// <summary>
		/// The two initial delay limits default to 10 and 60 seconds and are written to separate
		/// flat keys.
		/// </summary>
		[DataMember(Name = "initialScheduleDelayLowerLimitInSec", EmitDefaultValue = false, Order = 10)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = 10, ResourceIdPrefix = "Performance_Telemetry_InitialScheduleDelayLowerLimitInSec")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryInitialScheduleDelayLowerLimitInSec", JsonListMappingMode.WriteOnly)]
		public int? InitialScheduleDelayLowerLimitInSec { get; set; }

		/// <summary>
		/// The property name differs from its key, initialScheduleDelayUpperLimitInSec. The key and
		/// mapping path decide what is stored, not the property name.
		/// </summary>
		[DataMember(Name = "initialScheduleDelayUpperLimitInSec", EmitDefaultValue = false, Order = 20)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = 60, ResourceIdPrefix = "Performance_Telemetry_InitialScheduleDelayUpperLimitInSec")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryInitialScheduleDelayUpperLimitInSec", JsonListMappingMode.WriteOnly)]
		public int? InitialScheduleDelayLowerUpperInSec { get; set; }

		/// <summary>
		/// The default of 900 seconds is 15 minutes.
		/// </summary>
		[DataMember(Name = "rescheduleTaskManagerDelayInSec", EmitDefaultValue = false, Order = 30)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = 900, ResourceIdPrefix = "Performance_Telemetry_RescheduleTaskManagerDelayInSec")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryRescheduleTaskManagerDelayInSec", JsonListMappingMode.WriteOnly)]
		public int? RescheduleTaskManagerDelayInSec { get; set; }

		/// <summary>
		/// The three measurement delays default to 15, 60 and 1800 seconds, that is 15 s, 1 min and
		/// 30 min.
		/// </summary>
		[DataMember(Name = "rescheduleMeasurementShortDelayInSec", EmitDefaultValue = false, Order = 40)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = 15, ResourceIdPrefix = "Performance_Telemetry_RescheduleMeasurementShortDelayInSec")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryRescheduleMeasurementShortDelayInSec", JsonListMappingMode.WriteOnly)]
		public int? RescheduleMeasurementShortDelayInSec { get; set; }

		[DataMember(Name = "rescheduleMeasurementMediumDelayInSec", EmitDefaultValue = false, Order = 50)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = 60, ResourceIdPrefix = "Performance_Telemetry_RescheduleMeasurementMediumDelayInSec")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryRescheduleMeasurementMediumDelayInSec", JsonListMappingMode.WriteOnly)]
		public int? RescheduleMeasurementMediumDelayInSec { get; set; }

		[DataMember(Name = "rescheduleMeasurementLongDelayInSec", EmitDefaultValue = false, Order = 60)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = 1800, ResourceIdPrefix = "Performance_Telemetry_RescheduleMeasurementLongDelayInSec")]
		[JsonMapping("ServerJson", "$.MFServer.TelemetryRescheduleMeasurementLongDelayInSec", JsonListMappingMode.WriteOnly)]
		public int? RescheduleMeasurementLongDelayInSec { get; set; }

		/// <summary>
		/// The tasks member has no mapping itself. Per-task settings map through the task classes
		/// to paths under TelemetryTasks, apart from the flat keys above. ChildName supplies a
		/// child label resource to the editor.
		/// </summary>
		[DataMember(Name = "tasks", EmitDefaultValue = false, Order = 70)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ChildName = "$$$__ChildLabel", ResourceIdPrefix = "Performance_Telemetry_Tasks")]
		public TaskNode Tasks { get; set; }
	}
}
