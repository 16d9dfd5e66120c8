/*
 * Groups the settings shared across clients into four child nodes: metadata card, Office for the
 * web, help center and templates. Each child is a nested object with its own editor entry but no
 * mapping path here, and a null child is omitted when serialized.
 */
using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.Client.Common.MetadataCard;
using ElraNor.Schema.VaultSettings.Client.Common.OfficeForWeb;
using ElraNor.Schema.VaultSettings.Client.Common.HelpCenter;
using ElraNor.Schema.VaultSettings.Client.Common.Templates;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Common
{
    [DataContract]
    public class CommonNode
    {
        [DataMember(Name = "metadataCard", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_MetadataCard")]
        public MetadataCardNode MetadataCard { get; set; }

        /// <summary>
        /// The C# name Wopi differs from its serialized key officeForWeb; anything reading the
        /// serialized form must use the key.
        /// </summary>
        [DataMember(Name = "officeForWeb", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_OfficeForWeb")]
        public OfficeForWebNode Wopi { get; set; }

        /// <summary>
        /// This key and the Templates key are written with a leading capital, unlike their
        /// camel-case siblings, and are serialized exactly as given.
        /// </summary>
        [DataMember(Name = "HelpCenter", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_HelpCenter")]
        public HelpCenterNode HelpCenter { get; set; }

        [DataMember(Name = "Templates", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_Templates")]
        public TemplatesNode Templates { get; set; }
    }
}
