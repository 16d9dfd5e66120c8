/*
 * Holds one client setting, the concurrent check-in limit, mapped to the ClientJson target rather
 * than RegistryJson.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.ObjectOperations
{
    [DataContract]
    public class ObjectOperationsNode
    {
        /// <summary>
        /// A uint defaults to 0, so with EmitDefaultValue = false a value of 0 is not written while
        /// 4 would be; negatives cannot be held.
        /// </summary>
        [DataMember(Name = "MaxNumberOfConcurrentCheckIns", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_ObjectOperations_MaxNumberOfConcurrentCheckIns", DefaultValue = 0)]
        [JsonMapping("ClientJson", "$.MFClient.ObjectOperations.MaxNumberOfConcurrentCheckIns")]
        public uint MaxNumberOfConcurrentCheckIns { get; set; } = 0;
    }
}
