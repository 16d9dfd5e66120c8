/*
 * Describes the file monitor settings: batch limits, a locale, suffix handling for companion files
 * and a nested duplicate-detection node. Each scalar maps to a server JSON key, mostly under
 * $.MFServer.ExternalFileMonitor, and carries its editor default and bounds in attributes. The
 * editor and serializer read everything from this metadata, and no method runs here.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.ComponentModel;
using System.Runtime.Serialization;
using ElraNor.Schema.VaultSettings.ExternalSources.FileMonitor.DuplicationDetection;

namespace ElraNor.Schema.VaultSettings.ExternalSources.FileMonitor
{
	/// <summary>
	/// Every member shares Order 99, so DataContractSerializer writes them alphabetically by data
	/// member name rather than in declaration order.
	/// </summary>
	[DataContract]
    public class FileMonitorNode
    {
        [DataMember(EmitDefaultValue = false, Name = "deleteFileWithoutSuffix", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.ExternalFileMonitor.DeleteFileWithoutSuffix", JsonListMappingMode.None)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_FileMonitor_DeleteFileWithoutSuffix")]
        public string DeleteFileWithoutSuffix { get; set; }

        /// <summary>
        /// Min 0 lets the editor accept zero here, unlike the two batch limits below, whose Min of
        /// 1 rejects it. The editor default is 5.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "maxMailImportRecoveryCount", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.ExternalFileMonitor.MaxMailImportRecoveryCount", JsonListMappingMode.None)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_FileMonitor_MaxMailImportRecoveryCount", DefaultValue = 5, Min = 0)]
        public int? MaxMailImportRecoveryCount { get; set; }

        /// <summary>
        /// Its server key sits under $.MFServer.MailSource rather than under ExternalFileMonitor
        /// like its neighbours.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "includeBodyStructure", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.MailSource.IncludeBodyStructure", JsonListMappingMode.None)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_FileMonitor_IncludeBodyStructure", DefaultValue = false)]
        public bool? IncludeBodyStructure { get; set; }

        /// <summary>
        /// No DefaultValue is given, so the editor offers none, and an unset value stays null and
        /// is omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "dateLocaleId", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.ExternalFileMonitor.DateLocaleLCID", JsonListMappingMode.None)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_FileMonitor_DateLocaleId")]
        public int? DateLocaleId { get; set; }

        /// <summary>
        /// Both batch limits have Min 1. The editor default is 100 for document creations and 3 for
        /// OCR operations.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "maxDocCreationsInBatch", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.ExternalFileMonitor.MaxDocCreationsInBatch", JsonListMappingMode.None)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_FileMonitor_MaxDocCreationsInBatch", DefaultValue = 100, Min = 1)]
        public int? MaxDocCreationsInBatch { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "maxOcrOperationsInBatch", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.ExternalFileMonitor.MaxOCROperationsInBatch", JsonListMappingMode.None)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_FileMonitor_MaxOcrOperationsInBatch", DefaultValue = 3, Min = 1)]
        public int? MaxOcrOperationsInBatch { get; set; }

        /// <summary>
        /// The editor default comes from a private constant declared below. This works because
        /// attribute arguments must be compile-time constants, and a const can be referenced before
        /// its declaration in the class.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "useXmlFileWithoutSuffix", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.ExternalFileMonitor.UseXMLFileWithoutSuffix", JsonListMappingMode.None)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_FileMonitor_UseXmlFileWithoutSuffix", DefaultValue = DEFAULT_USE_XML_FILE_WITHOUT_SUFFIX)]
        public string UseXmlFileWithoutSuffix { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "useXmlFileWithSuffix", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.ExternalFileMonitor.UseXMLFileWithSuffix", JsonListMappingMode.None)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_FileMonitor_UseXmlFileWithSuffix", DefaultValue = DEFAULT_USE_XML_FILE_WITH_SUFFIX)]
        public string UseXmlFileWithSuffix { get; set; }
        /// <summary>
        /// These constants are read only by the two JsonConfEditor attributes above, as their
        /// DefaultValue.
        /// </summary>
        private const string DEFAULT_USE_XML_FILE_WITHOUT_SUFFIX = "_001_OCR";
        private const string DEFAULT_USE_XML_FILE_WITH_SUFFIX = "-inf";

        /// <summary>
        /// Unlike the nullable flags, this bool cannot be null. With EmitDefaultValue false, a
        /// false value is omitted on serialization just as an unset one would be, so only true is
        /// ever written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "allowWhitespaceInExternalFileName", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.ExternalFileMonitor.AllowWhitespaceInExternalFileName", JsonListMappingMode.None)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_FileMonitor_AllowWhitespaceInExternalFileName", DefaultValue = false)]
        public bool AllowWhitespaceInExternalFileName { get; set; }

        /// <summary>
        /// The type is written as DuplicationDetection.DuplicationDetection because the class
        /// shares its name with its namespace and with this property. The node has no JsonMapping
        /// of its own, since its members map themselves, and it needs the SystemSettings level to
        /// change.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "duplicationDetection", Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_FileMonitor_DuplicationDetection")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemSettings)]
        public DuplicationDetection.DuplicationDetection DuplicationDetection { get; set; }
    }
}
