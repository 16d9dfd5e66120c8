/*
 * Holds the admin-only index filter settings for one index: a set of object indexing filters and
 * the message users see while a filter is active. Both members sit behind the same Feature flag.
 * Only the message has a JsonMapping into the IndexJson index entry; the filters' fields are
 * mapped inside their own node types.
 */
using CyviRel.VAF.Configuration;
using ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectIndexingFilters;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions
{
    [DataContract]
    public class AinoIndexOptionsNode
    {
        /// <summary>
        /// ObjectIndexingFilterNode defines no Equals or GetHashCode, so this HashSet compares by
        /// reference and keeps two filters even when their settings are identical. The editor
        /// options cap the list at 20 items.
        /// </summary>
        [DataMember(Name = "ObjectIndexingFilters", EmitDefaultValue = false, Order = 50)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", Options = "{ \"maxItems\": 20 }", ResourceIdPrefix = "Indexing_ObjectIndexingFilters")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Admin)]
        [Feature("SPY260_AinoObjectIndexingFilters")]
        public HashSet<ObjectIndexingFilterNode> ObjectIndexingFilters { get; set; } = new HashSet<ObjectIndexingFilterNode>();

        /// <summary>
        /// Starts as an empty string rather than null, so EmitDefaultValue = false, which drops
        /// only the string default of null, still writes it.
        /// </summary>
        [DataMember(Name = "objectIndexingFilterMessage", EmitDefaultValue = false, Order = 100)]
        [JsonConfEditor(Label = "Object Indexing Filter Message",HelpText = "When an index filter is active, users see a notification message when they open Aino. It is possible to add a custom message from the admin for more information.\n\nNote: If no custom message is added, a default message about active index filtering is still shown to the users.")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Admin)]
        [Feature("SPY260_AinoObjectIndexingFilters")]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectIndexingFilterMessage")]
        public string IndexFilterMessage { get; set; } = "";

    }
}
