/*
 * Models a custom web banner: a background colour, a font colour, an uploadable font, a font type
 * and a list of content entries, each with a type, text and value. Banner-level settings map to
 * single paths under $.VnextWeb.CustomBanner. Each content entry maps its fields through
 * Content[*], so one entry class covers every array element. Both enum members pass through
 * EnumNameToNameMapper for RegistryJson. Only the banner-level members carry Security attributes
 * limiting changes to administrators.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Web.CustomBanner
{
    /// <summary>
    /// NameMember points at the serialized name 'type', not the C# name, so renaming that
    /// DataMember means changing it here too.
    /// </summary>
    [DataContract]
    [JsonConfEditor(NameMember = "type")]
    public class CustomBannerContentNode
    {
        /// <summary>
        /// Because this enum is not nullable and EmitDefaultValue is false, its zero-valued member
        /// is left out when serializing. A missing type then reads back as that same member.
        /// </summary>
        [DataMember(Name = "type", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.CustomBanner.Content[*].Type")]
        [JsonValueMapper(typeof(EnumNameToNameMapper), "RegistryJson")]
        [JsonConfEditor(
             Label = "$$$__Label",
             HelpText = "$$$__HelpText",
             ResourceIdPrefix = "Client_Web_CustomBanner_Content_Type")]
        public ContentType Type { get; set; }

        [DataMember(Name = "text", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.CustomBanner.Content[*].Text")]
        [JsonConfEditor(
             Label = "$$$__Label",
             HelpText = "$$$__HelpText",
             ResourceIdPrefix = "Client_Web_CustomBanner_Content_Text")]
        public string Text { get; set; }

        /// <summary>
        /// For Text and Value, null is omitted when serializing, but an empty string is written,
        /// because only null is the default for string.
        /// </summary>
        [DataMember(Name = "value", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.CustomBanner.Content[*].Value")]
        [JsonConfEditor(
             Label = "$$$__Label",
             HelpText = "$$$__HelpText",
             ResourceIdPrefix = "Client_Web_CustomBanner_Content_Value")]
        public string Value { get; set; }
    }

    [DataContract]
    public class CustomBannerNode
    {
        /// <summary>
        /// Stored as a plain string. Nothing in this class checks its format, and the colour editor
        /// is the only thing shaping it.
        /// </summary>
        [DataMember(Name = "colorBackground", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.CustomBanner.Color")]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_CustomBanner_ColorBackground",
            TypeEditor = "color")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        public string Color { get; set; }

        /// <summary>
        /// Has no JsonMapping of its own. The registry paths come from the per-element Content[*]
        /// mappings on CustomBannerContentNode.
        /// </summary>
        [DataMember(Name = "content", EmitDefaultValue = false, Order = 99)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ChildName = "$$$__ChildLabel",
            ResourceIdPrefix = "Client_Web_CustomBanner_Content")]
        public List<CustomBannerContentNode> Content { get; set; }

        [DataMember(Name = "fontColor", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.CustomBanner.FontColor")]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_CustomBanner_FontColor",
            TypeEditor = "color")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        public string FontColor { get; set; }

        /// <summary>
        /// Keeps the uploaded font as a named value under the content key base64Data.
        /// AllowedExtensions and the Filters string list the same four extensions and must be
        /// edited together.
        /// </summary>
        [DataMember(Name = "fontFamily", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.CustomBanner.FontFamily")]
        [NvsResourceEditor(
            "M-Files.vNext.Resources.BannerFont",
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_CustomBanner_FontFamily",
            NvsType = MFNamedValueType.MFSystemAdminConfiguration,
            NvsContentKey = "base64Data",
            AllowedExtensions = new[] { "ttf", "otf", "woff", "woff2" },
            MaxSize = 1048576,
            Filters = "Font Files|*.ttf;*.otf;*.woff;*.woff2")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        public string FontFamily { get; set; }

        /// <summary>
        /// Not nullable, so, like the content type, its zero-valued member is dropped when
        /// serializing.
        /// </summary>
        [DataMember(Name = "fontType", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.CustomBanner.FontType")]
        [JsonValueMapper(typeof(EnumNameToNameMapper), "RegistryJson")]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_CustomBanner_FontType")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        public FontType FontType { get; set; }
    }
}
