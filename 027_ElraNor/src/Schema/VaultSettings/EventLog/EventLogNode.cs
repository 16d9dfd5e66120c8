/*
 * Top-level event-log section that nests the advanced and basic event-log nodes, a request-size
 * limit, and two user-action-log members carrying opposite License and NoLicense attributes for
 * the same product feature. Validate reads the basic node's enabled flag and the vault's own
 * properties, and returns a warning when the vault has AdvancedEventLog on but the event log is
 * off.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Resources;
using ElraNor.Schema.VaultSettings.EventLog.EventTypes;
using ElraNor.Schema.VaultSettings.EventLog.UserActionLogSettings;

namespace ElraNor.Schema.VaultSettings.EventLog
{
    [DataContract]
    public class EventLogNode
    {
        [DataMember(Name = "advancedEventLog", EmitDefaultValue = false, Order = 80)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_AdvancedEventLog")]
        [JsonMapping("ServerJson", "$.MFServer.AdvancedEventLog")]
        public AdvancedEventLogNode AdvancedEventLog { get; set; }

        [DataMember(Name = "eventLog", EmitDefaultValue = false, Order = 97)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_EventLog")]
        public EventLogEventLogNode EventLog { get; set; }

        /// <summary>
        /// 524288 is 512 × 1024. Only administrators may change it.
        /// </summary>
        [DataMember(Name = "maxEventRequestDataSize", EmitDefaultValue = false, Order = 101)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_MaxEventRequestDataSize", DefaultValue = 524288)]
        [JsonMapping("ServerJson", "$.MFServer.MaxEventRequestDataSize")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        public int? MaxEventRequestDataSize { get; set; }

        [DataMember(Name = "userActionLogSettings", EmitDefaultValue = false, Order = 102)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_UserActionLogSettings")]
        [License(ProductFeature.Title21CFRPart11)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public UserActionLogNode UserActionLogNode { get; set; }

        /// <summary>
        /// Carries NoLicense for the feature that UserActionLogNode requires through License. Its
        /// DataMember has no Name and no EmitDefaultValue = false, so it serializes under the
        /// property name and is written even when null.
        /// </summary>
        [DataMember(Order = 103)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_UserActionLogSettingsNoLicense", TypeEditor = "unknown")]
        [NoLicense(ProductFeature.Title21CFRPart11)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        public UserActionLogNodeEmpty UserActionLogNodeEmpty { get; set; }

        public IEnumerable<ValidationFinding> Validate(IConfigurationRequestContext context)
        {
            var returnedFindings = new List<ValidationFinding>();
            // EventLogEnabled defaults to true
            bool eventLogEnabled = EventLog?.EventLogEnabled ?? true;
            // GetVaultProperties runs on every call because it is the left operand. For example, a
            // null EventLog gives enabled true and an empty list, while enabled false with the
            // vault flag on gives one warning.
            if (context.Vault.ManagementOperationsAccess.GetVaultProperties().AdvancedEventLog && !eventLogEnabled)
            {
                var finding = new ValidationFinding(ValidationFindingType.Warning, TextResources.EventLog_Reference, TextResources.EventLogWarning_disabled);
                returnedFindings.Add(finding);
            }
            return returnedFindings;
        }
    }
}
