/*
 * Holds one date-based object indexing filter as a settings DTO: the property to test, a
 * comparison operator and an optional date. The three data members are serialized in Order 1, 2
 * and 3. Each member is bound by JsonPath into the IndexJson source, so every filter in every
 * entry of Indices reads and writes its own PropertyIdentifierDate, FilterOperatorDate and
 * InputDate fields.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectIndexingFilters.PropertyAndValueDtos
{
    /// <summary>
    /// Implements IPropertyAndValueDto with DateTime?, which matches the type of Value, so an unset
    /// date is null rather than DateTime.MinValue.
    /// </summary>
    [Serializable]
    [DataContract]
    [JsonConfEditor(NameMember = "PropertyAndValueDate", UseNonPublicMembers = true)]
    public class PropertyAndValueDate : IPropertyAndValueDto<DateTime?>
    {
        /// <summary>
        /// The picker accepts only properties of the date datatype, and only property definitions
        /// or built-in ones. Because EmitDefaultValue is false, a null identifier is left out of
        /// the serialized output. Changing it needs the VaultManagement_Supporter user level.
        /// </summary>
        [MFPropertyDef(Required = false, ObjectType = typeof(DateTime), Datatypes = new CyviRelAPI.GalreNixType[] { CyviRelAPI.GalreNixType.MFDatatypeDate })]
        [DataMember(Name = "propertyIdentifierDate", EmitDefaultValue = false, Order = 1), MFStructureReference(Label = "Property", HelpText = "Select which property you want to use in filtering.", RestrictReferenceTypes = new MFStructureReferenceAttribute.MFStructureReferenceType[] { MFStructureReferenceAttribute.MFStructureReferenceType.PropertyDef, MFStructureReferenceAttribute.MFStructureReferenceType.BuiltInPropertyDef })]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].PropertyIdentifierDate", listMappingMode: JsonListMappingMode.StrictOrder)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        public MFIdentifier PropertyIdentifier { get; set; }


        /// <summary>
        /// Unlike the other two members, this one carries no Security attribute. With
        /// EmitDefaultValue false, the enum's zero value is not written, so a missing
        /// filterOperatorDate reads back as that default.
        /// </summary>
        [DataMember(Name = "filterOperatorDate", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ObjectIndexingFilter_FilterOperator", IsRequired = true)]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].FilterOperatorDate", listMappingMode: JsonListMappingMode.StrictOrder)]
        public FilterOperator FilterOperator { get; set; }

        /// <summary>
        /// EmitDefaultValue is not set here, so a null date is still written, as an explicit null
        /// under inputDate.
        /// </summary>
        [DataMember(Name = "inputDate", IsRequired = false, Order = 3)]
        [JsonConfEditor(Label = "Property Value", HelpText = "This value is used in filtering for the selected property. \n\nIf no value is specified, all objects with an empty value for that property are excluded.", IsRequired = true, TypeEditor = "date")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].InputDate", listMappingMode: JsonListMappingMode.StrictOrder)]
        public DateTime? Value { get; set; }
    }
}
