/*
 * Declares the option types for full-text indexing settings: two bit-flag enums,
 * DtSearchFieldFlags and DtSearchTextFlags, and one single-choice enum, DtSearchHyphenSettings. In
 * the flag types one int holds any mix of options, and each named option owns its own bit. A
 * hyphen setting holds exactly one value. JsonConfEditor attributes set Label, HelpText,
 * ResourceIdPrefix, DefaultValue or Hidden on each member, and code that stores or compares these
 * values as numbers relies on every member keeping its current value.
 */
using System;

using Newtonsoft.Json;

using CyviRel.VAF.Configuration;

namespace ElraNor.Schema.VaultSettings.Search.FullTextSearch
{
    /// <summary>
    /// Flags lets values combine with bitwise OR and makes ToString list the names of the set bits.
    /// The JsonConverter attribute has Newtonsoft use JsonConfFlagConverter for this type instead
    /// of its default, which writes an enum as a bare number.
    /// </summary>
    [JsonConverter(typeof(JsonConfFlagConverter))]
    [Flags]
    public enum DtSearchFieldFlags
    {
        /// <summary>
        /// None (0) is the empty combination. HasFlag(None) is true for every value, so check for
        /// "no options" with value == None, not with HasFlag.
        /// </summary>
        None = 0,
        /// <summary>
        /// Hidden is set here and on four other members: HtmlShowHiddenContent, HtmlNoHeaderFields,
        /// OfficeSkipHiddenContent and ShowNtfsProperties. None of these five has a Label or
        /// HelpText. This bit, 0x1, is separate from SkipFilenameFieldPath at 0x4000.
        /// </summary>
        [JsonConfEditor(Hidden = true)]
        SkipFilenameField = 0x00000001,
        /// <summary>
        /// Every member apart from None and HtmlShowHiddenContent is a single bit, each a different
        /// power of two from 0x1 up to 0x40000000 (bit 30). A new option must take a bit no member
        /// holds, or the two options become indistinguishable once combined.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_SkipDocumentProperties",
            DefaultValue = false
            )]
        SkipDocumentProperties = 0x00000002,
        /// <summary>
        /// HtmlShowLinks through HtmlShowNoframesContent hold the seven consecutive bits 0x4 to
        /// 0x100, which HtmlShowHiddenContent gathers under one name. DefaultValue is false here
        /// and on every visible field flag except SkipEmailHeaders.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_HtmlShowLinks",
            DefaultValue = false
            )]
        HtmlShowLinks = 0x00000004,
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_HtmlShowImgSrc",
            DefaultValue = false
            )]
        HtmlShowImgSrc = 0x00000008,
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_HtmlShowComments",
            DefaultValue = false
            )]
        HtmlShowComments = 0x00000010,
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_HtmlShowScripts",
            DefaultValue = false
            )]
        HtmlShowScripts = 0x00000020,
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_HtmlShowStylesheets",
            DefaultValue = false)]
        HtmlShowStylesheets = 0x00000040,
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_HtmlShowMetatags",
            DefaultValue = false
            )]
        HtmlShowMetatags = 0x00000080,
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_HtmlShowNoframesContent",
            DefaultValue = false)]
        HtmlShowNoframesContent = 0x00000100,
        /// <summary>
        /// This is a composite, not a bit of its own: 0x4 | 0x8 | 0x10 | 0x20 | 0x40 | 0x80 | 0x100
        /// = 0x1FC. HasFlag(HtmlShowHiddenContent) is therefore true only when all seven HtmlShow
        /// bits are set. Likewise, value &amp; ~HtmlShowHiddenContent clears all seven at once, and
        /// ToString on a value of exactly 0x1FC prints this single name instead of the seven.
        /// </summary>
        [JsonConfEditor(Hidden = true)]
        HtmlShowHiddenContent = (HtmlShowLinks | HtmlShowImgSrc | HtmlShowComments | HtmlShowStylesheets | HtmlShowScripts | HtmlShowMetatags | HtmlShowNoframesContent),
        /// <summary>
        /// 0x200 is the first bit past the HtmlShow range, so HtmlNoHeaderFields is not part of
        /// HtmlShowHiddenContent and must be set or cleared on its own.
        /// </summary>
        [JsonConfEditor(Hidden = true)]
        HtmlNoHeaderFields = 0x00000200,
        /// <summary>
        /// OfficeSkipHiddenContent is bit 0x400 and shares no bits with HtmlShowHiddenContent, so
        /// setting one never sets or clears the other.
        /// </summary>
        [JsonConfEditor(Hidden = true)]
        OfficeSkipHiddenContent = 0x00000400,
        /// <summary>
        /// XmlHideFieldNames (0x800) and XmlSkipAttributes (0x2000) are separate bits, so either or
        /// both may be set.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_XmlHideFieldNames",
            DefaultValue = false
            )]
        XmlHideFieldNames = 0x00000800,
        [JsonConfEditor(Hidden = true)]
        ShowNtfsProperties = 0x00001000,
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_XmlSkipAttributes",
            DefaultValue = false
            )]
        XmlSkipAttributes = 0x00002000,
        /// <summary>
        /// This visible bit, 0x4000, is independent of the hidden SkipFilenameField at 0x1; setting
        /// one leaves the other unchanged.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_SkipFilenameFieldPath",
            DefaultValue = false
            )]
        SkipFilenameFieldPath = 0x00004000,
        /// <summary>
        /// If set indexing PDF files will skip PDF attachments
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_PdfSkipAttachments",
            DefaultValue = false
            )]
        PdfSkipAttachments = 0x00008000,
        /// <summary>
        /// From 0x10000 onward the values need more than 16 bits. The underlying type is int, so
        /// every bit up to 0x40000000 still fits as a positive value.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_HtmlSkipInputValues",
            DefaultValue = false
            )]
        HtmlSkipInputValues = 0x00010000,
        /// <summary>
        /// If set HTML image ALT text will NOT be indexed
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_HtmlSkipImageAlt",
            DefaultValue = false
            )]
        HtmlSkipImageAlt = 0x00020000,
        /// <summary>
        /// If set the indexer will generate a __file_type field for every file indexed
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_IncludeFileTypeField",
            DefaultValue = false
            )]
        IncludeFileTypeField = 0x00040000,
        /// <summary>
        /// If set the indexer will generate a __file_type_id field for every file indexed
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_IncludeFileTypeIdField",
            DefaultValue = false
            )]
        IncludeFileTypeIdField = 0x00080000,
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_SkipDataSourceFields",
            DefaultValue = false
            )]
        SkipDataSourceFields = 0x00100000,
        /// <summary>
        /// This is the only field flag with DefaultValue = true; every other visible member of this
        /// enum has false.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_SkipEmailHeaders",
            DefaultValue = true
            )]
        SkipEmailHeaders = 0x00200000,
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_IndexArchiveFileLists",
            DefaultValue = false
            )]
        IndexArchiveFileLists = 0x00400000,
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_IncludeDocumentPropertiesCaption",
            DefaultValue = false
            )]
        IncludeDocumentPropertiesCaption = 0x00800000,
        /// <summary>
        /// If set, indexes image properties for any indexed files that have image data.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_ShowImageProperties",
            DefaultValue = false
            )]
        ShowImageProperties = 0x01000000,
        /// <summary>
        /// SkipEmailProperties (0x2000000) and SkipEmailHeaders (0x200000) are separate bits,
        /// sixteen times apart, so each can be set without the other.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_SkipEmailProperties",
            DefaultValue = false
            )]
        SkipEmailProperties = 0x02000000,
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_PdfShowLinks",
            DefaultValue = false
            )]
        PdfShowLinks = 0x04000000,
        /// <summary>
        /// GenerateMd5Hash (0x08000000) and GenerateSha256Hash (0x10000000) are separate bits, and
        /// the type allows both at once.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_GenerateMd5Hash",
            DefaultValue = false
            )]
        GenerateMd5Hash = 0x08000000,
        /// <summary>
        /// The last member, NormalizeEmailAddresses, takes 0x40000000. The only bit left is
        /// 0x80000000, the int sign bit, so one more option would make a combined value that
        /// includes it negative.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_GenerateSha256Hash",
            DefaultValue = false
            )]
        GenerateSha256Hash = 0x10000000,
        /// <summary>
        /// HTML header elements (H1 - H6) are indexed as separate fields during HTML content extraction.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_HtmlIndexHeadersAsFields",
            DefaultValue = false
            )]
        HtmlIndexHeadersAsFields = 0x20000000,
        /// <summary>
        /// Email addresses will be normalized when indexing which means they will be converted to using dot-style domains.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_FieldFlags_NormalizeEmailAddresses",
            DefaultValue = false
            )]
        NormalizeEmailAddresses = 0x40000000,
    }

    /// <summary>
    /// Unlike the two flag types, this enum has no Flags attribute and holds one choice.
    /// HyphenAsAll = 4 is its own value, not an OR of the others: HyphenAsIgnore | HyphenAsHyphen |
    /// HyphenAsSpace is 1 | 2 | 3 = 3, which equals HyphenAsSpace.
    /// </summary>
    public enum DtSearchHyphenSettings
    {
        /// <summary>
        /// Undefined is 0, the value of an unset field of this type, and it is the only hyphen
        /// member marked Hidden.
        /// </summary>
        [JsonConfEditor(Hidden = true)]
        Undefined = 0,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Search_FullTextSearch_HyphenSettings_HyphenAsIgnore"
            )]
        HyphenAsIgnore = 1,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Search_FullTextSearch_HyphenSettings_HyphenAsHyphen"
            )]
        HyphenAsHyphen = 2,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Search_FullTextSearch_HyphenSettings_HyphenAsSpace"
            )]
        HyphenAsSpace = 3,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Search_FullTextSearch_HyphenSettings_HyphenAsAll"
            )]
        HyphenAsAll = 4
    }

    /// <summary>
    /// This uses the same Flags and JsonConfFlagConverter pairing as DtSearchFieldFlags, but its
    /// bit positions mean different options. For example, 0x01 is SkipNumericValues here and
    /// SkipFilenameField there, so a value cast from one type to the other changes meaning.
    /// </summary>
    [JsonConverter(typeof(JsonConfFlagConverter))]
    [Flags]
    public enum DtSearchTextFlags
    {
        None = 0,
        /// <summary>
        /// Skip numeric values
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_TextFlags_SkipNumericValues",
            DefaultValue = false
            )]
        SkipNumericValues = 0x01,
        /// <summary>
        /// If SkipNumericValues flag above is not set, numbers of 7 or more consecutive digits will still be skipped.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_TextFlags_SkipXFirstAndLast",
            DefaultValue = false
            )]
        SkipXFirstAndLast = 0x02,
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_TextFlags_RecognizeDates",
            DefaultValue = false
            )]
        RecognizeDates = 0x04,
        /// <summary>
        /// RecognizeDatesPresumeDmy (0x08) and RecognizeDatesPresumeYmd (0x10) are separate bits,
        /// each apart from RecognizeDates (0x04). Nothing in the type stops both presume flags
        /// being set together.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_TextFlags_RecognizeDatesPresumeDMY",
            DefaultValue = false
            )]
        RecognizeDatesPresumeDmy = 0x08,
        /// <summary>
        /// 0x010 equals 0x10, which is 16; the leading zero has no effect, and likewise 0x020 is 32
        /// and 0x0100 is 256 below. AutoBreakCjk, the next member, is the only text flag with
        /// DefaultValue = true.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_TextFlags_RecognizeDatesPresumeYMD",
            DefaultValue = false
            )]
        RecognizeDatesPresumeYmd = 0x010,
        /// <summary>
        /// If set AutoBreak will use the phrase matching code for CJK text.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_TextFlags_AutoBreakCJK",
            DefaultValue = true
            )]
        AutoBreakCjk = 0x020,
        /// <summary>
        /// Reserved1 (0x40) and Reserved2 (0x80) are hidden but still belong to the enum, so the
        /// next option, XmlAsText, sits at 0x100.
        /// </summary>
        [JsonConfEditor(Hidden = true)]
        Reserved1 = 0x040,
        [JsonConfEditor(Hidden = true)]
        Reserved2 = 0x080,
        /// <summary>
        /// When set the semantic information of XML files is ignored, and the file is treated as text.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_TextFlags_XmlAsText",
            DefaultValue = false
            )]
        XmlAsText = 0x0100,
        /// <summary>
        /// When set NTFS databases are treated as normal text files instead of a collection metadata and files.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_TextFlags_DatabasesAsText",
            DefaultValue = false
            )]
        DatabasesAsText = 0x0200,
        /// <summary>
        /// Ignore changed text in revisions.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_TextFlags_HideRevisions",
            DefaultValue = false
            )]
        HideRevisions = 0x0800,
        /// <summary>
        /// Do not index the navigation element of an HTML file
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_TextFlags_HtmlSkipNav",
            DefaultValue = false
            )]
        HtmlSkipNav = 0x01000,
        /// <summary>
        /// Normally the indexer will skip HTML that contains an "X-UA-Compatible: noindex" header.
        /// This flag causes it to be indexed
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_TextFlags_HtmlIgnoreNoIndex",
            DefaultValue = false
            )]
        HtmlIgnoreNoIndex = 0x02000,
        /// <summary>
        /// For email files the date in the "Sent" header will be used instead of the file system file date.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Search_FullTextSearch_TextFlags_UseEmailDateAsFileDate",
            DefaultValue = false
            )]
        UseEmailDateAsFileDate = 0x04000,
        /// <summary>
        /// DisableBetaParsers (0x400000) and EnableBetaParsers (0x800000) are separate bits, so a
        /// value can carry both or neither; the type does not make them exclusive.
        /// </summary>
        [JsonConfEditor(Hidden = true)]
        DisableBetaParsers = 0x400000,
        [JsonConfEditor(Hidden = true)]
        EnableBetaParsers = 0x0800000,
        /// <summary>
        /// Reserved4 to Reserved6 take 0x10000000, 0x20000000 and 0x40000000, bits 28 to 30, the
        /// highest bits below the int sign bit.
        /// </summary>
        [JsonConfEditor(Hidden = true)]
        Reserved4 = 0x10000000,
        [JsonConfEditor(Hidden = true)]
        Reserved5 = 0x20000000,
        [JsonConfEditor(Hidden = true)]
        Reserved6 = 0x40000000,
    }
}
