/*
 * Holds two integer lists mapped to the PropertyDefs and ValueLists entries of the server's
 * metadata section.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.OptionalMetadataStructure
{
    [DataContract]
    public class OptionalMetadataStructureNode
    {
        /// <summary>
        /// Both lists start empty with private setters, so entries are added instead of the list
        /// being replaced. EmitDefaultValue false only drops null, so an empty list is still
        /// written.
        /// </summary>
        [DataMember(Name = "propertyDefs", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label",
          ChildName = "$$$__ChildLabel",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "OptionalMetadataStructure_PropertyDefs")]
        [JsonMapping("ServerJson", "$.MFServer.Metadata.PropertyDefs")]
        public List<int> PropertyDefs { get; private set; } = new List<int>();

        /// <summary>
        /// Same shape as PropertyDefs, but mapped to ValueLists.
        /// </summary>
        [DataMember(Name = "valueLists", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label",
          ChildName = "$$$__ChildLabel",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "OptionalMetadataStructure_ValueLists")]
        [JsonMapping("ServerJson", "$.MFServer.Metadata.ValueLists")]
        public List<int> ValueLists { get; private set; } = new List<int>();

    }
}
