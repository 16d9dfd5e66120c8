/*
 * Holds the Excel settings of PDF conversion as two nullable integers. The configuration editor
 * shows them, and each mapping writes its value under the Excel branch of the server JSON.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.PdfConversion.Excel
{
    [DataContract]
    public class ExcelNode
    {
        /// <summary>
        /// Unlike the size limits, this editor sets its lower bound at 10, with a default of 30. A
        /// null value is omitted from the serialized data.
        /// </summary>
        [DataMember(Name = "calculationStackSize", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Excel_CalculationStackSize",
            DefaultValue = 30,
            Min = 10)]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Excel.CalculationStackSize",
            JsonListMappingMode.DoNotModify)]
        public int? CalculationStackSize { get; set; }

        /// <summary>
        /// Both members share Order 99, so the data contract serializer writes them in alphabetical
        /// order by name. The default is 10485760 bytes and the lower bound is 0.
        /// </summary>
        [DataMember(Name = "maxSourceFileSizeInBytes", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Excel_MaxSourceFileSizeInBytes",
            DefaultValue = 10485760,
            Min = 0)]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Excel.MaxSourceFileSizeInBytes",
            JsonListMappingMode.DoNotModify)]
        public int? MaxSourceFileSizeInBytes { get; set; }
    }
}
