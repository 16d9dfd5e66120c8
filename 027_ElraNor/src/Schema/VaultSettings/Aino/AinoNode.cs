/*
 * Holds the settings for an AI service integration. Every member maps to a single value under the
 * AIServices object of the ServerJson target rather than to array elements. A nested enum lists
 * the selectable regions, with a hidden Undefined member as the starting value. The three custom
 * endpoint strings are hidden in the editor, and the API key and the retention time are limited to
 * system administrators.
 */
using System;
using System.Runtime.Serialization;
using VAF = CyviRel.VAF;

namespace ElraNor.Schema.VaultSettings.Aino
{
    [DataContract]
    public class AinoNode
    {
        /// <summary>
        /// Undefined is declared first, so it is the enum's zero value and this property's default.
        /// With EmitDefaultValue false, an unset region is left out of the serialized output, and
        /// the editor also proposes Undefined as its default.
        /// </summary>
        [DataMember(Name = "ainoRegion", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Aino_AinoRegion",
            DefaultValue = Region.Undefined)]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.AIServices.AinoRegion", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public Region AinoRegion { get; set; }

        /// <summary>
        /// Hidden in the editor. A null value is omitted on output, while an empty string is still
        /// written; the two URI members that follow work the same way.
        /// </summary>
        [DataMember(Name = "ainoCustomSearchUri", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Aino_AinoCustomSearchUri",
            Hidden = true,
            DefaultValue = "")]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.AIServices.AinoCustomSearchUri", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public string AinoCustomSearchUri { get; set; }

        [DataMember(Name = "ainoCustomChatUri", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Aino_AinoCustomChatUri",
            Hidden = true,
            DefaultValue = "")]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.AIServices.AinoCustomChatUri", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public string AinoCustomChatUri { get; set; }

        [DataMember(Name = "ainoCustomBulkUri", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Aino_AinoCustomBulkUri",
            Hidden = true,
            DefaultValue = "")]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.AIServices.AinoCustomBulkUri", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public string AinoCustomBulkUri { get; set; }

        /// <summary>
        /// Both viewing and changing are limited to system administrators, and the IsPassword flag
        /// is set.
        /// </summary>
        [DataMember(Name = "ainoApiKey", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Aino_AinoApiKey",
            DefaultValue = "")]
        [VAF.Configuration.Security(ChangeBy = VAF.Configuration.SecurityAttribute.UserLevel.SystemAdministrator, ViewBy = VAF.Configuration.SecurityAttribute.UserLevel.SystemAdministrator, IsPassword = true)]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.AIServices.AinoApiKey", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public string AinoApiKey { get; set; }

        /// <summary>
        /// The integer editor declares a range of 1 to Int32.MaxValue, so 0 falls outside it, and a
        /// null value is omitted on output. The serialized name ainoRetentionTimeDays differs from
        /// the last path segment, AinoRetentionTime.
        /// </summary>
        [DataMember(Name = "ainoRetentionTimeDays", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Aino_RetentionTime",
            DefaultValue = "",
            Min = 1,
            Max = Int32.MaxValue)]
        [VAF.Configuration.Security(ChangeBy = VAF.Configuration.SecurityAttribute.UserLevel.SystemAdministrator, ViewBy = VAF.Configuration.SecurityAttribute.UserLevel.SystemAdministrator)]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.AIServices.AinoRetentionTime", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        [Feature("AI173_ConversationHistoryRetention")]
        public int? RetentionTimeInDays { get; set; }

        /// <summary>
        /// Members take the underlying values 0 through 5 in declaration order, so inserting a
        /// member anywhere but the end shifts the values of those after it.
        /// </summary>
        public enum Region
        {
            /// <summary>
            /// Hidden so the editor does not offer it as a choice. It remains the zero value that
            /// means no region was picked.
            /// </summary>
            [VAF.Configuration.JsonConfEditor(Hidden = true)]
            Undefined,

            [VAF.Configuration.JsonConfEditor(
                Label = "$$$__Label",
                ResourceIdPrefix = "Aino_Region_Europe")]
            Europe,

            [VAF.Configuration.JsonConfEditor(
                Label = "$$$__Label",
                ResourceIdPrefix = "Aino_Region_UnitedStates")]
            UnitedStates,

            [VAF.Configuration.JsonConfEditor(
                Label = "$$$__Label",
                ResourceIdPrefix = "Aino_Region_Australia")]
            Australia,

            [VAF.Configuration.JsonConfEditor(
                Label = "$$$__Label",
                ResourceIdPrefix = "Aino_Region_Canada")]
            Canada,

            [VAF.Configuration.JsonConfEditor(
                Label = "$$$__Label",
                ResourceIdPrefix = "Aino_Region_UnitedKingdom")]
            UnitedKingdom
        }
    }
}
