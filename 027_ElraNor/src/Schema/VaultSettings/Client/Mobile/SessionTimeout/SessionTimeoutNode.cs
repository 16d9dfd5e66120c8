/*
 * Holds two nullable integer timeouts for mobile sessions, mapped under $.Security.MobileSession.
 * Neither has an editor default, so both stay null and absent from output until set.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.Mobile.SessionTimeout
{
    [DataContract]
    public class SessionTimeoutNode
    {
        /// <summary>
        /// This class fixes no unit or range; the integer passes to the mapped path as given, zero
        /// and negatives included.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Mobile_SessionTimeout_OnlineTimeout")]
        [JsonMapping("RegistryJson", "$.Security.MobileSession.OnlineTimeout", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "onlineTimeout", EmitDefaultValue = false, Order = 99)]
        public int? OnlineTimeout { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Mobile_SessionTimeout_OfflineTimeout")]
        [JsonMapping("RegistryJson", "$.Security.MobileSession.OfflineTimeout", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "offlineTimeout", EmitDefaultValue = false, Order = 99)]
        public int? OfflineTimeout { get; set; }
    }
}
