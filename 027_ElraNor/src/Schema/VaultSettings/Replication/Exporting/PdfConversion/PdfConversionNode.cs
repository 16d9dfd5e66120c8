/*
 * Holds the two PDF/A conversion settings used during export: a flag to bypass the maximum file
 * size check, which defaults to true in the editor, and a timeout in seconds, which defaults to
 * 120.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Replication.Exporting.PdfConversion {
    /// <summary>
    /// Both members are nullable and are omitted from output when null, so an unset value stays
    /// distinct from an explicit false or 0. Their mapping paths write PDFA and PDF in capitals,
    /// unlike the property names, so a rename must update those strings separately. Only the
    /// timeout is limited by Security to system administrators; the bypass flag carries no such
    /// restriction.
    /// </summary>
    [DataContract]
    public class PdfConversionNode {
        #region ArchiveBypassMaximumFileSizeCheckInPdfaConversion (archiveBypassMaximumFileSizeCheckInPdfaConversion)
        /// <summary>
        /// Bypass maximum file size check in PDF/A conversion
        /// </summary>
        [DataMember(Name = "archiveBypassMaximumFileSizeCheckInPdfaConversion", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_PdfConversion_ArchiveBypassMaximumFileSizeCheckInPdfaConversion", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.ArchiveBypassMaximumFileSizeCheckInPDFAConversion", default(JsonListMappingMode))]
        public bool? ArchiveBypassMaximumFileSizeCheckInPdfaConversion { get; set; }
        #endregion ArchiveBypassMaximumFileSizeCheckInPdfaConversion (archiveBypassMaximumFileSizeCheckInPdfaConversion)

        #region ArchivePdfConversionTimeoutInSeconds (archivePdfConversionTimeoutInSeconds)
        /// <summary>
        /// PDF/A conversion timeout (seconds)
        /// </summary>
        [DataMember(Name = "archivePdfConversionTimeoutInSeconds", EmitDefaultValue = false, Order = 99), JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_PdfConversion_ArchivePdfConversionTimeoutInSeconds", DefaultValue = 120)]
        [JsonMapping("ServerJson", "$.MFServer.ArchivePDFConversionTimeoutInSeconds", default(JsonListMappingMode))]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrators)]
        public int? ArchivePdfConversionTimeoutInSeconds { get; set; }
        #endregion ArchivePdfConversionTimeoutInSeconds (archivePdfConversionTimeoutInSeconds)
    }
}
