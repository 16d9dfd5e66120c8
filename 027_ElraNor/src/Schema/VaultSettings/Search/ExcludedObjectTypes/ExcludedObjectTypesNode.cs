using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Search.ExcludedObjectTypes
{
    /// <summary>
    /// The node containing further specifications how the Search Engine behaves. This configuration will affect all 
    /// indexing and searches, and it is recommended to launch a full reindex after making any changes. More information
    /// about the excluded object types can also be found in the M-Files Server Administrator Guide. 
    /// </summary>
    [DataContract]
    public class ExcludedObjectTypesNode
    {
        /// <summary>
        /// Excluded object types in entire file data search, comma separated list. The value will be split by using white space.
        /// All the properties of files and folders of given type will not become indexed for full-text searching.
        /// When this setting is configured and M-Files Server service is restarted, indexed timestamp of all files will be invalidated.
        /// It means that files will be reindexed. 
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "excludedObjectTypesInEntireFileDataSearch")]
        [MFObjType(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_ExcludedObjectTypes_ExcludedObjectTypesInEntireFileDataSearch")]
        [JsonMapping("ServerJson", "$.MFServer.Metadata.ExcludedObjectTypesInEntireFileDataSearch")]
        public List<MFIdentifier> ExcludedObjectTypesInEntireFileDataSearch { get; private set; } = new List<MFIdentifier>();

        /// <summary>
        /// Excluded object types in entire metadata search, comma separated list. The value will be split by using white space.
        /// All the properties of files and folders of given type will not become indexed for metadata searching.
        /// When this setting is configured and M-Files Server service is restarted, indexed timestamp of all files will be invalidated.
        /// It means that files will be reindexed.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "excludedObjectTypesInEntireMetadataSearch")]
        [MFObjType(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_ExcludedObjectTypes_ExcludedObjectTypesInEntireMetadataSearch")]
        [JsonMapping("ServerJson", "$.MFServer.Metadata.ExcludedObjectTypesInEntireMetadataSearch")]
        public List<MFIdentifier> ExcludedObjectTypesInEntireMetadataSearch { get; private set; } = new List<MFIdentifier>();
    }
}
