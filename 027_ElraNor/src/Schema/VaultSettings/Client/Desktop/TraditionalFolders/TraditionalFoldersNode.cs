/*
 * Holds the mode for hiding traditional folders, mapped to
 * $.MFShell.TraditionalFolders.HideTraditionalFolders in the RegistryJson target.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.TraditionalFolders
{
    [DataContract]
    public class TraditionalFoldersNode
    {
        /// <summary>
        /// Starts at the enum's zero value, which EmitDefaultValue = false keeps out of output.
        /// </summary>
        [DataMember(Name = "hideTraditionalFolders", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_TraditionalFolders_HideTraditionalFolders", DefaultValue = HideTraditionalFoldersMode.Disabled)]
        [JsonMapping("RegistryJson", "$.MFShell.TraditionalFolders.HideTraditionalFolders")]
        public HideTraditionalFoldersMode HideTraditionalFolders { get; set; }
    }
}
