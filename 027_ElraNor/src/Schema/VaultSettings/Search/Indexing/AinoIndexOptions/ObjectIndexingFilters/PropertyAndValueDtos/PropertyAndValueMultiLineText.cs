/*
 * Describes a multi-line text object indexing filter that pairs a property reference with a text
 * value. It has no operator member, so it carries only the identifier at Order 1 and the value at
 * Order 3. Both map, per filter of every index, into the IndexJson paths ending in
 * PropertyIdentifierMLText and InputMLText.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectIndexingFilters.PropertyAndValueDtos
{
    /// <summary>
    /// Uses string as the DTO value type, so no value is represented by null and is distinct from
    /// an empty string. The NameMember text is used exactly as written.
    /// </summary>
    [Serializable]
    [DataContract]
    [JsonConfEditor(NameMember = "PropertyAndValueMultieLineText", UseNonPublicMembers = true)]
    public class PropertyAndValueMultiLineText : IPropertyAndValueDto<string>
    {
        /// <summary>
        /// Only multi-line text properties, either property definitions or built-in ones, can be
        /// selected. A null identifier is not emitted, and changes need VaultManagement_Supporter
        /// level.
        /// </summary>
        [MFPropertyDef(Required = false, ObjectType = typeof(string), Datatypes = new CyviRelAPI.GalreNixType[] { CyviRelAPI.GalreNixType.MFDatatypeMultiLineText })]
        [DataMember(Name = "propertyIdentifierMLText", EmitDefaultValue = false, Order = 1), MFStructureReference(Label = "Property", HelpText = "Select which property you want to use in filtering.", RestrictReferenceTypes = new MFStructureReferenceAttribute.MFStructureReferenceType[] { MFStructureReferenceAttribute.MFStructureReferenceType.PropertyDef, MFStructureReferenceAttribute.MFStructureReferenceType.BuiltInPropertyDef })]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].PropertyIdentifierMLText", listMappingMode: JsonListMappingMode.StrictOrder)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        public MFIdentifier PropertyIdentifier { get; set; }

        /// <summary>
        /// Order 3 leaves a gap at 2 where other DTOs keep their operator. The multiLineString
        /// editor lets the value span lines, and a null is written explicitly.
        /// </summary>
        [DataMember(Name = "inputMLText", IsRequired = false, Order = 3)]
        [JsonConfEditor(Label = "Property Value", HelpText = "This value is used in filtering for the selected property. \n\nIf no value is specified, all objects with an empty value for that property are excluded.", IsRequired = true, TypeEditor = "multiLineString")]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].InputMLText", listMappingMode: JsonListMappingMode.StrictOrder)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        public string Value { get; set; }
    }
}
