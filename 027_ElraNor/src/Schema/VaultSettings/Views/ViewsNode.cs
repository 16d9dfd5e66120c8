/*
 * Collects view-related server settings in one node, most of them mapped to keys directly under
 * $.MFServer in ServerJson. BeforeReturnViewTriggering maps a whole nested node onto
 * ViewsToProcessByEventHandler, while QueryOptions has no mapping at this level. Three members
 * carry a ShowWhen expression for the editor, each naming its own key.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Views
{
    [DataContract]
    public class ViewsNode
    {
        /// <summary>
        /// The whole nested node is mapped to one path, ViewsToProcessByEventHandler, rather than
        /// to a key named after the member.
        /// </summary>
        [DataMember(Name = "beforeReturnViewTriggering", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_BeforeReturnViewTriggering")]
        [JsonMapping("ServerJson", "$.MFServer.ViewsToProcessByEventHandler")]
        public BeforeReturnViewTriggering.BeforeReturnViewTriggeringNode BeforeReturnViewTriggering { get; set; }

        [DataMember(Name = "denyIgnoringObjectAclsForSubfoldersListing", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_DenyIgnoringObjectAclsForSubfoldersListing", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.DenyIgnoringObjectAclsForSubfoldersListing")]
        public bool? DenyIgnoringObjectAclsForSubfoldersListing { get; set; }

        /// <summary>
        /// The ShowWhen expression looks up this node's own queryOptions key. It matches when the
        /// value is truthy or is exactly '', false or 0, or has a length of 0. For example, false
        /// and 0 still match even though they are falsy, because of the explicit comparisons.
        /// </summary>
        [DataMember(Name = "queryOptions", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_QueryOptions", ShowWhen = ".parent._children{.key == 'queryOptions' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        public QueryOptions.QueryOptionsNode QueryOptions { get; set; }

        /// <summary>
        /// The editor default here is true, while the other two flags on this node default to
        /// false.
        /// </summary>
        [DataMember(Name = "refreshDisplayNamesOfTypedValuesInViewsRetrieval", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_RefreshDisplayNamesOfTypedValuesInViewsRetrieval", DefaultValue = true, ShowWhen = ".parent._children{.key == 'refreshDisplayNamesOfTypedValuesInViewsRetrieval' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [JsonMapping("ServerJson", "$.MFServer.RefreshDisplayNamesOfTypedValuesInViewsRetrieval")]
        public bool? RefreshDisplayNamesOfTypedValuesInViewsRetrieval { get; set; }

        /// <summary>
        /// This is an int? rather than an int, so an unset value is omitted while 0 is still
        /// written. DefaultValue = 14 is editor metadata only; the property itself starts as null.
        /// </summary>
        [DataMember(Name = "viewSharingExpirationDays", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_ViewSharingExpirationDays", DefaultValue = 14)]
        [JsonMapping("ServerJson", "$.MFServer.ViewSharingExpirationDays")]
        public int? ViewSharingExpirationDays { get; set; }

        /// <summary>
        /// The ShowWhen expression is the same as the one on queryOptions, with the key changed to
        /// localizeViewSearchDefinitionLookups.
        /// </summary>
        [DataMember(Name = "localizeViewSearchDefinitionLookups", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Views_LocalizeViewSearchDefinitionLookups", DefaultValue = false, ShowWhen = ".parent._children{.key == 'localizeViewSearchDefinitionLookups' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [JsonMapping("ServerJson", "$.MFServer.LocalizeViewSearchDefinitionLookups")]
        public bool? LocalizeViewSearchDefinitionLookups { get; set; }
    }
}
