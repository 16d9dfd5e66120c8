/*
 * Groups the basic event-log settings: an on/off flag, the nested event-type choices and a cap on
 * stored events. Each member maps to its own top-level server JSON path, and EventLogNode declares
 * no mapping for this node, so the nesting exists only in the editor.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.EventLog.EventTypes;

namespace ElraNor.Schema.VaultSettings.EventLog
{
    [DataContract]
    public class EventLogEventLogNode
    {
        [DataMember(Name = "eventLogEnabled", EmitDefaultValue = false, Order = 98)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLogEnabled", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.EventLogEnabled")]
        public bool? EventLogEnabled { get; set; }

        [DataMember(Name = "eventTypes", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventTypes")]
        [JsonMapping("ServerJson", "$.MFServer.EventTypes")]
        public EventTypesNode EventTypes { get; set; }

        /// <summary>
        /// Editor default is 10000. Because the type is nullable, an unset value stays null and is
        /// left out when serialized rather than written as 0.
        /// </summary>
        [DataMember(Name = "maxNumberOfEventsInEventLog", EmitDefaultValue = false, Order = 100)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_MaxNumberOfEventsInEventLog", DefaultValue = 10000)]
        [JsonMapping("ServerJson", "$.MFServer.MaxNumberOfEventsInEventLog")]
        public int? MaxNumberOfEventsInEventLog { get; set; }
    }
}
