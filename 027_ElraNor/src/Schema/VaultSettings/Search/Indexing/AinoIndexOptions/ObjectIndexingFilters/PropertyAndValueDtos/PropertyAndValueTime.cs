/*
 * Describes a time-of-day object indexing filter: a property reference, a comparison operator and
 * an optional value. The members serialize in Order 1 to 3 as propertyIdentifierTime,
 * filterOperatorTime and inputTime. For each filter of every index, they map into IndexJson as
 * PropertyIdentifierTime, FilterOperatorTime and InputTime with StrictOrder list mapping.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectIndexingFilters.PropertyAndValueDtos
{
    /// <summary>
    /// The value type is DateTime?, even though only a time is edited, so the stored value also
    /// carries a date part.
    /// </summary>
    [Serializable]
    [DataContract]
    [JsonConfEditor(NameMember = "PropertyAndValueTime", UseNonPublicMembers = true)]
    public class PropertyAndValueTime : IPropertyAndValueDto<DateTime?>
    {
        /// <summary>
        /// Selection is limited to time-datatype property definitions and built-in properties.
        /// EmitDefaultValue false drops a null identifier from output, and editing requires the
        /// VaultManagement_Supporter level.
        /// </summary>
        [MFPropertyDef(Required = false, ObjectType = typeof(DateTime), Datatypes = new CyviRelAPI.GalreNixType[] { CyviRelAPI.GalreNixType.MFDatatypeTime })]
        [DataMember(Name = "propertyIdentifierTime", EmitDefaultValue = false, Order = 1), MFStructureReference(Label = "Property", HelpText = "Select which property you want to use in filtering.", RestrictReferenceTypes = new MFStructureReferenceAttribute.MFStructureReferenceType[] { MFStructureReferenceAttribute.MFStructureReferenceType.PropertyDef, MFStructureReferenceAttribute.MFStructureReferenceType.BuiltInPropertyDef })]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].PropertyIdentifierTime", listMappingMode: JsonListMappingMode.StrictOrder)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        public MFIdentifier PropertyIdentifier { get; set; }


        /// <summary>
        /// Unlike the date, float and integer operators, the editor attribute here does not set
        /// IsRequired. The zero enum value is never emitted, so an absent filterOperatorTime
        /// deserializes to that value.
        /// </summary>
        [DataMember(Name = "filterOperatorTime", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ObjectIndexingFilter_FilterOperator")]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].FilterOperatorTime", listMappingMode: JsonListMappingMode.StrictOrder)]
        public FilterOperator FilterOperator { get; set; }

        /// <summary>
        /// The time type editor fills this member. A null is serialized explicitly rather than
        /// omitted.
        /// </summary>
        [DataMember(Name = "inputTime", IsRequired = false, Order = 3)]
        [JsonConfEditor(Label = "Property Value", HelpText = "This value is used in filtering for the selected property. \n\nIf no value is specified, all objects with an empty value for that property are excluded.", IsRequired = true, TypeEditor = "time")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].InputTime", listMappingMode: JsonListMappingMode.StrictOrder)]
        public DateTime? Value { get; set; }
    }
}
