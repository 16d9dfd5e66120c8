/*
 * Defines two choices for an object indexing filter, 0 and 1, whose JsonConfEditor labels and
 * DataMember names repeat the member names.
 */
using System.Runtime.Serialization;

using CyviRel.VAF.Configuration;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectIndexingFilters
{
    public enum InclusionExclusion
    {
        [JsonConfEditor(Label = "Inclusion")]
        [DataMember(Name = "Inclusion")]
        Inclusion = 0,
        [JsonConfEditor(Label = "Exclusion")]
        [DataMember(Name = "Exclusion")]
        Exclusion = 1
    }
}
