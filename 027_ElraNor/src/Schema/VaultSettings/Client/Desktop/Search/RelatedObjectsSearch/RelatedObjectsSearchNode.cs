/*
 * Holds two nullable switches for related-objects search, each mapped to a path under
 * $.MFShell.RelatedObjectsSearch in the RegistryJson target and left out of output while null.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Search.RelatedObjectsSearch
{
    [DataContract]
    public class RelatedObjectsSearchNode
    {
        /// <summary>
        /// Both members share Order 99, so the serializer ranks them alphabetically by data member
        /// name, which puts this one first.
        /// </summary>
        [DataMember(Name = "disableLookingAllObjectTypes", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_RelatedObjectsSearch_DisableLookingAllObjectTypes", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsSearch.DisableLookingAllObjectTypes")]
        public bool? DisableLookingAllObjectTypes { get; set; } = null;

        /// <summary>
        /// The editor's DefaultValue of false is separate from the initial null; assigning false
        /// makes the member appear in output.
        /// </summary>
        [DataMember(Name = "disableRelevancyRanking", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_RelatedObjectsSearch_DisableRelevancyRanking", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsSearch.DisableRelevancyRanking")]
        public bool? DisableRelevancyRanking { get; set; } = null;
    }
}
