/*
 * Holds the hyphenation settings that nest under the Word node of PDF conversion. Although nested,
 * each member maps straight to the Word branch of the server JSON, not to a HyphenateOptions
 * branch. There they sit beside the other Word keys.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.PdfConversion.Word.HyphenateOptions
{
    [DataContract]
    public class HyphenateOptionsNode
    {
        /// <summary>
        /// Explicit Order values 1 to 3 fix the serialized order as the path first, then the two
        /// flags, instead of the alphabetical order used for equal Order values. The default is a
        /// folder path ending in a backslash.
        /// </summary>
        [DataMember(Name = "dictionaryPath", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(
           Label = "$$$__Label",
           HelpText = "$$$__HelpText",
           ResourceIdPrefix = "PdfConversion_Word_HyphenateOptions_DictionaryPath",
           DefaultValue = "C:\\Hyphenation\\"
           )]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Word.DictionaryPath",
            JsonListMappingMode.DoNotModify)]
        public string DictionaryPath { get; set; }

        /// <summary>
        /// Null is omitted from the serialized data, while an explicit false is written. The editor
        /// suggests true.
        /// </summary>
        [DataMember(Name = "hyphenateOnlyAutoHyphenated", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Word_HyphenateOptions_HyphenateOnlyAutoHyphenated",
            DefaultValue = true
            )]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Word.HyphenateOnlyAutoHyphenated",
            JsonListMappingMode.DoNotModify)]
        public bool? HyphenateOnlyAutoHyphenated { get; set; }

        /// <summary>
        /// Follows the same pattern as the flag above: nullable, omitted only when null, and
        /// defaulting to true in the editor.
        /// </summary>
        [DataMember(Name = "noUglyHyphenation", EmitDefaultValue = false, Order = 3)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "PdfConversion_Word_HyphenateOptions_NoUglyHyphenation",
            DefaultValue = true
            )]
        [JsonMapping(
            "ServerJson",
            @"$.MFServer.PDFConverter.Word.NoUglyHyphenation",
            JsonListMappingMode.DoNotModify)]
        public bool? NoUglyHyphenation { get; set; }
    }
}
