/*
 * Describes one search cluster endpoint by host and port. It is stored in IndexJson as an element
 * of the index entry's SearchDAHs array, with a per-element GUID passed through
 * ArrayElementGuidMapper.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.DynamicList;
using CyviRel.VAF.Configuration.JsonMapping;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.IdolOptions.SearchClusters
{
    [DataContract]
    [JsonConfEditor(NameMember = "searchClusterHost")]
    public class SearchClusterNode 
    {
        /// <summary>
        /// The editor default is localhost. Through NameMember, the host also serves as the item's
        /// display name in the editor.
        /// </summary>
        [DataMember(Name = "searchClusterHost", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_SearchClusterHost", DefaultValue = "localhost")]
        [JsonMapping("IndexJson", "$.Indices[*].SearchDAHs[*].Host")]
        public string SearchClusterHost { get; set; }

        /// <summary>
        /// A plain int, unlike the nullable settings elsewhere, so EmitDefaultValue = false omits
        /// it whenever it is 0. Port 0 is also the editor default, so an untouched port is never
        /// written.
        /// </summary>
        [DataMember(Name = "searchClusterPort", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_SearchClusterPort", DefaultValue = 0)]
        [JsonMapping("IndexJson", "$.Indices[*].SearchDAHs[*].Port")]
        public int SearchClusterPort { get; set; }

        #region ArrayElementGuid
        /// <summary>
        /// Holds a fresh GUID string for each new node; it is hidden and cleared on copy, and
        /// mapped to SearchDAHs[*].ArrayElementGuid.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
        [JsonMapping("IndexJson", "$.Indices[*].SearchDAHs[*].ArrayElementGuid")]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "IndexJson")]
        public string ArrayElementGuid
        {
            get;
            set;
        } = Guid.NewGuid().ToString();
        #endregion
    }
}
