/*
 * Holds the classic web client's on/off switches for controls. Each switch is a nullable flag that
 * a configuration editor presents with a default, and that a JSON mapping ties to a path in the
 * RegistryJson target. Every property carries the same three attributes: a data member name,
 * editor metadata and a mapping path. All flags are nullable and EmitDefaultValue is false, so an
 * unset flag is left out of serialized output and only values that were actually set get written.
 */
using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.ClassicWeb.Controls
{
    /// <summary>
    /// Only members marked DataMember are serialized. Each member's JSON key comes from its Name,
    /// not the C# property name, so renaming a property keeps stored data readable, while changing
    /// a Name does not.
    /// </summary>
    [DataContract]
    public class ControlsNode
    {
        /// <summary>
        /// All members share Order 99, so their relative order comes from the serializer's tie rule
        /// rather than from declaration order; the data-contract serializer sorts equal-Order
        /// members alphabetically.
        /// </summary>
        [DataMember(Name = "canSaveViewSettings", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Controls_CanSaveViewSettings", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.Web.Controls.CanSaveViewSettings")]
        public bool? CanSaveViewSettings { get; set; }

        [DataMember(Name = "saveSearchTerms", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Controls_SaveSearchTerms", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.Web.Controls.SaveSearchTerms")]
        public bool? SaveSearchTerms { get; set; }

        [DataMember(Name = "showAdvancedSearch", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Controls_ShowAdvancedSearch", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.Web.Controls.ShowAdvancedSearch")]
        public bool? ShowAdvancedSearch { get; set; }

        [DataMember(Name = "showCheckoutDialog", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Controls_ShowCheckoutDialog", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.Web.Controls.ShowCheckoutDialog")]
        public bool? ShowCheckoutDialog { get; set; }

        [DataMember(Name = "showContextMenu", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Controls_ShowContextMenu", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.Web.Controls.ShowContextMenu")]
        public bool? ShowContextMenu { get; set; }

        [DataMember(Name = "showHiddenProperties", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Controls_ShowHiddenProperties", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.Web.Controls.ShowHiddenProperties")]
        public bool? ShowHiddenProperties { get; set; }

        /// <summary>
        /// This is the only flag here whose editor default is false; every other flag in this class
        /// defaults to true.
        /// </summary>
        [DataMember(Name = "showSearchInRightPane", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Controls_ShowSearchInRightPane", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.Web.Controls.ShowSearchInRightPane")]
        public bool? ShowSearchInRightPane { get; set; }

        [DataMember(Name = "showStateTransitionDialog", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Controls_ShowStateTransitionDialog", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.Web.Controls.ShowStateTransitionDialog")]
        public bool? ShowStateTransitionDialog { get; set; }

        [DataMember(Name = "showWorkFlowLinkInPropPane", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Controls_ShowWorkFlowLinkInPropPane", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.Web.Controls.ShowWorkFlowLinkInPropPane")]
        public bool? ShowWorkFlowLinkInPropPane { get; set; }

        /// <summary>
        /// From this flag on, the mapping path sits directly under $.Web instead of $.Web.Controls.
        /// These last four flags are stored outside the Controls branch of RegistryJson, even
        /// though they live in this node.
        /// </summary>
        [DataMember(Name = "showBreadCrumb", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Controls_ShowBreadCrumb", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.Web.ShowBreadCrumb")]
        public bool? ShowBreadCrumb { get; set; }

        [DataMember(Name = "showMetadataPreview", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Controls_ShowMetadataPreview", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.Web.ShowMetadataPreview")]
        public bool? ShowMetadataPreview { get; set; }

        [DataMember(Name = "showTopMenu", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Controls_ShowTopMenu", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.Web.ShowTopMenu")]
        public bool? ShowTopMenu { get; set; }

        /// <summary>
        /// This is the last of the four $.Web-level flags. A new flag added here must choose
        /// between the two parent paths the class mixes.
        /// </summary>
        [DataMember(Name = "showNewWebNotification", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Controls_ShowNewWebNotification", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.Web.ShowNewWebNotification")]
        public bool? ShowNewWebNotification { get; set; }
    }
}
