using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AdditionalOptions.LimitsForIndexedData
{
    /// <summary>
    /// The limits of the file data an index takes, which IndexingNode.Validate compares with each other, with the
    /// file preview limit and with Smart Search's record length. The defaults keep within the defaults of those.
    /// </summary>
    [DataContract]
    public class LimitsForIndexedDataNode
    {
        [DataMember(Name = "maxFieldLengthKb", EmitDefaultValue = false, Order = 1)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_MaxFieldLengthKb", DefaultValue = 1024, Min = 0)]
        [JsonMapping(jsonPath: "$.Indices[*].MaxFieldLengthKB", jsonTargetSection: "IndexJson")]
        public int? MaxFieldLengthKb { get; set; }

        [DataMember(Name = "maxTotalFileDataLengthKb", EmitDefaultValue = false, Order = 2)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_MaxTotalFileDataLengthKb", DefaultValue = 1024, Min = 0)]
        [JsonMapping(jsonPath: "$.Indices[*].MaxTotalFileDataLengthKB", jsonTargetSection: "IndexJson")]
        public int? MaxTotalFileDataLengthKb { get; set; }
    }
}
