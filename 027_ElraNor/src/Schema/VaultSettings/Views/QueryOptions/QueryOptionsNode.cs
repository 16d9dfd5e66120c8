/*
 * Groups the query options for views into one node: a single relevancy flag mapped directly to
 * ServerJson, a nested SearchView node, and two lists of per-level and per-view entries. Only the
 * flag has a JsonMapping on this type; the nested node and the lists carry none at this level.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Views.QueryOptions
{
    [DataContract]
    public class QueryOptionsNode
    {
        [DataMember(Name = "forceDisableRelevancyRanking", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_QueryOptions_ForceDisableRelevancyRanking", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.ViewOptions.ForceDisableRelevancyRanking")]
        public bool? ForceDisableRelevancyRanking { get; set; }

        /// <summary>
        /// The Order values place forceDisableRelevancyRanking first, byLevel second and searchView
        /// third, ahead of byView at 99, even though the declaration order differs.
        /// </summary>
        [DataMember(Name = "searchView", EmitDefaultValue = false, Order = 3)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_QueryOptions_SearchView")]
        public SearchView.SearchViewNode SearchView { get; set; }

        /// <summary>
        /// The list starts empty and has a private setter, so callers add entries to this instance
        /// rather than replace it. Because only null counts as the default, a non-null empty list
        /// is still written despite EmitDefaultValue = false.
        /// </summary>
        [DataMember(Name = "byLevel", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_QueryOptions_ByLevel")]
        public List<ByLevel.ByLevelNode> ByLevel { get; private set; } = new List<ByLevel.ByLevelNode>();

        [DataMember(Name = "byView", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_QueryOptions_ByView")]
        public List<ByView.ByViewNode> ByView { get; private set; } = new List<ByView.ByViewNode>();
    }
}
