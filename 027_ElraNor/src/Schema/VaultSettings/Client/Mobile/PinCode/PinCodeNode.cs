/*
 * Holds the mobile PIN settings as a nullable flag and a nullable integer, both mapped to paths
 * under $.Security.PIN in the RegistryJson target.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.Mobile.PinCode
{
    [DataContract]
    public class PinCodeNode
    {
        /// <summary>
        /// The JSON key is 'requirePINCode' while the property is RequirePinCode, so stored data
        /// must match the key's casing.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Mobile_PinCode_RequirePinCode", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.Security.PIN.RequirePINCode", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "requirePINCode", EmitDefaultValue = false, Order = 99)]
        public bool? RequirePinCode { get; set; }

        /// <summary>
        /// No DefaultValue is given and no range is checked, so the value stays null until set and
        /// accepts zero or negatives.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Mobile_PinCode_PINCodeMinutesValid")]
        [JsonMapping("RegistryJson", "$.Security.PIN.PINCodeMinutesValid", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "pinCodeMinutesValid", EmitDefaultValue = false, Order = 99)]
        public int? PinCodeMinutesValid { get; set; }
    }
}
