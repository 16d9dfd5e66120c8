/*
 * Describes one integer object indexing filter made of a property reference, a comparison operator
 * and an optional whole-number value. Serialization order is identifier, operator, value. Each
 * member also maps, per filter of every index, onto the IndexJson paths ending in
 * PropertyIdentifierInt, FilterOperatorInt and InputInteger, with list mapping in StrictOrder
 * mode.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectIndexingFilters.PropertyAndValueDtos
{
    /// <summary>
    /// Uses Int32? as the DTO value type, so entries must fit the Int32 range, and null means no
    /// value was given.
    /// </summary>
    [Serializable]
    [DataContract]
    [JsonConfEditor(NameMember = "PropertyAndValueInteger", UseNonPublicMembers = true)]
    public class PropertyAndValueInteger : IPropertyAndValueDto<Int32?>
    {
        /// <summary>
        /// Only integer-datatype property definitions or built-in properties can be chosen. With
        /// EmitDefaultValue false, the member is dropped from output while it is null. Edits
        /// require the VaultManagement_Supporter user level.
        /// </summary>
        [MFPropertyDef(Required = false, ObjectType = typeof(int), Datatypes = new CyviRelAPI.GalreNixType[] { CyviRelAPI.GalreNixType.MFDatatypeInteger })]
        [DataMember(Name = "propertyIdentifierInt", EmitDefaultValue = false, Order = 1), MFStructureReference(Label = "Property", HelpText = "Select which property you want to use in filtering.", RestrictReferenceTypes = new MFStructureReferenceAttribute.MFStructureReferenceType[] { MFStructureReferenceAttribute.MFStructureReferenceType.PropertyDef, MFStructureReferenceAttribute.MFStructureReferenceType.BuiltInPropertyDef })]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].PropertyIdentifierInt", listMappingMode: JsonListMappingMode.StrictOrder)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        public MFIdentifier PropertyIdentifier { get; set; }

        /// <summary>
        /// The operator is required in the editor but has no Security restriction. Its default enum
        /// value is never emitted, so a missing filterOperatorInt reads back as zero.
        /// </summary>
        [DataMember(Name = "filterOperatorInt", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ObjectIndexingFilter_FilterOperator", IsRequired = true)]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].FilterOperatorInt", listMappingMode: JsonListMappingMode.StrictOrder)]
        public FilterOperator FilterOperator { get; set; }

        /// <summary>
        /// The number type editor supplies the value. Null is written out explicitly, because
        /// EmitDefaultValue keeps its default here.
        /// </summary>
        [DataMember(Name = "inputInteger", IsRequired = false, Order = 3)]
        [JsonConfEditor(Label = "Property Value", HelpText = "This value is used in filtering for the selected property. \n\nIf no value is specified, all objects with an empty value for that property are excluded.", IsRequired = true, TypeEditor = "number")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].InputInteger", listMappingMode: JsonListMappingMode.StrictOrder)]
        public int? Value { get; set; }
    }
}
