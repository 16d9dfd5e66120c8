/*
 * Holds the restrictions on dropping and pasting out of the desktop client, both mapped under
 * $.MFShell.PreventExportFromDesktop in the RegistryJson target.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.DragandDropOperations.Restrictions
{
    [DataContract]
    public class RestrictionsNode
    {
        /// <summary>
        /// Non-nullable with no initializer, so a new node holds the enum's zero value, and
        /// EmitDefaultValue = false omits that value on write rather than storing it.
        /// </summary>
        [DataMember(Name = "preventDropAndPasteOutFromMFiles", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_DragandDropOperations_Restrictions_PreventDropAndPasteOutFromMFiles", DefaultValue = PreventDropAndPasteMode.NoPrevention)]
        [JsonMapping("RegistryJson", "$.MFShell.PreventExportFromDesktop.PreventDropAndPasteOutFromMFiles")]
        public PreventDropAndPasteMode PreventDropAndPasteOutFromMFiles { get; set; }

        /// <summary>
        /// Null is omitted, but false is written, since false is not the default of bool?.
        /// </summary>
        [DataMember(Name = "failDropAndPasteSilently", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_DragandDropOperations_Restrictions_FailDropAndPasteSilently", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.MFShell.PreventExportFromDesktop.FailDropAndPasteSilently")]
        public bool? FailDropAndPasteSilently { get; set; } = null;
    }
}
