/*
 * Describes one entry of the real object type hierarchy list, mapping each field to the matching
 * element of $.Common.RealOTHierarchies.Hierarchies[*] in the ClientJson document. An entry pairs
 * a display name with two property definitions, and neither may be empty. lookupProp may be a
 * single-select or multi-select lookup, while hierarchyProp must be a single-select lookup. Each
 * new instance gets a fresh GUID string in ArrayElementGuid, which is hidden in the editor,
 * required, cleared on copy and passed through ArrayElementGuidMapper for ClientJson.
 */
using System;
using System.Runtime.Serialization;
using CyviRelAPI;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.RealObjectTypeHierarchies.Hierarchies
{
    /// <summary>
    /// NameMember points the editor at hierarchyName for labelling list items. hierarchyName and
    /// lookupProp carry Order 1, so they serialize ahead of the Order 99 members hierarchyProp and
    /// arrayElementGuid.
    /// </summary>
    [DataContract]
    [JsonConfEditor(NameMember = "hierarchyName")]
    public class HierarchiesNode
    {
        ///<summary>
        /// Gets or sets the hierarchyName for the Hierarchy item.
        ///</summary>
        [DataMember(Name = "hierarchyName", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "RealObjectTypeHierarchies_Hierarchies_HierarchyName")]
        [JsonMapping("ClientJson", "$.Common.RealOTHierarchies.Hierarchies[*].HierarchyName")]
        public string HierarchyName { get; set; }

        ///<summary>
        /// Gets or sets the lookupProp for the Hierarchy item.
        ///</summary>
        [DataMember(Name = "lookupProp", EmitDefaultValue = false, Order = 1)]
        [MFPropertyDef(Datatypes = new[] { GalreNixType.MFDatatypeLookup, GalreNixType.MFDatatypeMultiSelectLookup }, AllowEmpty = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "RealObjectTypeHierarchies_Hierarchies_LookupProp")]
        [JsonMapping("ClientJson", "$.Common.RealOTHierarchies.Hierarchies[*].LookupProp")]
        public MFIdentifier LookupProp { get; set; }

        ///<summary>
        /// Gets or sets the hierarchyProp for the Hierarchy item.
        ///</summary>
        [DataMember(Name = "hierarchyProp", EmitDefaultValue = false, Order = 99)]
        [MFPropertyDef(Datatypes = new[] { GalreNixType.MFDatatypeLookup }, AllowEmpty = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "RealObjectTypeHierarchies_Hierarchies_HierarchyProp")]
        [JsonMapping("ClientJson", "$.Common.RealOTHierarchies.Hierarchies[*].HierarchyProp")]
        public MFIdentifier HierarchyProp { get; set; }

        /// <summary>
        /// Gets or sets the ArrayElementGuid for the Hierarchy item.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            TypeEditor = "guid",
            Hidden = true,
            IsRequired = true,
            ClearOnCopy = true)]
        [JsonMapping("ClientJson", "$.Common.RealOTHierarchies.Hierarchies[*].ArrayElementGuid")]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ClientJson")]
        public string ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();
    }
}
