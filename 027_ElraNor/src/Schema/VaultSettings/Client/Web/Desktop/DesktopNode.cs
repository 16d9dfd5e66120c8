/*
 * Holds desktop settings for the web client across three nested namespaces. DesktopNode carries a
 * desktop experience flag and mode, then leads through DragAndDropOperationsNode to
 * RestrictionsNode, which holds the drag-and-drop restrictions. The two intermediate nodes have no
 * JsonMapping, so only leaf values reach RegistryJson. Their paths sit under
 * $.VnextWeb.Desktop.PreventExportFromDesktop rather than following the class nesting.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Web.Desktop
{
    [DataContract]
    public class DesktopNode
    {
        /// <summary>
        /// Both experience members can be viewed and changed only by administrators. Using bool?
        /// keeps an explicit false in the output, which a plain bool with EmitDefaultValue = false
        /// would drop.
        /// </summary>
        [DataMember(Name = "desktopExperienceDesktopSet", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.Desktop.DesktopExperienceDesktopSet")]
        [JsonConfEditor(
            DefaultValue = false,
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_Desktop_DesktopExperienceDesktopSet")]
        [Security(ViewBy = SecurityAttribute.UserLevel.Administrator, ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        public bool? DesktopExperienceDesktopSet { get; set; }

        /// <summary>
        /// Not nullable, so its zero-valued member is omitted when serializing and comes back as
        /// the default when absent.
        /// </summary>
        [DataMember(Name = "desktopExperience", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.Desktop.DesktopExperience")]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_Desktop_DesktopExperience")]
        [Security(ViewBy = SecurityAttribute.UserLevel.Administrator, ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        public DesktopExperienceMode DesktopExperience { get; set; }

        /// <summary>
        /// A grouping node with no mapping; when it is null, the whole drag-and-drop subtree is
        /// left out of the serialized form.
        /// </summary>
        [DataMember(Name = "dragAndDropOperations", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_Desktop_DragAndDropOperations")]
        public DragAndDropOperations.DragAndDropOperationsNode DragAndDropOperationsNode { get; set; }
    }
}

namespace ElraNor.Schema.VaultSettings.Client.Web.Desktop.DragAndDropOperations
{
    [DataContract]
    public class DragAndDropOperationsNode
    {
        [DataMember(Name = "restrictions", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_Desktop_DragAndDropOperations_Restrictions")]
        public Restrictions.RestrictionsNode Restrictions { get; set; }
    }
}

namespace ElraNor.Schema.VaultSettings.Client.Web.Desktop.DragAndDropOperations.Restrictions
{
    [DataContract]
    public class RestrictionsNode
    {
        /// <summary>
        /// The mapped path uses PreventExportFromDesktop instead of the
        /// DragAndDropOperations/Restrictions nesting of the classes.
        /// </summary>
        [DataMember(Name = "preventDropAndPasteOutFromMFiles", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.Desktop.PreventExportFromDesktop.PreventDropAndPasteOutFromMFiles")]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_Desktop_DragAndDropOperations_Restrictions_PreventDropAndPasteOutFromMFiles",
            DefaultValue = PreventDropAndPasteMode.NoPrevention)]
        public PreventDropAndPasteMode PreventDropAndPasteOutFromMFiles { get; set; }

        /// <summary>
        /// Neither restriction carries a Security attribute, unlike the experience settings above.
        /// Because this flag is bool?, an explicit false is still serialized.
        /// </summary>
        [DataMember(Name = "failDropAndPasteSilently", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.Desktop.PreventExportFromDesktop.FailDropAndPasteSilently")]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_Desktop_DragAndDropOperations_Restrictions_FailDropAndPasteSilently",
            DefaultValue = false)]
        public bool? FailDropAndPasteSilently { get; set; }
    }
}
