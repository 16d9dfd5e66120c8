/*
 * Gathers the export-side replication settings into one data-contract node: boolean switches, an
 * object type choice, three exclusion lists, and two nested nodes for batch sizes and PDF/A
 * conversion. Each scalar and list member carries a JsonMapping to a key under $.MFServer in
 * ServerJson. The nested BatchSizes and PdfConversion members carry no mapping and leave it to
 * their own members. Some members are limited by a Security attribute to system administrators,
 * and some carry a ShowWhen expression for the editor. The class holds state only, and none of its
 * members contains logic.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.Replication.Exporting.BatchSizes;
using ElraNor.Schema.VaultSettings.Replication.Exporting.PdfConversion;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Replication.Exporting {
    /// <summary>
    /// Most flags are bool? with EmitDefaultValue = false, so null is omitted on output and an
    /// explicit false is written. ArchiveAllowUpdatingVersionIdentities is a plain bool instead.
    /// Its default false is never written, so a saved false and an unset value look the same in the
    /// output, and only true appears. The three exclusion lists have private setters and start as
    /// empty lists, so callers fill the existing list. An empty list is not null and is therefore
    /// still emitted, with no items. Security limits changes to BatchSizes,
    /// ArchiveCleanupOnEmptyPackage and ArchiveCleanupOnFailure to system administrators.
    /// </summary>
    [DataContract]
    public class ExportingNode {
        #region ArchiveAvoidDuplicateDocumentFilesInIdStructure (archiveAvoidDuplicateDocumentFilesInIdStructure)
        /// <summary>
        /// Archive duplicate document files only once
        /// </summary>
        /// <remarks>
        /// Default setting (checked)
        /// </remarks>
        [DataMember(Name = "archiveAvoidDuplicateDocumentFilesInIdStructure", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_ArchiveAvoidDuplicateDocumentFilesInIdStructure", DefaultValue = true, ShowWhen = ".parent._children{.key == 'archiveAvoidDuplicateDocumentFilesInIdStructure' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [JsonMapping("ServerJson", "$.MFServer.ArchiveAvoidDuplicateDocumentFilesInIDStructure", default(JsonListMappingMode))]
        public bool? ArchiveAvoidDuplicateDocumentFilesInIdStructure { get; set; }
        #endregion ArchiveAvoidDuplicateDocumentFilesInIdStructure (archiveAvoidDuplicateDocumentFilesInIdStructure)

        #region BatchSizes (batchSizes)
        /// <summary>
        /// Batch sizes
        /// </summary>
        [DataMember(Name = "batchSizes", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_BatchSizes", ShowWhen = ".parent._children{.key == 'batchSizes' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrators)]
        public BatchSizesNode BatchSizes { get; set; }
        #endregion BatchSizes (batchSizes)

        #region ExportFormattedXml (exportFormattedXml)
        /// <summary>
        /// Export formatted MFTips.xml
        /// </summary>
        [DataMember(Name = "exportFormattedXml", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_ExportFormattedXml", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.ExportFormattedXml", default(JsonListMappingMode))]
        public bool? ExportFormattedXml { get; set; }
        #endregion ExportFormattedXml (exportFormattedXml)

        #region ArchiveCleanupOnEmptyPackage (archiveCleanupOnEmptyPackage)
        /// <summary>
        /// Archive cleanup removes the package that is empty
        /// </summary>
        /// <remarks>
        /// Default setting (checked)
        /// </remarks>
        [DataMember(Name = "archiveCleanupOnEmptyPackage", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_ArchiveCleanupOnEmptyPackage", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.ArchiveCleanupOnEmptyPackage", default(JsonListMappingMode))]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrators)]
        public bool? ArchiveCleanupOnEmptyPackage { get; set; }
        #endregion ArchiveCleanupOnEmptyPackage (archiveCleanupOnEmptyPackage)

        #region ArchiveCleanupOnFailure (archiveCleanupOnFailure)
        /// <summary>
        /// Archive cleanup removes failed archive packages
        /// </summary>
        /// <remarks>
        /// Default setting (checked)
        /// </remarks>
        [DataMember(Name = "archiveCleanupOnFailure", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_ArchiveCleanupOnFailure", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.ArchiveCleanupOnFailure", default(JsonListMappingMode))]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrators)]
        public bool? ArchiveCleanupOnFailure { get; set; }
        #endregion ArchiveCleanupOnFailure (archiveCleanupOnFailure)

        #region ExcludeVersionEditors (excludeVersionEditors)
        /// <summary>
        /// Exclude version editors
        /// </summary>
        [DataMember(Name = "excludeVersionEditors", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_ExcludeVersionEditors", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.ExcludeVersionEditors", default(JsonListMappingMode))]
        public bool? ExcludeVersionEditors { get; set; }
        #endregion ExcludeVersionEditors (excludeVersionEditors)

        #region ArchiveExportWithConfigurationModeForStructure (archiveExportWithConfigurationModeForStructure)
        /// <summary>
        /// Export objects with modified configuration information in structure mode
        /// </summary>
        [DataMember(Name = "archiveExportWithConfigurationModeForStructure", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_ArchiveExportWithConfigurationModeForStructure", DefaultValue = false, ShowWhen = ".parent._children{.key == 'archiveExportWithConfigurationModeForStructure' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [JsonMapping("ServerJson", "$.MFServer.ArchiveExportWithConfigurationModeForStructure", default(JsonListMappingMode))]
        public bool? ArchiveExportWithConfigurationModeForStructure { get; set; }
        #endregion ArchiveExportWithConfigurationModeForStructure (archiveExportWithConfigurationModeForStructure)

        #region ArchiveIncludeIdsInNamesInFileStructure (archiveIncludeIdsInNamesInFileStructure)
        /// <summary>
        /// In unique names include object IDs to avoid name clashes (REC).
        /// </summary>
        [DataMember(Name = "archiveIncludeIdsInNamesInFileStructure", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_ArchiveIncludeIdsInNamesInFileStructure", DefaultValue = true, ShowWhen = ".parent._children{.key == 'archiveIncludeIdsInNamesInFileStructure' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [JsonMapping("ServerJson", "$.MFServer.ArchiveIncludeIDsInNamesInFileStructure", default(JsonListMappingMode))]
        public bool? ArchiveIncludeIdsInNamesInFileStructure { get; set; }
        #endregion ArchiveIncludeIdsInNamesInFileStructure (archiveIncludeIdsInNamesInFileStructure)

        #region ArchiveOldVersionsObjectType (archiveOldVersionsObjectType)
        /// <summary>
        /// Old versions of specific object type will be archived
        /// </summary>
        [DataMember(Name = "archiveOldVersionsObjectType", EmitDefaultValue = false, Order = 99), MFObjType(AllowEmpty = true), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_ArchiveOldVersionsObjectType", DefaultValue = 0, ShowWhen = ".parent._children{.key == 'archiveOldVersionsObjectType' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [JsonMapping("ServerJson", "$.MFServer.ArchiveOldVersionsObjectType", default(JsonListMappingMode))]
        public MFIdentifier ArchiveOldVersionsObjectType { get; set; }
        #endregion ArchiveOldVersionsObjectType (archiveOldVersionsObjectType)

        #region PdfConversion (pdfConversion)
        /// <summary>
        /// Like BatchSizes, this nested node has no JsonMapping of its own and stays null until
        /// assigned; with EmitDefaultValue = false it is then left out entirely. It has no ShowWhen
        /// and no Security attribute, so any restriction sits on its members. The ShowWhen strings
        /// on several siblings match the member's own key and pass for truthy values and for '',
        /// false, 0 and zero-length values. Two sibling paths,
        /// ArchiveAvoidDuplicateDocumentFilesInIDStructure and
        /// ArchiveIncludeIDsInNamesInFileStructure, write ID in capitals, unlike their property
        /// names.
        /// </summary>
        [DataMember(Name = "pdfConversion", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_PdfConversion")]
        public PdfConversionNode PdfConversion { get; set; }
        #endregion PdfConversion (pdfConversion)

        #region ArchiveAvoidReportingSkippedViews (archiveAvoidReportingSkippedViews)
        /// <summary>
        /// Avoid reporting skipped views as error
        /// </summary>
        [DataMember(Name = "archiveAvoidReportingSkippedViews", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_ArchiveAvoidReportingSkippedViews", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.ArchiveAvoidReportingSkippedViews", default(JsonListMappingMode))]
        public bool? ArchiveAvoidReportingSkippedViews { get; set; }
        #endregion ArchiveAvoidReportingSkippedViews (archiveAvoidReportingSkippedViews)

        #region ArchiveSkipFileContent (archiveSkipFileContent)
        /// <summary>
        /// Archive skip document file content
        /// </summary>
        /// <remarks>
        /// Default setting (not checked) - document files will be archived in the export packages
        /// </remarks>
        [DataMember(Name = "archiveSkipFileContent", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_ArchiveSkipFileContent", DefaultValue = false, ShowWhen = ".parent._children{.key == 'archiveSkipFileContent' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [JsonMapping("ServerJson", "$.MFServer.ArchiveSkipFileContent", default(JsonListMappingMode))]
        public bool? ArchiveSkipFileContent { get; set; }
        #endregion ArchiveSkipFileContent (archiveSkipFileContent)

        #region ArchiveAllowUpdatingVersionIdentities (archiveAllowUpdatingVersionIdentities)
        /// <summary>
        /// Allow updating of version identities
        /// </summary>
        /// <remarks>
        /// Default setting (Not checked)
        /// </remarks>
        [DataMember(Name = "archiveAllowUpdatingVersionIdentities", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_ArchiveAllowUpdatingVersionIdentities", DefaultValue = false, ShowWhen = ".parent._children{.key == 'archiveAllowUpdatingVersionIdentities' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [JsonMapping("ServerJson", "$.MFServer.ArchiveAllowUpdatingVersionIdentities", default(JsonListMappingMode))]
        public bool ArchiveAllowUpdatingVersionIdentities { get; set; }
        #endregion ArchiveAllowUpdatingVersionIdentities (archiveAllowUpdatingVersionIdentities)

        #region ArchiveExcludeOTsFromStructure (archiveExcludeOTsFromStructure)
        /// <summary>
        /// Object types to exclude from structure
        /// </summary>
        [DataMember(Name = "archiveExcludeOTsFromStructure", EmitDefaultValue = false, Order = 99), MFObjType(AllowEmpty = true), JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_ArchiveExcludeOTsFromStructure")]
        [JsonMapping("ServerJson", "$.MFServer.ArchiveExcludeOTsFromStructure", default(JsonListMappingMode))]
        public List<MFIdentifier> ArchiveExcludeOTsFromStructure { get; private set; } = new List<MFIdentifier>();
        #endregion ArchiveExcludeOTsFromStructure (archiveExcludeOTsFromStructure)

        #region ArchiveExcludePDsFromStructure (archiveExcludePDsFromStructure)
        /// <summary>
        /// Property definitions to exclude from structure
        /// </summary>
        [DataMember(Name = "archiveExcludePDsFromStructure", EmitDefaultValue = false, Order = 99), MFPropertyDef(AllowEmpty = true), JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_ArchiveExcludePDsFromStructure")]
        [JsonMapping("ServerJson", "$.MFServer.ArchiveExcludePDsFromStructure", default(JsonListMappingMode))]
        public List<MFIdentifier> ArchiveExcludePDsFromStructure { get; private set; } = new List<MFIdentifier>();
        #endregion ArchiveExcludePDsFromStructure (archiveExcludePDsFromStructure)

        #region ArchiveExcludeProperties (archiveExcludeProperties)
        /// <summary>
        /// Properties to exclude from structure and objects
        /// </summary>
        [DataMember(Name = "archiveExcludeProperties", EmitDefaultValue = false, Order = 99), MFPropertyDef(AllowEmpty = true), JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_Exporting_ArchiveExcludeProperties")]
        [JsonMapping("ServerJson", "$.MFServer.ArchiveExcludeProperties", default(JsonListMappingMode))]
        public List<MFIdentifier> ArchiveExcludeProperties { get; private set; } = new List<MFIdentifier>();
        #endregion ArchiveExcludeProperties (archiveExcludeProperties)
    }
}
