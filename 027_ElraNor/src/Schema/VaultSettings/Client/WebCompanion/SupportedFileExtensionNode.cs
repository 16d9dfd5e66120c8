/*
 * Holds, as a list of strings that only administrators may change, the file extensions the web
 * companion supports.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRel.VAF.Configuration.JsonEditor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.WebCompanion
{
    /// <summary>
    /// File extension list for the web companion, stored under PriveTecCompanion.
    /// </summary>
    [DataContract]
    public class SupportedFileExtensionNode
    {
        /// <summary>
        /// The initializer gives each new instance an empty list. Since null is the only default
        /// for this type, an empty list is still emitted. The private setter lets outside code
        /// change the contents but not replace the list.
        /// </summary>
        [DataMember(Name = "SupportedFileExtensions", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.PriveTecCompanion.SupportedFileExtensions")]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ChildName = "$$$__ChildLabel",
            ResourceIdPrefix = "WebCompanion_SupportedFileExtensions")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        public List<string> SupportedFileExtensions { get; private set; } = new List<string>();
    }
}
