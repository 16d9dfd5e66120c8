/*
 * Holds the search-view query settings. Each one maps to a key under
 * $.MFServer.ViewOptions.SearchView in ServerJson, except the byLevel list, which has no mapping
 * here. The settings come in two forms: UseOption values and nullable int counts edited with
 * JsonConfIntegerEditor. Three of the six UseOption settings are paired with a count member of the
 * same name plus Count.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Views.QueryOptions.SearchView
{
    [DataContract]
    public class SearchViewNode
    {
        /// <summary>
        /// UseOption is not nullable here, unlike the bool? and int? members. With EmitDefaultValue
        /// = false, it is dropped when it holds its type's default value and written otherwise.
        /// DefaultValue = 0 is the editor default.
        /// </summary>
        [DataMember(Name = "aclForDvJoinType", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_QueryOptions_SearchView_AclForDvJoinType", DefaultValue = 0)]
        [JsonMapping("ServerJson", "$.MFServer.ViewOptions.SearchView.ACLForDVJoinType")]
        public UseOption AclForDvJoinType { get; set; }

        /// <summary>
        /// This shares its data member name with the flag on QueryOptionsNode but maps to
        /// ViewOptions.SearchView.ForceDisableRelevancyRanking rather than
        /// ViewOptions.ForceDisableRelevancyRanking, so the two are separate settings in
        /// ServerJson.
        /// </summary>
        [DataMember(Name = "forceDisableRelevancyRanking", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_QueryOptions_SearchView_ForceDisableRelevancyRanking", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.ViewOptions.SearchView.ForceDisableRelevancyRanking")]
        public bool? ForceDisableRelevancyRanking { get; set; }

        /// <summary>
        /// Because this is an int? with EmitDefaultValue = false, null is omitted but 0 is written.
        /// An explicit zero count therefore reaches the output even though it equals the editor
        /// default of 0.
        /// </summary>
        [DataMember(Name = "optionFastNCount", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_QueryOptions_SearchView_OptionFastNCount", DefaultValue = 0)]
        [JsonMapping("ServerJson", "$.MFServer.ViewOptions.SearchView.OptionFastNCount")]
        public int? OptionFastNCount { get; set; }

        [DataMember(Name = "optionFastN", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_QueryOptions_SearchView_OptionFastN", DefaultValue = 0)]
        [JsonMapping("ServerJson", "$.MFServer.ViewOptions.SearchView.OptionFastN")]
        public UseOption OptionFastN { get; set; }

        /// <summary>
        /// OptionLoopJoin and OptionRecompile are the two options in this node with no count
        /// member.
        /// </summary>
        [DataMember(Name = "optionLoopJoin", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_QueryOptions_SearchView_OptionLoopJoin", DefaultValue = 0)]
        [JsonMapping("ServerJson", "$.MFServer.ViewOptions.SearchView.OptionLoopJoin")]
        public UseOption OptionLoopJoin { get; set; }

        /// <summary>
        /// The member names use Dop while the ServerJson keys use DoP, so the mapping path is
        /// spelled differently from the member name. A case-sensitive search for one spelling will
        /// not find the other.
        /// </summary>
        [DataMember(Name = "optionMaxDopNCount", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_QueryOptions_SearchView_OptionMaxDopNCount", DefaultValue = 0)]
        [JsonMapping("ServerJson", "$.MFServer.ViewOptions.SearchView.OptionMaxDoPNCount")]
        public int? OptionMaxDopNCount { get; set; }

        /// <summary>
        /// The Nicov pair mirrors OptionMaxDopNCount and OptionMaxDopN but maps to keys with the
        /// NICOV_ prefix, so its values are stored separately from the unprefixed pair.
        /// </summary>
        [DataMember(Name = "nicovOptionMaxDopNCount", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_QueryOptions_SearchView_NicovOptionMaxDopNCount", DefaultValue = 0)]
        [JsonMapping("ServerJson", "$.MFServer.ViewOptions.SearchView.NICOV_OptionMaxDoPNCount")]
        public int? NicovOptionMaxDopNCount { get; set; }

        [DataMember(Name = "optionMaxDopN", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_QueryOptions_SearchView_OptionMaxDopN", DefaultValue = 0)]
        [JsonMapping("ServerJson", "$.MFServer.ViewOptions.SearchView.OptionMaxDoPN")]
        public UseOption OptionMaxDopN { get; set; }

        [DataMember(Name = "nicovOptionMaxDopN", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_QueryOptions_SearchView_NicovOptionMaxDopN", DefaultValue = 0)]
        [JsonMapping("ServerJson", "$.MFServer.ViewOptions.SearchView.NICOV_OptionMaxDoPN")]
        public UseOption NicovOptionMaxDopN { get; set; }

        [DataMember(Name = "optionRecompile", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_QueryOptions_SearchView_OptionRecompile", DefaultValue = 0)]
        [JsonMapping("ServerJson", "$.MFServer.ViewOptions.SearchView.OptionRecompile")]
        public UseOption OptionRecompile { get; set; }

        /// <summary>
        /// This follows the same pattern as ByLevel on QueryOptionsNode: a non-null list with a
        /// private setter and no JsonMapping. Every member of this type shares Order = 99, so none
        /// is placed ahead of the others by Order.
        /// </summary>
        [DataMember(Name = "byLevel", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_QueryOptions_SearchView_ByLevel")]
        public List<ByLevel.ByLevelNode> ByLevel { get; private set; } = new List<ByLevel.ByLevelNode>();

    }
}
