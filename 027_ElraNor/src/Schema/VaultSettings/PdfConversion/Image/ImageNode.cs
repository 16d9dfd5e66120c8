/*
 * Carries the one image setting of PDF conversion, a source size limit, between the configuration
 * editor and the Image branch of the server JSON.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.PdfConversion.Image
{
    [DataContract]
    public class ImageNode
    {
        /// <summary>
        /// The default of 104857600 bytes is 100 × 1024 × 1024, ten times the 10485760 used by most
        /// sibling nodes. Null is omitted when serialized.
        /// </summary>
        [DataMember(Name = "maxSourceFileSizeInBytes", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Image_MaxSourceFileSizeInBytes",
            DefaultValue = 104857600,
            Min = 0)]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Image.MaxSourceFileSizeInBytes",
            JsonListMappingMode.DoNotModify)]
        public int? MaxSourceFileSizeInBytes { get; set; }
    }
}
