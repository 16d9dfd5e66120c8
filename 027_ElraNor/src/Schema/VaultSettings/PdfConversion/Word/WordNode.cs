/*
 * Collects the Word settings of PDF conversion, the largest of these nodes. Most members pair an
 * editor attribute with a mapping into the Word branch of the server JSON. HyphenateOptions has no
 * mapping of its own, because its children map there directly. The editor shows HyphenateOptions
 * only when HyphenateEnabled is true, and several members restrict who may change them.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.PdfConversion.Word
{
    [DataContract]
    public class WordNode
    {
        /// <summary>
        /// Free text with a default of EmbedAll. No list of allowed values is checked in this
        /// class.
        /// </summary>
        [DataMember(Name = "fontEmbeddingMode", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Word_FontEmbeddingMode",
            DefaultValue = "EmbedAll"
            )]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Word.FontEmbeddingMode",
            JsonListMappingMode.DoNotModify)]
        public string FontEmbeddingMode { get; set; }

        /// <summary>
        /// Maps to the same key name as the PowerPoint node's FormattingLocale, but under the Word
        /// branch. A null string is omitted.
        /// </summary>
        [DataMember(Name = "formattingLocale", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Word_FormattingLocale",
            DefaultValue = false
            )]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Word.FormattingLocale",
            JsonListMappingMode.DoNotModify)]
        public string FormattingLocale { get; set; }

        /// <summary>
        /// The default is 26214400 bytes (25 × 1024 × 1024), larger than the 10485760 of most other
        /// nodes. Only the SysAdmin level may change it.
        /// </summary>
        [DataMember(Name = "maxSourceFileSizeInBytes", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Word_MaxSourceFileSizeInBytes",
            DefaultValue = 26214400,
            Min = 0)]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Word.MaxSourceFileSizeInBytes",
            JsonListMappingMode.DoNotModify)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SysAdmin)]
        public int? MaxSourceFileSizeInBytes { get; set; }

        /// <summary>
        /// A nullable flag, written when set to either value and omitted only when null.
        /// </summary>
        [DataMember(Name = "preconvertNumbers", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Word_PreconvertNumbers",
            DefaultValue = false
            )]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Word.PreconvertNumbers",
            JsonListMappingMode.DoNotModify)]
        public bool? PreconvertNumbers { get; set; }

        /// <summary>
        /// Uses the general editor rather than the integer one, so unlike the size limits no lower
        /// bound is set. The editor default is 12.
        /// </summary>
        [DataMember(Name = "hourAdjustment", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Word_HourAdjustment",
            DefaultValue = 12
            )]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Word.HourAdjustment",
            JsonListMappingMode.DoNotModify)]
        public int? HourAdjustment { get; set; }

        /// <summary>
        /// ShowWhen matches this member's own key when its value is truthy, an empty string, false,
        /// 0 or empty, so a set value of true or false keeps the field visible. Changing it needs
        /// the SysAdmin level.
        /// </summary>
        [DataMember(Name = "hyphenateEnabled", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Word_HyphenateEnabled",
            DefaultValue = false,
            ShowWhen = @".parent._children{.key == 'hyphenateEnabled' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Word.HyphenateEnabled",
            JsonListMappingMode.DoNotModify)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SysAdmin)]
        public bool? HyphenateEnabled { get; set; }

        /// <summary>
        /// Shown only when the sibling hyphenateEnabled is strictly true, so a null or false hides
        /// the nested options. With no JsonMapping here, the child members carry their own paths,
        /// and SysAdmin level is needed to change them.
        /// </summary>
        [DataMember(Name = "hyphenateOptions", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Word_HyphenateOptions",
            ShowWhen = ".parent._children{ .key === 'hyphenateEnabled' && .value === true }")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SysAdmin)]
        public HyphenateOptions.HyphenateOptionsNode HyphenateOptions { get; set; }

        /// <summary>
        /// As a plain bool, false equals its type default and is left out of serialization. Changes
        /// need the VaultSettingsManager level, as in the PowerPoint node.
        /// </summary>
        [DataMember(Name = "updateOnlyMFilesFieldsOnFileMetadataSync", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Word_UpdateOnlyMFilesFieldsOnFileMetadataSync",
            DefaultValue = true
            )]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Word.UpdateOnlyMFilesFieldsOnFileMetadataSync",
            JsonListMappingMode.DoNotModify)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultSettingsManager)]
        public bool UpdateOnlyMFilesFieldsOnFileMetadataSync { get; set; }

        /// <summary>
        /// A non-nullable float edited with the float editor, defaulting to 2.4. A value of 0
        /// matches the type default and is omitted when serialized.
        /// </summary>
        [DataMember(Name = "qrScalingFactor", EmitDefaultValue = false, Order = 99)]
        [JsonConfFloatEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Word_QRScalingFactor",
            DefaultValue = 2.4f
            )]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Word.QRScalingFactor",
            JsonListMappingMode.DoNotModify)]
        public float QRScalingFactor { get; set; }

        /// <summary>
        /// A nullable flag with an editor default of false. Null is omitted from the serialized
        /// data, while an explicit false is written.
        /// </summary>
        [DataMember(Name = "extendedLanguageSupport", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Word_ExtendedLanguageSupport",
            DefaultValue = false
            )]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Word.ExtendedLanguageSupport",
            JsonListMappingMode.DoNotModify)]
        public bool? ExtendedLanguageSupport { get; set; }
    }
}
