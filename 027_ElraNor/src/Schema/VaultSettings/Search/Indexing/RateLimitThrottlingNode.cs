/*
 * Declares the rate limit throttling settings for search indexing: two optional integers, each
 * bounded by editor limits and mapped into the RateLimitThrottling section of every index in
 * IndexJson.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using System.Runtime.Serialization;
using JsonMapping = CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Search.Indexing
{
    [DataContract]
    public class RateLimitThrottlingNode
    {
        #region Max Pending Tasks

        /// <summary>
        /// The editor accepts values from 1 to 250 and proposes 20. A null value means unset and is
        /// omitted when serialized.
        /// </summary>
        [DataMember(Name = "maxPendingTasks", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_RateLimitThrottling_MaxPendingTasks", DefaultValue = 20, Max = 250, Min = 1)]
        [JsonMapping.JsonMapping("IndexJson", "$.Indices[*].RateLimitThrottling.MaxPendingTasks")]
        public int? MaxPendingTasks { get; set; }

        #endregion

        #region Throttle Interval

        /// <summary>
        /// The editor range is 10 to 120 with a default of 30, so a value such as 5 or 150 falls
        /// outside it.
        /// </summary>
        [DataMember(Name = "throttleInterval", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_RateLimitThrottling_ThrottleInterval", DefaultValue = 30, Max = 120, Min = 10)]
        [JsonMapping.JsonMapping("IndexJson", "$.Indices[*].RateLimitThrottling.ThrottleInterval")]
        public int? ThrottleInterval { get; set; }

        #endregion
    }
}
