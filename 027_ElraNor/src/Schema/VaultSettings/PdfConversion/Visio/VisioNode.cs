/*
 * Defines the Visio settings of PDF conversion: two nullable flags and a size limit. Each is shown
 * in the configuration editor and mapped into the Visio branch of the server JSON. Only the size
 * limit restricts who may change it.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.PdfConversion.Visio
{
    [DataContract]
    public class VisioNode
    {
        /// <summary>
        /// Null stays out of the serialized data, and the editor default is false. The mapped path
        /// capitalizes PDF, unlike the member name.
        /// </summary>
        [DataMember(Name = "alignPdfDocumentPageSize", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Visio_AlignPdfDocumentPageSize",
            DefaultValue = false
            )]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Visio.AlignPDFDocumentPageSize",
            JsonListMappingMode.DoNotModify)]
        public bool? AlignPdfDocumentPageSize { get; set; }

        /// <summary>
        /// The only Visio flag whose editor default is true. Because it is a nullable bool, an
        /// explicit false is still written.
        /// </summary>
        [DataMember(Name = "foregroundPagesOnly", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Visio_ForegroundPagesOnly",
            DefaultValue = true
            )]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Visio.ForegroundPagesOnly",
            JsonListMappingMode.DoNotModify)]
        public bool? ForegroundPagesOnly { get; set; }

        /// <summary>
        /// Unlike the other Visio members, changes are limited to the SysAdmin level. The default
        /// is 10485760 bytes, with a lower bound of 0.
        /// </summary>
        [DataMember(Name = "maxSourceFileSizeInBytes", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Visio_MaxSourceFileSizeInBytes",
            DefaultValue = 10485760,
            Min = 0)]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Visio.MaxSourceFileSizeInBytes",
            JsonListMappingMode.DoNotModify)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SysAdmin)]
        public int? MaxSourceFileSizeInBytes { get; set; }
    }
}
