/*
 * Holds the priority search switch and three boost values for an index entry, each mapped to its
 * own top-level field of that entry in IndexJson. Every member is nullable and uses
 * EmitDefaultValue = false, so unset values are omitted rather than written as false or 0. The
 * defaults named here exist only in the editor attributes and are not assigned to the properties.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.IdolOptions.PrioritySearch
{
    [DataContract]
    public class PrioritySearchNode
    {
        #region Priority Search config

        /// <summary>
        /// The editor default is false, but the property itself starts as null until something sets
        /// it.
        /// </summary>
        [DataMember(Name = "prioritySearch", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label",
                          HelpText = "$$$__HelpText",
                          ResourceIdPrefix = "Indexing_PrioritySearch",
                          DefaultValue = false)]
        [JsonMapping("IndexJson", "$.Indices[*].PrioritySearch")]
        public bool? PrioritySearch { get; set; }

        /// <summary>
        /// The editor limits this to 0 through 10000, with a default of 0. Because the type is
        /// int?, a value of 0 is still written and only null is left out.
        /// </summary>
        [DataMember(Name = "prioritySearchBoostTitleX100", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label",
                          HelpText = "$$$__HelpText",
                          ResourceIdPrefix = "Indexing_PrioritySearchBoostTitleX100",
                          DefaultValue = 0,
                          Min = 0,
                          Max = 10000)]
        [JsonMapping("IndexJson", "$.Indices[*].PrioritySearchBoostTitleX100")]
        public int? PrioritySearchBoostTitleX100 { get; set; }

        /// <summary>
        /// Uses the same 0 to 10000 range and default as the title boost, stored under
        /// PrioritySearchBoostMetadataX100.
        /// </summary>
        [DataMember(Name = "prioritySearchBoostMetadataX100", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label",
                          HelpText = "$$$__HelpText",
                          ResourceIdPrefix = "Indexing_PrioritySearchBoostMetadataX100",
                          DefaultValue = 0,
                          Min = 0,
                          Max = 10000)]
        [JsonMapping("IndexJson", "$.Indices[*].PrioritySearchBoostMetadataX100")]
        public int? PrioritySearchBoostMetadataX100 { get; set; }

        /// <summary>
        /// A third boost with the same range. The three boosts are independent fields, and nothing
        /// in this class ties them to PrioritySearch being true.
        /// </summary>
        [DataMember(Name = "prioritySearchBoostFiledataX100", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label",
                          HelpText = "$$$__HelpText",
                          ResourceIdPrefix = "Indexing_PrioritySearchBoostFiledataX100",
                          DefaultValue = 0,
                          Min = 0,
                          Max = 10000)]
        [JsonMapping("IndexJson", "$.Indices[*].PrioritySearchBoostFiledataX100")]
        public int? PrioritySearchBoostFiledataX100 { get; set; }
        #endregion
    }
}
