/*
 * Holds a single optional limit, in seconds, for electronic signature sessions, mapped under
 * $.MFServer.Options in the ServerJson document.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Security.ElectronicSignatures
{
    /// <summary>
    /// The editor default is 120 seconds, and no Min bound is declared on its editor.
    /// </summary>
    [DataContract]
    public class ElectronicSignaturesNode
    {
        ///<summary>
        /// Gets or sets the maxElectronicSignatureSessionLengthInSeconds for the ElectronicSignatures item.
        ///</summary>
        [DataMember(Name = "maxElectronicSignatureSessionLengthInSeconds", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Security_ElectronicSignatures_MaxElectronicSignatureSessionLengthInSeconds", DefaultValue = 120)]
        [JsonMapping("ServerJson", "$.MFServer.Options.MaxElectronicSignatureSessionLengthInSeconds")]
        public int? MaxElectronicSignatureSessionLengthInSeconds { get; set; }
    }
}
