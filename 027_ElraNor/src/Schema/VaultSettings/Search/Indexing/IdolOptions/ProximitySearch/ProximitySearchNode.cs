/*
 * Holds the proximity search settings for an index entry: a term limit, a field-scoped mode with
 * its field name, a generic mode, and a boost for each mode. Each value maps to its own field of
 * the index entry in IndexJson. All members are nullable with EmitDefaultValue = false, so any
 * setting left unset is omitted. The defaults named in the editor attributes are not assigned to
 * the properties, which start as null.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.IdolOptions.ProximitySearch
{
    [DataContract]
    public class ProximitySearchNode 
    {
        #region Proximity Search config

        /// <summary>
        /// The editor range is 0 through 10 with a default of 5, much narrower than the 0 to 10000
        /// range of the boosts below.
        /// </summary>
        [DataMember(Name = "proximitySearchMaxTerms", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label",
                          HelpText = "$$$__HelpText",
                          ResourceIdPrefix = "Indexing_ProximitySearchMaxTerms",
                          DefaultValue = 5,
                          Min = 0,
                          Max = 10)]
        [JsonMapping("IndexJson", "$.Indices[*].ProximitySearchMaxTerms")]
        public int? ProximitySearchMaxTerms { get; set; }

        /// <summary>
        /// The editor default is false. Nothing in this class makes ProximitySearchFieldName or the
        /// field-scope boost depend on this switch being true.
        /// </summary>
        [DataMember(Name = "proximitySearchFieldScope", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label",
                          HelpText = "$$$__HelpText",
                          ResourceIdPrefix = "Indexing_ProximitySearchFieldScope",
                          DefaultValue = false)]
        [JsonMapping("IndexJson", "$.Indices[*].ProximitySearchFieldScope")]
        public bool? ProximitySearchFieldScope { get; set; }
     
        /// <summary>
        /// The editor default is DRETITLE_PV0. For a string the type default is null, so a null is
        /// omitted while an empty string is written.
        /// </summary>
        [DataMember(Name = "proximitySearchFieldName", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label",
                          HelpText = "$$$__HelpText",
                          ResourceIdPrefix = "Indexing_ProximitySearchFieldName",
                          DefaultValue = "DRETITLE_PV0")]
        [JsonMapping("IndexJson", "$.Indices[*].ProximitySearchFieldName")]
        public string ProximitySearchFieldName { get; set; }

        /// <summary>
        /// A separate switch from ProximitySearchFieldScope, with its own boost in
        /// ProximitySearchBoostGenericX100. Nothing here stops both switches from being true at
        /// once.
        /// </summary>
        [DataMember(Name = "proximitySearchGeneric", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label",
                          HelpText = "$$$__HelpText",
                          ResourceIdPrefix = "Indexing_ProximitySearchGeneric",
                          DefaultValue = false)]
        [JsonMapping("IndexJson", "$.Indices[*].ProximitySearchGeneric")]
        public bool? ProximitySearchGeneric { get; set; }

        /// <summary>
        /// Range 0 to 10000 with a default of 0. The value is written when it is 0 and omitted only
        /// when it is null.
        /// </summary>
        [DataMember(Name = "proximitySearchBoostWithinFieldScopeX100", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label",
                          HelpText = "$$$__HelpText",
                          ResourceIdPrefix = "Indexing_ProximitySearchBoostWithinFieldScopeX100",
                          DefaultValue = 0,
                          Min = 0,
                          Max = 10000)]
        [JsonMapping("IndexJson", "$.Indices[*].ProximitySearchBoostWithinFieldScopeX100")]
        public int? ProximitySearchBoostWithinFieldScopeX100 { get; set; }

        /// <summary>
        /// Uses the same range as the field-scope boost and maps to ProximitySearchBoostGenericX100
        /// on the index entry.
        /// </summary>
        [DataMember(Name = "proximitySearchBoostGenericX100", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label",
                          HelpText = "$$$__HelpText",
                          ResourceIdPrefix = "Indexing_ProximitySearchBoostGenericX100",
                          DefaultValue = 0,
                          Min = 0,
                          Max = 10000)]
        [JsonMapping("IndexJson", "$.Indices[*].ProximitySearchBoostGenericX100")]
        public int? ProximitySearchBoostGenericX100 { get; set; }
        #endregion
    }
}
