/*
 * Describes web client theming: a ThemeEnabled switch, three uploaded images and an accent color.
 * The images use NvsResourceEditor, which names a resource built from NVS_RESOURCE_PREFIX, an
 * admin-configuration named-value type and a base64Data content key. The switch and the color use
 * the plain JSON editor. All four non-switch editors share JsPathThemeEnabled, so they appear only
 * once themeEnabled is true.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Web.Theme
{
    [DataContract]
    public class ThemeNode
    {
        private const string RESOURCE_PREFIX = "Client_Web_Theme";
        private const string NVS_RESOURCE_PREFIX = "M-Files.vNext.Resources";
        /// <summary>
        /// Matches a sibling with key themeEnabled whose value is strictly true, so a null or
        /// absent ThemeEnabled hides every editor that uses this path.
        /// </summary>
        private const string JsPathThemeEnabled = ".parent._children{.key == 'themeEnabled' && .value === true }";

        [DataMember(Name = "themeEnabled", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_ThemeEnabled", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.VnextWeb.Theme.ThemeEnabled", JsonListMappingMode.Strict)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public bool? ThemeEnabled { get; set; }

        /// <summary>
        /// AllowedExtensions and the Filters string (in display text|patterns form) list the same
        /// svg and png types and must be changed together. MaxSize here is 50000, against 10000 for
        /// the favicon.
        /// </summary>
        [DataMember(Name = "webLogo", EmitDefaultValue = false, Order = 99)]
        [NvsResourceEditor(NVS_RESOURCE_PREFIX + ".ThemeWebLogo", NvsType = MFNamedValueType.MFAdminConfiguration, NvsContentKey = "base64Data", Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_WebLogo", AllowedExtensions = new string[] { "svg", "png" }, MaxSize = 50000, Filters = "Image Files|*.svg;*.png;", ShowWhen = JsPathThemeEnabled)]
        [JsonMapping("RegistryJson", "$.VnextWeb.Theme.ThemeWebLogo", JsonListMappingMode.Strict)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public string WebLogo { get; set; }

        /// <summary>
        /// This member and FavIcon restrict viewing rather than changing and, unlike WebLogo, carry
        /// no JsonMapping.
        /// </summary>
        [DataMember(Name = "webLoginLogo", EmitDefaultValue = false, Order = 99)]
        [NvsResourceEditor(NVS_RESOURCE_PREFIX + ".ThemeWebLoginLogo", NvsType = MFNamedValueType.MFAdminConfiguration, NvsContentKey = "base64Data", Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_WebLoginLogo", AllowedExtensions = new string[] { "svg", "png" }, MaxSize = 50000, Filters = "Image Files|*.svg;*.png;", ShowWhen = JsPathThemeEnabled)]
        [Security(ViewBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public string WebLoginLogo { get; set; }

        /// <summary>
        /// Accepts only png, in both AllowedExtensions and Filters, with the smaller MaxSize of
        /// 10000.
        /// </summary>
        [DataMember(Name = "favIcon", EmitDefaultValue = false, Order = 99)]
        [NvsResourceEditor(NVS_RESOURCE_PREFIX + ".ThemeFavIcon", NvsType = MFNamedValueType.MFAdminConfiguration, NvsContentKey = "base64Data", Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_FavIcon", AllowedExtensions = new string[] { "png" }, MaxSize = 10000, Filters = "Image Files|*.png;", ShowWhen = JsPathThemeEnabled)]
        [Security(ViewBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public string FavIcon { get; set; }

        /// <summary>
        /// TypeEditor "color" selects a color editor; the value maps to ThemeAccentColor, a key
        /// name that differs from the property name.
        /// </summary>
        [DataMember(Name = "accentColor", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_AccentColor", TypeEditor = "color", ShowWhen = JsPathThemeEnabled)]
        [JsonMapping("RegistryJson", "$.VnextWeb.Theme.ThemeAccentColor", JsonListMappingMode.Strict)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public string AccentColor { get; set; }
    }
}
