/*
 * Names one additional search index for an index entry, chosen from a dynamic list. It also gives
 * each list element a GUID, which goes through ArrayElementGuidMapper when mapped to IndexJson.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.DynamicList;
using CyviRel.VAF.Configuration.JsonMapping;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.IdolOptions.AdditionalSearchIndexes
{
    [DataContract]
    [JsonConfEditor(NameMember = "name")]
    public class AdditionalSearchIndexNode
    {
        /// <summary>
        /// Options come from the Search.Indexes dynamic list, resolved four ancestors up. The value
        /// also names the item in the editor through NameMember. The private setter gives outside
        /// code read-only access.
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", TypeEditor = "options", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_AdditionalSearchIndexes_Name")]
        [DynamicListSubscriber(ListName = "Search.Indexes", RootAncestorOffset = 4)]
        [JsonMapping("IndexJson", "$.Indices[*].AdditionalSearchIndexes[*].Name")]
        public string Name { get; private set; }

        #region ArrayElementGuid
        /// <summary>
        /// Each new node gets a fresh GUID string. The editor hides it, requires it, and clears it
        /// through ClearOnCopy when an item is copied.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
        [JsonMapping("IndexJson", "$.Indices[*].AdditionalSearchIndexes[*].ArrayElementGuid")]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "IndexJson")]
        public string ArrayElementGuid
        {
            get;
            set;
        } = Guid.NewGuid().ToString();
        #endregion
    }
}
