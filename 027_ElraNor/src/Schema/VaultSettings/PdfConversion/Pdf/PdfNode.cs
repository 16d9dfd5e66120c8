/*
 * Describes the PDF source settings of PDF conversion: a log-file flag and a size limit. Each is
 * edited in the configuration UI and mapped into the PDF branch of the server JSON.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.PdfConversion.Pdf
{
    [DataContract]
    public class PdfNode
    {
        /// <summary>
        /// The mapped path is spelled with capitals (PDF, KeepPDFAConversionLogFile), unlike the
        /// data member name, so the two spellings are kept separately. Null is omitted, and the
        /// editor default is false.
        /// </summary>
        [DataMember(Name = "keepPdfaConversionLogFile", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Pdf_KeepPdfaConversionLogFile",
            DefaultValue = false
            )]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.PDF.KeepPDFAConversionLogFile",
            JsonListMappingMode.DoNotModify)]
        public bool? KeepPdfaConversionLogFile { get; set; }

        /// <summary>
        /// Nullable, so an unset limit stays out of the serialized data instead of being written as
        /// 0. The default is 10485760 bytes, with a lower bound of 0.
        /// </summary>
        [DataMember(Name = "maxSourceFileSizeInBytes", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Pdf_MaxSourceFileSizeInBytes",
            DefaultValue = 10485760,
            Min = 0)]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.PDF.MaxSourceFileSizeInBytes",
            JsonListMappingMode.DoNotModify)]
        public int? MaxSourceFileSizeInBytes { get; set; }
    }
}
