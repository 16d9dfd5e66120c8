/*
 * Holds the one advanced event-log option: a nullable flag that the editor defaults to false and
 * that maps into the AdvancedEventLog object of the server JSON. When it is null, it is left out
 * on serialization.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.EventLog
{
    [DataContract]
    public class AdvancedEventLogNode
    {
        [DataMember(Name = "excludeServerAclOnlyEvents", EmitDefaultValue = false, Order = 100)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_Advanced_ExcludeServerAclOnlyEvents", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.AdvancedEventLog.ExcludeServerAclOnlyEvents")]
        public bool? ExcludeServerAclOnlyEvents { get; set; }
    }
}
