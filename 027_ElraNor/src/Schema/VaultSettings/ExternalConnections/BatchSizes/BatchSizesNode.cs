/*
 * Holds three batch limits, each a nullable int mapped to its own top-level ExtDB key in the
 * server JSON, with editor bounds capped at 500.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.ExternalConnections.BatchSizes
{
    [DataContract]
    public class BatchSizesNode
    {
        /// <summary>
        /// With equal Order values, DataContract falls back to sorting these members
        /// alphabetically.
        /// </summary>
        [DataMember(Name = "extDbCreateBatchSize", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_BatchSizes_ExtDbCreateBatchSize", DefaultValue = 100, Min = 1, Max = 500)]
        [JsonMapping("ServerJson", "$.MFServer.ExtDBCreateBatchSize")]
        public int? ExtDbCreateBatchSize { get; set; }

        /// <summary>
        /// Unlike the other two, this allows a minimum of 0 and defaults to 0. A stored 0 is still
        /// written, since only null is the default for int?.
        /// </summary>
        [DataMember(Name = "extDbMaximumDeletions", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_BatchSizes_ExtDbMaximumDeletions", DefaultValue = 0, Min = 0, Max = 500)]
        [JsonMapping("ServerJson", "$.MFServer.ExtDBMaximumDeletions")]
        public int? ExtDbMaximumDeletions { get; set; }

        [DataMember(Name = "extDbUpdateBatchSize", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_BatchSizes_ExtDbUpdateBatchSize", DefaultValue = 50, Min = 1, Max = 500)]
        [JsonMapping("ServerJson", "$.MFServer.ExtDBUpdateBatchSize")]
        public int? ExtDbUpdateBatchSize { get; set; }
    }
}
