/*
 * Holds the last-refresh-time filtering options of one ExternalOTs entry, pairing an on/off flag
 * with a safety margin, a select statement and a nightly flag. Although it is nested in the
 * editor, every member maps into the same ExternalOTs[*] element as the parent ObjectTypesNode,
 * whose RefreshTimeFiltering property has no mapping of its own.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.ExternalConnections.ObjectTypes.RefreshTimeFiltering
{
    [DataContract]
    public class RefreshTimeFilteringNode
    {
        [DataMember(Name = "lastRefreshTimeFilteringEnabled", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringEnabled", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.Options.ExternalOTs[*].LastRefreshTimeFilteringEnabled")]
        public bool? LastRefreshTimeFilteringEnabled { get; set; }

        /// <summary>
        /// Editor default is 600, which is ten minutes if the unit in the name holds. It is
        /// nullable, so an unset value stays null and is not written.
        /// </summary>
        [DataMember(Name = "lastRefreshTimeFilteringSafetyMarginInSeconds", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringSafetyMarginInSeconds", DefaultValue = 600)]
        [JsonMapping("ServerJson", "$.MFServer.Options.ExternalOTs[*].LastRefreshTimeFilteringSafetyMarginInSeconds")]
        public int? LastRefreshTimeFilteringSafetyMarginInSeconds { get; set; }

        /// <summary>
        /// A free-form string with no editor default; null is omitted.
        /// </summary>
        [DataMember(Name = "lastRefreshTimeFilteringSelectStatement", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringSelectStatement")]
        [JsonMapping("ServerJson", "$.MFServer.Options.ExternalOTs[*].LastRefreshTimeFilteringSelectStatement")]
        public string LastRefreshTimeFilteringSelectStatement { get; set; }

        /// <summary>
        /// Its ShowWhen tests its own value, in the same way as
        /// ExtDbReadLocalPropertyValuesWithSeparateQuery in ObjectTypesNode.
        /// </summary>
        [DataMember(Name = "lastRefreshTimeFilteringNightly", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_ObjectTypes_RefreshTimeFiltering_LastRefreshTimeFilteringNightly", DefaultValue = false, ShowWhen = ".parent._children{.key == 'lastRefreshTimeFilteringNightly' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [JsonMapping("ServerJson", "$.MFServer.Options.ExternalOTs[*].LastRefreshTimeFilteringNightly")]
        public bool? LastRefreshTimeFilteringNightly { get; set; }
    }
}
