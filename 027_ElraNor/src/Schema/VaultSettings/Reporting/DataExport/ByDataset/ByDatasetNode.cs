/*
 * Defines one export dataset as a serializable node whose members each map into that dataset's
 * entry of the server JSON datasets array. The class-level editor attribute refers to the 'name'
 * data member. A hidden GUID is generated per instance and passes through a value mapper. Nearly
 * every setting is nullable, so unset ones are omitted when written.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Reporting.DataExport.ByDataset
{
    /// <summary>
    /// One element of the GalreNixExport.Datasets array in the server JSON; every mapping uses [*] so
    /// each node binds to its own array entry, matched through ArrayElementGuid.
    /// </summary>
    [DataContract]
    [JsonConfEditor(NameMember = "name")]
    public class ByDatasetNode
    {
        /// <summary>
        /// Order 1 writes the name before the other members, which share Order 99 and so follow
        /// alphabetically by data member name. Apart from the GUID, this is the only member marked
        /// required.
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Reporting_DataExport_ByDataset_Name", IsRequired=true)]
        [JsonMapping("ServerJson", "$.GalreNixExport.Datasets[*].Name")]
        public string Name { get; set; }

        /// <summary>
        /// No default, Min or Max is declared for this or any other integer setting in this class.
        /// </summary>
        [DataMember(Name = "recordsPerIRowsetFastLoadInsertBatch", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Reporting_DataExport_ByDataset_RecordsPerIRowsetFastLoadInsertBatch")]
        [JsonMapping("ServerJson", "$.GalreNixExport.Datasets[*].RecordsPerIRowsetFastLoadInsertBatch")]
        public int? RecordsPerIRowsetFastLoadInsertBatch { get; set; }

        /// <summary>
        /// Null means unset and is omitted, and none of the flags here declares an editor default.
        /// </summary>
        [DataMember(Name = "exportTimestampsAsString", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Reporting_DataExport_ByDataset_ExportTimestampsAsString")]
        [JsonMapping("ServerJson", "$.GalreNixExport.Datasets[*].ExportTimestampsAsString")]
        public bool? ExportTimestampsAsString { get; set; }

        /// <summary>
        /// The server key ends in UTC while the property ends in Utc; the path string, not the
        /// property name, decides the key written.
        /// </summary>
        [DataMember(Name = "exportTimestampsUtc", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Reporting_DataExport_ByDataset_ExportTimestampsUtc")]
        [JsonMapping("ServerJson", "$.GalreNixExport.Datasets[*].ExportTimestampsUTC")]
        public bool? ExportTimestampsUtc { get; set; }

        /// <summary>
        /// This data member name starts with a capital H, unlike the others, and data member names
        /// are case-sensitive, so stored data must use HistorySamplingTimeUtc exactly.
        /// </summary>
        [DataMember(Name = "HistorySamplingTimeUtc", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Reporting_DataExport_ByDataset_HistorySamplingTimeUtc")]
        [JsonMapping("ServerJson", "$.GalreNixExport.Datasets[*].HistorySamplingTimeUTC")]
        public bool? HistorySamplingTimeUtc { get; set; }

        [DataMember(Name = "maxObjectsFlushTasks", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Reporting_DataExport_ByDataset_MaxObjectsFlushTasks")]
        [JsonMapping("ServerJson", "$.GalreNixExport.Datasets[*].MaxObjectsFlushTasks")]
        public int? MaxObjectsFlushTasks { get; set; }

        [DataMember(Name = "maxStringLength", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Reporting_DataExport_ByDataset_MaxStringLength")]
        [JsonMapping("ServerJson", "$.GalreNixExport.Datasets[*].MaxStringLength")]
        public int? MaxStringLength { get; set; }

        /// <summary>
        /// The server key spells 64bit with a lowercase b: No64bitIntegers.
        /// </summary>
        [DataMember(Name = "no64BitIntegers", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Reporting_DataExport_ByDataset_No64BitIntegers")]
        [JsonMapping("ServerJson", "$.GalreNixExport.Datasets[*].No64bitIntegers")]
        public bool? No64BitIntegers { get; set; }

        /// <summary>
        /// ObjectsDataRetrievalBatchSize and the next member's ObjectsRetrievalBatchSize are
        /// separate server keys, so keep them apart when editing.
        /// </summary>
        [DataMember(Name = "objectsDataRetrievalBatchSize", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Reporting_DataExport_ByDataset_ObjectsDataRetrievalBatchSize")]
        [JsonMapping("ServerJson", "$.GalreNixExport.Datasets[*].ObjectsDataRetrievalBatchSize")]
        public int? ObjectsDataRetrievalBatchSize { get; set; }

        [DataMember(Name = "objectsRetrievalBatchSize", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Reporting_DataExport_ByDataset_ObjectsRetrievalBatchSize")]
        [JsonMapping("ServerJson", "$.GalreNixExport.Datasets[*].ObjectsRetrievalBatchSize")]
        public int? ObjectsRetrievalBatchSize { get; set; }

        [DataMember(Name = "objectsThresholdForFlushing", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Reporting_DataExport_ByDataset_ObjectsThresholdForFlushing")]
        [JsonMapping("ServerJson", "$.GalreNixExport.Datasets[*].ObjectsThresholdForFlushing")]
        public int? ObjectsThresholdForFlushing { get; set; }

        [DataMember(Name = "tryCreateConstraints", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Reporting_DataExport_ByDataset_TryCreateConstraints")]
        [JsonMapping("ServerJson", "$.GalreNixExport.Datasets[*].TryCreateConstraints")]
        public bool? TryCreateConstraints { get; set; }

        /// <summary>
        /// Like the other integer members, a null wait time is omitted rather than written as zero.
        /// </summary>
        [DataMember(Name = "millisecondsToWaitForObjectsFlushTasks", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Reporting_DataExport_ByDataset_MillisecondsToWaitForObjectsFlushTasks")]
        [JsonMapping("ServerJson", "$.GalreNixExport.Datasets[*].MillisecondsToWaitForObjectsFlushTasks")]
        public int? MillisecondsToWaitForObjectsFlushTasks { get; set; }

        /// <summary>
        /// Each new instance gets a fresh GUID string from its initializer, so the required value
        /// exists from creation. Hidden and ClearOnCopy mark it for the editor, and the value
        /// passes through ArrayElementGuidMapper for the ServerJson mapping.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
        [JsonMapping("ServerJson", "$.GalreNixExport.Datasets[*].ArrayElementGuid")]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
        public string ArrayElementGuid { get; set; } = System.Guid.NewGuid().ToString();
    }
}
