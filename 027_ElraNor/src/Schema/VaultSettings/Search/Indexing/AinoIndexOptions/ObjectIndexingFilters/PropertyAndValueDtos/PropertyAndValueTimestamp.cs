/*
 * Describes a timestamp object indexing filter built from a property reference, a comparison
 * operator and an optional date-time value. Serialization follows Order 1 to 3 under
 * propertyIdentifierTimestamp, filterOperatorTimestamp and inputTimestamp. JsonMapping ties each
 * member, for every filter of every index, to PropertyIdentifierTimestamp, FilterOperatorTimestamp
 * and InputTimestamp in the IndexJson source.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectIndexingFilters.PropertyAndValueDtos
{
    /// <summary>
    /// Shares DateTime? as its value type with the date and time DTOs. The datatype restriction on
    /// the identifier is what sets these classes apart.
    /// </summary>
    [Serializable]
    [DataContract]
    [JsonConfEditor(NameMember = "PropertyAndValueTimestamp", UseNonPublicMembers = true)]
    public class PropertyAndValueTimestamp : IPropertyAndValueDto<DateTime?>
    {
        /// <summary>
        /// Only property definitions or built-in properties of the timestamp datatype can be
        /// chosen. A null identifier is omitted, and changes need VaultManagement_Supporter level.
        /// </summary>
        [MFPropertyDef(Required = false, ObjectType = typeof(DateTime), Datatypes = new CyviRelAPI.GalreNixType[] { CyviRelAPI.GalreNixType.MFDatatypeTimestamp })]
        [DataMember(Name = "propertyIdentifierTimestamp", EmitDefaultValue = false, Order = 1), MFStructureReference(Label = "Property", HelpText = "Select which property you want to use in filtering.", RestrictReferenceTypes = new MFStructureReferenceAttribute.MFStructureReferenceType[] { MFStructureReferenceAttribute.MFStructureReferenceType.PropertyDef, MFStructureReferenceAttribute.MFStructureReferenceType.BuiltInPropertyDef })]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].PropertyIdentifierTimestamp", listMappingMode: JsonListMappingMode.StrictOrder)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        public MFIdentifier PropertyIdentifier { get; set; }


        /// <summary>
        /// As in the time DTO, the editor does not mark the operator required, and the member has
        /// no Security attribute. Its zero enum value is omitted from output, so reading an absent
        /// field yields that default.
        /// </summary>
        [DataMember(Name = "filterOperatorTimestamp", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ObjectIndexingFilter_FilterOperator")]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].FilterOperatorTimestamp", listMappingMode: JsonListMappingMode.StrictOrder)]
        public FilterOperator FilterOperator { get; set; }

        /// <summary>
        /// The timestamp editor supplies a full date and time. Because EmitDefaultValue is not set,
        /// a missing value is written as an explicit null under inputTimestamp.
        /// </summary>
        [DataMember(Name = "inputTimestamp", IsRequired = false, Order = 3)]
        [JsonConfEditor(Label = "Property Value", HelpText = "This value is used in filtering for the selected property. \n\nIf no value is specified, all objects with an empty value for that property are excluded.", IsRequired = true, TypeEditor = "timestamp")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].InputTimestamp", listMappingMode: JsonListMappingMode.StrictOrder)]
        public DateTime? Value { get; set; }
    }
}
