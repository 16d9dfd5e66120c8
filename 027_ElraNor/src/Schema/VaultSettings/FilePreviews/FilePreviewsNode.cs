/*
 * Wraps viewer file settings in one child node; the type is written fully qualified because its
 * namespace is not imported, and the child's members carry the server mappings.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.FilePreviews
{
    [DataContract]
    public class FilePreviewsNode
    {
        [DataMember(Name = "viewerFiles", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
          Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "FilePreviews_ViewerFiles")]
        public ElraNor.Schema.VaultSettings.FilePreviews.ViewerFiles.ViewerFilesNode
          ViewerFiles { get; set; }
    }
}
