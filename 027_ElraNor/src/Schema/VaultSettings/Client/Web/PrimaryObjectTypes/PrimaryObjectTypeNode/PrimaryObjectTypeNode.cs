/*
 * Describes one primary object type entry for the web client: an object type reference and a
 * sub-view number, both changeable only by administrators. Its JsonMapping paths, 'ObjectTypeId'
 * and 'SubViewId', are relative and lack the '$.' root used on the other nodes.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;
using ElraNor.Schema.VaultSettings.Client.Web.AdvancedQuickSearch;
using ElraNor.Schema.VaultSettings.Client.Web.CustomBanner;
using ElraNor.Schema.VaultSettings.Client.Web.Desktop;
using ElraNor.Schema.VaultSettings.Client.Web.Exporting;
using ElraNor.Schema.VaultSettings.Client.Web.Listing;
using ElraNor.Schema.VaultSettings.Client.Web.OfficeForWeb;
using ElraNor.Schema.VaultSettings.Client.Web;
using ElraNor.Schema.VaultSettings.Client.Web.PdfViewer;
using ElraNor.Schema.VaultSettings.Client.WebCompanion;
using ElraNor.Schema.VaultSettings.Client.Web.PrimaryObjectTypes.PrimaryObjectTypeNode;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Web.PrimaryObjectTypes.PrimaryObjectTypeNode
{   
    [DataContract]
    public class PrimaryObjectTypeNode
    {
        /// <summary>
        /// Order = 1 and Order = 2 make objectTypeId serialize before subViewId. The object type
        /// may be left empty.
        /// </summary>
        [DataMember(Name = "objectTypeId", IsRequired = false, Order = 1, EmitDefaultValue = false)]
        [JsonMapping("RegistryJson", "ObjectTypeId")]
        [MFObjType(AllowEmpty = true)]
        [MFStructureReference(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_PrimaryObjectTypes_PrimaryObjectType_ObjectType")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        public MFIdentifier ObjectType { get; set; }

        /// <summary>
        /// A plain int with EmitDefaultValue = false, so a sub-view of 0 is omitted when
        /// serializing and reads back as 0 when absent.
        /// </summary>
        [DataMember(Name = "subViewId", EmitDefaultValue = false, Order = 2)]
        [JsonMapping("RegistryJson", "SubViewId")]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_PrimaryObjectTypes_PrimaryObjectType_SubView")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        public int SubView { get; set; }
    }
}
