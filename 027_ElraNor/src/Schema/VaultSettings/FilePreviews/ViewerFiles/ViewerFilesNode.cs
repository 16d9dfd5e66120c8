/*
 * Holds viewer file settings as seven nullable values, each mapped to a server JSON path. Explicit
 * Order values 1 to 7 fix their serialized sequence instead of the alphabetical order that shared
 * Order values would give.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.FilePreviews.ViewerFiles
{
    [DataContract]
    public class ViewerFilesNode
    {
        /// <summary>
        /// With Order 1 this is written first; a null value is omitted, and the editor offers true.
        /// </summary>
        [DataMember(Name = "allowViewerFiles", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "FilePreviews_ViewerFiles_AllowViewerFiles",
          DefaultValue = true)]
        [JsonMapping(
          "ServerJson",
          "$.MFServer.AllowViewerFiles")]
        public bool? AllowViewerFiles { get; set; }

        /// <summary>
        /// The editor default is false, and null is omitted rather than written as false.
        /// </summary>
        [DataMember(Name = "storeViewerFilesInBlobStorage", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "FilePreviews_ViewerFiles_StoreViewerFilesInBlobStorage",
          DefaultValue = false)]
        [JsonMapping(
          "ServerJson",
          "$.MFServer.StoreViewerFilesInBlobStorage")]
        public bool? StoreViewerFilesInBlobStorage { get; set; }

        /// <summary>
        /// Both timeouts map under the PDFConverter section; the editor defaults are 120 seconds
        /// here and 30 seconds for viewer files, with no bounds declared.
        /// </summary>
        [DataMember(Name = "convertedFileTimeoutInSeconds", EmitDefaultValue = false, Order = 3)]
        [JsonConfIntegerEditor(
          Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "FilePreviews_ViewerFiles_ConvertedFileTimeoutInSeconds",
          DefaultValue = 120)]
        [JsonMapping("ServerJson", "$.MFServer.PDFConverter.ConvertedFileTimeoutInSeconds")]
        public int? ConvertedFileTimeoutInSeconds { get; set; }

        [DataMember(Name = "viewerFileTimeoutInSeconds", EmitDefaultValue = false, Order = 4)]
        [JsonConfIntegerEditor(Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "FilePreviews_ViewerFiles_ViewerFileTimeoutInSeconds",
          DefaultValue = 30)]
        [JsonMapping("ServerJson", "$.MFServer.PDFConverter.ViewerFileTimeoutInSeconds")]
        public int? ViewerFileTimeoutInSeconds { get; set; }

        /// <summary>
        /// The range is 512 bytes to 134217728 (128 × 1024 × 1024, 128 MiB), and the default
        /// 2097152 is 2 MiB. The server key ViewerFilePlainTextLengthLimitInBytes differs from the
        /// data member name, so a rename must keep both.
        /// </summary>
        [DataMember(Name = "plainTextLengthLimitBytes", EmitDefaultValue = false, Order = 5)]
        [JsonConfIntegerEditor(Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          Max = 134217728, Min = 512,
          ResourceIdPrefix = "FilePreviews_ViewerFiles_PlainTextLengthLimitBytes",
          DefaultValue = 2097152)]
        [JsonMapping(
          "ServerJson",
          "$.MFServer.ViewerFilePlainTextLengthLimitInBytes")]
        public int? PlainTextLengthLimitBytes { get; set; }

        /// <summary>
        /// The range is 1 to 86400 seconds, which is 24 hours; the default is 20 seconds.
        /// </summary>
        [DataMember(Name = "plainTextExtractionTimeoutSeconds", EmitDefaultValue = false, Order = 6)]
        [JsonConfIntegerEditor(Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          Max = 86400, Min = 1,
          ResourceIdPrefix = "FilePreviews_ViewerFiles_PlainTextExtractionTimeoutSeconds",
          DefaultValue = 20)]
        [JsonMapping("ServerJson", 
          "$.MFServer.ViewerFilePlainTextExtractionTimeoutSeconds")]
        public int? PlainTextExtractionTimeoutSeconds { get; set; }

        /// <summary>
        /// This is last in the serialized order, and the editor default is true.
        /// </summary>
        [DataMember(Name = "enableGenerateViewerFiles", EmitDefaultValue = false, Order = 7)]
        [JsonConfEditor(Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "FilePreviews_ViewerFiles_EnableGenerateViewerFiles",
          DefaultValue = true)]
        [JsonMapping(
          "ServerJson", "$.MFServer.EnableGenerateViewerFiles")]
        public bool? EnableGenerateViewerFiles { get; set; }
    }
}
