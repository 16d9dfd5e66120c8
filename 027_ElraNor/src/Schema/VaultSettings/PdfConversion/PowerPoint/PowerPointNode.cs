/*
 * Groups the PowerPoint settings of PDF conversion: a size limit, a formatting locale, a number
 * pre-conversion flag and a metadata-sync flag. Each member pairs an editor attribute for the
 * configuration UI with a mapping into the PowerPoint branch of the server JSON. The last member
 * also limits who may change it.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.PdfConversion.PowerPoint
{
    [DataContract]
    public class PowerPointNode
    {
        /// <summary>
        /// The default is 10485760 bytes (10 × 1024 × 1024), with a lower bound of 0. A null value
        /// leaves the setting out of serialization.
        /// </summary>
        [DataMember(Name = "maxSourceFileSizeInBytes", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_PowerPoint_MaxSourceFileSizeInBytes",
            DefaultValue = 10485760,
            Min = 0)]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.PowerPoint.MaxSourceFileSizeInBytes",
            JsonListMappingMode.DoNotModify)]
        public int? MaxSourceFileSizeInBytes { get; set; }

        /// <summary>
        /// Uses the general editor rather than a typed one. A null string is omitted when
        /// serialized because EmitDefaultValue is false.
        /// </summary>
        [DataMember(Name = "formattingLocale", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Powerpoint_FormattingLocale",
            DefaultValue = false
            )]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.PowerPoint.FormattingLocale",
            JsonListMappingMode.DoNotModify)]
        public string FormattingLocale { get; set; }

        /// <summary>
        /// Nullable, so unset stays distinct from an explicit false. Only null is omitted, and
        /// false is still written.
        /// </summary>
        [DataMember(Name = "preconvertNumbers", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Powerpoint_PreconvertNumbers",
            DefaultValue = false
            )]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.PowerPoint.PreconvertNumbers",
            JsonListMappingMode.DoNotModify)]
        public bool? PreconvertNumbers { get; set; }

        /// <summary>
        /// As a plain bool, its type default false is omitted when serialized, while true is
        /// written. The Security attribute limits changes to the VaultSettingsManager level.
        /// </summary>
        [DataMember(Name = "updateOnlyMFilesFieldsOnFileMetadataSync", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Powerpoint_UpdateOnlyMFilesFieldsOnFileMetadataSync",
            DefaultValue = true
            )]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.PowerPoint.UpdateOnlyMFilesFieldsOnFileMetadataSync",
            JsonListMappingMode.DoNotModify)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultSettingsManager)]
        public bool UpdateOnlyMFilesFieldsOnFileMetadataSync { get; set; }
    }
}
