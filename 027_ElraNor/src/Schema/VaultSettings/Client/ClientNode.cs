/*
 * Declares the root of the client settings tree: an Enabled switch followed by one child node per
 * client area (common, desktop, mobile, classicWeb, web, RestApi and WebCompanion). Every child's
 * editor carries the same ShowWhen expression, so the areas appear only while the sibling enabled
 * value is true. No member here has a JsonMapping or Security attribute; WebNode, for one,
 * declares those on its own properties.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using ElraNor.Schema.VaultSettings.Client.Common;
using ElraNor.Schema.VaultSettings.Client.Mobile;
using ElraNor.Schema.VaultSettings.Client.ClassicWeb;
using ElraNor.Schema.VaultSettings.Client.Web;
using ElraNor.Schema.VaultSettings.Client.WebCompanion;
using ElraNor.Schema.VaultSettings.Client.RestApi;
using ElraNor.Schema.VaultSettings.Client.Desktop;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client
{
    [DataContract]
    public class ClientNode
    {
        private const string RESOURCE_PREFIX = "Client";

        /// <summary>
        /// Non-nullable with Order 1, so it serializes ahead of the Order 99 children. With
        /// EmitDefaultValue false, a false value is omitted, which leaves the ShowWhen checks below
        /// with no true value to match.
        /// </summary>
        [DataMember(Name = "enabled", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_Enabled", DefaultValue = false)]
        public bool Enabled { get; set; }

        /// <summary>
        /// The expression searches the parent's children for key 'enabled' with a value strictly
        /// equal to true, so a missing, null or false enabled keeps this node hidden.
        /// </summary>
        [DataMember(Name = "common", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_Common", ShowWhen = ".parent._children{ .key == 'enabled' && .value === true }")]
        public CommonNode Common { get; set; }

        [DataMember(Name = "desktop", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_Desktop", ShowWhen = ".parent._children{ .key == 'enabled' && .value === true }")]
        public DesktopNode Desktop { get; set; }

        [DataMember(Name = "mobile", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_Mobile", ShowWhen = ".parent._children{ .key == 'enabled' && .value === true }")]
        public MobileNode Mobile { get; set; }

        [DataMember(Name = "classicWeb", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_ClassicWeb", ShowWhen = ".parent._children{ .key == 'enabled' && .value === true }")]
        public ClassicWebNode ClassicWeb { get; set; }

        [DataMember(Name = "web", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_Web", ShowWhen = ".parent._children{ .key == 'enabled' && .value === true }")]
        public WebNode Web { get; set; }
        
        /// <summary>
        /// The serialized keys RestApi and WebCompanion are PascalCase, unlike the other members;
        /// stored settings depend on these exact strings.
        /// </summary>
        [DataMember(Name = "RestApi", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_RestApi", ShowWhen = ".parent._children{ .key == 'enabled' && .value === true }")]
        public RestApiNode RestApi { get; set; }

        [DataMember(Name = "WebCompanion", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_WebCompanion", ShowWhen = ".parent._children{ .key == 'enabled' && .value === true }")]
        public SupportedFileExtensionNode WebCompanion { get; set; }

    }
}
