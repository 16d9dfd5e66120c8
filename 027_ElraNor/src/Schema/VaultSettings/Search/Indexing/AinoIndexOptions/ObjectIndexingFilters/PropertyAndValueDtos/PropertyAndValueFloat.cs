/*
 * Describes one floating-point object indexing filter: a property reference, a comparison operator
 * and an optional float value. The members serialize in Order 1 to 3 under the names
 * propertyIdentifierReal, filterOperatorFloat and inputFloat. JsonMapping binds each of them, per
 * filter of every index, to PropertyIdentifierReal, FilterOperatorFloat and InputFloat in the
 * IndexJson source, with StrictOrder list mapping.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectIndexingFilters.PropertyAndValueDtos
{
    /// <summary>
    /// The generic argument is float?, so the stored value is single precision and can be null when
    /// nothing is entered.
    /// </summary>
    [Serializable]
    [DataContract]
    [JsonConfEditor(NameMember = "PropertyAndValueFloat", UseNonPublicMembers = true)]
    public class PropertyAndValueFloat : IPropertyAndValueDto<float?>
    {
        /// <summary>
        /// The picker is limited to property definitions and built-in properties of the floating
        /// datatype. A null identifier is omitted when serialized, and only
        /// VaultManagement_Supporter level may change it.
        /// </summary>
        [MFPropertyDef(Required = false, ObjectType = typeof(float), Datatypes = new CyviRelAPI.GalreNixType[] { CyviRelAPI.GalreNixType.MFDatatypeFloating })]
        [DataMember(Name = "propertyIdentifierReal", EmitDefaultValue = false, Order = 1), MFStructureReference(Label = "Property", HelpText = "Select which property you want to use in filtering.", RestrictReferenceTypes = new MFStructureReferenceAttribute.MFStructureReferenceType[] { MFStructureReferenceAttribute.MFStructureReferenceType.PropertyDef, MFStructureReferenceAttribute.MFStructureReferenceType.BuiltInPropertyDef })]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].PropertyIdentifierReal", listMappingMode: JsonListMappingMode.StrictOrder)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        public MFIdentifier PropertyIdentifier { get; set; }

        /// <summary>
        /// The editor marks the operator as required. Its zero enum value is not serialized because
        /// EmitDefaultValue is false, so readers get that value back when the field is absent.
        /// </summary>
        [DataMember(Name = "filterOperatorFloat", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ObjectIndexingFilter_FilterOperator", IsRequired = true)]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].FilterOperatorFloat", listMappingMode: JsonListMappingMode.StrictOrder)]
        public FilterOperator FilterOperator { get; set; }

        /// <summary>
        /// A null here is serialized rather than skipped. A non-null value is kept as a float, so a
        /// decimal such as 0.1 is held only approximately.
        /// </summary>
        [DataMember(Name = "inputFloat", IsRequired = false, Order = 3)]
        [JsonConfEditor(Label = "Property Value", HelpText = "This value is used in filtering for the selected property. \n\nIf no value is specified, all objects with an empty value for that property are excluded.", IsRequired = true, TypeEditor = "float")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].InputFloat", listMappingMode: JsonListMappingMode.StrictOrder)]
        public float? Value { get; set; }
    }
}
