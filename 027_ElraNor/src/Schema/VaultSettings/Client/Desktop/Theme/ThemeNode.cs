/*
 * Holds the desktop theme: an enable switch, a logo file and three colours. The logo and colour
 * editors each carry a ShowWhen condition that looks for a sibling keyed themeEnabled whose value
 * is strictly true, so they only display once ThemeEnabled is on. The switch and colours map to
 * paths under $.MFShell.Theme in RegistryJson, while the logo goes through a named-value resource
 * editor instead, and every member carries the same VaultAdmin ChangeBy security attribute.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Theme
{
    [DataContract]
    public class ThemeNode
    {
        /// <summary>
        /// Holds the same condition text that the ShowWhen arguments below repeat as literals, so
        /// editing this constant alone does not change them.
        /// </summary>
        private const string JsPathThemeEnabled = ".parent._children{.key == 'themeEnabled' && .value === true }";

        /// <summary>
        /// Its data member name themeEnabled is the key the ShowWhen conditions match on, so
        /// renaming it stops the logo and colour editors from ever showing.
        /// </summary>
        [DataMember(Name = "themeEnabled", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Theme_Enabled", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.MFShell.Theme.ThemeEnabled")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public bool? ThemeEnabled { get; set; } = null;

        /// <summary>
        /// Has no JsonMapping; the editor keeps the file under the named value it gives, with the
        /// content under the base64Data key, and accepts only svg or png within MaxSize 50000.
        /// </summary>
        [DataMember(Name = "desktopLogo", EmitDefaultValue = false, Order = 99)]
        [NvsResourceEditor("M-Files.Desktop.Resources.Logo", NvsType = MFNamedValueType.MFNamedValueTypeUtf8Json, NvsContentKey = "base64Data", Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Theme_Logo", AllowedExtensions = new String[] { "svg", "png" }, MaxSize = 50000, Filters = "Image Files|*.svg;*.png;", ShowWhen = ".parent._children{.key == 'themeEnabled' && .value === true }") ]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public string Logo { get; set; } = null;

        /// <summary>
        /// TypeEditor "color" is passed to the editor, but the value itself is a plain string with
        /// no format check in this class.
        /// </summary>
        [DataMember(Name = "headerColor", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Theme_HeaderColor", TypeEditor = "color", ShowWhen = ".parent._children{.key == 'themeEnabled' && .value === true }")]
        [JsonMapping("RegistryJson", "$.MFShell.Theme.HeaderColor")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public string HeaderColor { get; set; } = null;

        [DataMember(Name = "accentColor", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Theme_AccentColor", TypeEditor = "color", ShowWhen = ".parent._children{.key == 'themeEnabled' && .value === true }")]
        [JsonMapping("RegistryJson", "$.MFShell.Theme.AccentColor")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public string AccentColor { get; set; } = null;

        /// <summary>
        /// Like the other two colours, it is only shown when the theme is enabled, and it stays
        /// null, and so unwritten, until set.
        /// </summary>
        [DataMember(Name = "breadcrumbColor", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Theme_BreadcrumbColor", TypeEditor = "color", ShowWhen = ".parent._children{.key == 'themeEnabled' && .value === true }")]
        [JsonMapping("RegistryJson", "$.MFShell.Theme.BreadcrumbColor")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public string BreadcrumbColor { get; set; } = null;
    }
}
