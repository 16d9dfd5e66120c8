/*
 * Maps data types selectable in the editor to fixed numbers, and each member also carries a
 * DataMember name. The values are not contiguous: 0, 4, 11 and 12 have no member. A field left
 * unset therefore holds 0, which no member names.
 */
using System;
using System.Runtime.Serialization;

using CyviRel.VAF.Configuration;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions
{
    public enum ConfigurableGalreNixType
    {
        [JsonConfEditor(Label = "Text")]
        [DataMember(Name = "mfdtText")]
        Text = 1,

        [JsonConfEditor(Label = "Number (integer)")]
        [DataMember(Name = "mfdtInteger")]
        Integer = 2,

        [JsonConfEditor(Label = "Number (real)")]
        [DataMember(Name = "mfdtFloating")]
        Floating = 3,

        [JsonConfEditor(Label = "Date")]
        [DataMember(Name = "mfdtDate")]
        Date = 5,

        [JsonConfEditor(Label = "Time")]
        [DataMember(Name = "mfdtTime")]
        Time = 6,

        [JsonConfEditor(Label = "Timestamp")]
        [DataMember(Name = "mfdtTimestamp")]
        Timestamp = 7,

        /// <summary>
        /// Order = 9 here is only an attribute argument; Boolean's value stays 8, and Lookup alone
        /// has the value 9.
        /// </summary>
        [JsonConfEditor(Label = "Boolean (yes/no)")]
        [DataMember(
            Name = "mfdtBoolean",
            Order = 9
            )]
        Boolean = 8,

        [JsonConfEditor(Label = "Choose from list")]
        [DataMember(Name = "mfdtLookup")]
        Lookup = 9,

        [JsonConfEditor(Label = "Choose from list (multi-select)")]
        [DataMember(Name = "mfdtMultiSelectLookup")]
        MultiSelectLookup = 10,

        [JsonConfEditor(Label = "Text (multi-line)")]
        [DataMember(Name = "mfdtTextMultiLine")]
        MultiLineText = 13
    }
}
