/*
 * Holds the desktop metadata card's template extension strings as a data contract list, also
 * mapped to a registry JSON path using list mode OnlyInsertElements.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.MetadataCard.TemplateExtensions
{
    [DataContract]
    public class TemplateExtensionsNode
    {
        /// <summary>
        /// EmitDefaultValue false omits this member only when it is null, so the default empty list
        /// is still serialized.
        /// </summary>
        [DataMember(Name = "templateExtensionList", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label",
                        ChildName = "$$$__ChildLabel",
                        HelpText = "$$$__HelpText",
                        ResourceIdPrefix = "Client_Desktop_MetadataCard_TemplateExtension_List")]
        [JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.TemplateExtensions", JsonListMappingMode.OnlyInsertElements)]
        public List<string> TemplateExtensions { get; set; } = new List<string>();
    }
}
