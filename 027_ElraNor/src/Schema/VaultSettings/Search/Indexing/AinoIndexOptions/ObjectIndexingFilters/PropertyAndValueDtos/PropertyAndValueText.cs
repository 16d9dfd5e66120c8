/*
 * Describes a single-line text object indexing filter that pairs a property reference with a
 * string value to filter on. It has no operator member. The identifier serializes at Order 1 and
 * the value at Order 3, and both map into the IndexJson filters under PropertyIdentifierText and
 * InputText.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectIndexingFilters.PropertyAndValueDtos
{
    /// <summary>
    /// Implements IPropertyAndValueDto with string, so null stands for an absent value while an
    /// empty string is a value of its own.
    /// </summary>
    [Serializable]
    [DataContract]
    [JsonConfEditor(NameMember = "PropertyAndValueText", UseNonPublicMembers = true)]
    public class PropertyAndValueText : IPropertyAndValueDto<string>
    {
        /// <summary>
        /// The picker accepts only text-datatype property definitions or built-in properties. A
        /// null identifier is skipped on serialization, and VaultManagement_Supporter level is
        /// needed to change it.
        /// </summary>
        [MFPropertyDef(Required = false, ObjectType = typeof(string), Datatypes = new CyviRelAPI.GalreNixType[] { CyviRelAPI.GalreNixType.MFDatatypeText })]
        [DataMember(Name = "propertyIdentifierText", EmitDefaultValue = false, Order = 1), MFStructureReference(Label = "Property", HelpText = "Select which property you want to use in filtering.", RestrictReferenceTypes = new MFStructureReferenceAttribute.MFStructureReferenceType[] { MFStructureReferenceAttribute.MFStructureReferenceType.PropertyDef, MFStructureReferenceAttribute.MFStructureReferenceType.BuiltInPropertyDef })]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].PropertyIdentifierText", listMappingMode: JsonListMappingMode.StrictOrder)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        public MFIdentifier PropertyIdentifier { get; set; }

        /// <summary>
        /// Uses the single-line string editor. Null is still written here, because EmitDefaultValue
        /// is left at its default.
        /// </summary>
        [DataMember(Name = "inputText", IsRequired = false, Order = 3)]
        [JsonConfEditor(Label = "Property Value", HelpText = "This value is used in filtering for the selected property. \n\nIf no value is specified, all objects with an empty value for that property are excluded.", IsRequired = true, TypeEditor = "string")]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].InputText", listMappingMode: JsonListMappingMode.StrictOrder)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        public string Value { get; set; }
    }
}
