/*
 * Holds the drag-and-drop settings node: two nullable flags, each paired with a path under
 * $.MFShell in the RegistryJson target, and a nested RestrictionsNode with no mapping of its own,
 * whose fields carry their own paths.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using ElraNor.Schema.VaultSettings.Client.Desktop.DragandDropOperations.Restrictions;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.DragandDropOperations
{
    [DataContract]
    public class DragAndDropOperationsNode
    {
        /// <summary>
        /// Starts null, and EmitDefaultValue = false drops null on write, so only an explicit true
        /// or false is stored; the editor's DefaultValue of true does not set the property.
        /// </summary>
        [DataMember(Name = "enableVirtualObjectsAsDropTargets", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_DragandDropOperations_EnableVirtualObjectsAsDropTargets", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.MFShell.EnableVirtualObjectsAsDropTargets")]
        public bool? EnableVirtualObjectsAsDropTargets { get; set; } = null;

        /// <summary>
        /// While null the whole child node is left out of the output; its fields only appear once
        /// an instance is assigned here.
        /// </summary>
        [DataMember(Name = "restrictions", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_DragandDropOperations_Restrictions")]
        public RestrictionsNode Restrictions { get; set; } = null;

        /// <summary>
        /// Its path nests one level deeper, under ObjectListing, unlike the sibling flag above.
        /// </summary>
        [DataMember(Name = "openCopyOrMoveDialogOnLeftButtonDnD", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_DragandDropOperations_OpenCopyOrMoveDialogOnLeftButtonDnD", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.MFShell.ObjectListing.OpenCopyOrMoveDialogOnLeftButtonDnD")]
        public bool? OpenCopyOrMoveDialogOnLeftButtonDnD { get; set; } = null;
    }
}
