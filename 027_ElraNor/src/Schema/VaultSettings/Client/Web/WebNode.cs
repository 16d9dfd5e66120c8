/*
 * Collects the web client settings: scalar values stored under $.VnextWeb in RegistryJson, plus
 * child nodes keyed pdfViewer, officeForWeb, theme, advancedQuickSearch, listing, exporting,
 * customBanner, desktop and primaryObjectTypes. Two members also carry a Registry attribute naming
 * a Server\Common value beside their JSON mapping, and several are tied to a named feature through
 * the Feature attribute. The in-app guidance, banner switch and web link migration settings use
 * hidden editors with fixed defaults. Security varies by member: some limit only changes to vault
 * admins, others limit viewing too.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.Client.Web.AdvancedQuickSearch;
using ElraNor.Schema.VaultSettings.Client.Web.CustomBanner;
using ElraNor.Schema.VaultSettings.Client.Web.Desktop;
using ElraNor.Schema.VaultSettings.Client.Web.Exporting;
using ElraNor.Schema.VaultSettings.Client.Web.Listing;
using ElraNor.Schema.VaultSettings.Client.Web.OfficeForWeb;
using ElraNor.Schema.VaultSettings.Client.Web.PdfViewer;
using ElraNor.Schema.VaultSettings.Client.Web.PrimaryObjectTypes;
using ElraNor.Schema.VaultSettings.Client.Web.Theme;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Web
{
    [DataContract]
    public class WebNode
    {
        private const string RESOURCE_PREFIX = "Client_Web";

        /// <summary>
        /// Bound twice: a Registry attribute naming Server\Common, NewWebAsDefault and the text
        /// "False", and a JsonMapping to $.VnextWeb.MarkAsDefaultWebClient.
        /// </summary>
        [DataMember(Name = "markAsDefaultWebClient", EmitDefaultValue = false, Order = 99)]
        [Registry(@"Server\Common", @"NewWebAsDefault", "False")]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_MarkAsDefaultWebClient")]
        [JsonMapping("RegistryJson", "$.VnextWeb.MarkAsDefaultWebClient", JsonListMappingMode.Strict)]
        [Security(ViewBy = SecurityAttribute.UserLevel.VaultAdmin, ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public bool? MarkAsDefaultWebClient { get; set; }

        /// <summary>
        /// pdfViewer, officeForWeb and theme have no JsonMapping or Security attribute at this
        /// level; ThemeNode, for one, declares mappings on its own properties.
        /// </summary>
        [DataMember(Name = "pdfViewer", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_PdfViewer")]
        public PdfViewerNode PdfViewer { get; set; }

        /// <summary>
        /// The serialized key and resource id come from officeForWeb, not from the property name
        /// Wopi, so renaming the property leaves stored data unchanged.
        /// </summary>
        [DataMember(Name = "officeForWeb", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_OfficeForWeb")]
        public OfficeForWebNode Wopi { get; set; }

        [DataMember(Name = "theme", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_Theme")]
        public ThemeNode Theme { get; set; }

        /// <summary>
        /// EmitDefaultValue true writes the key even when the value is null. The integer editor
        /// bounds it to 0..604800 with a default of 86400, and the upper bound is 7 × 86400.
        /// </summary>
        [DataMember(Name = "SessionTimeout", EmitDefaultValue = true, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = 86400, ResourceIdPrefix = RESOURCE_PREFIX + "_SessionTimeout", Min = 0, Max = 604800)]
        [JsonMapping("RegistryJson", "$.VnextWeb.SessionTimeout", JsonListMappingMode.Strict)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public int? SessionTimeout { get; set; }
        
        /// <summary>
        /// Same bounds as SessionTimeout but a default of 3600, which is 86400 / 24; the Feature
        /// attribute ties this member to a named feature.
        /// </summary>
        [DataMember(Name = "IdleSessionTimeout", EmitDefaultValue = true, Order = 99)]
		[Feature("ADI526_AutomaticLogoutForWeb")]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = 3600, ResourceIdPrefix = RESOURCE_PREFIX + "_IdleSessionTimeout", Min = 0, Max = 604800)]
        [JsonMapping("RegistryJson", "$.VnextWeb.IdleSessionTimeout", JsonListMappingMode.Strict)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public int? IdleSessionTimeout { get; set; }

        /// <summary>
        /// The editor range starts at 1, not 0, and reaches 500, with a default of 50.
        /// </summary>
        [DataMember(Name = "ResultsPerPage", EmitDefaultValue = true, Order = 99)]                                                                                                                                                  
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = 50, ResourceIdPrefix = RESOURCE_PREFIX + "_ResultsPerPage", Min = 1, Max = 500)]
        [JsonMapping("RegistryJson", "$.VnextWeb.ResultsPerPage", JsonListMappingMode.Strict)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public int? ResultsPerPage { get; set; }
        
        /// <summary>
        /// Non-nullable, so with EmitDefaultValue true a false value is still written. Its Registry
        /// attribute names Server\Common and EnableClassicWeb with the text "True" and an extra
        /// true argument, while the editor default is false.
        /// </summary>
        [DataMember(Name = "RedirectClassicWebUrl", EmitDefaultValue = true, Order = 99)]
        [Registry(@"Server\Common", @"EnableClassicWeb", "True", true)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = false, ResourceIdPrefix = RESOURCE_PREFIX + "_RedirectClassicWebUrl")]
        [JsonMapping("RegistryJson", "$.VnextWeb.RedirectClassicWebUrl", JsonListMappingMode.Strict)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public bool RedirectClassicWebUrl { get; set; }

        /// <summary>
        /// Security sits on the node itself, limiting changes to vault admins; no JsonMapping is
        /// declared at this level.
        /// </summary>
        [DataMember(Name = "advancedQuickSearch", EmitDefaultValue = false, Order = 99)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_AdvancedQuickSearch")]
        public AdvancedQuickSearchNode AdvancedQuickSearch { get; set; }

        /// <summary>
        /// Tied to a named feature and changeable only by vault admins; like advancedQuickSearch,
        /// it maps nothing itself.
        /// </summary>
        [DataMember(Name = "listing", EmitDefaultValue = false, Order = 99)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_Listing")]
        [Feature("SPY149_ViewWizardPhase4")]
        public ListingNode Listing { get; set; }

        /// <summary>
        /// Tied to a named feature but, unlike its neighbours, carries no Security attribute.
        /// </summary>
        [DataMember(Name = "exporting", EmitDefaultValue = false, Order = 99)]
        [Feature("CE453_CSVExport")]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_Exporting")]
        public ExportingNode Exporting { get; set; }

        /// <summary>
        /// Hidden editor with no label or resource id, only a default of false; both viewing and
        /// changing are limited to vault admins.
        /// </summary>
        [DataMember(Name = "EnableInAppGuidance", EmitDefaultValue = false, Order = 99)]
        [Security(ViewBy = SecurityAttribute.UserLevel.VaultAdmin, ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        [JsonConfEditor(Hidden = true, DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.VnextWeb.EnableInAppGuidance", JsonListMappingMode.Strict)]
        public bool? EnableInAppGuidance { get; set; }

        /// <summary>
        /// A non-nullable short with EmitDefaultValue false, so the value 0, which is also the
        /// editor default, is omitted from output.
        /// </summary>
        [DataMember(Name = "InAppGuidanceEnvironment", EmitDefaultValue = false, Order = 99)]
        [Security(ViewBy = SecurityAttribute.UserLevel.VaultAdmin, ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        [JsonConfEditor(Hidden = true, DefaultValue = 0)]
        [JsonMapping("RegistryJson", "$.VnextWeb.InAppGuidanceEnvironment", JsonListMappingMode.Strict)]
        public short InAppGuidanceEnvironment { get; set; }
        /// <summary>
        /// A null value is omitted; the editor default is the text "General".
        /// </summary>
        [DataMember(Name = "InAppGuidanceExperienceType", EmitDefaultValue = false, Order = 99)]
        [Security(ViewBy = SecurityAttribute.UserLevel.VaultAdmin, ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        [JsonConfEditor(Hidden = true, DefaultValue = "General")]
        [JsonMapping("RegistryJson", "$.VnextWeb.InAppGuidanceExperienceType", JsonListMappingMode.Strict)]
        public string InAppGuidanceExperienceType { get; set; }


        /// <summary>
        /// Hidden switch whose strict true value reveals customBanner through the ShowWhen on that
        /// member. Its mapping path sits inside $.VnextWeb.CustomBanner, the same object the banner
        /// node maps to.
        /// </summary>
        [DataMember(Name = "showCustomBannerConfiguration", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Hidden = true, DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.VnextWeb.CustomBanner.showCustomBannerConfiguration", JsonListMappingMode.Strict)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public bool? ShowCustomBannerConfiguration { get; set; }

        /// <summary>
        /// Shown only when showCustomBannerConfiguration is strictly true; like desktop, the whole
        /// node maps to one path.
        /// </summary>
        [DataMember(Name = "customBanner", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_CustomBanner", ShowWhen = ".parent._children{.key == 'showCustomBannerConfiguration' && .value === true }")]
        [Security(ViewBy = SecurityAttribute.UserLevel.VaultAdmin, ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        [JsonMapping("RegistryJson", "$.VnextWeb.CustomBanner", JsonListMappingMode.Strict)]
        public CustomBannerNode CustomBanner { get; set; }

        /// <summary>
        /// Hidden, default false, and limited to vault admins for both viewing and changing, like
        /// the in-app guidance switch.
        /// </summary>
        [DataMember(Name = "enableWebLinkMigrationToOnlineWeb", EmitDefaultValue = false, Order = 99)]
        [Security(ViewBy = SecurityAttribute.UserLevel.VaultAdmin, ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        [JsonConfEditor(Hidden = true, DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.VnextWeb.EnableWebLinkMigrationToOnlineWeb", JsonListMappingMode.Strict)]
        public bool? EnableWebLinkMigrationToOnlineWeb { get; set; }

        /// <summary>
        /// Typed with the DesktopNode imported from the Client.Web.Desktop namespace; the whole
        /// node maps to $.VnextWeb.Desktop.
        /// </summary>
        [DataMember(Name = "desktop", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_Desktop")]
        [JsonMapping("RegistryJson", "$.VnextWeb.Desktop", JsonListMappingMode.Strict)]
        public DesktopNode DesktopNode { get; set; }

        /// <summary>
        /// Tied to a named feature; it declares no mapping because each of its three slots maps to
        /// a full path of its own.
        /// </summary>
        [DataMember(Name = "primaryObjectTypes", EmitDefaultValue = false, Order = 99)]
        [Feature("CAT449_PrimaryObjectViews")]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_PrimaryObjectTypes")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public PrimaryObjectTypesNode PrimaryObjectTypes { get; set; }
    }
}
