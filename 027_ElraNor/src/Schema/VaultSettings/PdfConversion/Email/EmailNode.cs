/*
 * Declares the email branch of the PDF conversion settings as a data contract. The configuration
 * editor shows its one value, and the mapping copies that value into the Email branch of the
 * server JSON.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.PdfConversion.Email
{
    [DataContract]
    public class EmailNode
    {
        /// <summary>
        /// Null means unset and is left out when serialized. The editor default is 10485760 bytes
        /// (10 × 1024 × 1024), and its lower bound is 0.
        /// </summary>
        [DataMember(Name = "maxSourceFileSizeInBytes", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Email_MaxSourceFileSizeInBytes",
            DefaultValue = 10485760,
            Min = 0)]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Email.MaxSourceFileSizeInBytes",
            JsonListMappingMode.DoNotModify)]
        public int? MaxSourceFileSizeInBytes { get; set; }
    }
}
